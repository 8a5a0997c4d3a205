/*
 * Gives the leaderboard button its normal texture at start, shows that texture straight away, and
 * uses the pressed texture for the hover, selected and disabled states.
 */
using UnityEngine;

public class Platformtextureswitch : MonoBehaviour {

	public GameObject _Leaderboard;
	
	public Texture2D _LeaderboardNormalAndroid;
	
	public Texture2D _LeaderboardPressedAndroid;
	
	// Use this for initialization
	void Start () {
	
		_Leaderboard.GetComponent<GUITexture>().texture = _LeaderboardNormalAndroid;
		
		_Leaderboard.GetComponent<GUIItemButton>()._texNormalState = _LeaderboardNormalAndroid;
		
		_Leaderboard.GetComponent<GUIItemButton>()._texHoverState = _LeaderboardPressedAndroid;
		
		_Leaderboard.GetComponent<GUIItemButton>()._texSelectedState = _LeaderboardPressedAndroid;
		
		_Leaderboard.GetComponent<GUIItemButton>()._texDisabledState = _LeaderboardPressedAndroid;
	}
}
