/*
 * Runs the main menu: it counts launches to show a feedback panel, sets ad consent, starts the ad
 * SDKs, and handles the play, back, chapter and exit buttons. On play, if a finished scene has set
 * "open_panels", it reads the progress keys written by the level scripts (level_name, repeat_chN,
 * chap_open) and makes level and chapter buttons interactable before it shows character selection.
 * Otherwise it shows the loading screen and starts harry1 two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class playgmescript : MonoBehaviour {
    public GameObject characterselection, level_selection,settings_panel;

    public GameObject level_sel_ch1, level_sel_ch2, level_sel_ch3, level_sel_ch4;
    public GameObject chapter2, chapter3, chapter4;

    public GameObject loading;

    public Button level1, level2, level3, level4, level5, level6, level7, level8, level9, level10,level11,level12;


    /// <summary>
    /// Launch counter, kept between runs under "feed_rand".
    /// </summary>
    private int feed_count;
    public GameObject feedbackpanel;


    void Start()
    {
        // Starts 1, 2 and 3 store 1, 2 and 3. Start 4 reads 3, shows the panel and stores 1, so
        // the panel appears on starts 4, 7, 10 and so on.
        feed_count = PlayerPrefs.GetInt("feed_rand");
         if (feed_count == 3)
        {
            feedbackpanel.SetActive(true);
            feed_count = 0;
            PlayerPrefs.SetInt("feed_rand", feed_count);
        }
        feed_count++;
        PlayerPrefs.SetInt("feed_rand", feed_count);

        // Caches a Chartboost interstitial so that Exit has one ready to show.
        ChartboostSDK.CBExternal.cacheInterstitial(ChartboostSDK.CBLocation.Default);
    }

    public void crossfeed()
    {
        feedbackpanel.SetActive(false);
    }

    /// <summary>
    /// OnEnable runs before Start, so consent is passed to Heyzap before the SDK starts. Any stored
    /// "gdpr" value other than "true" means no consent.
    /// </summary>
    private void OnEnable()
    {
        // Clears a freeze that a pause or a timer left behind before the menu is used.
        Time.timeScale = 1;
        string gdpr_consent = PlayerPrefs.GetString("gdpr");

        if (gdpr_consent == "true")
        {
            which_region.isGdprConsentGiven = true;
        }
        else
        {
            which_region.isGdprConsentGiven = false;
        }
        Heyzap.HeyzapAds.SetGdprConsent(which_region.isGdprConsentGiven);
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
    }

    public void settings()
    {
        settings_panel.SetActive(true);
    }

    public void playme()
    {

      
         // Set only when mainmenu is called from the harry2 scene. Without it, this button loads
         // harry1 instead of opening selection.
         if (PlayerPrefs.GetString("open_panels") == "open")
         {

             // Each branch unlocks a cumulative range of level buttons, chosen by the last
             // recorded level_name and that chapter's repeat counter. For example, level_name
             // "harrych3_level_7" with repeat_ch3 at 1 unlocks level2 through level8. A level_name
             // that matches no branch unlocks nothing here.
             if (PlayerPrefs.GetString("level_name") == "harrych1_level_2"  )
             {
                 level2.interactable = true;

             }
             else if (PlayerPrefs.GetString("level_name") == "harrych1_level_3"  )
             {
                 level2.interactable = true;

                 level3.interactable = true;

             }
             else if (PlayerPrefs.GetString("level_name") == "harrych2_level_4" && PlayerPrefs.GetInt ("repeat_ch2") == 0)
             {
                 level2.interactable = true;
                 level3.interactable = true;

                 level4.interactable = true;

             }

			else if (PlayerPrefs.GetString("level_name") == "harrych2_level_4" && PlayerPrefs.GetInt ("repeat_ch2") == 1)
			{
				level2.interactable = true;
				level3.interactable = true;
				level4.interactable = true;

				level5.interactable = true;

			}

			else if (PlayerPrefs.GetString("level_name") == "harrych2_level_4" && PlayerPrefs.GetInt ("repeat_ch2") == 2)
			{
				level2.interactable = true;
				level3.interactable = true;
				level4.interactable = true;
				level5.interactable = true;

				level6.interactable = true;

			}


			else if (PlayerPrefs.GetString("level_name") == "harrych3_level_7" && PlayerPrefs.GetInt ("repeat_ch3") == 0)
			{
				level2.interactable = true;
				level3.interactable = true;
				level4.interactable = true;
				level5.interactable = true;
				level6.interactable = true;

				level7.interactable = true;

			}

			else if (PlayerPrefs.GetString("level_name") == "harrych3_level_7" && PlayerPrefs.GetInt ("repeat_ch3") == 1)
			{
				level2.interactable = true;
				level3.interactable = true;
				level4.interactable = true;
				level5.interactable = true;
				level6.interactable = true;
				level7.interactable = true;

				level8.interactable = true;

			}

			else if (PlayerPrefs.GetString("level_name") == "harrych3_level_7" && PlayerPrefs.GetInt ("repeat_ch3") == 2)
			{
				level2.interactable = true;
				level3.interactable = true;
				level4.interactable = true;
				level5.interactable = true;
				level6.interactable = true;
				level7.interactable = true;
				level8.interactable = true;

				level9.interactable = true;

			}

			else if (PlayerPrefs.GetString("level_name") == "harrych4_level_10" && PlayerPrefs.GetInt ("repeat_ch4") == 0)
			{
				level2.interactable = true;
				level3.interactable = true;
				level4.interactable = true;
				level5.interactable = true;
				level6.interactable = true;
				level7.interactable = true;
				level8.interactable = true;
				level9.interactable = true;

				level10.interactable = true;

			}

			else if (PlayerPrefs.GetString("level_name") == "harrych4_level_10" && PlayerPrefs.GetInt ("repeat_ch4") == 1)
			{
				level2.interactable = true;
				level3.interactable = true;
				level4.interactable = true;
				level5.interactable = true;
				level6.interactable = true;
				level7.interactable = true;
				level8.interactable = true;
				level9.interactable = true;
				level10.interactable = true;

				level11.interactable = true;

			}

			else if (PlayerPrefs.GetString("level_name") == "harrych4_level_10" && PlayerPrefs.GetInt ("repeat_ch4") == 2)
			{
				level2.interactable = true;
				level3.interactable = true;
				level4.interactable = true;
				level5.interactable = true;
				level6.interactable = true;
				level7.interactable = true;
				level8.interactable = true;
				level9.interactable = true;
				level10.interactable = true;
				level11.interactable = true;

				level12.interactable = true;

			}

             // chap_open holds the last scene whose pausescript started. A chapter 2, 3 or 4 scene
             // unlocks that chapter and every earlier one, and stores its number in "openforever".
             if (PlayerPrefs.GetString("chap_open").Contains("harrych2"))
             {
                 chapter2.GetComponent<Button>().interactable = true; PlayerPrefs.SetInt("openforever", 1);
             }

             else if (PlayerPrefs.GetString("chap_open").Contains("harrych3"))
             {
                 chapter3.GetComponent<Button>().interactable = true; chapter2.GetComponent<Button>().interactable = true; PlayerPrefs.SetInt("openforever", 2);

             }

             else if (PlayerPrefs.GetString("chap_open").Contains("harrych4"))
             {
                 chapter4.GetComponent<Button>().interactable = true; chapter3.GetComponent<Button>().interactable = true; chapter2.GetComponent<Button>().interactable = true; PlayerPrefs.SetInt("openforever", 3);

             }

             // openforever keeps chapters unlocked even after chap_open names another scene: 1, 2
             // and 3 open chapters up to 2, 3 and 4.
             if (PlayerPrefs.GetInt("openforever") == 1)
             {

                 chapter2.GetComponent<Button>().interactable = true;

             }
             else if (PlayerPrefs.GetInt("openforever") == 2)
             {
                 chapter3.GetComponent<Button>().interactable = true; chapter2.GetComponent<Button>().interactable = true;

             }
             else if (PlayerPrefs.GetInt("openforever") == 3)
             {
                 chapter4.GetComponent<Button>().interactable = true; chapter3.GetComponent<Button>().interactable = true; chapter2.GetComponent<Button>().interactable = true;

             }


             characterselection.SetActive(true);

         }
         else
         {

             // The loading screen stays up for two seconds of scaled time before after2 loads
             // harry1.
             loading.SetActive(true);

             Invoke("after2", 2);
         }
    }

    void after2()
    {

        Application.LoadLevel("harry1");
    }


	/// <summary>
	/// Each press closes only the topmost of the two panels: level selection first, then character
	/// selection.
	/// </summary>
	public void backbtn(){

    if (level_selection.activeInHierarchy)
    {
        level_selection.SetActive(false);
    }
	else if(characterselection.activeInHierarchy)
	{
		characterselection.SetActive(false);
	}
        



        Heyzap.HZInterstitialAd.Show();

	}


    /// <summary>
    /// Each chpN shows the level selection panel with only that chapter's level group active, so
    /// one back press closes whichever group is showing.
    /// </summary>
    public void chp1()
    {

        level_selection.SetActive(true);

		 level_sel_ch1.SetActive(true);
        level_sel_ch2.SetActive(false);
        level_sel_ch3.SetActive(false);
        level_sel_ch4.SetActive(false);
    }

    public void chp2()
    {
        level_selection.SetActive(true);

        level_sel_ch1.SetActive(false);
        level_sel_ch2.SetActive(true);
        level_sel_ch3.SetActive(false);
        level_sel_ch4.SetActive(false);
    }


    public void chp3()
    {
        level_selection.SetActive(true);

        level_sel_ch1.SetActive(false);
        level_sel_ch2.SetActive(false);
        level_sel_ch3.SetActive(true);
        level_sel_ch4.SetActive(false);
    }

    public void chp4()
    {
        level_selection.SetActive(true);

        level_sel_ch1.SetActive(false);
        level_sel_ch2.SetActive(false);
        level_sel_ch3.SetActive(false);
        level_sel_ch4.SetActive(true);
    }




    public void moregames() {

        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");

    }

    public void feedback() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.castle_game");
    }







    /// <summary>
    /// Requests the cached Chartboost interstitial, then quits one second later through quit.
    /// </summary>
    public void Exit()
    {
        ChartboostSDK.CBExternal.showInterstitial(ChartboostSDK.CBLocation.Default);
        Invoke("quit",1);
    }
    void quit()
    {
        Application.Quit();
    }

        
    
}
