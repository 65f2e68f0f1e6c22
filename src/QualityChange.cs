/*
 * A checkbox handler for two settings chosen by whichCheckmark: 0 toggles the graphics quality
 * level between 0 and 1, and 1 toggles GameMaster.TesterHelper. Start sets the checkmark from the
 * GameMaster values. Each tap flips the setting, updates the checkmark and saves the value to
 * PlayerPrefs.
 */
using UnityEngine;

public class QualityChange : MonoBehaviour {
    public GameObject checkMark;

    public int whichCheckmark;

	// Use this for initialization
	void Start () {
        switch (whichCheckmark)
        {
            case 0:
                // The quality checkmark is shown for any value other than 1, so a checked box
                // means level 0.
                if (GameMaster.GAMEQUALITY == 1)
                {
                    checkMark.SetActive(false);
                }
                else
                {
                    checkMark.SetActive(true);
                }
                break;
            case 1:
                if(GameMaster.TesterHelper == 0)
                {
                    checkMark.SetActive(false);
                }
                else
                {
                    checkMark.SetActive(true);
                }
                break;
        }
	}
	
    void OnMouseDown()
    {
        switch (whichCheckmark)
        {
            case 0:
                // The toggle reads the live QualitySettings level rather than GAMEQUALITY. Any
                // level other than 1 switches to 1.
                if (QualitySettings.GetQualityLevel() == 1)
                {
                    // Passing true applies expensive changes such as anti-aliasing right away.
                    QualitySettings.SetQualityLevel(0, true);
                    checkMark.SetActive(true);
                    GameMaster.GAMEQUALITY = 0;
                    PlayerPrefs.SetInt("qualityLevel", 0);
                }
                else
                {
                    QualitySettings.SetQualityLevel(1, true);
                    checkMark.SetActive(false);
                    GameMaster.GAMEQUALITY = 1;
                    PlayerPrefs.SetInt("qualityLevel", 1);
                }
                break;
            case 1:
                // TesterHelper counts as on for any nonzero value. A tap always stores exactly 0
                // or 1.
                if(GameMaster.TesterHelper==0)
                {
                    checkMark.SetActive(true);
                    GameMaster.TesterHelper = 1;
                    PlayerPrefs.SetInt("TesterHelper", 1);
                }
                else
                {
                    checkMark.SetActive(false);
                    GameMaster.TesterHelper = 0;
                    PlayerPrefs.SetInt("TesterHelper", 0);
                }
                break;
        }
    }
}
