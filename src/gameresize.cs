/*
 * Enlarges this object's scale once at start when the camera is wider than a 0.6 aspect.
 */
using UnityEngine;

public class gameresize : MonoBehaviour {
	private float standartAspect = 0.6f;
	private float currentCameraAspect;
	public Camera kamera;
	private float minAspect;
	private float percentAspect;
	private float objectScaleSize;
	private float newX;
	private float newY;
	private Vector3 objectSize;
	// Use this for initialization
	void Start () {
		// Replaces any camera assigned in the Inspector with a camera found in the scene.
		kamera = FindObjectOfType (typeof(Camera)) as Camera;
		ResizeObject ();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	private void ResizeObject(){
		currentCameraAspect = kamera.aspect;
		if(currentCameraAspect < standartAspect){
			//do nothing
		}
		else if(currentCameraAspect > standartAspect){
			// Scale grows by the aspect's excess as a share of the aspect: at 0.75, an excess of
			// 0.15 is 20%, so an x of 1 becomes 1.2; z is set to 1.
			minAspect = currentCameraAspect - standartAspect;
			percentAspect = 100 * minAspect / currentCameraAspect;
			objectSize = transform.localScale;
			newX = (percentAspect * objectSize.x)/100 + objectSize.x;
			newY = (percentAspect * objectSize.y)/100 + objectSize.y;
			transform.localScale = new Vector3(newX, newY, 1);
		}
		else{
			//do nothing
		}
	}
}
