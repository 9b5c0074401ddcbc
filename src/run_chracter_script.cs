/*
 * Works as a hold-to-run button. While the pointer is down on this UI element, the
 * ThirdPersonCharacter on third moves and animates at 1.7 times speed, and releasing the pointer
 * sets both multipliers back to 1.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.Characters.ThirdPerson;

public class run_chracter_script : MonoBehaviour , IPointerDownHandler,IPointerUpHandler {


	public GameObject third;
	void Start () {


	}




	public void OnPointerDown (PointerEventData env)
	{

		third.GetComponent<ThirdPersonCharacter> ().m_MoveSpeedMultiplier = 1.7f;
		third.GetComponent<ThirdPersonCharacter> ().m_AnimSpeedMultiplier = 1.7f;

	}

	public void OnPointerUp (PointerEventData env)
	{

		third.GetComponent<ThirdPersonCharacter> ().m_MoveSpeedMultiplier = 1f;
		third.GetComponent<ThirdPersonCharacter> ().m_AnimSpeedMultiplier = 1f;


	}

    


}
