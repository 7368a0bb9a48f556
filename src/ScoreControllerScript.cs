using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Displays Score every frame and keeps the best score under the PlayerPrefs key "Highscore".
/// </summary>
public class ScoreControllerScript : MonoBehaviour
{
    public int Score; //  Access the Score
    public Text ScoreText; //Access the Value of Score

    //------------------- high score ---------------------
    public Text txtHighScore;
    public int highScore;
    //------------------- high score ---------------------

    // Start is called before the first frame update
    void Start()
    {
        // Score is 0 here, so StoreHighScore usually only displays the saved best.
        Score = 0;
        ScoreText.text = Score.ToString();
        //-------------- high score
        StoreHighScore(Score);
        //-------------- high score

    }

    // Update is called once per frame
    void Update()
    {
        ScoreText.text = Score.ToString();
    }

    /// <summary>
    /// Saves only a strictly greater score; a missing key reads as 0.
    /// </summary>
    public void StoreHighScore(int newHighScore)
    {
        int oldHighScore = PlayerPrefs.GetInt("Highscore", 0);
        if(newHighScore > oldHighScore)
        {
            PlayerPrefs.SetInt("Highscore", newHighScore);
            txtHighScore.text = newHighScore.ToString();
        }
        else
        {
            txtHighScore.text = oldHighScore.ToString();
        }
    }
} // end of script
