using UnityEngine;

/// <summary>
/// Moves a spawned power-up inward from the edge it appeared on. A tap applies the effect of the
/// generator's PowerUpID at its spawn, and a boundary trigger removes it.
/// </summary>
public class PowerUpControllerScript : MonoBehaviour
{
    private Vector3 PowerUpPosition;
    private int PowerUpID;
    // Start is called before the first frame update
    void Start()
    {
        // The spawn position is captured once, and the direction is chosen from it every frame.
        PowerUpPosition = transform.position;
        // The generator records the kind after it spawns this one, before this Start runs.
        PowerUpGeneratorScript powerUpGeneratorScript = FindObjectOfType(typeof(PowerUpGeneratorScript)) as PowerUpGeneratorScript;
        PowerUpID = powerUpGeneratorScript.PowerUpID;
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale == 0)
        {
            return;
        }
        //Move power-ups toward the left, right, up or down depending on where they appeared
        if(PowerUpPosition.x == -2.5f)
        {
            MoveRight();
        }
        else if(PowerUpPosition.x == 2.5f)
        {
            MoveLeft();
        }
        else if(PowerUpPosition.y == 3.6f)
        {
            MoveDown();
        }
        else if(PowerUpPosition.y == -3.6f)
        {
            MoveUp();
        }

        //Mobile android Touch Detection
        if(Input.touchCount > 0)
        {
            if(Input.GetTouch(0).phase == TouchPhase.Began)
            {
                if(Input.GetTouch(0).tapCount == 1)
                {
                    //2D physics
                    Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                    RaycastHit2D hitInfo = Physics2D.Raycast(touchPos, Vector2.zero);
                    if (hitInfo.collider != null && hitInfo.collider.tag == "PowerUp" && hitInfo.collider.gameObject == gameObject)
                    {
                        //Calling of power up effect
                        EffectRestoreControllerScript effectRestoreControllerScript = FindObjectOfType(typeof(EffectRestoreControllerScript)) as EffectRestoreControllerScript;
                        // PowerUpID is this power-up's kind: 1 slows and 2 freezes. Any other
                        // value leaves the object in place.
                        if (PowerUpID == 1)
                        {
                            PowerUpSlowEffect();
                            effectRestoreControllerScript.RestoreEffect();
                            Destroy(gameObject);
                        }
                        else if (PowerUpID == 2)
                        {
                            PowerUpFreezeEffect();
                            effectRestoreControllerScript.RestoreEffect();
                            Destroy(gameObject);
                        }
                    }
                }
            }
        }

       
    } // end of update

    //Power-ups movement toward left
    void MoveLeft()
    {
        // 0.05 units per frame, not scaled by deltaTime.
        gameObject.transform.Translate(-0.05f, 0, 0);
    }

    //Power-ups movement toward right
    void MoveRight()
    {
        gameObject.transform.Translate(0.05f, 0, 0);
    }

    //Power-ups movement toward up
    void MoveUp()
    {
        gameObject.transform.Translate(0, 0.05f, 0);
    }

    //Power-ups movement toward down
    void MoveDown()
    {
        gameObject.transform.Translate(0, -0.05f, 0);
    }

    //If power-ups did not successfully collect by the player, it will disappear when it touch the trigger boundary
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Any of the three boundary tags removes a power-up that was not tapped.
        if (collision.GetComponent<Collider2D>().tag == "Boundaries")
        {
            Destroy(gameObject);
        }
        else if (collision.GetComponent<Collider2D>().tag == "upBoundary")
        {
            Destroy(gameObject);
        }
        else if (collision.GetComponent<Collider2D>().tag == "downBoundary")
        {
            Destroy(gameObject);
        }
    }

    //Power-up slow will slow the gameobject
    void PowerUpSlowEffect()
    {
        PlayerFlying player = FindObjectOfType(typeof(PlayerFlying)) as PlayerFlying;
        // One fifth of the 0.1 set in PlayerFlying.Start.
        player.speedMoveBall = 0.02f;
    }

    //Power-up freeze will stop/freeze the gameobject
    void PowerUpFreezeEffect()
    {
        PlayerFlying player = FindObjectOfType(typeof(PlayerFlying)) as PlayerFlying;
        // Zero holds the player where it is, whether climbing or falling.
        player.speedMoveBall = 0.0f;
    }
} // end of script
