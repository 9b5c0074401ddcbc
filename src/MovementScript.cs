/*
 * Each physics step turns the horizontal and vertical input axes into a flat velocity and moves
 * the attached CharacterController.
 */
using UnityEngine;

public class MovementScript:MonoBehaviour
{
    CharacterController cc;

    public float speed=10;
	void Awake()
    {
        cc = GetComponent<CharacterController>();
    }

	void FixedUpdate() 
    {
		Vector3 velocity= Vector3.zero;

        velocity.x = Input.GetAxis("Horizontal") * speed;
		velocity.z = Input.GetAxis("Vertical") * speed;

		cc.SimpleMove(velocity);
	}

}
