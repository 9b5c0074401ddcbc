/*
 * Keeps one static consent flag, which level loads leave unchanged.
 */
using UnityEngine;

public class which_region : MonoBehaviour {

    public static bool isGdprConsentGiven;
}
