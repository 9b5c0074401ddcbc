/*
 * When a Player-tagged collider enters the trigger, the fade panel shows. One second later this
 * object's parent is hidden and the wand is shown, at three seconds the fade is hidden, and two
 * seconds after that the win panel is shown.
 */
using UnityEngine;

public class trigger_player : MonoBehaviour {

	public GameObject fadeoutpanel;
	public GameObject playerwand;

    public GameObject spell1_btn;
    public GameObject crosshair;

	public GameObject youwon_panel;

	void OnTriggerEnter(Collider col)
	{


		if (col.gameObject.tag == "Player") {

			fadeoutpanel.SetActive (true);

			Invoke ("panel", 1);
			Invoke ("paneloff", 3);




		}


	}


	void panel(){

		this.gameObject.transform.parent.gameObject.SetActive (false);
		playerwand.SetActive (true);
	}

	void paneloff(){

		fadeoutpanel.SetActive (false);

		Invoke ("won_panel" , 2);

	}

	void won_panel()
	{
		youwon_panel.SetActive (true);
	}
}
