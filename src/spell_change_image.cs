/*
 * Changes which spell button is visible each time btnclick is called, and the cycle depends on the
 * scene name: three buttons in scenes containing "harrych3", four in "harrych4" scenes and two
 * elsewhere. The first active button found, in order btn1, btn2 and so on, decides the next state,
 * so if several are active only the earliest counts.
 */
using UnityEngine;
using UnityEngine.UI;

public class spell_change_image : MonoBehaviour {


    public GameObject btn1, btn2, btn3, btn4;
	

	public void btnclick()
	{
        if (Application.loadedLevelName.Contains("harrych3"))
        {

            // The order here is btn1 to btn3 to btn2 to btn1. btn4 is not touched, and when none
            // is active btn2 is shown.
            if (btn1.activeInHierarchy)
            {
                btn1.SetActive(false);
                btn2.SetActive(false);
                btn3.SetActive(true);
            }
            else if (btn2.activeInHierarchy)
            {
                btn1.SetActive(true);
                btn2.SetActive(false);
                btn3.SetActive(false);

            }
            else if (btn3.activeInHierarchy)
            {
                btn1.SetActive(false);
                btn2.SetActive(true);
                btn3.SetActive(false);
            }
            else
            {
                btn1.SetActive(false);
                btn2.SetActive(true);
                btn3.SetActive(false);
            }
        }


        else if (Application.loadedLevelName.Contains("harrych4"))
        {

            // The order here is btn1 to btn4 to btn3 to btn2 to btn1. When none is active, btn3 is
            // shown.
            if (btn1.activeInHierarchy)
            {
                btn1.SetActive(false);
                btn2.SetActive(false);
                btn3.SetActive(false);
                btn4.SetActive(true);
            }
            else if (btn2.activeInHierarchy)
            {
                btn1.SetActive(true);
                btn2.SetActive(false);
                btn3.SetActive(false);
                btn4.SetActive(false);

            }
            else if (btn3.activeInHierarchy)
            {
                btn1.SetActive(false);
                btn2.SetActive(true);
                btn3.SetActive(false);
                btn4.SetActive(false);
            }
            else if (btn4.activeInHierarchy)
            {
                btn1.SetActive(false);
                btn2.SetActive(false);
                btn3.SetActive(true);
                btn4.SetActive(false);
            }
            else
            {
                btn1.SetActive(false);
                btn2.SetActive(false);
                btn3.SetActive(true);
                btn4.SetActive(false);
            }
        }

        else
        {


            // Toggles between btn1 and btn2 only, leaving btn3 and btn4 as they are. When btn1 is
            // not active, btn1 is shown.
            if (btn1.activeInHierarchy)
            {
                btn1.SetActive(false);
                btn2.SetActive(true);
            }

            else
            {
                btn1.SetActive(true);
                btn2.SetActive(false);


            }

        }
	}


}
