/*
 * Shows one of five tutorial steps by choosing which hand graphic is active and setting the
 * instruction text. Enabling the object always resets the screen to step 0.
 */
using UnityEngine;

using UnityEngine.UI;

public class TutorialScreen : MonoBehaviour {

	public Text _TutorialText;

	public GameObject Hand;
	public GameObject HandAnim ;
	public GameObject TwoHands;


	// Use this for initialization
	void Start () 
	{

	}

	void OnEnable()
	{
		ShowMessage (0);
	} 

	public void ShowMessage ( int pID ) 
	{ 
		// IDs outside 0 to 4 match no case and leave the screen unchanged.
		switch (pID) 
		{
		case 0:
			Hand.SetActive (true);
			HandAnim.SetActive(false);
			TwoHands.SetActive(false);
			_TutorialText.text = "Tap to Activate \n the PADDLE";
			break;

		case 1:
			
			Hand.SetActive (false);
			HandAnim.SetActive(true);
			TwoHands.SetActive(false);
			_TutorialText.text = "Drag the PADDLE to \n Aim and Hit the Ball";

			break;

		// Step 2 changes only the text and leaves the hand objects as the previous step set them.
		case 2:		
			
			_TutorialText.text = "Aim again to Hit the Ball \n when bounces back";

			
			break;

		case 3:		
			
			Hand.SetActive (false);
			HandAnim.SetActive(false);
			TwoHands.SetActive(true);
			_TutorialText.text = "Use TWO PADDLES \n to Play more Easily";

			
			break;

			case 4:		
			
			Hand.SetActive (false);
			HandAnim.SetActive(false);
			TwoHands.SetActive(false);
			_TutorialText.text = "Clear All the BLOCKS \n to complete the level";
			
			break;
		}
	}
}
