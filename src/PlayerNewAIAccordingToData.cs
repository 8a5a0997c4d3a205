/*
 * Converts each entry's integer weight into its share of the summed weights once at start, so the
 * shares add up to 1.
 */
using UnityEngine;
public class PlayerNewAIAccordingToData : MonoBehaviour {

    [System.Serializable]
    public class AI
    {
        public GameObject _AI;
        public int _ProbabilityValue;
        public float _Probability;
    }
    public AI[] _AIObject;
    int TotalProBabilityBase = 0;
	// Use this for initialization
	void Start () {
        for (int i = 0; i < _AIObject.Length; ++i)
        {
            TotalProBabilityBase += _AIObject[i]._ProbabilityValue;
        }
        for (int i = 0; i < _AIObject.Length; ++i)
        {
            // The float cast avoids integer division; weights 1 and 3 give a total of 4 and shares
            // of 0.25 and 0.75.
            _AIObject[i]._Probability = (float)_AIObject[i]._ProbabilityValue / TotalProBabilityBase;
        }
        print(TotalProBabilityBase);
	}

}
