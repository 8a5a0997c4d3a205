/*
 * Stores a horse's speed and stamina limits, which HorseMovementControls reads once at start. Each
 * frame, it keeps the horse at its starting height while summing the signed angle the horse sweeps
 * around _Cube. On hitting another horse, it sets the movement controls' direction to LEFT or
 * RIGHT depending on which side of its velocity the other horse lies.
 */
using UnityEngine;

public class HorseParameter : MonoBehaviour {

		
		public float _MinSpeed;
		public float xMin;
		public float xMax;

		public float x;
		public float yMin;
		public float yMax;
		public float y;

		public Transform _Cube;

		[SerializeField]
		private HorseMovementControls _HorseMovementControls;
		private float SaveYValue;

		private Vector3 mf_Position;
		private Transform mf_Transform;
		public float _Angle;
		private float mf_PreAngle;

		private Vector3 mf_Prev;
		private Vector3 mf_Post;
		private Vector3 mf_Temp;


		[SerializeField]
		private float mf_ReduceValue = 1.1f;


		public float _MinStamina = 20;
		public float _MaxStamina = 100;
		public float _MaxSpeed = 50;
		public float _SpeedAtSateminaEffect = 20;

		private float HorseYPosition;

		void Start () {
				mf_Transform = transform;
				HorseYPosition = mf_Transform.position.y;
				SaveYValue = mf_Transform.position.y;
				mf_Post = mf_Transform.position - _Cube.position;
				mf_Temp = mf_Transform.position - _Cube.position;
		}
	
		// Update is called once per frame
		void Update () {
				mf_Prev = mf_Transform.position - _Cube.position;
				mf_Transform.position = new Vector3(mf_Transform.position.x, HorseYPosition, mf_Transform.position.z);
				// The sign of the cross product's y picks the turn direction: offsets (1,0,0) then
				// (0,0,1) give y = -1, adding 90 degrees, and the reverse subtracts 90. Parallel
				// offsets change nothing.
				if ((Vector3.Cross (mf_Post, mf_Prev)).y < 0) {
						_Angle = _Angle + (Vector3.Angle (mf_Prev, mf_Post));
				} else if ((Vector3.Cross (mf_Post, mf_Prev)).y > 0) {
						_Angle = _Angle - (Vector3.Angle (mf_Prev, mf_Post));
				}
				mf_Post = mf_Prev;
				mf_Position.Set (mf_Transform.position.x, SaveYValue, mf_Transform.position.z);
				mf_Transform.position = mf_Position;
		}
		void OnCollisionEnter(Collision other) {
				print (other.collider.name);
				if (other.gameObject.tag == "plank") {
						
				} else if (other.gameObject.tag == "horse") {
						Vector3 _Temp = new Vector3((other.collider.transform.position.x) - (this.transform.position.x), (other.collider.transform.position.y) - (this.transform.position.y), (other.collider.transform.position.z) - (this.transform.position.z));
						// An offset of (0,0,1) and a velocity of (1,0,0) give y = 1, so LEFT; a
						// zero result keeps the current direction. This needs a Rigidbody on this
						// object.
						if (Vector3.Cross (_Temp, this.GetComponent<Rigidbody> ().velocity).y > 0) {
								_HorseMovementControls._HorseDirection = HorseMovementControls.HorseDirection.LEFT;
						} else if (Vector3.Cross (_Temp, this.GetComponent<Rigidbody> ().velocity).y < 0) {
								_HorseMovementControls._HorseDirection = HorseMovementControls.HorseDirection.RIGHT;
						}
				}
		}
}
