/*
 * A self-removing pop-up: Awake records the spawn time, and after _TimeInterval seconds Update
 * fades its textures and texts toward transparency and then destroys the object. Pop-ups flagged
 * by _PopUpSound also drift upward once their entry animation ends.
 */
using UnityEngine;

public class PopUpManager : GUIItemsManager
{
	public enum PopUpType
	{
		None,
		LevelComplited,
		LevelFailed	
	}
	
	public enum Move
	{
		None,
		Up
	}
	
	float mf_Time;
	
	public float _TimeInterval = 2f;
	
	public float _TimeIntervalForDestroy = 3f;
	
	public AudioClip _ButtonClick;
	
	public GUITexture[] _PopUp;
	
	public GUIText[] _PopUpText;
	
	public bool _LevelPopUp;
	
	public PopUpType _PopUpType;
	
	Vector4 mPopUpColor;
	
	Vector4 mPopUpTextColor;
	
	float mfAlphaValue = 1f;
	
	public float _FadeOutSpeed = 1.5f;
	
	public bool _PopUpSound=false;
	
	public Move _Move = Move.None;
	
	void Awake ()
	{
		mf_Time = Time.time;
	}
	
	// Use this for initialization
	void Start ()
	{
		Init ();
		// Start overrides the field's 1, so fading begins from half opacity. At the default speed
		// of 1.5 per second, alpha reaches 0 about a third of a second later.
		mfAlphaValue = 0.5f;
		
		if (_LevelPopUp) {
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Time.time - mf_Time > _TimeInterval) {
			mfAlphaValue = mfAlphaValue - (_FadeOutSpeed * Time.deltaTime);
			for (int i = 0; i < _PopUp.Length; i++) {
				mPopUpColor = new Vector4 (_PopUp [i].color.r, _PopUp [i].color.g, _PopUp [i].color.b, mfAlphaValue);
				_PopUp [i].color = mPopUpColor;
			}
			for (int i = 0; i < _PopUpText.Length; i++) {
				mPopUpTextColor = new Vector4 (_PopUpText [i].color.r, _PopUpText [i].color.g, _PopUpText [i].color.b, mfAlphaValue);			
				_PopUpText [i].color = mPopUpTextColor;
			}
			// The fixed two-second deadline below applies to every type, so level pop-ups go at
			// whichever deadline is earlier; with defaults 2 and 3 that is 4 seconds after spawn.
			if (Time.time - mf_Time > _TimeInterval + _TimeIntervalForDestroy) {
				if (_PopUpType == PopUpType.LevelComplited || _PopUpType == PopUpType.LevelFailed) {
					Destroy (this.gameObject);
					return;
				}
			}
			if (Time.time - mf_Time > _TimeInterval + 2f) {
				Destroy (this.gameObject);
			}
		}
		if (_Move == Move.Up) {
			transform.Translate (0f, 0.3f * Time.deltaTime, 0f);
		}
	}
	
	public override void OnSelectedEvent (GUIItem item)
	{
		// Clicks count only once the manager has settled; the item named Result closes the pop-up.
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled) {
			if (PlayerPrefs.GetInt ("SFX") == 0)
				AudioSource.PlayClipAtPoint (_ButtonClick, Vector3.zero);
			
			if (item.name == "Result") {
				Destroy (this.gameObject);
			}
			
		}
	}
	
	public override void OnEntryAnimationCompleted ()
	{
		if (_PopUpSound)
			_Move = Move.Up;
	}
	
	public void GUITextAccordingToState (string psTextOnPopUp)
	{
		_PopUpText [0].text = psTextOnPopUp;
	}
	
	void OnDestroy ()
	{
	}
	
	
}
