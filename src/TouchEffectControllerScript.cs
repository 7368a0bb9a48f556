using UnityEngine;
using UnityEngine.UI; 

/// <summary>
/// Plays the hit or miss effect and sound for each touch. It does not remove the candy itself.
/// </summary>
public class TouchEffectControllerScript : MonoBehaviour 
{
	public GameObject TouchEffectRed;
	public GameObject TouchEffectWhite;
	public Text myText;
	public Vector2 Position;
	public bool missingTouch;
	//add audio
	public AudioClip sndCollect, sndError, sndSlow;

	// Use this for initialization
	void Start () 
	{
		missingTouch = false;
	}

	// Update is called once per frame
	public void Update () 
	{
		if(Input.touchCount > 0)
		{
			// Touches over UI elements bypass the hit test entirely.
			if(!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(0))
			{ 
				Vector2 myTouchPosition = Input.GetTouch(0).position;
				Position = Camera.main.ScreenToWorldPoint(myTouchPosition);
				RaycastHit2D hitInfo = Physics2D.Raycast(Position, Vector2.zero);
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					if(Input.GetTouch(0).tapCount >= 1)
					{
						// Assumes a miss until a tagged collider is hit.
						missingTouch = true;
						if(hitInfo.collider != null && hitInfo.collider.tag == "Candy")
						{
							Instantiate(TouchEffectWhite, Position, Quaternion.identity);
							AudioControllerScript.instance.PlaySingle(sndCollect);
							missingTouch = false;
						}
						else if(hitInfo.collider != null && hitInfo.collider.tag == "Player")
						{
							Instantiate(TouchEffectWhite, Position, Quaternion.identity);
							missingTouch = false;
						}
						else if(hitInfo.collider != null && hitInfo.collider.tag == "PowerUp")
						{
							Instantiate(TouchEffectWhite, Position, Quaternion.identity);
							AudioControllerScript.instance.PlaySingle(sndSlow);
							missingTouch = false;
						}
					}
				}
				
			}

			// This check runs on every frame that has a touch, including frames outside the Began
			// phase. Only a Began touch that hit nothing leaves missingTouch true.
			if(missingTouch)
			{
				Instantiate(TouchEffectRed, Position, Quaternion.identity);
				missingTouch = false;
				AudioControllerScript.instance.PlaySingle(sndError);

			}
		}
	}
	
    



}
