/*
 * Turns a finished match score into lasting rewards once each time the component is enabled.
 * OnEnable resets the player and raises the static globalReset flag. The next Update consumes that
 * flag and compares Score.SCORE1 with Score.SCORE2 from the local player's side. It then adds
 * experience and gold through GameMaster, reports achievements and zeroes both scores. Because
 * scoring runs before the reset, it reads the scores left by the match that just ended.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameTime : Photon.MonoBehaviour {
	
	public static bool PREROUND;
	
	public static bool hasReset;
	
	double duelTime;
	
	public GameObject playerMove;
	
	public static bool globalReset;
	
	float gameOnStartTHETIME;
	
	void OnEnable()
	{
		playerMove.GetComponent<PlayerScript>().PlayerResetMethod();
		globalReset = true;
		PREROUND = true;
	}
	
	void OnApplicationPause(bool pauseStatus)
	{
	}

	public void OnPhotonPlayerConnected(PhotonPlayer connected)
	{
		if(PhotonNetwork.isMasterClient)
		{
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The flag is cleared first, so the reward is granted only once per enable, however many
		// frames follow.
		if(globalReset)
		{
			globalReset = false;
			
			// Players with MYID of 1000 or more count SCORE1 as their own; below 1000 the
			// comparison is mirrored. For example, MYID 1200 with scores 5 to 3 takes the win
			// branch and adds 3.
			if(PlayerScript.MYID >= 1000)
			{
			if(Score.SCORE1 > Score.SCORE2)
			{
				GameMaster.heroExp[GameMaster.heroChosen] += 3;
				GameMaster.GODEXP += 3;
				GameMaster.GODGOLD+= 3;
				// A win also marks entries 1, 21 and 71 of itemsBought3 as owned.
				GameMaster.itemsBought3[1] = true;
				GameMaster.itemsBought3[21] = true;
				GameMaster.itemsBought3[71] = true;
				Social.ReportProgress(GPGSIds.achievement_victor, 100.0f, (bool success) => {
				});
				GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement(GPGSIds.achievement_born_to_kill, 1, (bool success) => {
    			});
			}
			else if(Score.SCORE1 == Score.SCORE2)
			{
				GameMaster.heroExp[GameMaster.heroChosen] += 2;
				
				GameMaster.GODEXP += 2;
				GameMaster.GODGOLD+= 2;
				GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement(GPGSIds.achievement_bloodstained, 1, (bool success) => {
    			});
			}
			else
			{
				GameMaster.heroExp[GameMaster.heroChosen] += 1;
				GameMaster.GODEXP += 1;
				GameMaster.GODGOLD+= 1;
			}}
			else
			{
			if(Score.SCORE1 < Score.SCORE2)
			{
				GameMaster.heroExp[GameMaster.heroChosen] += 3;
				GameMaster.GODEXP += 3;
				GameMaster.GODGOLD+= 3;
				GameMaster.itemsBought3[1] = true;
				GameMaster.itemsBought3[21] = true;
				GameMaster.itemsBought3[71] = true;
				GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement(GPGSIds.achievement_victor, 1, (bool success) => {
    			});
				GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement(GPGSIds.achievement_born_to_kill, 1, (bool success) => {
    			});
			}
			else if(Score.SCORE1 == Score.SCORE2)
			{
				GameMaster.heroExp[GameMaster.heroChosen] += 2;
				GameMaster.GODEXP += 2;
				GameMaster.GODGOLD+= 2;
				GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement(GPGSIds.achievement_bloodstained, 1, (bool success) => {
    			});
			}
			else
			{
				GameMaster.heroExp[GameMaster.heroChosen] += 1;
				GameMaster.GODEXP += 1;
				GameMaster.GODGOLD+= 1;
			}}
			// Tells GameMaster that hero experience changed. Zeroing the scores keeps the next
			// enable from rewarding the same result.
			GameMaster.HeroExpReset = true;
			Score.SCORE1 = 0;
			Score.SCORE2 = 0;
		}
		
	}
}
