/*
 * Each time it is enabled, the settings panel shows the ad permission button only when PlayerPrefs
 * "europe_reg" is 1. That button opens gdrpanel with its first child shown and its second hidden.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class settings_panel : MonoBehaviour {

    public GameObject ads_perm_btn;
    public GameObject gdrpanel;
    private void OnEnable()
    {
        if (PlayerPrefs.GetInt("europe_reg") == 1)
        {
            ads_perm_btn.SetActive(true);
        }
        else
        {
            ads_perm_btn.SetActive(false);
        }
    }

    public void cross()
    {
        gameObject.SetActive(false);
    }

    public void privacy()
    {
        Application.OpenURL("");
    }

    public void ads_permission()
    {
        gdrpanel.SetActive(true);
        gdrpanel.transform.GetChild(0).gameObject.SetActive(true);

        gdrpanel.transform.GetChild(1).gameObject.SetActive(false);
    }
}
