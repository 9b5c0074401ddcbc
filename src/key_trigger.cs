/*
 * When the player enters this trigger, destroys one object tagged enemy and two seconds later
 * shows a win panel and a Heyzap interstitial. Levels whose names contain one of three listed
 * names get the second panel; the rest get the first, which also saves the level name.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Heyzap ;


public class key_trigger : MonoBehaviour
{
    public GameObject wonpanel;
    public GameObject wonpanel2;
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            GameObject enemy = GameObject.FindGameObjectWithTag("enemy");
            Destroy(enemy);
            if (Application.loadedLevelName.Contains("harrych2_level_6") || Application.loadedLevelName.Contains("harrych3_level_9") || Application.loadedLevelName.Contains("harrych4_level_12"))
            {
                Invoke("won2", 2f);
            }
            else
            {
                Invoke("won", 2f);
            }

        }

    }
    void won()
    {
        wonpanel.SetActive(true);
		PlayerPrefs.SetString("level_wise_chp",Application.loadedLevelName);
		if(Application.loadedLevelName=="harrych1_level_3")
		{
			// In this one level the first panel swaps its first child for its second, as won2 does
			// on every call.
			wonpanel.transform.GetChild(0).gameObject.SetActive(false);
			wonpanel.transform.GetChild(1).gameObject.SetActive(true);	
		}
		HZInterstitialAd.Show();
    }
    void won2()
    {
        wonpanel2.SetActive(true);
		wonpanel2.transform.GetChild(0).gameObject.SetActive(false);
		wonpanel2.transform.GetChild(1).gameObject.SetActive(true);
		HZInterstitialAd.Show();
    }
}
