/*
 * Slows the linked horse by 0.1 per second while it touches colliders tagged AI or horse. It
 * resets the horse's movement flag to Yes when leaving an object whose root is tagged horse.
 */
using UnityEngine;
public class HorseMeshCollider : MonoBehaviour {
		public HorseMovementControls _HorseMovementControls;

		void Start () {
		}
		void OnCollisionStay(Collision other)
		{
				if (other.collider.tag == "AI")
				{
			_HorseMovementControls.HorseSpeed -= 0.1f*Time.deltaTime;
				}

				if (other.collider.tag == "horse")
				{
						_HorseMovementControls.HorseSpeed -= 0.1f*Time.deltaTime;
				}
		}
		void OnCollisionExit(Collision other)
		{
				if (other.collider.transform.root.tag == "horse")
				{
						_HorseMovementControls._HorseMovement = HorseMovementControls.HorseMovement.Yes;
				}
				
		}
}
