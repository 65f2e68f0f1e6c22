/*
 * Moves one of two giants step by step along the field's vertical axis and ends the match when a
 * giant reaches the far side. Both giants share static step counters and the static contingency
 * timer, and every 60 seconds the master client raises both counters. A changed counter is
 * broadcast through the MoveForward RPC. Reaching step 10 starts an end timer that broadcasts the
 * value 100, and MoveForward(100) shows the result, grants rewards and resets both giants. Each
 * frame, Update slides each giant toward the position for its current step.
 */
using UnityEngine;
using UnityEngine.UI;

public class GiantScript : Photon.MonoBehaviour {

	/// <summary>
	/// 1 starts at the bottom (y -45) and walks up; any other value starts at the top (y 45) and
	/// walks down.
	/// </summary>
	public int whichGiant;
	
	Vector3 spawn;
	
	public static int GiantPosition1;
	public static int GiantPosition2;
	
	int oldGPos;
	
	public GameObject HungryIcon;
	
	bool walking;
	
	float endTimer;
	
	public static float contingency;

	public GameObject win;
	public GameObject lose;
	public GameObject draw;
	
	void Start () {
		
		if(whichGiant == 1)
		spawn = new Vector3(2.2f, -45.0f, 0);
		else
		spawn = new Vector3(-2.2f, 45.0f, 0);
		
		transform.position = spawn;
		
		// The counters are shared, so calling Start from MoveForward or Update also resets the
		// other giant's step.
		GiantPosition1 = 0;
		GiantPosition2 = 0;
		oldGPos = 0;
	}
	
	public void OnPhotonPlayerConnected(PhotonPlayer connected)
	{
		if(PhotonNetwork.isMasterClient)
		{	
			if(whichGiant == 1)
			{
				// Sends only the connecting player the current step, so a late joiner's giant
				// catches up.
				GetComponent<PhotonView>().RPC("MoveForward", connected, new object[]{(byte)GiantPosition1});
			}
			else
			GetComponent<PhotonView>().RPC("MoveForward", connected, new object[]{(byte)GiantPosition2});
		
		}
		
	}
	
	[PunRPC]
	
	public void MoveForward(byte place)
	{
		// 100 is the end-of-match value that Update sends when the end timer expires.
		if(place == 100)
		{
			GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement(GPGSIds.achievement_nightfall, 1, (bool success) => {
    			});
			GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement(GPGSIds.achievement_start_of_a_legend, 1, (bool success) => {
    			});
			GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement(GPGSIds.achievement_eternal, 1, (bool success) => {
    			});
			// With MYID above 999, giant 1 reaching the end shows win and giant 2 shows lose;
			// below that the results are reversed.
			if(PlayerScript.MYID > 999)
			{
				if(whichGiant == 1)
				{
					win.SetActive(true);
					GameMaster.heroExp[GameMaster.heroChosen] += 3;
			   		GameMaster.GODEXP += 3;
			    	GameMaster.GODGOLD+= 3;
			    	GameMaster.itemsBought3[1] = true;
					GameMaster.itemsBought3[21] = true;
					GameMaster.itemsBought3[71] = true;
					Social.ReportProgress(GPGSIds.achievement_victor, 100.0f, (bool success) => {
					});
					GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement(GPGSIds.achievement_born_to_kill, 1, (bool success) => {
    				});
				}
				else
				{
					lose.SetActive(true);
					GameMaster.heroExp[GameMaster.heroChosen] += 1;
					GameMaster.GODEXP += 1;
					GameMaster.GODGOLD+= 1;
				}
			}
			else
			{
				if(whichGiant == 1)
				{
					lose.SetActive(true);
					GameMaster.heroExp[GameMaster.heroChosen] += 1;
					GameMaster.GODEXP += 1;
					GameMaster.GODGOLD+= 1;
				}
				else
				{
					win.SetActive(true);
					GameMaster.heroExp[GameMaster.heroChosen] += 3;
			   		GameMaster.GODEXP += 3;
			    	GameMaster.GODGOLD+= 3;
			    	GameMaster.itemsBought3[1] = true;
					GameMaster.itemsBought3[21] = true;
					GameMaster.itemsBought3[71] = true;
					Social.ReportProgress(GPGSIds.achievement_victor, 100.0f, (bool success) => {
					});
					GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement(GPGSIds.achievement_born_to_kill, 1, (bool success) => {
    				});
				}
			}
			GameMaster.HeroExpReset = true;
			GiantPosition1 = 0;
			GiantPosition2 = 0;
			Start();
			// A negative timer adds 20 seconds before the next automatic step, 80 in all.
			contingency = -20f;
			PlayerScript.GAMEON = false;
		}
		else
		{
			if(whichGiant == 1)
			{
				GiantPosition1 = place;
				if(GiantPosition1 != oldGPos)
				{
					contingency = 0f;
					oldGPos = GiantPosition1;
					HungryIcon.SetActive(false);
					
					walking = true;
				}
			}
			else
			{
				GiantPosition2 = place;
				if(GiantPosition2 != oldGPos)
				{
					contingency = 0f;
					oldGPos = GiantPosition2;
					HungryIcon.SetActive(false);
					
					walking = true;
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(whichGiant == 1){
		// Only giant 1 advances the shared timer, so it ticks once per frame rather than twice.
		contingency += Time.deltaTime;
		if(contingency > 60f)
		{
			contingency -= 60f;
			if(PhotonNetwork.isMasterClient)
			{
				GiantPosition1 ++;
				GiantPosition2 ++;
			}
		}
		if(GiantPosition1 != oldGPos)
		{
			contingency = 0f;
			oldGPos = GiantPosition1;
			HungryIcon.SetActive(false);
			
			walking = true;
			// Step 10 sends no broadcast. endTimer starts at 0.1 so the check below is active, and
			// it fires about 4.9 seconds later.
			if(oldGPos == 10)
			{
				endTimer = .1f;
			}
			else if(oldGPos == 0)
			{
				Start();
			}
			else
			GetComponent<PhotonView>().RPC("MoveForward", PhotonTargets.AllViaServer, new object[]{(byte)oldGPos});
		}}
		else if(GiantPosition2 != oldGPos)
		{
			contingency = 0f;
			oldGPos = GiantPosition2;
			HungryIcon.SetActive(false);
			
			walking = true;
			if(oldGPos == 10)
			{
				endTimer = .1f;
			}
			else if(oldGPos == 0)
			{
				Start();
			}
			else
			GetComponent<PhotonView>().RPC("MoveForward", PhotonTargets.AllViaServer, new object[]{(byte)oldGPos});
		}
		
		if(endTimer > 0f)
		{
			endTimer += Time.deltaTime;
			if(endTimer > 5f)
			{
				contingency = -20f;
				endTimer = 0f;
				
				
				GetComponent<PhotonView>().RPC("MoveForward", PhotonTargets.AllViaServer, new object[]{(byte)100});
			}
		}
		
		if(whichGiant == 1)
		{
		// The target y is the step times 9 minus 45, so step 3 gives -18. At 4 units per second
		// one step takes about 2.25 seconds, and on arrival the hungry icon reappears.
		if(GiantPosition1 * 9 - 45 > transform.position.y)
		{
			transform.position += new Vector3(0f, Time.deltaTime * 4f, 0f);
		}
		else if(walking == true)
		{
			walking = false;
			HungryIcon.SetActive(true);
		}}
		else
		{
		if(45 - GiantPosition2 * 9 < transform.position.y)
		{
			transform.position -= new Vector3(0f, Time.deltaTime * 4f, 0f);
		}
		else if(walking == true)
		{
			walking = false;
			HungryIcon.SetActive(true);
		}
		}
	}
}
