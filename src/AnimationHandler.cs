/*
 * Plays Animation clips on each horse in _AnimationController and scales playback by the matching
 * AIPathHandler's _Speed. Update picks clips on a timer driven by TimeHandler's game time. After
 * _TimeInterval the horses run; once _TimeIntervalForWhipAnimation has passed, two random horses
 * whip at _WhipAnimationDiff spacing; in ReadyToGameOver the run step repeats every frame. Start
 * stores the static instance and picks the speed divisor from the online mode.
 */
using UnityEngine;

/// <summary>
/// Pairs one horse's Animation with the AIPathHandler whose _Speed sets its playback rate.
/// </summary>
[System.Serializable]
public class AnimationController
{
	[SerializeField]
	private Transform _HorseObject;
	public Animation _HorseObjectAnimation;
	
	public float _HorseSpeed;
	private float mfAnimationSpeed;
	public AIPathHandler _AIPathHandler;
	

}

public class AnimationHandler : MonoBehaviour 
{
	
	public Animation _HorseAnimation;
	
	public static AnimationHandler instance;
	
	public AnimationController[] _AnimationController;
	
	[SerializeField]
	private float _TimeInterval = 3;
	
	private float mfTime;

	[SerializeField]
	private float _WalkSpeed = 1;

	[SerializeField]
	private float _RunSpeed = 1;
	
	public HorseMovementControls _HorseMovementControls;
	
	[SerializeField]
	private AIPathHandler[] _AIPathHandler;
	
	public float _AiAnimationSpeed = 15;
	
	[SerializeField]
	private float _TimeIntervalForWhipAnimation = 20;
	
	[SerializeField]
	private float _WhipAnimationDiff = 1;
	

	

	private bool mbTest;

	private float mfWhipTime;
	
	public int[] _RandomHorseValue;

	private float mfForStartAnimationTime;
	
	public float _TimeIntervalForStartAnimation;
	
	public int _SpeedMulForOffline = 1000;
	
	public int _SpeedMulForOnline = 1000;
	
	public float _SpeedMul = 1000;

	#region Start_Update
	// Use this for initialization
	void Start () 
	{
		instance = this;
		mfTime = Time.timeSinceLevelLoad;
		
		switch(OnlineGameHandler._eGameStateMode)
		{
			case OnlineGameHandler.GameStateMode.Online :
				_SpeedMul = _SpeedMulForOnline;
				break;
			case OnlineGameHandler.GameStateMode.Offline :
				// Offline divides by 1000 * 1.75 = 1750 with the default, so the same _Speed plays
				// slower offline than online.
				_SpeedMul = _SpeedMulForOffline * 1.75f;
				break;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(GameHandler.instance._GameState == GameHandler.GameState.ReadyToGameOver)
		{
			RunAnimation();
			return;
		}
		if(TimeHandler.instance._TotalGameTime - mfTime > _TimeInterval)
		{
			if(TimeHandler.instance._TotalGameTime - mfTime > _TimeIntervalForWhipAnimation)	
			{
				if(TimeHandler.instance._TotalGameTime - mfWhipTime > _WhipAnimationDiff)
				{
					if(GameHandler.instance._GameState != GameHandler.GameState.GameOver)
					{
						WhipAnimation();
					}
					else
					{
						RunAnimation();
					}
					mfWhipTime = TimeHandler.instance._TotalGameTime;
				}
			}
			else
			{
				
				// mbTest is cleared right after, so RunAnimation runs on every frame of this
				// window.
				if(!mbTest)
				{
					RunAnimation();
				}
				mbTest = false;
			}
		}
	}
	
	#endregion

	#region Horse_Animation_Function
	public void StartAnimation()
	{
		// Fixed count of 7 over indices 0 to 6, so _AnimationController needs at least seven
		// entries. Random.Range(1, 6) on ints yields 1 to 5, one case each, and horse_Idle is
		// queued to follow.
		for(int i = 0; i < 7 ; i++)
		{
			int _RandomValue = Random.Range(1 , 6);
		
			switch(_RandomValue)
			{
				case 1 :
					_AnimationController[i]._HorseObjectAnimation.CrossFade("horse_Idle");
					break;
				case 2 :
					_AnimationController[i]._HorseObjectAnimation.CrossFade("horse_looking_around");
					break;
				case 3 :
					_AnimationController[i]._HorseObjectAnimation.CrossFade("horse_bite");
					break;
				case 4 :
					_AnimationController[i]._HorseObjectAnimation.CrossFade("horse_kick_ground");
					break;
				case 5 :
					_AnimationController[i]._HorseObjectAnimation.CrossFade("horse_eating");
					break;
					
			}
			_AnimationController[i]._HorseObjectAnimation.CrossFadeQueued("horse_Idle");
		}
	}
	
	public void RunAnimation()
	{
		if(GameHandler.instance._GameState == GameHandler.GameState.ReadyToGameOver || GameHandler.instance._GameState == GameHandler.GameState.GameOver)
		{
			// Index 0 is skipped. The index held in the first slot of HorsePositionManager's
			// _AiPosition gets Celebration; the rest get Running.
			for(int i = 1 ; i < _AnimationController.Length ; i++)
			{
				if(i != HorsePositionManager.instance._AiPosition[0]) 
				{
					// Rate is _Speed * _AiAnimationSpeed / _SpeedMul, e.g. 105 * 15 / 1000 = 1.575
					// online, or 0.9 with the offline 1750.
					_AnimationController[i]._HorseObjectAnimation.GetComponent<Animation>()["Running"].speed = _AnimationController[i]._AIPathHandler._Speed * _AiAnimationSpeed / _SpeedMul;
					_AnimationController[i]._HorseObjectAnimation.CrossFade("Running");
				}
				else
				{
					_AnimationController[i]._HorseObjectAnimation.GetComponent<Animation>()["Celebration"].speed = _AnimationController[i]._AIPathHandler._Speed * _AiAnimationSpeed / _SpeedMul;
					_AnimationController[i]._HorseObjectAnimation.CrossFade("Celebration");
				}
			}
		}
		else
		{
			for(int i = 1 ; i < _AnimationController.Length ; i++)
			{
				_AnimationController[i]._HorseObjectAnimation.GetComponent<Animation>()["Running"].speed = _AnimationController[i]._AIPathHandler._Speed * _AiAnimationSpeed / _SpeedMul ;
				_AnimationController[i]._HorseObjectAnimation.CrossFade("Running");
				
			}
		}
		
	}
	
	public void WhipAnimation()
	{
		// Draws two distinct indices from 1 to 8, since the upper bound is exclusive, redrawing
		// until they differ. _RandomHorseValue needs at least two slots, and indices beyond the
		// array get no whip.
		_RandomHorseValue[0] = Random.Range(1, 9);
		_RandomHorseValue[1] = _RandomHorseValue[0];
		while(_RandomHorseValue[0] == _RandomHorseValue[1])
		{
			_RandomHorseValue[1] = Random.Range(1, 9);
		}
		
		for(int i = 1 ; i < _AnimationController.Length ; i++)
		{
			if(_RandomHorseValue[0] == i || _RandomHorseValue[1] == i)
			{
				_AnimationController[i]._HorseObjectAnimation.GetComponent<Animation>()["Whip"].speed = _AnimationController[i]._AIPathHandler._Speed * _AiAnimationSpeed / _SpeedMul ;
				_AnimationController[i]._HorseObjectAnimation.CrossFade("Whip");
					
			}
			else
			{
				_AnimationController[i]._HorseObjectAnimation.GetComponent<Animation>()["Running"].speed = _AnimationController[i]._AIPathHandler._Speed * _AiAnimationSpeed / _SpeedMul ;
				_AnimationController[i]._HorseObjectAnimation.CrossFade("Running");
			}
		}
	
	}
	
	public void CelebrationAnimation()
	{
	
		// Drives only entry 0, which the other loops skip, using the Running clip.
		_AnimationController[0]._HorseObjectAnimation.GetComponent<Animation>()["Running"].speed = _AnimationController[0]._AIPathHandler._Speed * _AiAnimationSpeed / _SpeedMul  ;
		_AnimationController[0]._HorseObjectAnimation.CrossFade("Running");
		
	}
	
	
	public void AtStartRandomIdleAnimation()
	{
		
		// Runs at most once per _TimeIntervalForStartAnimation. One random index from 1 to 8 gets
		// Idle2 at normal speed; the others get Idle1.
		if(TimeHandler.instance._TotalGameTime - mfForStartAnimationTime > _TimeIntervalForStartAnimation)
		{
			mfForStartAnimationTime = TimeHandler.instance._TotalGameTime;
		
			int _RandomValue = Random.Range(1 , 9);
			for(int i = 1 ; i < _AnimationController.Length ; i++)
			{
				if(_RandomValue != i)	
				{
					_AnimationController[i]._HorseObjectAnimation.GetComponent<Animation>()["Idle1"].speed = 1;
					_AnimationController[i]._HorseObjectAnimation.CrossFade("Idle1");
				}
				else
				{
					_AnimationController[i]._HorseObjectAnimation.GetComponent<Animation>()["Idle2"].speed = 1;
					_AnimationController[i]._HorseObjectAnimation.CrossFade("Idle2");
				}
			}
		}
	}
	#endregion

}
