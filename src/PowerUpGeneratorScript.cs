using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every 10 s spawns either a slow or a freeze power-up at a random screen edge and records its
/// kind in PowerUpID.
/// </summary>
public class PowerUpGeneratorScript : MonoBehaviour
{
    //Access the power-ups object
    public GameObject PowerUpSlow, PowerUpFreeze;
    int randomNumber;
    /// <summary>
    /// 1 = slow, 2 = freeze. It holds the last kind spawned and is 0 before the first spawn.
    /// </summary>
    public int PowerUpID;

    /// <summary>
    /// First call after 10 s, then every 10 s. Invoke runs on scaled time, so spawning stops while
    /// timeScale is 0.
    /// </summary>
    public void Start()
    {
        //Repeatable call the methods
        InvokeRepeating("GeneratePowerUp", 10, 10);
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale == 0)
        {
            return;
        }
    }

    //Since timer is reach, it will randomly generate power-ups object in different position
    public void GeneratePowerUpSlow()
    {
        // The integer maximum is exclusive, giving 1 to 4: right, left, top or bottom edge.
        int randomObject = Random.Range(1, 5);
        if (randomObject == 1)
        {
            Instantiate(PowerUpSlow, new Vector2(2.5f, Random.Range(-3.5f, 3.6f)), Quaternion.identity);
        }
        else if (randomObject == 2)
        {
            Instantiate(PowerUpSlow, new Vector2(-2.5f, Random.Range(-3.5f, 3.6f)), Quaternion.identity);
        }
        else if (randomObject == 3)
        {
            Instantiate(PowerUpSlow, new Vector2(Random.Range(2.4f, -2.5f), 3.6f), Quaternion.identity);
        }
        else if (randomObject == 4)
        {
            Instantiate(PowerUpSlow, new Vector2(Random.Range(2.4f, -2.5f), -3.6f), Quaternion.identity);
        }
        // Overwrites the kind left by any earlier spawn.
        PowerUpID = 1;
    } // end of method

    //Since timer is reach, it will randomly generate power-ups object in different position
    public void GeneratePowerUpFreeze()
    {
        int randomObject = Random.Range(1, 5);
        if (randomObject == 1)
        {
            Instantiate(PowerUpFreeze, new Vector2(2.5f, Random.Range(-3.5f, 3.6f)), Quaternion.identity);
        }
        else if (randomObject == 2)
        {
            Instantiate(PowerUpFreeze, new Vector2(-2.5f, Random.Range(-3.5f, 3.6f)), Quaternion.identity);
        }
        else if (randomObject == 3)
        {
            Instantiate(PowerUpFreeze, new Vector2(Random.Range(2.4f, -2.5f), 3.6f), Quaternion.identity);
        }
        else if (randomObject == 4)
        {
            Instantiate(PowerUpFreeze, new Vector2(Random.Range(2.4f, -2.5f), -3.6f), Quaternion.identity);
        }
        PowerUpID = 2;
    } // end od method

    //Will randomly call two methods
    void GeneratePowerUp()
    {
        var powerUpGenerators = new Dictionary<string, System.Action>
        {
            { "1", () => GeneratePowerUpSlow() },
            { "2", () => GeneratePowerUpFreeze() },
        };

        // Gives 1 or 2 with equal chance; its string form is the dictionary key.
        randomNumber = Random.Range(1, 3);
        powerUpGenerators[randomNumber.ToString()]();
    }
} // end of script
