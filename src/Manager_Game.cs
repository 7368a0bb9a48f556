using UnityEngine;

public class Manager_Game : MonoBehaviour {
	public int score;

	// Hands the score on to the display and the best score.
	public void UpdateScore(){
		ScoreControllerScript scoreControllerScript = FindObjectOfType(typeof(ScoreControllerScript)) as ScoreControllerScript;
		scoreControllerScript.Score = score;
		scoreControllerScript.StoreHighScore(score);
	}
}
