/*
 * Animates tutorial hands as a repeating press. Every _TimeInterval seconds, Update flips
 * _GUIAnimation between Press and UnPress; on the other frames it moves each _AnimationDetails
 * entry toward that state's target. Press slides the hand down 5 units from the recorded rest
 * height and shrinks the press marker's x and y scale toward zero. UnPress returns both to the
 * recorded values. Nothing moves while MoveGUI is false.
 */
using UnityEngine;

public class HowToPlayManager : MonoBehaviour {
	
	public enum GUIAnimation
	{
		Press,
		UnPress
	}

	[System.Serializable]
	public class AnimationDetails
	{
		public Transform _HandImage;
		public Transform _HandPress;
	}

	public AnimationDetails[] _AnimationDetails;
		
	public Transform _HandImage;
	public Transform _HandPress;
	
	
	public GUIAnimation _GUIAnimation;
	
	public float _Speed = 1.0f;
	public float _TimeInterval = 1.0f;
	
	public float _GhostBarSpeed = 1.0f;
	
	private Vector3 mvHandPosition;
	private Vector3 mvHandScale;
	
    private float mfTime;
	private float ScaleSpeed;

	public bool MoveGUI;

	void Start () {

		// The rest height and scale come from the single _HandImage and _HandPress fields, and
		// every array entry is driven toward those same values.
		mvHandPosition = _HandImage.position;
		mvHandScale = _HandPress.localScale;
		
		mfTime = Time.time;
		// Scale moves at twice _Speed, measured in rest-scale units per second, so with _Speed 1 a
		// full shrink takes half a second.
		ScaleSpeed = _Speed * 2;
	}	

	void Update ()
	{		
		if (MoveGUI) {
			// The frame that flips the state returns early, so no movement is applied on that
			// frame.
			if (Time.time - mfTime > _TimeInterval) {
				mfTime = Time.time;
				
				switch (_GUIAnimation) {
				case GUIAnimation.Press:
					_GUIAnimation = GUIAnimation.UnPress;
					return;
					
				case GUIAnimation.UnPress:
					_GUIAnimation = GUIAnimation.Press;
					return;
				}
			}

			switch (_GUIAnimation) {
				
				case GUIAnimation.Press: 

				for(int count = 0; count< _AnimationDetails.Length; count++)
				{
					// MoveTowards caps each frame's step at _Speed * deltaTime, so the hand stops
					// exactly 5 units below rest rather than overshooting.
					_AnimationDetails[count]._HandImage.position = new Vector3 (_AnimationDetails[count]._HandImage.position.x, 
					                                    Mathf.MoveTowards (_AnimationDetails[count]._HandImage.position.y, mvHandPosition.y - 5, _Speed * Time.deltaTime), 
					                                    _AnimationDetails[count]._HandImage.position.z);
					
					_AnimationDetails[count]._HandPress.localScale = new Vector3 (Mathf.MoveTowards (_AnimationDetails[count]._HandPress.localScale.x, 0, mvHandScale.x * ScaleSpeed * Time.deltaTime), 
					                                          Mathf.MoveTowards (_AnimationDetails[count]._HandPress.localScale.y, 0, mvHandScale.y * ScaleSpeed * Time.deltaTime), 
					                                          _AnimationDetails[count]._HandPress.localScale.z);
				}
				
				break;
				
				case GUIAnimation.UnPress:
				
				for(int count = 0; count< _AnimationDetails.Length; count++)
				{
					_AnimationDetails[count]._HandImage.position = new Vector3 (_AnimationDetails[count]._HandImage.position.x, 
					                                    Mathf.MoveTowards (_AnimationDetails[count]._HandImage.position.y, mvHandPosition.y, _Speed * Time.deltaTime), 
					                                    _AnimationDetails[count]._HandImage.position.z);
					
					// Scale steps are proportional to the rest scale, so the x and y axes reach
					// their targets together.
					_AnimationDetails[count]._HandPress.localScale = new Vector3 (Mathf.MoveTowards (_AnimationDetails[count]._HandPress.localScale.x, mvHandScale.x, mvHandScale.x * ScaleSpeed * Time.deltaTime), 
					                                          Mathf.MoveTowards (_AnimationDetails[count]._HandPress.localScale.y, mvHandScale.y, mvHandScale.y * ScaleSpeed * Time.deltaTime), 
					                                          _AnimationDetails[count]._HandPress.localScale.z);
				}
				
				break;
			}
		}
	}
}
