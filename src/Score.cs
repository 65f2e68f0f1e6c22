/*
 * Shows one of two static scores in a UI Text, rewriting it only when that score changes.
 */
using UnityEngine;

public class Score : MonoBehaviour
{
    public int whichScore;
    private int oldScore;
    public static int SCORE1;
    public static int SCORE2;

    void Start ()
    {
        SCORE1 = 0;
        SCORE2 = 0;
    }
	
	void Update ()
    {
        // oldScore starts at 0, so the text is first written once the score is non-zero;
        // whichScore other than 1 or 2 shows nothing.
        switch (whichScore)
        {
            case 1:
                if (oldScore != SCORE1)
                {
                    oldScore = SCORE1;
                    GetComponent<UnityEngine.UI.Text>().text = "" + SCORE1;
                }
                break;
            case 2:
                if (oldScore != SCORE2)
                {
                    oldScore = SCORE2;
                    GetComponent<UnityEngine.UI.Text>().text = "" + SCORE2;
                }
                break;
        }
    }
}
