/*
 * Moves the player up or down each frame according to a string state, and starts it moving up when
 * a single new tap lands on its "Player"-tagged collider. While it flies, it cycles through three
 * flying sprites. Touch input counts only while `touched` is true, and nothing in this class sets
 * it back to true after a launch. Hitting "upBoundary" stops the animation, switches to moving
 * down and makes every ScrollingBackgroundScript scroll. Hitting "downBoundary" shows the
 * game-over panel and hides the resume and exit buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PlayerFlying : MonoBehaviour
{
    public Sprite playerStand;
    public Sprite playerFlying1;
    public Sprite playerFlying2;
    public Sprite playerFlying3;
    /// <summary>
    /// "Up" moves by +speedMoveBall and "Down" by -speedMoveBall, in units per frame rather than
    /// per second; any other value, including the initial "Stop", leaves the object still.
    /// </summary>
    string clicked = "Stop";
    public bool touched = true;
    public GameObject btnResume, btnExit;

    private bool changeSprite;
    private float timer;
    private float delay;
    public float speedMoveBall;

    // Start is called before the first frame update
    void Start()
    {
        // Restores normal time so the timeScale check in Update does not leave the player frozen
        // from the start.
        Time.timeScale = 1;
        timer = 0;
        delay = 0.05f;
        changeSprite = false;
        // Overrides any Inspector value; the power-up scripts later lower it to 0.02 or 0.
        speedMoveBall = 0.1f;
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale == 0)
        {
            return;
        }
        //Translate position y of ball (move ball)
        if (clicked == "Up")
        {
            gameObject.transform.Translate(0, speedMoveBall, 0);
        }
        else if (clicked == "Down")
        {
            gameObject.transform.Translate(0, -speedMoveBall, 0);
        }
        else
        {
            gameObject.transform.Translate(0, 0, 0);
        }

        //Mobile touch detection
        if (touched == true)
        {
            // Pointer id 0 is the first touch, so a tap on a UI element such as a button does not
            // launch the player.
            if (!EventSystem.current.IsPointerOverGameObject(0))
            {
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        if (Input.GetTouch(0).tapCount == 1)
                        {
                            //2D physics
                            Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                            // A zero-length ray returns only a collider that contains the touch
                            // point itself.
                            RaycastHit2D hitInfo = Physics2D.Raycast(touchPos, Vector2.zero);
                            if(hitInfo.collider != null && hitInfo.collider.tag == "Player")
                            {
                                clicked = "Up";
                                changeSprite = true;
                                CandyControllerScript candyControllerScript = FindObjectOfType(typeof(CandyControllerScript)) as CandyControllerScript;
                                candyControllerScript.RandomCreateObject();
                                // Blocks further launches, so repeated taps during a flight spawn
                                // no extra objects.
                                touched = false;
                            }
                        }
                    }
                }
            }
            
        }

        if (changeSprite)
        {
            // The timer starts at 0, so the first frame switches from playerStand to playerFlying1
            // at once. After that the sprite changes every 0.05 s: flying2, flying3, then back to
            // flying1.
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                if (gameObject.GetComponent<SpriteRenderer>().sprite == playerStand)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = playerFlying1;
                    timer = delay;
                }
                else if (gameObject.GetComponent<SpriteRenderer>().sprite == playerFlying1)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = playerFlying2;
                    timer = delay;
                }
                else if (gameObject.GetComponent<SpriteRenderer>().sprite == playerFlying2)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = playerFlying3;
                    timer = delay;
                }
                else if (gameObject.GetComponent<SpriteRenderer>().sprite == playerFlying3)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = playerFlying1;
                    timer = delay;
                }
            }
        }

        
    } // end of update

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "upBoundary")
        {
            // Resetting to playerStand makes the next launch start its animation from the first
            // flying sprite again.
            gameObject.GetComponent<SpriteRenderer>().sprite = playerStand;
            changeSprite = false;
            clicked = "Down";

            ScrollingBackgroundScript [] background = FindObjectsOfType(typeof(ScrollingBackgroundScript)) as ScrollingBackgroundScript[];
            foreach (ScrollingBackgroundScript b in background)
            {
                b.ScrollBackground();
            }
        }
        if (collision.gameObject.tag == "downBoundary")
        {
            // Found by search on each hit, so the scene needs exactly one active
            // GameControllerScript.
            GameControllerScript gameControllerScript = FindObjectOfType(typeof(GameControllerScript)) as GameControllerScript;
            gameControllerScript.ShowGameOverPanel();
            btnResume.SetActive(false);
            btnExit.SetActive(false);
        }
    }  // end of collision

} // end of script
