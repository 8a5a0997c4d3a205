/*
 * Applies the materials and stadium prefab for a level value starting at 1 to the track, grass and
 * skybox. _StadiumPre holds the single spawned stadium, and the next call replaces it.
 */
using UnityEngine;

public class ChangeTrackAccordingToMode : MonoBehaviour {

	public GameObject _Track;
	public GameObject _Grass;
	public GameObject _SkyBox;

	public Material[] _TrackMaterials;
	public Material[] _GrassMaterial;
	public Material[] _SkyBoxMaterial;

	public Transform[] _Stadium;

	public static ChangeTrackAccordingToMode instance;

	public Transform _StadiumPre;

	public TextMesh _Name;

	public string[] _EnvironmentName;
	// Use this for initialization
	void Start () {
		instance = this;
	}

	public  void ChangeTextureAccordingMode(int pLevelValue)
	{
		// Level 1 maps to index 0, so every array needs at least pLevelValue entries.
		_Track.GetComponent<Renderer>().material = _TrackMaterials[pLevelValue - 1]; 
		_Grass.GetComponent<Renderer>().material = _GrassMaterial[pLevelValue - 1]; 
		_SkyBox.GetComponent<Renderer>().material = _SkyBoxMaterial[pLevelValue - 1];

		// The previous stadium is destroyed first so that two stadiums never stack up.
		if(_StadiumPre != null)
		{
			Destroy (_StadiumPre.gameObject);
		}

		_StadiumPre = (Transform)Instantiate(_Stadium[pLevelValue - 1]);
	}

	public void ChangeModelAccordingMode(int pLevelValue)
	{
		switch(pLevelValue)
		{
		case 1:
			break;
		case 2: 
			break; 
		case 3:
			break;
		case 4:
			break;
		}
	} 
}
