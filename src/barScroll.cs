/*
 * Moves a scroll bar against its parent's vertical motion: each frame the parent's drop since the
 * last frame, scaled by barspeedmultiplier, shifts the bar's y, while x and z stay at their
 * starting values.
 */
using UnityEngine;

public class barScroll : MonoBehaviour {
	public float barspeedmultiplier=0.75f;
	public Transform _parent;
	Transform mtrparent;
	Transform mytransform;
	float smoothnessmultiplier=1; 
	Vector3 barinitialposition;
	float mfparentshift,mfCurrentparentpos;
	public bool _iscredit = false;
	
	// Use this for initialization
	void Start () 
	{
		mtrparent = _parent;
		mytransform = gameObject.transform;
		barinitialposition = mytransform.position;
		mfparentshift = mtrparent.position.y;
		
		// deltaTime is read once here, so it scales every later frame by the same fixed factor.
		if(_iscredit)
			smoothnessmultiplier = Time.deltaTime;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// mfparentshift holds the parent's y of the frame before: a parent rise of 0.2 moves the bar
		// down 0.15 at multiplier 0.75.
		mfCurrentparentpos = mfparentshift - mtrparent.position.y;
		mfparentshift = mtrparent.position.y;
		 mytransform.position = new Vector3(barinitialposition.x, mytransform.position.y + barspeedmultiplier*mfCurrentparentpos*smoothnessmultiplier, barinitialposition.z);
	}
}
