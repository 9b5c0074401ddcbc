/*
 * Reads the stored "anyone" count when enabled; next hides the win, control, clock and level
 * panels, saves the count plus one and loads the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class next_level_script : MonoBehaviour {
    int check;
    public GameObject you_wonpanel;
    public GameObject controlpanel;
    public GameObject level_sel_panel;
    public GameObject clock;
    void OnEnable()
    {
        check = PlayerPrefs.GetInt("anyone", 0);
    }
    public void next()
    {
        
        you_wonpanel.SetActive(false);
        controlpanel.SetActive(false);
        clock.SetActive(false);
        // Pre-increment stores the new value, so a stored 2 is saved back as 3.
        PlayerPrefs.SetInt("anyone", ++check);
        level_sel_panel.SetActive(false);
        Application.LoadLevel("mainmenu");
       
    }
}
