/*
 * Each frame, moves this object to the observed transform's x, shifted by offset when withOffset
 * is set, while keeping its own y and z. It tracks the target only horizontally, and does nothing
 * while no target is assigned.
 */
using UnityEngine;

public class CameraFollowScript : MonoBehaviour {

	public Transform observingObject;
	public bool withOffset;
	public int offset;
	
	// Update is called once per frame
	void Update () {
        if (observingObject == null)
            return;
		Vector3 currentPosition = transform.position;
		Vector3 observingObjectPosition = observingObject.position;
		if(withOffset==true){
			observingObjectPosition.x = (observingObjectPosition.x + offset);
		}
		observingObjectPosition.z = currentPosition.z;
		observingObjectPosition.y=currentPosition.y;
		
		// With t of 1, Lerp returns the target position itself, so the camera jumps straight to it
		// rather than easing toward it.
		transform.position = Vector3.Lerp(transform.position, observingObjectPosition, 1);
	}
}
