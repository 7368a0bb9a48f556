using UnityEngine;

public class CandyControllerScript : MonoBehaviour {
	public GameObject candy;
	public int candyLive;

	// Update is called once per frame
	void Update () {
		// The player can be tapped again once no candy is left.
		if(candyLive == 0){
			PlayerFlying player = FindObjectOfType(typeof(PlayerFlying)) as PlayerFlying;
			player.touched = true;
		}
	}

	public void RandomCreateObject(){
		Instantiate(candy, new Vector2(Random.Range(-2.5f, 2.5f), Random.Range(-3.5f, 3.6f)), Quaternion.identity);
		candyLive = candyLive + 1;
	}
}
