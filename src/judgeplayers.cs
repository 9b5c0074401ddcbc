/*
 * When enabled, resets the shared static count and shows, for two seconds, a banner giving how
 * many hidden players the stored "anyone" value asks for.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class judgeplayers : MonoBehaviour {

	public Text players;
	public static int count;

	void OnEnable () {
	
		count = 0;
		players.gameObject.transform.parent.gameObject.SetActive (true);
		players.text = "Find atleast " + PlayerPrefs.GetInt ("anyone", 0) + " hidden player.";
		Invoke ("remove", 2f);
	}

	void remove()
	{
		players.gameObject.transform.parent.gameObject.SetActive (false);
	}
}
