/*
 * Waits one second, then turns the object 6 degrees about its local x axis every 0.1 seconds, with
 * Rotate and Rotate2 scheduling each other.
 */
using UnityEngine;

public class rotationscript : MonoBehaviour {

	void Start () {

        Invoke("Rotate",1);

	}

    void Rotate(){

        transform.Rotate(6,0,0);
        Invoke("Rotate2",0.1f);

    }

    void Rotate2()
    {

        transform.Rotate(6, 0, 0);
        Invoke("Rotate",0.1f);

    }


}
