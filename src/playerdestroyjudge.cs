/*
 * Shows the lose panel two seconds after the referenced player object has been destroyed.
 */
using UnityEngine;

public class playerdestroyjudge : MonoBehaviour {


	public GameObject player;
	public GameObject losepanel;


	void LateUpdate () {
		
		if(!player){

			Invoke ("ok" , 2);

		}
	}

	void ok(){

		losepanel.SetActive (true);//player lose panel
	}








}
