/*
 * On scene start, caps the frame rate at 60 and places one randomly chosen enemy prefab at the
 * position and rotation of each entry in hiddenplaces.
 */
using UnityEngine;

public class spawn_enemies_in_pos : MonoBehaviour {


 
    public GameObject enemy1, enemy2 , enemy3 , enemy4;
    /// <summary>
    /// The size of 10 is only a default, because the Inspector's serialized array replaces it.
    /// Every element must be assigned, or the loop throws when it reaches that element.
    /// </summary>
    public GameObject[] hiddenplaces = new GameObject[10];

    // Use this for initialization
    void Start () {

        Application.targetFrameRate = 60;

        for (int i = 0; i < hiddenplaces.Length; i++)
        {

            // Integer Random.Range excludes its maximum, so rand is one of 11 values from 0 to 10.
            // enemy1 gets 1, 7, 10 and the fallback 0 (4 in 11). enemy3 gets 3, 6 and 9 (3 in 11).
            // enemy2 gets 2 and 5, and enemy4 gets 4 and 8 (2 in 11 each).
            int rand = Random.Range(0,11);

            if(rand == 1)
            {

                Instantiate(enemy1, hiddenplaces[i].transform.position, hiddenplaces[i].transform.rotation);


            }

            else if(rand == 2)
            {

                Instantiate(enemy2, hiddenplaces[i].transform.position, hiddenplaces[i].transform.rotation);


            }

            else if(rand == 3)
            {

                Instantiate(enemy3, hiddenplaces[i].transform.position, hiddenplaces[i].transform.rotation);

            }

            else if (rand == 4)
            {

                Instantiate(enemy4, hiddenplaces[i].transform.position, hiddenplaces[i].transform.rotation);

            }

            else if (rand == 5)
            {

                Instantiate(enemy2, hiddenplaces[i].transform.position, hiddenplaces[i].transform.rotation);


            }

            else if (rand == 6)
            {

                Instantiate(enemy3, hiddenplaces[i].transform.position, hiddenplaces[i].transform.rotation);

            }

            else if (rand == 7)
            {

                Instantiate(enemy1, hiddenplaces[i].transform.position, hiddenplaces[i].transform.rotation);


            }

            else if (rand == 8)
            {

                Instantiate(enemy4, hiddenplaces[i].transform.position, hiddenplaces[i].transform.rotation);

            }

            else if (rand == 9)
            {

                Instantiate(enemy3, hiddenplaces[i].transform.position, hiddenplaces[i].transform.rotation);


            }

            else if (rand == 10)
            {

                Instantiate(enemy1, hiddenplaces[i].transform.position, hiddenplaces[i].transform.rotation);


            }
            else
            {

                Instantiate(enemy1, hiddenplaces[i].transform.position, hiddenplaces[i].transform.rotation);

            }

        }
        
       
	}
}
