/*
 * Shows the game-over panel by handing the call to the scene's first UIButtonControllerScript.
 */
using UnityEngine;

public class GameControllerScript : MonoBehaviour {

	public void ShowGameOverPanel(){
		UIButtonControllerScript buttonControllerScript = FindObjectOfType(typeof(UIButtonControllerScript)) as UIButtonControllerScript;
		buttonControllerScript.ShowOverPanel();
	}
}
