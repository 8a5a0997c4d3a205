using UnityEngine;
public class HorseStatsCheckCollider : MonoBehaviour {
	
		public AIPathHandler _AIPathHandler;
		// Use this for initialization
		void Start () {
			

		}
}
