using UnityEngine;

/// <summary>
/// Moves its object down by 2 units per ScrollBackground call, spread over frames at scrollSpeed
/// per frame, and uses the call count to spawn the next background or destroy itself.
/// </summary>
public class ScrollingBackgroundScript : MonoBehaviour {
	public float scrollSpeed;
	private float newPosition;
	private bool scrolled;
	private float backgroundPointStop;
	private int backgroundScolledNumbers;
	public GameObject background;
	
	private Vector3 startPosition;

	// Use this for initialization
	void Start () {
		backgroundScolledNumbers = 0;
		// Any speed set in the Inspector is replaced here, so a step of 2 takes about 20 frames at
		// 0.1.
		scrollSpeed = 0.1f;
		backgroundPointStop = 0;
		startPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if(scrolled){
			// The position can overshoot the stop by up to one scrollSpeed step, because the check
			// runs before the increment.
			if(newPosition < backgroundPointStop){
				newPosition += scrollSpeed ;
				//x static, y position set to increment by scroll speed, z static 
				transform.position = startPosition + Vector3.down * newPosition;
			}
			else
			{
				scrolled = false;
			}
		}
	}

	public void ScrollBackground(){
		backgroundScolledNumbers = backgroundScolledNumbers + 1;
		// Stops add up, so calls made while the object is still moving lengthen the current scroll
		// instead of restarting it.
		backgroundPointStop += 2f;
		scrolled = true;
		CheckBackgroundScrolledNumbers();
	}

	private void CheckBackgroundScrolledNumbers(){
		ScrollBackgroundControllerScript backgroundControllerScript = FindObjectOfType(typeof(ScrollBackgroundControllerScript)) as ScrollBackgroundControllerScript;
		// The counts depend on the tag: Background1 spawns the next background at 6 and is
		// destroyed at 14, while BackgroundOthers does so at 12 and 20.
		if(backgroundScolledNumbers == 6 && gameObject.tag == "Background1"){
			//Generate background 2 Prefabs
			backgroundControllerScript.GenerateBackground();
		}
		else if(backgroundScolledNumbers == 14 && gameObject.tag == "Background1"){
			//Destroy Background
			Destroy(gameObject);
		}
		else if(backgroundScolledNumbers == 12 && gameObject.tag == "BackgroundOthers"){
			//Generate next background Prefabs
			backgroundControllerScript.GenerateBackground();
		}
		else if(backgroundScolledNumbers == 20 && gameObject.tag == "BackgroundOthers"){
			//Destroy Background
			Destroy(gameObject);
		}
	}
}
