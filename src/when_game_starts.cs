/*
 * Hides the fade panel four seconds after the scene starts.
 */
using UnityEngine;

public class when_game_starts : MonoBehaviour {

	public GameObject fadeoutpanel;

	// Use this for initialization
	void Start () {

		
		Invoke ("paneloff", 4);
	}



	void paneloff(){

		fadeoutpanel.SetActive (false);

	}
}
