/*
 * Scores and removes a Candy-tagged object when a new touch lands on it, ignoring input while time
 * is stopped.
 */
using UnityEngine;

public class TouchDestroyObject : MonoBehaviour {
	public RaycastHit2D hitInfo;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// ShowOverPanel in UIButtonControllerScript sets timeScale to 0, so taps are ignored while
		// the game-over panel is up.
		if(Time.timeScale == 0){
			return;
		}
		if(Input.touchCount > 0){
			Vector2 myTouchPosition = Input.GetTouch(0).position;
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				if(Input.GetTouch(0).tapCount >= 1){
					Vector2 wp = Camera.main.ScreenToWorldPoint(myTouchPosition); 
					// A zero-direction raycast reports only a collider under the touch point
					// itself.
					hitInfo = Physics2D.Raycast(wp, Vector2.zero);

					if(hitInfo.collider != null){
						if(hitInfo.collider.tag == "Candy"){
							Manager_Game managerGameScript = FindObjectOfType(typeof(Manager_Game)) as Manager_Game;
							managerGameScript.score += 1;
							managerGameScript.UpdateScore();

							CandyControllerScript candyControllerScript = FindObjectOfType(typeof(CandyControllerScript)) as CandyControllerScript;
							candyControllerScript.candyLive--;

							Destroy(hitInfo.collider.gameObject);
						}
					}
				}
			}
		}
	}
}
