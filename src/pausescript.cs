/*
 * Handles the in-level pause, resume, restart and main-menu buttons, and most of them also show a
 * Heyzap interstitial. On scene start it resets the time scale and stores the scene name under
 * "chap_open", which the menu reads to unlock chapters.
 */
using UnityEngine;

public class pausescript : MonoBehaviour {


	public GameObject pausepanel;
	// Use this for initialization
	void Start () {

        // Reset here because pausing or a timer running out leaves timeScale at 0, and that value
        // carries over into the next scene.
        Time.timeScale = 1;
        PlayerPrefs.SetString("chap_open", Application.loadedLevelName);
	}

   
	public void pause(){

        pausepanel.SetActive (true);

        // After two seconds, timescale() freezes the game only if the panel is still open, so a
        // Resume within that window leaves time running.
        Invoke("timescale", 2);
        Heyzap.HZInterstitialAd.Show();

    }


	public void Resume(){

        Time.timeScale = 1;

		pausepanel.SetActive (false);

	}

	public void Restart(){

		Application.LoadLevel (Application.loadedLevel);

        Heyzap.HZInterstitialAd.Show();

    }

    /// <summary>
    /// Steps each chapter's rem_chN value from "" to "1" to "2", reloading the scene at each step.
    /// Once it is "2", or in any other scene, only the ad is shown.
    /// </summary>
    public void next_prank_restart()
    {

        if (Application.loadedLevelName.Contains ("harrych2")) {

			if(PlayerPrefs.GetString ("rem_ch2") == "")
			{
				PlayerPrefs.SetString ("rem_ch2" , "1");
				Application.LoadLevel (Application.loadedLevel);
			}
			else if(PlayerPrefs.GetString ("rem_ch2") == "1")
			{
				PlayerPrefs.SetString ("rem_ch2" , "2");
				Application.LoadLevel (Application.loadedLevel);
			}
        }

        else if (Application.loadedLevelName.Contains("harrych3"))
        {

			if(PlayerPrefs.GetString ("rem_ch3") == "")
			{
				PlayerPrefs.SetString ("rem_ch3" , "1");
				Application.LoadLevel (Application.loadedLevel);
			}
			else if(PlayerPrefs.GetString ("rem_ch3") == "1")
			{
				PlayerPrefs.SetString ("rem_ch3" , "2");
				Application.LoadLevel (Application.loadedLevel);
			}
        }

		else if (Application.loadedLevelName.Contains("harrych4"))
		{
			
			if(PlayerPrefs.GetString ("rem_ch4") == "")
			{
				PlayerPrefs.SetString ("rem_ch4" , "1");
				Application.LoadLevel (Application.loadedLevel);
			}
			else if(PlayerPrefs.GetString ("rem_ch4") == "1")
			{
				PlayerPrefs.SetString ("rem_ch4" , "2");
				Application.LoadLevel (Application.loadedLevel);
			}
		}
        Heyzap.HZInterstitialAd.Show();
    }

	public void mainmenu(){


        // Only the exact scene "harry2" sets "open_panels", which makes the menu's play button
        // open selection instead of loading harry1.
        if (Application.loadedLevelName == "harry2")
        {

            Application.LoadLevel("harry_menu");

            PlayerPrefs.SetString("open_panels", "open");
        }
        else
        {
            Application.LoadLevel("harry_menu");
        }



        Heyzap.HZInterstitialAd.Show();

	}

    void timescale()
    {
        if (pausepanel.activeInHierarchy)
        {
            Time.timeScale = 0;
        }
    }

   



}
