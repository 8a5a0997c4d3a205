/*
 * A track trigger whose _GameState decides how it reacts when a horse passes. In the Second game
 * mode, a NearToFinish trigger starts the finish sequence while GameHandler is in GameStart.
 * There, a Finish trigger records each arriving horse's place in HorsePositionManager and
 * HorseHistoryManager. After eight arrivals it settles bets and shows the result popup. In other
 * modes, a Finish trigger spawns a GUI text line for each arrival, each one placed lower than the
 * last. miHorsePosition counts arrivals across calls.
 */
using UnityEngine;

public class CollisionTest : MonoBehaviour {

	public enum GameState
	{
		Running,
		NearToFinish,
		Finish,
		GameOver
	}

	public GameState _GameState;

	public AIParent _AIParent;

	public Transform[] _GUIElement;

	int miGUIElementIndex = 0;

	float mfTextY = 0.8f;

	[SerializeField] private Transform _GameOverEffect;
	[SerializeField] private bool mbCameraFlashEffect;

	public Transform _WonPopUp;
	// Use this for initialization
	void Start () 
	{
	}
	int miHorsePosition;
	void OnTriggerEnter(Collider other)
	{
		if(LevelManager.instance._GameStateMode == LevelManager.GameStateMode.Second)
		{	
			switch(_GameState)
			{
			case GameState.Running :
				break;
			case GameState.NearToFinish :
				// Setting GameHandler to ReadyToGameOver below makes this branch run only once.
				if(GameHandler.instance._GameState == GameHandler.GameState.GameStart)
				{
					GameOverSoundPrefabDisable.instance.ChangePitch();
					
					_AIParent._GameState = AIParent.GameState.ToBeComplete;

					SoundHandler.instance.GameCompletedSound();

					if(!mbCameraFlashEffect)
					{ 
						Instantiate(_GameOverEffect);
					}
					
					mbCameraFlashEffect = true;

					GameHandler.instance._GameState = GameHandler.GameState.ReadyToGameOver;

					EventManager.GameReadyToComplitedTrigger();
				}
				break;
				
			case GameState.Finish :

				// The value is checked before it is incremented, so 1 means the second arrival.
				// From the fourth arrival on the call gets false, and the third arrival changes
				// nothing.
				if(miHorsePosition == 1)
				{
					GameHandler.instance.RendererCamera(true);
				}

				else if(miHorsePosition > 2)
				{
					GameHandler.instance.RendererCamera(false);
				}

				HorsePositionManager.instance._AiPositionName[miHorsePosition] = other.transform.parent.name;
				HorsePositionManager.instance._AIActualName[miHorsePosition] = other.transform.parent.gameObject.GetComponent<AIPathHandler>()._Name;

				char[] delimiterChars = {'I', 'A'};
				
				// The name is split at 'I' and 'A', and the text before the first of these must be
				// an integer. For example, "3AI" gives 3. Other text makes int.Parse throw.
				string[] words = other.transform.parent.name.Split(delimiterChars);

				// Places are passed here starting at 1, while the arrays below use indexes
				// starting at 0.
				HorseHistoryManager.instance.GameOverSaveHorsePosition(int.Parse(words[0]),  miHorsePosition + 1);

				HorsePositionManager.instance._AiPosition[miHorsePosition] = int.Parse(words[0]);

				miHorsePosition++;
				
				// Eight arrivals end the race, so the position arrays need at least eight slots.
				if(miHorsePosition == 8)
				{
					HorsePositionManager.instance.GameOverResult();
					
					BetManager.instance.CalculateTotalMoneyWonAndLoss();
					
					_GameState = GameState.GameOver;

					Instantiate(_WonPopUp);
					
					EventManager.GameOverTrigger();
				}

				break;
			}
		}

		else
		{
			switch(_GameState)
			{
			case GameState.Running :
				break;
				
				
			case GameState.Finish :
				
				// Each arrival uses the next prefab, so _GUIElement must have one entry per horse
				// that finishes.
				Transform _Text = Instantiate(_GUIElement[miGUIElementIndex], new Vector3(0,mfTextY,0), Quaternion.identity) as Transform;
				_Text.GetComponent<GUIText>().text = other.GetComponent<Collider>().name;
				
				miGUIElementIndex = miGUIElementIndex +1;
				mfTextY = mfTextY - 0.1f;
				
				break;
			}
		}
	}
}
