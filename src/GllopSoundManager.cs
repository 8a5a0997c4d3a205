/*
 * Slows the attached AudioSource to pitch 0.3 when GameReadyToComplited fires, and on GameOver
 * unsubscribes and destroys its object; GameQuit only unsubscribes.
 */
using UnityEngine;

public class GllopSoundManager : MonoBehaviour
{
	
	void Awake ()
	{
		EventManager.GameReadyToComplited +=  new EventManager.GameEvent (GameReadyToComplited);
		EventManager.GameOver += new EventManager. GameEvent (GameOver) ;
		EventManager.GameQuit +=  new EventManager.GameEvent(GameQuit);
	}

	private void GameReadyToComplited()
	{
		GetComponent<AudioSource>().pitch = 0.3f ;
	}

	private void GameOver(){
		// A new delegate with the same target and method still removes the earlier subscription,
		// because delegates compare by target and method.
		EventManager.GameReadyToComplited -=  new EventManager.GameEvent (GameReadyToComplited);
		EventManager.GameOver -= new EventManager. GameEvent (GameOver) ;
		EventManager.GameQuit -=  new EventManager.GameEvent(GameQuit);
		Destroy (gameObject) ;
	}

	private void GameQuit(){
		EventManager.GameReadyToComplited -=  new EventManager.GameEvent (GameReadyToComplited);
		EventManager.GameOver -= new EventManager. GameEvent (GameOver) ;
	}
}
