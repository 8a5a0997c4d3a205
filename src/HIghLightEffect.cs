/*
 * Every half second shows the next object in _ImageEffect and hides the previous one, wrapping
 * after the last; clearing _EffectShow pauses the cycle.
 */
using UnityEngine;

public class HIghLightEffect : MonoBehaviour {

	public GameObject[] _ImageEffect;
	int mi_TextureEffectCount;
	public bool _EffectShow = true;
	// Use this for initialization
	void Start ()
	{
		
		InvokeRepeating("ChangeTexture", 0.5f, 0.5f);
		for(int i = 0; i < _ImageEffect.Length; i++)
		{
			_ImageEffect[i].SetActive (false);
		}
	}

	private void ChangeTexture()
	{
		if(_EffectShow==false)
		{
			if(mi_TextureEffectCount >= 1)
			_ImageEffect[mi_TextureEffectCount-1].SetActive (false);

			return;
		}
		if(mi_TextureEffectCount > 0)
		{
			_ImageEffect[mi_TextureEffectCount].SetActive (true);
			_ImageEffect[mi_TextureEffectCount-1].SetActive (false);
		}
		else
		{
						// At index 0 the image shown before is the last one, so that one is
						// hidden.
						_ImageEffect[mi_TextureEffectCount].SetActive (true);
						_ImageEffect[_ImageEffect.Length-1].SetActive (false);
		}
				_ImageEffect[mi_TextureEffectCount].SetActive (true);
				// Advances and wraps: with four images, index 3 goes back to 0.
				mi_TextureEffectCount = mi_TextureEffectCount<_ImageEffect.Length-1?mi_TextureEffectCount+1:0;
	}
}
