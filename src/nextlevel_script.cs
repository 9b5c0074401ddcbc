/*
 * Moves the player on after a level is won, using PlayerPrefs counters so that each chapter 2, 3
 * and 4 scene reloads itself before going on to level_name. Other scenes go straight to level_name
 * and store it under "level_name", which the menu reads to unlock level buttons. A Heyzap
 * interstitial is shown on every call.
 */
using UnityEngine;

public class nextlevel_script : MonoBehaviour {

    public string level_name;

    public void nextlevel()
    {
        
        // Scenes are matched by substring, so every scene whose name contains "harrych2" shares
        // the one repeat_ch2 counter. Trace from a fresh install, where GetInt gives 0: the first
        // win reloads and stores 1, the second reloads and stores 2, and the third and later wins
        // load level_name.
        if (Application.loadedLevelName.Contains ("harrych2")) {

			if(PlayerPrefs.GetInt ("repeat_ch2") == 0)
			{
				Application.LoadLevel (Application.loadedLevel);
				PlayerPrefs.SetInt ("repeat_ch2" , 1);
			}
			else if(PlayerPrefs.GetInt ("repeat_ch2") == 1)
			{
				Application.LoadLevel (Application.loadedLevel);
				PlayerPrefs.SetInt ("repeat_ch2" , 2);
			}
			else if(PlayerPrefs.GetInt ("repeat_ch2") == 2)
			{
				Application.LoadLevel (level_name);
			}

        }

        else if (Application.loadedLevelName.Contains ("harrych3")) {

			if(PlayerPrefs.GetInt ("repeat_ch3") == 0)
			{
				Application.LoadLevel (Application.loadedLevel);
				PlayerPrefs.SetInt ("repeat_ch3" , 1);
			}
			else if(PlayerPrefs.GetInt ("repeat_ch3") == 1)
			{
				Application.LoadLevel (Application.loadedLevel);
				PlayerPrefs.SetInt ("repeat_ch3" , 2);
			}
			else if(PlayerPrefs.GetInt ("repeat_ch3") == 2)
			{
				Application.LoadLevel (level_name);
			}

        }
		else if (Application.loadedLevelName.Contains ("harrych4")) {

			if(PlayerPrefs.GetInt ("repeat_ch4") == 0)
			{
				Application.LoadLevel (Application.loadedLevel);
				PlayerPrefs.SetInt ("repeat_ch4" , 1);
			}
			else if(PlayerPrefs.GetInt ("repeat_ch4") == 1)
			{
				Application.LoadLevel (Application.loadedLevel);
				PlayerPrefs.SetInt ("repeat_ch4" , 2);
			}
			else if(PlayerPrefs.GetInt ("repeat_ch4") == 2)
			{
				Application.LoadLevel (level_name);
			}

		}

        else 
        {
            Application.LoadLevel (level_name);

            PlayerPrefs.SetString("level_name", level_name);

        }

        Heyzap.HZInterstitialAd.Show();

    }
}
