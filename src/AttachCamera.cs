using UnityEngine;

public class AttachCamera: MonoBehaviour 
{
	private Transform myTransform;
	
	public Transform target;
	public Vector3 offset=new Vector3(0,5,-5);
	// Use this for initialization
	void Start ()
	{
		myTransform=transform;
			
	}
	
	// Update is called once per frame
	void FixedUpdate () 
	{
		if(target!=null)
		{
			// The offset is in world space, so the camera never turns with the target.
			myTransform.position=target.position+offset;
			myTransform.LookAt(target.position,Vector3.up);
		}
	}
}
