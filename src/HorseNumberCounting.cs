/*
 * Every _TimeInterval seconds, reads each horse object's name from the AIParent. In the second
 * game state, it parses a number from the name and passes it with the horse's index to
 * ChangeBaseColorAccordingToHorsePosition. Game events are subscribed in Start and released in
 * OnDestroy.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
public class HorseNumberCounting : MonoBehaviour
{
		[SerializeField]
		private float _TimeInterval = 1;
		[SerializeField]
		private TextMesh[] HorseNumberCountBase, HorseNumberCount;
		[SerializeField]
		private AIParent _AIParent;
		private float mf_Time;

		void Start () {
				EventManager.GameStart += GameStart;
				EventManager.GamePause += GamePause;
				EventManager.GameQuit += GameQuit;
				EventManager.GameOver += GameOver;
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (Time.timeSinceLevelLoad < 0.1f) {
						return;
				}
				if (Time.time - mf_Time > _TimeInterval) {
						for(int i=0; i<_AIParent._HorseGameObjectAngleArrray.Length; i++) {				
								string str = null;
								string[] words = null;
								int count = 0;
								str = _AIParent._HorseGameObjectAngleArrray [i].name;
								switch (LevelManager.instance._GameStateMode) {
								case LevelManager.GameStateMode.First:
										words = str.Split (new char[]{ ' ' });
										break;
								case LevelManager.GameStateMode.Second:
										// Splitting on 'I' and 'A' leaves the leading digits
										// first, e.g. "3AI" gives "3"; int.Parse throws if a name
										// doesn't start with digits.
										words = str.Split (new char[]{ 'I', 'A' });
                   
										break;
								}
								if (LevelManager.instance._GameStateMode == LevelManager.GameStateMode.Second) {
										int _Count = int.Parse (words [0]);
										ChangeBaseColorAccordingToHorsePosition (_Count, i);
								}
						}
                
						mf_Time = Time.time;
				}
		}
		void ChangeBaseColorAccordingToHorsePosition (int pCount, int pHorseValue)
		{
		}
		void GameStart ()
		{
       
				for (int i = 0; i < HorseNumberCount.Length; i++) {
				}
		}
		void GamePause ()
		{


		}
		void GameQuit ()
		{


		}
		void GameOver ()
		{



		}
		void OnDestroy ()
		{
				// Unsubscribes from the static events so they stop referencing this destroyed
				// component.
				EventManager.GameStart -= GameStart;
				EventManager.GamePause -= GamePause;
				EventManager.GameQuit -= GameQuit;
				EventManager.GameOver -= GameOver;
		}
}
