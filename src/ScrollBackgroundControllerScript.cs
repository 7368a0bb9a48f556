/*
 * Spawns successive background prefabs at a fixed point above the view, one per call to
 * GenerateBackground, and shows a congratulation message once the series runs out.
 * ScrollingBackgroundScript calls it after a scrolling background has moved a set number of steps,
 * so each new background is triggered by the one before it. The private counter is the only state:
 * it selects the next prefab, advances by one per call, and stops advancing after the last prefab.
 */
using UnityEngine;

public class ScrollBackgroundControllerScript : MonoBehaviour {
	/// <summary>
	/// The prefab fields are spawned in numeric order, so background2Prefabs comes first; no field
	/// exists for number 1, matching the counter's start value.
	/// </summary>
	public GameObject background2Prefabs;
	public GameObject background3Prefabs;
	public GameObject background4Prefabs;
	public GameObject background5Prefabs;
	public GameObject background6Prefabs;
	public GameObject background7Prefabs;
	public GameObject background8Prefabs;
	public GameObject background9Prefabs;
	public GameObject background10Prefabs;
	public GameObject background11Prefabs;
	public GameObject background12Prefabs;
	public GameObject background13Prefabs;
	public GameObject background14Prefabs;
	public GameObject background15Prefabs;
	public GameObject background16Prefabs;
	public GameObject background17Prefabs;
	public GameObject background18Prefabs;
	public GameObject background19Prefabs;
	public GameObject background20Prefabs;
	public GameObject background21Prefabs;
	public GameObject background22Prefabs;
	/// <summary>
	/// Activated only in the final branch, after every prefab up to number 22 has been spawned.
	/// </summary>
	public GameObject congratulationText;

	/// <summary>
	/// Number of the most recently spawned background. Before Start runs it is 0, which matches no
	/// branch, so an early call does nothing.
	/// </summary>
	private int background;
	// Use this for initialization
	void Start () {
		// Starting at 1 makes the first GenerateBackground call spawn background2Prefabs.
		background = 1;
	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// With the counter at n from 1 to 21, a call spawns background(n+1)Prefabs at (0, 19) with z 0
	/// and increments the counter. For example, the third call sees 3, spawns background4Prefabs
	/// and leaves 4.
	/// </summary>
	public void GenerateBackground(){
		if(background == 1){
			Instantiate(background2Prefabs, new Vector2(0.0f, 19.0f), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 2){
			Instantiate(background3Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 3){
			Instantiate(background4Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 4){
			Instantiate(background5Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 5){
			Instantiate(background6Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 6){
			Instantiate(background7Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 7){
			Instantiate(background8Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 8){
			Instantiate(background9Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 9){
			Instantiate(background10Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 10){
			Instantiate(background11Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 11){
			Instantiate(background12Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 12){
			Instantiate(background13Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 13){
			Instantiate(background14Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 14){
			Instantiate(background15Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 15){
			Instantiate(background16Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 16){
			Instantiate(background17Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 17){
			Instantiate(background18Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 18){
			Instantiate(background19Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 19){
			Instantiate(background20Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 20){
			Instantiate(background21Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if(background == 21){
			Instantiate(background22Prefabs, new Vector2( 0, 19 ), Quaternion.identity);
			background = background + 1;
		}
		else if( background > 21 ){
			//Game Clear
			Instantiate(background22Prefabs, new Vector2(0, 19), Quaternion.identity);
			// From the 22nd call on, the counter stays at 22, so each further call lands here,
			// spawns another background22Prefabs copy and sets the text active again.
			congratulationText.SetActive(true);

		}
	}

}
