/*
 * Plays randomly chosen clips from audioList one after another, forever, on this object's
 * AudioSource.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class ManagerAudio : MonoBehaviour 
{

	//Audio Ressources
	public List<AudioClip> audioList;

	private AudioSource music;


	void Start () 
	{
        music = GetComponent<AudioSource>();
		StartCoroutine (PlayMusicBackground());

	}

 


	IEnumerator PlayMusicBackground()
	{

		while(true)
		{

			// Integer Range excludes Count, so any index is valid; an empty list throws here.
			int fate = Mathf.RoundToInt(Random.Range(0,audioList.Count));
			
			music.PlayOneShot (audioList[fate]);
            yield return new WaitForSeconds(audioList[fate].length);
		}

	}
}
