using UnityEngine;
//test script to destroy object with touch
public class TestTouchDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reads only the first touch, and only on the frame it begins.
		if(Input.touchCount > 0){
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				
				// A zero-direction ray works as a point test at the touched world position.
				RaycastHit2D hitInfo  = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position), Vector2.zero);
				if(hitInfo.collider != null){
					
					if(hitInfo.collider.tag == "Candy"){
						Destroy(hitInfo.transform.gameObject);
					}
				}
			}
		}
	}
}
