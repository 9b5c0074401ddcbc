/*
 * Each time it is enabled, counts the shared static timeLeft down from 300 seconds and shows it
 * rounded. Once it drops below 0, it freezes time and shows the lose panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class timer : MonoBehaviour {
	public static float timeLeft;
	public GameObject youlosepanel;

	public Text text;

	int min;
	void OnEnable () {

		timeLeft = 300;

	}
	
	// Update is called once per frame
	void Update () {

		timeLeft -= Time.deltaTime;

		text.text = Mathf.Round (timeLeft) + " sec";

		if(timeLeft < 0)
		{

			Time.timeScale = 0;

			youlosepanel.SetActive (true);

		}

	}
}
