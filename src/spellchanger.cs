/*
 * Holds only an array of spell objects assigned in the Inspector, and has no behaviour of its own.
 */
using UnityEngine;

public class spellchanger : MonoBehaviour {

	public GameObject[] spells;
}
