/*
 * Controls one hero in a two-team networked match, and one instance runs on every client for each
 * player. The instance owned by this client (ISMINE) turns mouse clicks and the static
 * abilitySelected into movement and ability RPCs, and it alone applies trigger damage to its own
 * health. It rebroadcasts health, full health and speed whenever they change; the copies on other
 * clients only mirror those RPCs. Trigger enter and exit handlers set zone and damage-over-time
 * flags, which Update turns into whole health points once per second. Health below 1 sends Death
 * to every client; FirstConnected and Respawn then restore stats and position. Static fields carry
 * state to and from UI scripts on the same client.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Derives from Photon.MonoBehaviour, so photonView is this hero's PhotonView and every [PunRPC]
/// method below can be called by name through it.
/// </summary>
public class PlayerScript : Photon.MonoBehaviour {

	/// <summary>
	/// Static match flag. Update watches for changes to it through oldGAMEON: when it turns false,
	/// the owned instance runs PlayerResetMethod. After 5 seconds of being false, Update sets it
	/// back to true.
	/// </summary>
	public static bool GAMEON;
	bool oldGAMEON;
	/// <summary>
	/// Seconds GAMEON has been false; reset to 0 when Update turns the match back on.
	/// </summary>
	float gameOffTimer;
	/// <summary>
	/// Indexed by item number and set by the PI RPC. Update compares it with oldPassiveItems so
	/// that each item's bonus is applied only on the frame its flag first changes.
	/// </summary>
	public bool[] passiveItems = new bool[30];
	 
	public bool[] oldPassiveItems = new bool[30];
	
	/// <summary>
	/// Multiplies walking speed. Each slow zone (ability 12) takes 0.5 on entry and gives it back
	/// on exit, so two overlapping slows give 0. Respawn and ResetStats put it back to 1.
	/// </summary>
	float WalkSpeedModifier = 1;

	public bool activateDev;

	/// <summary>
	/// Seconds left during which the hero is disabled. While it is above 0, clicks are ignored and
	/// setStand does not mark the hero Standing. When it runs out, the sprite returns to
	/// IdleSprite.
	/// </summary>
	float disabled;

	[PunRPC]
	public void SetTeamID(int id){
		_teamID = id;
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
	}

	[PunRPC]
	public void WalkToward(Vector2 where){
		MoveTowards = where;
		SetWalk ();
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
	}

	[PunRPC]
	public void DEVELOPER(){
		Social.ReportProgress("ACHIEVEMENT_ID_DEVELOPER", 100.0, (bool success) => {
		});
		DeveloperTag.SetActive(true);
	}

	[PunRPC]
	public void UNIQUE(string id){
		UniqueID = id;
	}

	/// <summary>
	/// Filled with the PlayerScript of every object tagged Player, in Start and again one second
	/// after a player connects or disconnects. Update's proximity loop reads it and stops at the
	/// first empty slot.
	/// </summary>
	public PlayerScript[] otherHeroes = new PlayerScript[11];

	/// <summary>
	/// Setting this makes Update send DISCONNECT to all clients. Only the owner's copy of that RPC
	/// actually disconnects.
	/// </summary>
	public bool disconnect;

	/// <summary>
	/// Setting this makes Update broadcast health 0 while the hero is alive, so the owner's next
	/// death check fires.
	/// </summary>
	public bool killPlayer;
	public string UniqueID;

	public int CosmeticItem1;
	public int CosmeticItem2;
	public int CosmeticItem3;
	public GameObject[] Cosmetic1;
	public GameObject[] Cosmetic2;
	public GameObject[] Cosmetic3;

	/// <summary>
	/// One slot for each otherHeroes entry. A slot holds the whichHero of an enemy within 2 units,
	/// or 0 when that enemy is farther away.
	/// </summary>
	int[] effectorEntered = new int[10];

	/// <summary>
	/// Static, so it is shared by all heroes on this client. Slot i is true while heart i+1 is
	/// carried by anyone.
	/// </summary>
	public static bool[] HeartsPicked = new bool[20];

	/// <summary>
	/// Found by name in Start, as Heart1 to Heart20, so slot i holds the heart numbered i+1.
	/// </summary>
	public Transform[] Hearts = new Transform[20];
	 

	bool[] HeartsEntered = new bool[20];

	/// <summary>
	/// Number of the heart this hero carries, counted from 1, or -1 when it carries none. It is
	/// passed to Death, and Scored uses it minus one as an index into HeartsPicked.
	/// </summary>
	int WhichHeartPicked = -1;

	/// <summary>
	/// teamID of whoever last damaged this hero; zone damage sets it to 99999. Death uses it to
	/// find the killer.
	/// </summary>
	public int whichKilled;

	public int kills;
	public int deaths;
	/// <summary>
	/// Static best kill count of the local player, raised once per second from kills.
	/// </summary>
	public static int MYKILLS;

	public int whichHero;

	public int health;
	public int FullHealth;
	public float attackCooldown;
	private float WalkSpeed;
	/// <summary>
	/// Read-only view of _teamID. Code throughout compares it with values near 1000 (999, 1000) to
	/// tell the two sides apart.
	/// </summary>
	public int teamID {
		get {
			return _teamID;
		}
	}

	/// <summary>
	/// Buff slot 0 is a speed buff: it adds 1.5 WalkSpeed when it starts and removes it after
	/// buffDuration[0] seconds. AbilityGOGO sets it for ability 53.
	/// </summary>
	public bool[] buff = new bool[20];

	public bool[] oldBuff = new bool[20];
	public float[] buffDuration;
	/// <summary>
	/// Seconds each active buff has run. When a buff expires, Update subtracts the duration instead
	/// of zeroing, so any overshoot is kept.
	/// </summary>
	public float[] buffTimer = new float[20];

	/// <summary>
	/// Health value most recently broadcast by the owner. Update sends ChangeHealth only when
	/// health differs from it after clamping.
	/// </summary>
	private int oldhealth;
	private int oldFullHealth;
	private float HeroAbiltyDistance;
	private float attackCooldownTimer;
	public HealthbarScript HS;
	/// <summary>
	/// Backing field of teamID, written by SetTeamID and copied into checkem every frame.
	/// </summary>
	public int _teamID;
	public GameObject Claw1;
	public ClawScript ClawS;
	/// <summary>
	/// Indices 2, 7, 11 and 17 mark damage-over-time zones the hero is standing in. Once per second
	/// the owner loses 8 health for each of 2, 7 and 11, and 10 for 17.
	/// </summary>
	bool[] damageStay = new bool[50];

	private GameObject allobjects;

	public GameObject HealEffect;


	//wait timer
	public Image waitBar;
	/// <summary>
	/// Countdown behind waitBar. The fill is 1 - waitAmount/fullAmount, so it grows from 0 toward 1
	/// as the wait runs out.
	/// </summary>
	private float waitAmount;
	private float fullAmount;

	public int checkem;

	/// <summary>
	/// World point the hero walks toward. Clicks with an ability selected also use it as the aim
	/// point.
	/// </summary>
	public Vector2 MoveTowards;

	private Transform cameraTransform;

	public GameObject NameTag;

	public Text PoisonTag;

	public GameObject SilenceTag;

	public GameObject questionRotate;

	public GameObject TPSprite;

	public GameObject HeartTag;

	/// <summary>
	/// Set by ForceThrow. For 0.5 seconds the hero moves at an extra fourfold step on physics layer
	/// 9; after that Update restores layer 8 and clamps the hero to the borders.
	/// </summary>
	bool forced;

	float forceCooldown;

	public GameObject DeveloperTag;

	SpriteRenderer spriteRenderer;
	public Sprite IdleSprite;
	public Sprite[] sprites1;
	public Sprite[] sprites2;
	public Sprite[] sprites3;
	/// <summary>
	/// Spawn points with x drawn once in Start between -4 and 4, at y = 45 for Spawn1 and y = -45
	/// for Spawn2.
	/// </summary>
	private Vector3 Spawn1;
	private Vector3 Spawn2;

	/// <summary>
	/// True only on the instance owned by this client; Start sets it. Owner-only work such as
	/// input, camera, damage and health broadcasts is gated on it.
	/// </summary>
	public bool ISMINE;

	/// <summary>
	/// Drives the once-per-second damage-over-time tick for damageStay.
	/// </summary>
	private float HealthAdditionTimer;
	float moveCooldown;

	GameTime GT;

	float halfSecondTimer;

	/// <summary>
	/// Object the hero is dragged along with: a hook, a claw, or, after GotArrowed, a rock.
	/// </summary>
	GameObject hookedTo;

	int hookedToWhich;

	bool prevAbil;

	Vector3 oldPosition;
	string alreadyHit;
	bool standingSet;

	/// <summary>
	/// Set by the owner right after it sends Death, so the RPC goes out only once. While it is set,
	/// Update skips everything except the timers above the !dead block. Respawn clears it.
	/// </summary>
	bool dead;

	/// <summary>
	/// Static. Set on death and on reset; Update clears it once LifeTime passes 5 seconds.
	/// </summary>
	public static bool beingReset = false;

	public GameObject eliminationOject;

	public bool Walking;
	public bool Standing;
	public bool Attacking;
	public bool Hooked;
	public bool Clawed;
	public bool Stunned;

	private UIIcon UIAttack;
	private UIIcon UIWalk;

	public int theFPS;

	/// <summary>
	/// Enemy this hero walks toward and attacks. TargetBuffer is a static slot that OnMouseDown
	/// fills, and the next SetWalk on the owned hero consumes it.
	/// </summary>
	public GameObject TargetObject;
	public static GameObject TargetBuffer;

	/// <summary>
	/// Respawn UI. Start finds it and hides it on the owner; Death shows it when the owner dies.
	/// </summary>
	GameObject RespawnObject;
	float stunTimer;
	public int myLevel;
	bool noattack;

	AbilityEnable HookS;
	/// <summary>
	/// Zone flags. Trigger entry sets them and trigger exit clears them. Update turns own base into
	/// healing and mana, and enemy base and the two giant areas into damage.
	/// </summary>
	bool baseEntered;
	bool enemyBaseEntered;
	bool giantEntered1;
	bool giantEntered2;

	/// <summary>
	/// Buffers this hero as the click target only when no ability is selected and it is on the
	/// other side from the local player. If MYID is above 999, only a teamID below 999 counts;
	/// otherwise only a teamID above 999. For example, with MYID 1003 a hero with teamID 4 is
	/// buffered.
	/// </summary>
	void OnMouseDown()
	{
	if(abilitySelected == 0){
			if(MYID > 999){
				if(teamID < 999){
					TargetBuffer = gameObject;
				}
			}else{
				if(teamID > 999){
					TargetBuffer = gameObject;
				}
				
			}
		}
	}

	/// <summary>
	/// Scratch values copied from the touched object's AbilityEnable. Both trigger handlers set
	/// them back to 0 when they finish.
	/// </summary>
	int whichAbilityUsed;
	int whichHeroUsed;

	 float angle;
	 float angle2;
	 float angle3;

	public CircleCollider2D TriggerCollider;



	private Vector3  Target1;

	/// <summary>
	/// Chooses between Spawn1 and Spawn2 and sets the heart tag sprite. Start sets it to true when
	/// teamID is 1000 or below.
	/// </summary>
	public bool leftTeam;

	/// <summary>
	/// Static teamID of the locally owned hero, set in its Start. Side checks in OnMouseDown, Death
	/// and Scored compare against it.
	/// </summary>
	public static int MYID;

	public bool flagTaken;



	ChatSystem CS;
	/// <summary>
	/// Static outgoing chat line. When it is non-null, the owner's Update sends it to the others,
	/// shows it locally through Message, and then clears it.
	/// </summary>
	public static string ChatMessage;
	

	public GameObject[] tempher;
	/// <summary>
	/// At 0 or above, it counts up; after 1 second Update refreshes otherHeroes and sets it to -1,
	/// which stops the counting. Connect and disconnect callbacks restart it at 0.
	/// </summary>
	float othersTimer;
	bool oldAttacking;

	public static bool SILENCED;

	/// <summary>
	/// Static selection shared with the UI. 0 means no ability is selected. Some values cast at
	/// once in Update, others wait for the next click, and every cast sets it to -1.
	/// </summary>
	public static int abilitySelected = 0;

	/// <summary>
	/// When true, Update skips the camera, input and movement block for one frame and then clears
	/// it.
	/// </summary>
	public static bool waitOnce = false;

	SpriteRenderer HeartTagRenderer;
	/// <summary>
	/// Static, so every hero on this client writes the same mana values. The last ResetStats call
	/// on this client decides them.
	/// </summary>
	public static float Mana;
	public static float FullMana;
	public static float manaRegen;
	float second;

	/// <summary>
	/// Static list of hero objects. Start creates it once if it is missing. Remote heroes add
	/// themselves at index playerList.Length, and OnPhotonPlayerConnected refills it from the
	/// children of Heroes.
	/// </summary>
	public static GameObject[] OtherHeroes;

	public static bool disableGlow;


	/// <summary>
	/// Seconds since the last respawn or reset. Damage from the Damage RPC needs more than 5, heart
	/// pickup more than 2, scoring more than 5, and beingReset is cleared after 5.
	/// </summary>
	float LifeTime;

	/// <summary>
	/// Runs on the owned hero when GAMEON turns false. It sends all 20 hearts back to their own
	/// slots and clears pickup flags, resets the stats of the first 10 OtherHeroes entries, and
	/// sets the reset flags read by other scripts. It then calls FirstConnected, which resets gold,
	/// stats and position.
	/// </summary>
	public void PlayerResetMethod(){

		for (int i = 0; i < 20; i++) {

			Hearts[i].GetComponent<HeartScript>().DropHeart((short)i);
			HeartsPicked[i] = false;
			HeartsEntered[i] = false;
		}
		for(int i = 0; i < 10; i++){
						if(OtherHeroes[i] != null){
							OtherHeroes[i].GetComponent<PlayerScript>().ResetStats();
						}

		}
		
		ScoreScreen.allowBan = true;
		ChooseAbility.Button3Ability = 0;
		beingReset = true;
		LifeTime = 0;
		ShopScript.hasReset = true;
		FirstConnected();

	}

	[PunRPC]
	public void Score1(short score){
		if (GameMaster.GAMETESTING) {
			Debug.Log ("RPC CALLED");
		}
		Score.SCORE1 = score;
	}

	[PunRPC]
	public void Score2(short score){
		
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
		Score.SCORE2 = score;
	}

	[PunRPC]
	public void Level(short level, short cos1, short cos2, short cos3){
		myLevel = level;
		CosmeticItem1 = cos1;
		CosmeticItem2 = cos2;
		CosmeticItem3 = cos3;

		Debug.Log (CosmeticItem3.ToString());
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
		//cosmetics
		switch(CosmeticItem3){
			
		case 1:
			
			Cosmetic3[1].SetActive(true);
			
			break;
		case 21:
			
			Cosmetic3[1].SetActive(true);
			
			break;
		case 71:
			
			Cosmetic3[1].SetActive(true);
			
			break;
		}
	}

	[PunRPC]
	public void PI(short item){
		// Ignores item numbers outside the array. Setting the flag is enough, because Update
		// applies the bonus when it notices the change.
		if(item < 0 || item >= passiveItems.Length){
			return;
		}
		passiveItems[item] = true;
	}

	[PunRPC]
	public void KDA(short KDAa){
	
		string netKills;

		netKills = KDAa.ToString ();
		Debug.Log (netKills);

		switch (netKills.Length) {
		
				case 1:
					kills = 0;
					deaths = int.Parse(netKills.Substring (0, 1));
					break;
				case 2:
					kills = 0;
					deaths = int.Parse(netKills.Substring (0, 2));
					break;
				case 3:
					kills = int.Parse(netKills.Substring (0, 1));
					deaths = int.Parse(netKills.Substring (1, 2));
					break;
				case 4:
					kills = int.Parse(netKills.Substring (0, 2));
					deaths = int.Parse(netKills.Substring (2, 2));
					break;
					default:

					break;
				}
		
		GameObject.Find("Top3").GetComponent<ScoreScreen>().UpdateScore();
}
	
	[PunRPC]
	public void Death(Vector2 where, int whichHeart, int whichKiller){
		beingReset = true;
		// With the collider off, the dead hero triggers nothing until Respawn turns the collider
		// back on.
		GetComponent<CircleCollider2D>().enabled = false;
	if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
		// The death of a hero with teamID below 1000 raises SCORE1, and only clients whose MYID is
		// 1000 or more get 10 gold. The other branch mirrors this.
		if (teamID < 1000){
			Score.SCORE1 ++;
			if(MYID >= 1000){
					GameMaster.GOLD += 10;
			}

			}else{
			Score.SCORE2 ++;
			if(MYID < 1000){
					GameMaster.GOLD += 10;
			}
				}
		deaths ++;
		// The killer is the Player-tagged hero whose teamID equals whichKiller. A zone death
		// (99999) normally matches nobody. If the killer is the local player, that client shows
		// the message, gains 100 gold and plays sound 18.
		tempher = GameObject.FindGameObjectsWithTag("Player");
				for(int i = 0; i < tempher.Length; i++){
					if(tempher[i].GetComponent<PlayerScript>().teamID == whichKiller){
						tempher[i].GetComponent<PlayerScript>().kills++;


						if(whichKiller == MYID){
							GameObject elimination;
							elimination = (GameObject)Instantiate(Resources.Load("Elimination"));
							elimination.transform.parent = GameObject.Find("Canvas900").transform;
							elimination.transform.position = elimination.transform.parent.transform.position;
							elimination.GetComponent<Animation>().Play("eliminationText");
							elimination.GetComponent<Text>().text = "You Eliminated " + gameObject.GetComponent<PhotonView>().owner.name;
								
								GameMaster.GOLD += 100;

								GameSounds.whichSound = 18;
							GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_ELIMINATION", 1, (bool success) => {
							});

						}
					}
				}
						if(!ISMINE){
						// Remote copies are parked far off the map; z is set to teamID. The owner
						// instead refreshes the score panel and shows the respawn UI.
						transform.position =new Vector3(1000,1000,teamID);
						}else{
						GameObject.Find("Top3").GetComponent<ScoreScreen>().UpdateScore();
							GameObject.Find("GameMaster").GetComponent<GameMaster>().ShowAD();
							RespawnObject.SetActive(true);
						
						}

						Standing = true;
				Walking = false;
				Attacking = false;

						// whichHeart counts from 1, so the check accepts 1 to 20 and -1 falls
						// through. The heart drops at the death position, and the carry flags are
						// cleared on every client.
						if(whichHeart > 0 && whichHeart <= Hearts.Length && whichHeart <= HeartsPicked.Length){
						Hearts[whichHeart - 1].GetComponent<HeartScript>().DropHeart(where);
							HeartsPicked [whichHeart - 1] = false;
								WhichHeartPicked = -1;
								HeartTag.SetActive(false);

						}

	}
	[PunRPC]
	public void RESETHEART(int which){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
		Debug.Log ("resetheart");
		if(which < 0 || which >= Hearts.Length){
			return;
		}
			
			Hearts[which].GetComponent<HeartScript>().DropHeart((short)which);
	}



	void Start()
	{

		// Only two durations exist, both 5 seconds, for buff slots 0 and 1.
		buffDuration = new float[2];
		buffDuration [0] = 5;
		buffDuration [1] = 5;
		if (OtherHeroes == null) {
			OtherHeroes = new GameObject[11];
		}
		NameTag.GetComponent<Text> ().text = GetComponent<PhotonView> ().owner.name;
		spriteRenderer = GetComponent<Renderer> () as SpriteRenderer;

		HeartTagRenderer = HeartTag.GetComponent<Renderer> () as SpriteRenderer;
		
		Spawn1 = new Vector3(UnityEngine.Random.Range(4f, -4f),45,0);
		Spawn2 = new Vector3(UnityEngine.Random.Range(4f, -4f),-45,0);

		// Stamping teamID into the ability objects lets the trigger handlers compare the caster's
		// side and skip self-hits.
		AbilityNew1.GetComponent<AbilityEnable> ().whichHero = teamID;
		if (AbilityNew2 != null) {
			AbilityNew2.GetComponent<AbilityEnable> ().whichHero = teamID;
		}

		switch(whichHero){
		case 2:
			// Hero 2's second ability is named Rock plus teamID so that GotArrowed can find it by
			// name.
			AbilityNew2.name = "Rock" + teamID.ToString();
			break;
		}
		if (teamID > 1000) {
			HeartTagRenderer.sprite = Resources.Load<Sprite>("Food2");
				leftTeam = false;
				
		}else{
					leftTeam = true;
			HeartTagRenderer.sprite = Resources.Load<Sprite>("Food1");
			}

		// ISMINE and MYID are set inside this branch before the heart loop below, which depends on
		// them.
		if(photonView.isMine	)
		{
						if(GameMaster.instance){
			GameMaster.instance.LogScreen(whichHero.ToString() + " hero chosen" );
						}
			for(int i = 0; i < passiveItems.Length; i++){
				passiveItems[i] = false;
				oldPassiveItems[i] = false;
			}
				cameraTransform = GameObject.Find("MainCamera").transform;

				// For teamID 1000 or below, the camera is turned 180 degrees; the heart sprites
				// are turned the same way further down.
				if(teamID <= 1000) {

			cameraTransform.transform.Rotate(0,0,180);


									}else{

							GameObject.Find("EnemyBaseSprite").transform.position = new Vector3(.46f,45.44f,0);
						}
			MYID = teamID;
			ISMINE = true;
				GameObject.Find("GameMaster").GetComponent<GameMaster>().PS = this;
			GameObject.Find("OkRespawnButton").GetComponent<RespawnOkButton>().ThePlayer = transform.gameObject;
						GameObject.Find("OkRespawnButton").SetActive(false);
			RespawnObject = GameObject.Find("RespawnObject");

						RespawnObject.SetActive(false);

			
							GameObject.Find("Ability3Item").GetComponent<ChooseAbility>().PS = gameObject.GetComponent<PlayerScript>();

						UIWalk = GameObject.Find("uiwalk").GetComponent<UIIcon>();
						UIAttack = GameObject.Find("uiwalk2").GetComponent<UIIcon>();

			// Announces the start position to clients that are already connected; new arrivals get
			// it from OnPhotonPlayerConnected.
			photonView.RPC("SetPosition", PhotonTargets.Others, new Vector2(transform.position.x, transform.position.y));
				CS = GameObject.Find("ChatText1").GetComponent<ChatSystem>();
			tempher = GameObject.FindGameObjectsWithTag("Player");
						for(int i = 0; i < tempher.Length; i++){
							otherHeroes[i] = tempher[i].GetComponent<PlayerScript>();
					}


						GameObject go;
							go = (GameObject)Instantiate(Resources.Load("Elimination"));
							go.transform.parent = GameObject.Find("Canvas900").transform;
							go.transform.position = go.transform.parent.transform.position;
							go.GetComponent<Animation>().Play("eliminationText");
							go.GetComponent<Text>().text = "Feed the Giant!";

														FirstConnected();

		}else{
			
				allobjects = GameObject.Find("Heroes");
				gameObject.transform.parent = allobjects.transform;
				// Remote copies register in the static list at the current player count.
				OtherHeroes[PhotonNetwork.playerList.Length] = gameObject;


		}
		// Hearts are found by name on every client, but only the owner with teamID 1000 or below
		// rotates them, to match its rotated camera.
		for(int i = 0; i < 20; i++){
			
			Hearts[i] = GameObject.Find ("Heart"+(i+1)).transform;
			if(teamID <= 1000 && ISMINE){
				Hearts[i].transform.Rotate(0,0,180);
			}
		}
	
	}
	/// <summary>
	/// Restarts othersTimer, so Update rebuilds otherHeroes one second later.
	/// </summary>
	public void OnPhotonPlayerDisconnected(){
		othersTimer = 0;
	}

	/// <summary>
	/// Every hero on this client first rebuilds OtherHeroes from the children of Heroes. Only the
	/// owned hero then sends its state to the newcomer alone: packed kills and deaths, position,
	/// health, full health, speed, and its walk target if it is walking. The master client also
	/// sends both scores.
	/// </summary>
	public void  OnPhotonPlayerConnected(PhotonPlayer connected){
		GameObject go;
		
		go = GameObject.Find ("Heroes");
		
		
		int childs = go.transform.childCount;
		
		for (int i = 0; i < childs; i++) {

			
		OtherHeroes[i] = go.transform.GetChild(i).gameObject;
			
		}

		if (ISMINE) {
						string SKills;
						string SDeaths;
			string total;
		if(kills < 10){
			SKills = '0' + kills.ToString();
				}else{
			SKills = kills.ToString ();
				}
						if(deaths < 10){
						SDeaths = '0' + deaths.ToString();
						}else{
						SDeaths = deaths.ToString ();
						}
						// Both counts are padded to two digits before they are joined. For
						// example, 12 kills and 5 deaths give "1205", which is sent as 1205.
						total = SKills + SDeaths;

						
						short sendKDA = short.Parse (total);
						photonView.RPC ("KDA", connected, sendKDA);
						GameObject.Find("Top3").GetComponent<ScoreScreen>().UpdateScore();


						photonView.RPC ("SetPosition", connected, new Vector2 (transform.position.x, transform.position.y));
			photonView.RPC ("ChangeHealth", connected, health);
			photonView.RPC ("ChangeFullHealth", connected, FullHealth);
			photonView.RPC ("ChangeSpeed", connected, WalkSpeed);
			if (Walking) {
					photonView.RPC("WalkToward", connected, MoveTowards);

				}
			if(PhotonNetwork.isMasterClient){
					photonView.RPC("Score1", connected, (short)Score.SCORE1 );
					 
					photonView.RPC("Score2", connected, (short)Score.SCORE2 );
				}

			othersTimer = 0;
				}


		}

	/// <summary>
	/// Base stats for each hero, plus myLevel for most of them. Hero 1 at level 20, for example,
	/// gets 120 health, 70 mana and speed 3 + 20/100 = 3.2. Heroes 7 to 9 ignore level for health
	/// and mana. An unknown hero id gets 9999 stats and sets an error message. Passive items, kills
	/// and deaths are then cleared, and full values are taken from the new base values.
	/// </summary>
	public void ResetStats(){
		switch(whichHero){
		case 1:
			
			health = 100 + myLevel;
			Mana = 50 + myLevel;
			manaRegen = 1;
			WalkSpeed = 3 + (myLevel/100f);
			break;
		case 2:
			
			health = 110 + myLevel;
			Mana = 45 + myLevel;
			manaRegen = 1;
			WalkSpeed = 2.5f + (myLevel/ 100f);
			break;
		case 3:
			
			health = 90 + myLevel;
			Mana = 60 + myLevel;
			manaRegen = 1;
			WalkSpeed = 3.5f + (myLevel / 100f);
			break;
		case 4:
			
			health = 105 + myLevel;
			Mana = 50 + myLevel;
			manaRegen = 1;
			WalkSpeed = 3.5f + (myLevel / 100f);
			break;
		case 5:
				spriteRenderer.color = new Color(.5f,.5f,1);
			health = 105 +myLevel;
			Mana = 50 + myLevel;
			manaRegen = 1;
			WalkSpeed = 3.5f + (myLevel / 100f);
			break;
		case 6:
		
			health = 100 + myLevel;
			Mana = 45 + myLevel;
			manaRegen = 1;
			WalkSpeed = 3 + (myLevel / 100f);
			break;

		case 7:
		
			health = 90;
			Mana = 60;
			manaRegen = 1;
			WalkSpeed = 4 + (myLevel / 100f);
			break;
		case 8:
			
			health = 90;
			Mana = 50;
			manaRegen = .5f;
			WalkSpeed = 2 + (myLevel / 100f);
			break;

		case 9:
			
			health = 90;
			Mana = 50;
			manaRegen = .5f;
			WalkSpeed = 3.5f + (myLevel/ 100f);
			break;
		default:
			health = 9999;
			Mana = 9999;
			manaRegen = 1;
			WalkSpeed = 99;
			ErrorMessage.EMessage = "Set STATS FOR THIS HERO";
			break;
		}
		FullHealth = health;

		for(int i = 0; i < passiveItems.Length; i ++){
			passiveItems[i] = false;
			oldPassiveItems[i] = false;
		}

		kills = 0;
		deaths = 0;
		FullMana = Mana;
		WalkSpeedModifier = 1;
	}

	/// <summary>
	/// Sets starting gold to 100 + 10 × level for heroes 1 to 9; other ids keep their gold. It then
	/// resets stats and broadcasts health, full health and speed before Respawn, so other clients
	/// get the fresh values before the hero reappears.
	/// </summary>
	public void FirstConnected(){

				switch (whichHero) {
				case 1:

					GameMaster.GOLD = 100 + (myLevel * 10);

					break;
				case 2:
			
					GameMaster.GOLD = 100 + (myLevel * 10);

					break;
				case 3:
			
					GameMaster.GOLD = 100 + (myLevel * 10);
			
					break;
				case 4:

					GameMaster.GOLD = 100 + (myLevel * 10);
			
					break;
				case 5:

					GameMaster.GOLD = 100 + (myLevel * 10);

					break;
				case 6:

					GameMaster.GOLD = 100 + (myLevel * 10);

					break;

				case 7:

					GameMaster.GOLD = 100 + (myLevel * 10);

					break;
				case 8:

					GameMaster.GOLD = 100 + (myLevel * 10);

					break;

				case 9:

					GameMaster.GOLD = 100 + (myLevel * 10);

					break;
				}
		ResetStats ();
		photonView.RPC("ChangeHealth", PhotonTargets.Others, health);
		photonView.RPC ("ChangeFullHealth", PhotonTargets.Others, FullHealth);
		photonView.RPC ("ChangeSpeed", PhotonTargets.Others, WalkSpeed);
		Respawn ();
	}

	/// <summary>
	/// Restores the hero at its team's spawn with full health and mana and all movement and status
	/// flags cleared. It re-enables the collider that Death turned off and tells the other clients
	/// to place the hero standing there.
	/// </summary>
	public void Respawn(){
		// Only the carry tag is cleared here; Death has already released the carried heart itself.
		if (WhichHeartPicked != -1) {
			WhichHeartPicked = -1;
						HeartTag.SetActive(false);
				}
		if (ISMINE) {
				GameObject.Find("GameMaster").GetComponent<GameMaster>().LoadAD();
				}
				dead = false;
				health = FullHealth;
				Mana = FullMana;
		HS.updateHealth(health, FullHealth);
				Hooked = false;
				Clawed = false;
				Walking = false;
				Attacking = false;
				Standing = true;
		WalkSpeedModifier = 1;
		LifeTime = 0;
		GameSounds.whichSound = 1;

		if(leftTeam){
			transform.position = Spawn1;
			
		}else{
			transform.position = Spawn2;
		}
		GetComponent<CircleCollider2D>().enabled = true;
		photonView.RPC ("StandPosition", 	PhotonTargets.Others, new Vector2(transform.position.x,transform.position.y));
		switch(whichHero){
		case 8:
			
			HeroSpecific11.SetActive(false);
			break;
		}
	}
	/// <summary>
	/// Handles contact with an object that has an AbilityEnable; any other object is ignored. Two
	/// mirrored switches cover teamID 1000 and above and the rest. Base codes 1001 and 1002 swap
	/// meaning between them, and ability codes act only when whichHeroUsed is on the other side of
	/// 999. Direct damage is applied only on the owner, whose Update then broadcasts the new
	/// health.
	/// </summary>
	public void TriggerStuff(GameObject col){

		if (col.GetComponent<AbilityEnable> () != null) {


						whichAbilityUsed = col.GetComponent<AbilityEnable> ().whichAbility;

			whichHeroUsed = col.GetComponent<AbilityEnable> ().whichHero;

	if (teamID >= 1000) {
			switch (whichAbilityUsed) {
			case 1001:
					baseEntered = true;
					HealEffect.SetActive(true);
					HealEffect.GetComponent<SpriteRenderer>().color = new Vector4(0,1,0,1);
				break;
			case 1002:
					enemyBaseEntered = true;
				HealEffect.SetActive(true);
				HealEffect.GetComponent<SpriteRenderer>().color = new Vector4(1,0,0,1);
				break;

			case 1003:
					giantEntered1 = true;
				HealEffect.SetActive(true);
				HealEffect.GetComponent<SpriteRenderer>().color = new Vector4(1,0,0,1);
				break;
			
			case 1004:
					giantEntered2 = true;
				HealEffect.SetActive(true);
				HealEffect.GetComponent<SpriteRenderer>().color = new Vector4(1,0,0,1);
				break;

			// Hearts are only picked up from the other side: heart numbers above 10 here, 10 and
			// below in the mirrored branch. HeartPick goes AllViaServer so that every client
			// handles competing pickups in the same order.
			case 1005:

				short recieve; 
			recieve = col.gameObject.GetComponent<HeartScript> ().whichHeart;
				if(col.gameObject.GetComponent<HeartScript> ().whichHeart > 10){			
					photonView.RPC ("HeartPick", PhotonTargets.AllViaServer, recieve);

				}

				break;
			// Scoring zone for this side, 1007 in the mirrored branch. It needs a carried heart
			// and more than 5 seconds alive, and only the owner sends Scored.
			case 1006:
						if(WhichHeartPicked != -1){
								if(LifeTime > 5){
										if(ISMINE){
												photonView.RPC("Scored", PhotonTargets.All);
										}
								}
						}
						

				break;
			// A hook pulls the hero on every client even from a teammate, as long as the caster is
			// not the hero itself and the hero is not already hooked or clawed. Only an enemy hook
			// also costs 30 health.
			case 1:
						if (ISMINE) {
								if (!Hooked && !Clawed && whichHeroUsed != teamID) {
										photonView.RPC("GotHooked", PhotonTargets.All, col.GetComponent<AbilityEnable>().whichHero);
										if(whichHeroUsed < 1000){
											health -= 30;
						whichKilled = whichHeroUsed;
										}
								}
						} 
					break;
			// Ability 3 deals 40 health and stuns for 2 seconds on all clients. For example, a
			// hero with teamID 1002 hit by hero 5 ends with whichKilled = 5.
			case 3:
					if(ISMINE){
						if(whichHeroUsed < 999){
							health -= 40;
							whichKilled = whichHeroUsed;
							photonView.RPC("StunPlayer", PhotonTargets.All);
						}
					}
				break;
			// Ability 2 only marks a damage-over-time zone; the once-per-second tick in Update
			// deals the damage until the exit handler clears it.
			case 2:

					if(ISMINE){
						if(whichHeroUsed < 999){
							whichKilled = whichHeroUsed;
							damageStay[2] = true;
						}
					}
				break;
			case 4:
					if(ISMINE){
						if(whichHeroUsed < 999){
							health -= 40;
							whichKilled = whichHeroUsed;
							photonView.RPC("GotArrowed", PhotonTargets.All, whichHeroUsed);
						}
					}
				break;
			case 5:
					if(ISMINE){
						Debug.Log ("ismine");
						if(whichHeroUsed < 999){
							health -= 60;
									whichKilled = whichHeroUsed;
									Debug.Log ("ismine");

							}	

					}
				break;
			// Cases 6 and 8 are friendly heals: only a caster on the same side turns on Healing,
			// which adds 2 health per second in Update.
			case 6:
				if(whichHeroUsed > 999){
					if(ISMINE){
						Healing = true;
						}
					HealEffect.SetActive(true);
					}
				break;
			
			case 7:
					if(ISMINE){
						if(whichHeroUsed < 999){
							whichKilled = whichHeroUsed;
							damageStay[7] = true;
						}
					}
				break;
			case 8:
				if(whichHeroUsed > 999){
						if(ISMINE){
							Healing = true;
						}
					HealEffect.SetActive(true);
				}
				break;

			case 11:

					if(whichHeroUsed < 999){
						if(ISMINE){
							damageStay[11] = true;
						}
					}
				break;
			// The slow is applied on every client, not just the owner, so that remote copies move
			// at the same reduced speed.
			case 12:

					if(whichHeroUsed < 999){
						WalkSpeedModifier -= .5f;
					}
				break;
			// Adds one poison stack on all clients; Update on each client handles detonation and
			// the timed payout.
			case 13:
					if(ISMINE){
						if(whichHeroUsed < 999){
							whichKilled = whichHeroUsed;
							photonView.RPC("StackCounting", PhotonTargets.All, poisonStackCount + 1);
						}
					}
				break;

			// Silences the hero and tells every client to show the silence tag (effect 141).
			case 14:
					if(ISMINE){
						if(whichHeroUsed < 999){
							SILENCED = true;
							photonView.RPC ("Effect", PhotonTargets.All, 141);
						}
					}
				break;
				
			// Ability 15 is a projectile that is destroyed on every client when it hits, after the
			// owner takes 10 damage.
			case 15:


						if(whichHeroUsed < 999){
							if(ISMINE){
								health -= 10;
							}
							Destroy(col.gameObject);
						}
				
				break;
			case 16:
					if(whichHeroUsed < 999){
						if(ISMINE){
							health -= 50;
						}
					}
				break;
			case 17:
					if(ISMINE){
						if(whichHeroUsed < 999){
							damageStay[17] = true;
						}
					}
				break;
			case 18:
					if(ISMINE){
						if(whichHeroUsed < 999){
							health -= 10;
							whichKilled = whichHeroUsed;
							photonView.RPC("StunPlayer", PhotonTargets.All);
						}
					}
				break;
			default:
				break;

			}

					}else{

			//Other Team
			
			switch (whichAbilityUsed) {
				case 1006:
					
					break;
					case 1002:
							baseEntered = true;
							HealEffect.SetActive(true);
							HealEffect.GetComponent<SpriteRenderer>().color = new Vector4(0,1,0,1);
				break;
			case 1001:
							enemyBaseEntered = true;
							HealEffect.SetActive(true);
							HealEffect.GetComponent<SpriteRenderer>().color = new Vector4(1,0,0,1);
				break;
			case 1003:
					giantEntered1 = true;
				HealEffect.SetActive(true);
				HealEffect.GetComponent<SpriteRenderer>().color = new Vector4(1,0,0,1);
				break;

			case 1004:
					giantEntered2 = true;
				HealEffect.SetActive(true);
				HealEffect.GetComponent<SpriteRenderer>().color = new Vector4(1,0,0,1);
				break;
			case 1005:

				short recieve22; 
				recieve22 = col.gameObject.GetComponent<HeartScript> ().whichHeart;
					if(col.gameObject.GetComponent<HeartScript> ().whichHeart < 11){			
						photonView.RPC ("HeartPick", PhotonTargets.AllViaServer, recieve22);

					}

				break;
			case 1007:
						if(WhichHeartPicked != -1){
								if(LifeTime > 5){
										if(ISMINE){
												photonView.RPC("Scored", PhotonTargets.All);
										}
								}
						}

				break;
				case 1:
					if(ISMINE){
						if (!Hooked  && !Clawed && whichHeroUsed != teamID) {
							photonView.RPC("GotHooked", PhotonTargets.All, col.GetComponent<AbilityEnable>().whichHero);
							if(whichHeroUsed >= 1000){
													health -= 30;
								whichKilled = whichHeroUsed;
							}

						}
					}
				break;
			case 2:
					if(ISMINE){
						if(whichHeroUsed > 999){
							whichKilled = whichHeroUsed;
								damageStay[2] = true;
						}
					}
				break;
					case 3:
					if(ISMINE){
						if(whichHeroUsed > 999){
								health -= 40;
							whichKilled = whichHeroUsed;
								photonView.RPC("StunPlayer", PhotonTargets.All);
						}
					}
				break;
			case 4:
					if(ISMINE){
						if(whichHeroUsed > 999){
								health -= 40;
							whichKilled = whichHeroUsed;
								photonView.RPC("GotArrowed", PhotonTargets.All, whichHeroUsed);
						}
					}
				break;
			case 5:
						Debug.Log ("ismine");
					if(ISMINE){
						Debug.Log ("ismine");
						if(whichHeroUsed > 999){
								health -= 60;
								Debug.Log ("ismine");
							whichKilled = whichHeroUsed;

						}	
					}
				break;
			case 6:
							if(whichHeroUsed < 999){

									if(ISMINE){
											Healing = true;
										}
							HealEffect.SetActive(true);
					}
				break;
			case 7:
					if(ISMINE){
						if(whichHeroUsed > 999){
							whichKilled = whichHeroUsed;
							damageStay[7] = true;
						}
					}
				break;
			case 8:
				if(whichHeroUsed < 999){

					if(ISMINE){
						Healing = true;
					}
					HealEffect.SetActive(true);
				}
				break;

			case 11:

					if(whichHeroUsed > 999){
					if(ISMINE){
						damageStay[11] = true;
					}
					}
				break;
			case 12:

					if(whichHeroUsed > 999){
								WalkSpeedModifier -= .5f;
						}
				break;
			case 13:
					if(ISMINE){
						if(whichHeroUsed > 999){
							whichKilled = whichHeroUsed;
							photonView.RPC("StackCounting", PhotonTargets.All, poisonStackCount + 1);
						}
					}
				break;

			case 14:
					if(ISMINE){
						if(whichHeroUsed > 999){
							SILENCED = true;
							photonView.RPC ("Effect", PhotonTargets.All, 141);
						}
					}
				break;

			case 15:


						if(whichHeroUsed > 999){
							if(ISMINE){
									health -= 10;
							}
							Destroy(col.gameObject);
						}
				
				break;
			case 16:
					if(whichHeroUsed > 999){
							if(ISMINE){
									health -= 50;
							}
					}
				break;
			case 17:
					if(ISMINE){
						if(whichHeroUsed > 999){
							damageStay[17] = true;
						}
					}
				break;

			case 18:
					if(ISMINE){

						if(whichHeroUsed > 999){
							health -= 10;
							whichKilled = whichHeroUsed;

							photonView.RPC("StunPlayer", PhotonTargets.All);
						}
					}
				break;
			default:
					break;
						}

		}

				}
		// Clears the scratch values so the next contact starts fresh.
		whichAbilityUsed = 0;
		whichHeroUsed = 0;
	}
	
	/// <summary>
	/// Undoes what entering did, for the effects that last while the hero stays inside: zone flags,
	/// damage-over-time flags, slow, silence and healing. The side checks mirror those in
	/// TriggerStuff. Direct-hit codes have no exit case.
	/// </summary>
	public void TriggerExitStuff(GameObject col){

		if (col.gameObject.GetComponent<AbilityEnable> () != null) {

						

			
			whichAbilityUsed = col.gameObject.GetComponent<AbilityEnable> ().whichAbility;
			whichHeroUsed = col.gameObject.GetComponent<AbilityEnable> ().whichHero;
			if (teamID >= 1000) {
			switch (whichAbilityUsed) {
			case 1001:

					baseEntered = false;
					HealEffect.SetActive(false);
				break;
			case 1002:
					
					enemyBaseEntered = false;
					HealEffect.SetActive(false);
				break;

			case 1003:
					giantEntered1 = false;
					HealEffect.SetActive(false);
				HealEffect.GetComponent<SpriteRenderer>().color = new Vector4(1,0,0,1);
				break;

			case 1004:
					giantEntered2 = false;
					HealEffect.SetActive(false);
				HealEffect.GetComponent<SpriteRenderer>().color = new Vector4(1,0,0,1);
				break;

					case 2:
					if(whichHeroUsed < 999){
						if(ISMINE){
								damageStay[2] = false;
						}
					}
				break;
			case 11:
					if(whichHeroUsed < 999){
						if(ISMINE){
							damageStay[11] = false;
						}
					}
				break;
			case 12:
					if(whichHeroUsed < 999){
						WalkSpeedModifier += .5f;
					}
				break;
			case 14:
					if(ISMINE){
						if(whichHeroUsed < 999){
							SILENCED = false;
							photonView.RPC ("Effect", PhotonTargets.All, 142);
						}
					}
				break;
			case 6:
					if(whichHeroUsed > 999){
				if(ISMINE){
									Healing = false;
				}
				HealEffect.SetActive(false);
			}
				break;
			case 7:
					if(ISMINE){
						if(whichHeroUsed < 999){
							damageStay[7] = false;
						}
					}
				break;
			case 8:
					if(whichHeroUsed > 999){
					if(ISMINE){
						Healing = false;
					}
					HealEffect.SetActive(false);
				}
				break;
			case 17:
					if(ISMINE){
						if(whichHeroUsed < 999){
							damageStay[17] = false;
						}
					}
				break;
			default:
				break;
			}




					}else{

			switch (whichAbilityUsed) {

			case 1002:

					baseEntered = false;
					HealEffect.SetActive(false);
				break;
			case 1001:

					enemyBaseEntered = false;
					HealEffect.SetActive(false);
				break;
			case 1003:
					giantEntered1 = false;
					HealEffect.SetActive(false);
				HealEffect.GetComponent<SpriteRenderer>().color = new Vector4(1,0,0,1);
				break;

			case 1004:
					giantEntered2 = false;
					HealEffect.SetActive(false);
				HealEffect.GetComponent<SpriteRenderer>().color = new Vector4(1,0,0,1);
				break;
						case 2:
					if(whichHeroUsed > 999){
								if(ISMINE){
										damageStay[2] = false;
							}
					}
				break;
						case 11:
					if(whichHeroUsed > 999){
								if(ISMINE){
										damageStay[11] = false;
							}
						}
				break;
			case 12:

					if(whichHeroUsed > 999){
						WalkSpeedModifier += .5f;
					}
				break;
			case 14:
					if(ISMINE){
						if(whichHeroUsed > 999){
							SILENCED = false;
							photonView.RPC ("Effect", PhotonTargets.All, 142);
						}
					}
				break;
			case 6:
					if(whichHeroUsed < 999){
				if(ISMINE){
									Healing = false;
				}
				HealEffect.SetActive(false);
			}
				break;
			case 7:
					if(ISMINE){
						if(whichHeroUsed > 999){
							damageStay[7] = false;
						}
					}
				break;
			case 8:
					if(whichHeroUsed < 999){
					if(ISMINE){
						Healing = false;
					}
					HealEffect.SetActive(false);
				}
				break;
			case 17:
					if(ISMINE){
						if(whichHeroUsed > 999){
							damageStay[17] = false;
						}
					}
				break;
			}


						}

				}
		
		whichAbilityUsed = 0;
		whichHeroUsed = 0;
	}
	
	[PunRPC]
	public void Scored(){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}

		kills ++;


				if(ISMINE){
		GameObject.Find("Top3").GetComponent<ScoreScreen>().UpdateScore();
				}
		if(teamID < 1000){
			// A scorer with teamID below 1000 moves GiantPosition2 forward on clients with MYID
			// below 1000; the else branch mirrors this with GiantPosition1.
			if(MYID < 1000){
				GiantScript.GiantPosition2 ++;
					GameMaster.GOLD += 50;

				}
									
			}else{
				if(MYID >= 1000){
				GiantScript.GiantPosition1 ++;
						GameMaster.GOLD += 50;

					}
									}

		if(WhichHeartPicked > -1){
			HeartsPicked [WhichHeartPicked-1] = false;
		}
		WhichHeartPicked = -1;
		HeartTag.SetActive(false);
	}

	[PunRPC]
	public void SetPosition(Vector2 where){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
				transform.position = where;		
	}

	[PunRPC]
	public void StandPosition(Vector2 where){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
				transform.position = where;	
		Standing = true;
		Walking = false;
		Attacking = false;
	}

	[PunRPC]
	public void ForceStaff(Vector2 where){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
		ForceThrow (where);
		GameSounds.whichSound = 7;
	}

	[PunRPC]
	public void Blink(Vector2 where){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
		BlinkTo (where);
		GameSounds.whichSound = 8;
	}
	[PunRPC]
	public void Teleport(){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
		TPTimer = .1f;
		GameSounds.whichSound = 15;
	
		TPSprite.SetActive (true);
	
	
	}

	[PunRPC]
	public void GotHooked(int whichOne){

		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
			GameObject[] someObjs = GameObject.FindGameObjectsWithTag("Hook");
			
			GameSounds.whichSound = 5;
			 foreach( GameObject aHook in someObjs)
			{
				if(whichOne == aHook.GetComponent<AbilityEnable>().whichHero){
					hookedTo = aHook;
					HookS = aHook.GetComponent<AbilityEnable>();
				}
	
			}
				hookedTo.GetComponent<AbilityEnable>().timestarted = true;

				Hooked = true;
				Walking = false;
				Attacking = false;
				Standing = true;


	}

	[PunRPC]
	public void GotClawed(int whichHook){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
			hookedTo = GameObject.Find("Claw"+whichHook);
			ClawS = hookedTo.GetComponent<ClawScript>();
			Clawed = true;
				Walking = false;
				Attacking = false;
				Standing = true;
	}


	[PunRPC]
	public void StunPlayer(){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
		Stunned = true;
		stunTimer = 2;
		Walking = false;
		Attacking = false;
		Standing = true;
		questionRotate.SetActive(true);
				
	}



	[PunRPC]
	public void ChangeHealth(int he){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
		health = he;
		if(HS == null){
			HS = gameObject.transform.GetChild(1).gameObject.GetComponent<HealthbarScript>();
		}
		HS.updateHealth(health, FullHealth);
	}

	[PunRPC]
	public void ChangeFullHealth(int fhe){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
		FullHealth = fhe;
		if(HS == null){
			HS = gameObject.transform.GetChild(1).gameObject.GetComponent<HealthbarScript>();
		}
		HS.updateHealth(health, FullHealth);
	}

	[PunRPC]
	public void ChangeSpeed(float speed){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
		WalkSpeed = speed;
	}
	
	[PunRPC]
	public void Message(string msg){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
		CS = GameObject.Find("ChatText1").GetComponent<ChatSystem>();		
		CS.ADDTEXT(msg);
	}
	
	
	[PunRPC]
	public void Damage(int dmg, int whichHitting){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}

				tempher = GameObject.FindGameObjectsWithTag("Player");
				for(int i = 0; i < tempher.Length; i++){
								if(tempher[i].GetComponent<PlayerScript>().teamID == whichHitting){
											tempher[i].GetComponent<PlayerScript>().TargetObject = gameObject;
								}
				}

		if(LifeTime > 5){
			health -= dmg;
		whichKilled = whichHitting;
		}
		
		
	}
	
	[PunRPC]
	public void HeartPick(short which){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
		if(which < 1 || which > HeartsPicked.Length || which > Hearts.Length){
			return;
		}
		if(LifeTime > 2){
					if (!HeartsPicked [which - 1]) {
						if(WhichHeartPicked == -1){
							HeartsPicked [which - 1] = true;

							Hearts[which-1].transform.position = new Vector3(-1000,-1000,0);
									WhichHeartPicked = which;
									HeartTag.SetActive(true);
									
							}
								}
					}
	
	}

	[PunRPC]
	public void EndHooking(Vector2 position){
			if (GameMaster.GAMETESTING) {
						Debug.Log ("RPC CALLED");
		}
						transform.position = position;
						Hooked = false;
						Standing = true;
		


	}
	
	[PunRPC]
	public void ExplodeMine(short whichMine){
		GameObject[] mine = GameObject.FindGameObjectsWithTag("Mine");
		foreach(GameObject aMine in mine){
			if(whichMine == aMine.GetComponent<AbilityEnable>().whichHero){
				Destroy(aMine);
			}
		}
		
		
	}

	/// <summary>
	/// Blinks at most 10 units. A target 14 units away is pulled back along the same line by 14 -
	/// 10 = 4, ending exactly 10 away. The result is then clamped to the map borders.
	/// </summary>
	public void BlinkTo(Vector2 location){
		float distbetween = Vector2.Distance (location, transform.position);
		if (distbetween > 10) {
						location += (10 - distbetween) * (location-(new Vector2(transform.position.x,transform.position.y))).normalized;
				}
		transform.position = location;
				checkBorders ();
				Standing = true;
	}
		
	/// <summary>
	/// Faces the target with the same +90 degree offset used for walking, then runs there as a
	/// forced move; Update ends it after 0.5 seconds.
	/// </summary>
	public void ForceThrow(Vector2 where){
		Vector3 difference = new Vector3 (where.x, where.y, 0) - transform.position;
		
		float rotationZ = Mathf.Atan2 (difference.y, difference.x) * Mathf.Rad2Deg;

		transform.rotation = Quaternion.AngleAxis (rotationZ + 90, Vector3.forward);

				MoveTowards = where;

				GameSounds.whichSound = 6;
				Walking = true;
				Standing = false;
				Attacking = false;
				forced = true;
				gameObject.layer = 9;
	

	}

	/// <summary>
	/// Computes the facing that Update rotates toward. On the owned hero it moves any clicked enemy
	/// from TargetBuffer into TargetObject and places the attack or walk marker; if nothing was
	/// buffered, the target is cleared.
	/// </summary>
	public void SetWalk(){
			Vector3 difference = new Vector3 (MoveTowards.x, MoveTowards.y, 0) - transform.position;
		 	float rotationZ = Mathf.Atan2 (difference.y, difference.x) * Mathf.Rad2Deg;
			walkRotation = Quaternion.AngleAxis (rotationZ + 90, Vector3.forward);
			Walking = true;
			Standing = false;
			Attacking = false;
		if(TargetBuffer == null){

			TargetObject = null;
		}
			if(ISMINE){
				TargetObject = TargetBuffer;
				TargetBuffer = null;
					if(TargetObject != null){
						UIAttack.MoveIcon(MoveTowards);
				
					}else{
						UIWalk.MoveIcon(MoveTowards);
					}
				 }

	}
	void Update ()
	{

		// Reacts only when GAMEON changes. A change to false resets the owned hero.
		if (GAMEON != oldGAMEON) {
			oldGAMEON = GAMEON;
			if(GAMEON){

				}else if(ISMINE){
				PlayerResetMethod();
			}
		}
		// The match restarts on its own after 5 seconds off.
		if (!GAMEON) {
						gameOffTimer += Time.deltaTime;
				if (gameOffTimer > 5) {
						GAMEON = true;
						gameOffTimer = 0;

				} 
				}

				
				
				


		// A buff's effect is added on its first active frame and removed when its duration has
		// passed. Only slot 0 changes anything (±1.5 speed).
		for (int i = 0; i < buff.Length; i++) {
						if (buff [i]) {
								if (!oldBuff [i]) {

										oldBuff [i] = true;
										switch (i) {
										case 0:
											WalkSpeed += 1.5f;
											break;
										}




								}
						buffTimer[i] += Time.deltaTime;

						if(buffTimer[i] > buffDuration[i]){
							buffTimer[i] -= buffDuration[i];
							buff[i] = false;
							oldBuff[i] = false;
							switch (i) {
							case 0:
								WalkSpeed -= 1.5f;
								break;
								
							}

						}
						



						}
				}

		// Counts down the invisibility set by hero 4's first ability and shows the sprite again at
		// 0.
		if (disableSprites > 0) {
			disableSprites -= Time.deltaTime;

			if(disableSprites <= 0){
				
				disableSprites = 0;
				spriteRenderer.enabled = true;
			}
		}
		if (disabled > 0) {
			disabled -= Time.deltaTime;
			if(disabled < 0){
				disabled = 0;
				spriteRenderer.sprite = IdleSprite;
			}
		}

		if(activateDev){
			activateDev = false;
			GetComponent<PhotonView>().RPC("DEVELOPER", PhotonTargets.All);

		}
		if(ISMINE){
			// Advances the wait bar. For example, with fullAmount 1 and 0.25 seconds left, the
			// fill is 0.75. When time runs out, the bar is emptied.
			if(waitAmount >0){
				waitAmount -= Time.deltaTime;
				if(waitAmount  <= 0){
		          waitAmount  = 0;

				}
                waitBar.fillAmount = 1-(waitAmount/fullAmount);
                if(waitAmount == 0){
                waitBar.fillAmount = 0;
                 }
                       

			}
		if(ChatMessage != null){

				GetComponent<PhotonView>().RPC("Message", PhotonTargets.Others, ChatMessage);
				Message(ChatMessage);
			ChatMessage = null;
				}
		}
				if(beingReset){
						if(LifeTime > 5){
						 beingReset = false;
						}
				}
		if(disconnect){
			disconnect = false;
			GetComponent<PhotonView>().RPC("DISCONNECT", PhotonTargets.All);
		}
		// Everything from here to the end of Update is skipped while this instance is marked dead.
		if (!dead) {
			
			if (killPlayer) {
				killPlayer = false;
				photonView.RPC("ChangeHealth", PhotonTargets.All, 0);
			}
			
						if (TPTimer > 0) {
								TPTimer += Time.deltaTime;

				if (TPTimer > 4) {

										GameSounds.whichSound = 1;
										TPTimer = 0;
					TPSprite.SetActive(false);
										if (leftTeam) {
											transform.position = Spawn1;
										
										} else {
											transform.position = Spawn2;
										}
								}
						}
		
			// A change in stacks restarts the 8-second timer. More than 5 stacks detonate at once
			// for 12 health per stack (6 stacks cost 72) and reset the count to 0 on all clients.
			if(poisonStackCount != oldPoisonStackCount){
				oldPoisonStackCount = poisonStackCount;
				if(poisonStackCount > 5){
					health -= (poisonStackCount * 12);

					photonView.RPC("StackCounting", PhotonTargets.All, 0);
				}
				if(poisonStackCount != 0)
					PoisonTag.text = poisonStackCount.ToString();
				else
				PoisonTag.text = null;
				stackTimer = 0;
			}

			// Stacks that go 8 seconds without changing pay out the same 12 per stack (3 stacks
			// cost 36) and are cleared.
			if(poisonStackCount > 0){
				stackTimer += Time.deltaTime;
				if(stackTimer > 8){
					health -= (poisonStackCount * 12);


					stackTimer = 0;
				
					photonView.RPC("StackCounting", PhotonTargets.All, 0);
				}
			}
			LifeTime += Time.deltaTime;
			
			
			
	
			
			if(Stunned){
				stunTimer -= Time.deltaTime;
				if(stunTimer < 0){
				Stunned = false;
						questionRotate.SetActive(false);
					
				}
			}
			
			// One-shot rebuild of otherHeroes from Player-tagged objects, one second after the
			// timer is restarted.
			if(othersTimer >= 0){
				othersTimer += Time.deltaTime;
				if(othersTimer > 1){
					tempher = GameObject.FindGameObjectsWithTag("Player");
					for(int i = 0; i < tempher.Length; i++){
						otherHeroes[i] = tempher[i].GetComponent<PlayerScript>();
						
					}
					
					othersTimer = -1;
				}
			}

			// Ends the forced move after 0.5 seconds, restores layer 8 and the collider, and
			// clamps to the borders.
			if (forced) {
								forceCooldown += Time.deltaTime;
								if (forceCooldown > .5) {
										forced = false;
										forceCooldown = 0;
										gameObject.layer = 8;
					GetComponent<CircleCollider2D>().enabled = true;
										checkBorders ();
								}
			}

			// Owner-only upkeep: heal and damage accrual, per-second gold, proximity tracking,
			// death detection, mana regeneration, damage over time, health clamping and broadcast,
			// and passive item bonuses.
			if(ISMINE){

					second += Time.deltaTime;

					//heals //damages here
					if(Healing){
					healTimer += Time.deltaTime * 2;
				}
				if(baseEntered){
						healTimer += Time.deltaTime * 4;
				}
				if(enemyBaseEntered){
						damageTimer += Time.deltaTime * 10;
				}
				if(giantEntered1){
					damageTimer += Time.deltaTime * 10;
				}
				if(giantEntered2){
					damageTimer += Time.deltaTime * 10;
				}

						// Once per second, whole points move into health. For example, healTimer
						// 4.3 adds 4 health and keeps 0.3; a value of exactly 1 waits for the next
						// second. Zone damage sets the killer to 99999. Each second also gives 1
						// gold.
						if(second > 1){
					
								
								if(healTimer >1){
									while(healTimer > 1){
										healhowMuch++;
										healTimer--;
								}
								health += healhowMuch;
								healhowMuch = 0;
								}
					if(damageTimer > 1){
						while(damageTimer > 1){
						damageTimer--;
						damageHowMuch++;
						}
						health -= damageHowMuch;
						whichKilled = 99999;
						damageHowMuch = 0;
					}
								
							second -= 1;
							GameMaster.GOLD ++;
						
						if(kills > MYKILLS){
								MYKILLS = kills;
								}
								

					}
		
								
							// Tracks which enemies come within 2 units, one slot per otherHeroes
							// entry; the loop stops at the first empty slot.
							int effectorIndex = 0;
							if(otherHeroes != null){
								
								foreach(PlayerScript go in otherHeroes){
									if(go != null){
										if(go.teamID != teamID){
											if(Vector3.Distance (go.transform.position, transform.position) < 2 && effectorEntered[effectorIndex] == 0){

													effectorEntered[effectorIndex] = go.whichHero;

									//entered

											}
											if(Vector3.Distance (go.transform.position, transform.position) > 2 && effectorEntered[effectorIndex] != 0){
												effectorEntered[effectorIndex] = 0;
												//exited
											}

										}
										effectorIndex++;
									}else{
										break;
									}

							}
								
							}
		

					// Death is requested once. The dead flag blocks repeats until Respawn clears
					// it.
					if(health < 1 && dead == false){
						photonView.RPC ("Death", PhotonTargets.AllViaServer, new Vector2(transform.position.x, transform.position.y), WhichHeartPicked, whichKilled);	
							dead = true;
					} 

					// Own base adds 5 mana per second on top of normal regeneration, and mana is
					// capped at FullMana.
					if(baseEntered){
							Mana += Time.deltaTime * 5;
					}
					if(Mana < FullMana){
						Mana += (Time.deltaTime *manaRegen);
					}else{
						Mana = FullMana;
					}
					
			
		
					halfSecondTimer += Time.deltaTime;	

					

					if(halfSecondTimer > .5f){
							halfSecondTimer -= .5f;
					}


					HealthAdditionTimer += Time.deltaTime;

					// Applies damage over time once per second. Overshoot is kept, so the tick
					// does not drift.
					if(HealthAdditionTimer > 1){
							HealthAdditionTimer -= 1;

							if(ISMINE){
									if(damageStay[2]){
											health -= 8;
									}
									if(damageStay[7]){
											health -= 8;
									}
									if(damageStay[11]){
											health -= 8;
									}
									if(damageStay[17]){
											health -= 10;
									}
							}

					}
			
					// Clamps health to FullHealth before comparing again, so a heal that is fully
					// cancelled by the cap sends nothing.
					if(oldhealth != health){
						
						
						
						if(health > FullHealth){
							health = FullHealth;
						}
						if(oldhealth != health){
							photonView.RPC("ChangeHealth", PhotonTargets.All, health);
						}
					oldhealth = health;

			}
			if(oldFullHealth != FullHealth ){

				oldFullHealth = FullHealth;
				photonView.RPC("ChangeFullHealth", PhotonTargets.All, FullHealth);

			}

			// Applies each newly set passive item once, then marks it as applied. Items 1 and 3
			// raise health and full health by 10 and 20, items 2 and 4 raise mana by 10 and 20,
			// and items 5 and 6 raise speed by 1 and 2.
			for(int i = 0; i < passiveItems.Length; i++){
				if(passiveItems[i] != oldPassiveItems[i]){
					oldPassiveItems[i] = true;
					if(ISMINE){
						switch(i){
						case 1:
							health += 10;
							FullHealth += 10;

							break;
						case 2:
							FullMana += 10;
							Mana += 10;
							break;
						case 3:
							health += 20;
							FullHealth += 20;
							break;
						case 4:
							FullMana += 20;
							Mana += 20;
							break;
						case 5:
							
							WalkSpeed += 1;
							break;
						case 6:
							
							WalkSpeed += 2;
							break;
															
						}
					}else{
						switch(i){
						case 5:
						
							WalkSpeed += 1;
							break;
						case 6:
							
							WalkSpeed += 2;
							break;
							
						}
					}
				}

			}

		}
	
		
		
		if (alreadyHit != null){
			alreadyHit = null;
		}
		


		checkem = _teamID;
		

		if(ISMINE){
		// Abilities that need no click cast immediately. Ability 11 matches this check, which sets
		// abilitySelected to -1 before the second check runs, so it is cast only here as
		// Ability1On.
		if(abilitySelected == 7 || abilitySelected == 9 || abilitySelected == 11 || abilitySelected == 15 ){
						switch (abilitySelected) {
						case 1: //position 1
							
							break;

						
						case 5:

							
							Mana -= 10;
							break;




						case 9:
						case 7:
							photonView.RPC("Ability1On", PhotonTargets.All);	
							Mana -= 10;
							break;
						case 11:

							photonView.RPC("Ability1On", PhotonTargets.All, new Vector2(transform.position.x, transform.position.y));
							Mana -= 10;
							break;
						case 15:

							photonView.RPC ("Ability1On", PhotonTargets.All, new Vector2(transform.position.x, transform.position.y));
							
							Mana -= 10;

							break;
						default:
							break;
								}
						abilitySelected = -1;
						ChooseAbility.Button1CD = true;
				disableGlow = true;
				}


					// Second-button abilities that need no click; some send the hero's position
					// and others send nothing.
					if(abilitySelected == 2 || abilitySelected == 6 || abilitySelected == 8 || abilitySelected == 10 || abilitySelected == 12 || abilitySelected == 11 || abilitySelected == 14 || abilitySelected == 16 ){

						switch (abilitySelected) {
						case 2:
					
							Mana -= 10;
							photonView.RPC ("Ability2On", PhotonTargets.All);
							break;


						case 8:
						
							Mana -= 10;
							photonView.RPC ("Ability2On", PhotonTargets.All, new Vector2(transform.position.x, transform.position.y));
							break;

					case 5:
						
							
							Mana -= 10;
							photonView.RPC ("Ability2On", PhotonTargets.All);
							break;



				case 6:
					
					GameSounds.whichSound = 3;
							
							Mana -= 10;
							photonView.RPC ("Ability2On", PhotonTargets.All);
							break;
						case 10:
						
							Mana -= 10;
							photonView.RPC ("Ability2On", PhotonTargets.All);
							break;
						
						case 12:

							Mana -= 10;
							photonView.RPC ("Ability2On", PhotonTargets.All, new Vector2(transform.position.x, transform.position.y));
							break;
				case 14:

							Mana -= 10;
							photonView.RPC ("Ability2On", PhotonTargets.All, new Vector2(transform.position.x, transform.position.y));
							break;
				case 16:

							Mana -= 10;
							photonView.RPC ("Ability2On", PhotonTargets.All);
							break;
						default:
							break;
						}
				ChooseAbility.Button2CD = true;
						abilitySelected = -1;
				disableGlow = true;
					}

					// Third-button picks: 52 sends Teleport, and 53 reaches AbilityGOGO as ability
					// 53, which starts the speed buff.
					if(abilitySelected == 52 || abilitySelected == 53){

				switch (abilitySelected) {
				case 52:
					Mana -= 10;
				
					photonView.RPC("Teleport", PhotonTargets.All);
					break;
					
				case 53:
					Mana -= 10;
					
					photonView.RPC("Ability3On", PhotonTargets.All, (byte)53);
					break;
				}
				
				ChooseAbility.Button3CD = true;
				abilitySelected = -1;
				disableGlow = true;
			}
		}




			// Camera, input, movement, attack and animation for this frame; a pending waitOnce
			// skips all of it once.
			if(waitOnce==false)
			{
				Vector3 velocity = Vector3.zero;
				//CameraControls
				if(ISMINE){
						if(cameraTransform ==null){
								cameraTransform = GameObject.Find ("MainCamera").transform;
						}

							// Quality 0 smooths toward the target with a new zero velocity each
							// frame. Other settings snap to it. The vertical offset flips with the
							// camera rotation chosen in Start.
							if(GameMaster.GAMEQUALITY == 0){
								if(teamID <= 1000){
									cameraTransform.transform.position =Vector3.SmoothDamp(cameraTransform.transform.position, new Vector3(transform.position.x,transform.position.y - 2f,-10), ref velocity, Time.deltaTime * 5 );
								}else{
									 	cameraTransform.transform.position = Vector3.SmoothDamp(cameraTransform.transform.position, new Vector3(transform.position.x,transform.position.y + 2f,-10), ref velocity, Time.deltaTime * 5 );
								}
							}else{
								if(teamID <= 1000){
									cameraTransform.transform.position = new Vector3(transform.position.x,transform.position.y - 2f,-10);
								}else{
									
									cameraTransform.transform.position = new Vector3(transform.position.x,transform.position.y + 2f,-10);
								}
							}


					


					// setStand is static, so any hero on this client can raise it, for example
					// through checkBorders or a hook ending; only the owned hero consumes it here.
					// Others are told to stand only if the hero was still moving.
					if(setStand){
						setStand = false;

						if(!Standing)
						{
							photonView.RPC("StandPosition", PhotonTargets.Others, new Vector2(transform.position.x, transform.position.y));
						}
								if(disabled == 0){
										Standing = true;
								}
						Walking = false;
						Attacking = false;
					

					}
					
					moveCooldown += Time.deltaTime;
					// Clicks are ignored while the hero is hooked, stunned, clawed, dead or
					// disabled. With no ability selected, the hero walks at most once every 0.2
					// seconds and sends WalkToward to the others. Otherwise the click point
					// becomes the aim of the selected ability.
					if (Input.GetButtonDown("Fire1") &&!Hooked && !Stunned && Clawed == false && dead == false && disabled == 0) {
						if(abilitySelected == 0){
						if (moveCooldown > .2f) {
							moveCooldown = 0;
							standingSet = false;

							
							Vector3 mousePositionS = Camera.main.ScreenToWorldPoint (Input.mousePosition);
							
							MoveTowards = new Vector2(mousePositionS.x, mousePositionS.y);
							
									SetWalk();

							
							photonView.RPC ("WalkToward", PhotonTargets.Others, MoveTowards);
							
						}

					}else{

									Vector3 mousePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
						
									MoveTowards = new Vector2(mousePosition.x, mousePosition.y);

								disableGlow = true;

						switch (abilitySelected) {
						case 1: //position 1

							photonView.RPC("Ability1On", PhotonTargets.All, MoveTowards);	
							Mana -= 10;
							ChooseAbility.Button1CD = true;
							break;

						
						case 3:


							
							ChooseAbility.Button1CD = true;		
							Mana -= 10;
							photonView.RPC("Ability1On", PhotonTargets.All, MoveTowards);
							break;

						case 4:

							ChooseAbility.Button2CD = true;
							Vector3 difference = new Vector3(MoveTowards.x, MoveTowards.y, 0) - transform.position;
							
							Mana -= 10;

							
							photonView.RPC("Ability2On", PhotonTargets.All, new Vector2(transform.position.x, transform.position.y), MoveTowards);	
							break;

						case 5:
							ChooseAbility.Button1CD = true;
							Mana -= 10;
							photonView.RPC("Ability1On", PhotonTargets.All, new Vector2(transform.position.x, transform.position.y), MoveTowards);
							break;



						case 13:


							ChooseAbility.Button1CD = true;		
							
							Mana -= 10;
							difference = new Vector3(MoveTowards.x, MoveTowards.y, 0) - transform.position;

							// Sends the hero's position and the aim direction (click point minus
							// position) rather than the click point itself.
							photonView.RPC ("Ability1On", PhotonTargets.All, new Vector2(transform.position.x, transform.position.y), new Vector2(difference.x, difference.y));
							break;

						case 17:


							ChooseAbility.Button1CD = true;		

							Mana -= 10;
							difference = new Vector3(MoveTowards.x, MoveTowards.y, 0) - transform.position;
							
							photonView.RPC ("Ability1On", PhotonTargets.AllViaServer, new Vector2(transform.position.x, transform.position.y), new Vector2(difference.x, difference.y));

							break;

						case 18:

							ChooseAbility.Button2CD = true;
							Mana -= 10;
							difference = new Vector3(MoveTowards.x, MoveTowards.y, 0) - transform.position;
							
							photonView.RPC ("Ability2On", PhotonTargets.AllViaServer, new Vector2(transform.position.x, transform.position.y), new Vector2(difference.x,difference.y));
							
							break;

						case 50:
							Mana -= 10;
							ChooseAbility.Button3CD = true;
							photonView.RPC("Blink", PhotonTargets.All, MoveTowards);

							break;

						case 51:
							Mana -= 10;
							ChooseAbility.Button3CD = true;
							photonView.RPC("ForceStaff", PhotonTargets.All, MoveTowards);					
							break;

						default:
							break;


						}
						// Any click with an ability selected clears the selection, even for codes
						// not handled above.
						abilitySelected = -1;


				}
				}
					
					}
					// Hero 8's extra object is shown only while the hero is attacking.
					if(Attacking != oldAttacking){
						
						oldAttacking = Attacking;
						switch(whichHero){ 
						case 8:
							
							
							if(oldAttacking){
								HeroSpecific11.SetActive(true);
							}else{
								HeroSpecific11.SetActive(false);
							}
							break;
						}
					}
					// Turns toward the walk facing at 400 degrees per second, or 200 for hero 9.
					// With a target, the hero chases it and switches to attacking within 1.8
					// units. Otherwise it walks to MoveTowards; a forced move takes an extra
					// fourfold step, so speed 3 covers 3 + 12 = 15 units per second.
					if(Walking){

					if(whichHero ==9){
						
						transform.rotation = Quaternion.RotateTowards (transform.rotation,	  walkRotation, Time.deltaTime * 200);
					}
					else{
						
						transform.rotation = Quaternion.RotateTowards (transform.rotation,	 walkRotation, Time.deltaTime * 400);
					}
					
					if (TargetObject != null) {
						
						transform.position = Vector3.MoveTowards (transform.position, TargetObject.transform.position, WalkSpeed * Time.deltaTime * WalkSpeedModifier);
						
						
						if (Vector3.Distance (transform.position, TargetObject.transform.position) < 1.8) {
							Walking = false;
							Attacking = true;
							MoveTowards = transform.position;
						}
						
						
					} else {
						transform.position = Vector3.MoveTowards (transform.position, MoveTowards, WalkSpeed * Time.deltaTime * WalkSpeedModifier);

						if(forced){

							transform.position = Vector3.MoveTowards (transform.position, MoveTowards, WalkSpeed * Time.deltaTime * 4 * WalkSpeedModifier);
						}
	
					}
					
				// Picks the animation frame from elapsed time. For example, 2.5 seconds at theFPS
				// 8 gives frame 20, which is frame 2 of a 6-sprite loop. Hero 7 keeps its current
				// sprite.
				if(whichHero != 7){
				int w = (int)(Time.timeSinceLevelLoad * theFPS);
				w = w % sprites1.Length;
				spriteRenderer.sprite = sprites1[w];
				}
				




					// Vector3.MoveTowards lands exactly on the target once it is within one step,
					// so this comparison ends the walk.
					if(new Vector2(transform.position.x, transform.position.y) == MoveTowards){
						Walking = false;
						
						spriteRenderer.sprite = IdleSprite;
						Standing  = true;
						
					} 
				}

				
				if(Standing && standingSet == false){
					standingSet = true;
						if(IdleSprite != null)
							spriteRenderer.sprite = IdleSprite;
				}
				
				// Every attackCooldown seconds the owner sends Damage 5 to the target's owner, and
				// overshoot carries into the next swing. Beyond 3 units the attack stops.
				// Otherwise the hero slides toward the point it stopped at when the attack began.
				if(Attacking){

					if(whichHero ==9){

						transform.rotation = Quaternion.RotateTowards (transform.rotation,	  walkRotation, Time.deltaTime * 200);
					}
					else{

						transform.rotation = Quaternion.RotateTowards (transform.rotation,	 walkRotation, Time.deltaTime * 400);
					}

					if (TargetObject != null) {
						attackCooldownTimer += Time.deltaTime;



						if (attackCooldownTimer > attackCooldown) {

							attackCooldownTimer -= attackCooldown;
							
							if(ISMINE){
								TargetObject.GetComponent<PlayerScript>().photonView.RPC ("Damage", TargetObject.GetComponent<PlayerScript>().photonView.owner, 5, teamID);
							}
						}
						
						
						if (Vector3.Distance (transform.position,
						                      TargetObject.transform.position) > 3) {
							if(whichHero == 8){
								HeroSpecific11.SetActive(false);
							}
							Attacking = false;
							Standing = true;
						} else {
							transform.position = Vector3.MoveTowards(transform.position, MoveTowards, WalkSpeed * Time.deltaTime * 4);
						}
						
						
					}
					if(whichHero != 7){
					int w = (int)(Time.timeSinceLevelLoad * theFPS);
					w = w % sprites3.Length;
					spriteRenderer.sprite = sprites3[w];
				}
				}
		
						// Follows the hook until its AbilityEnable reports idle or the hook is
						// gone, then asks to stand; claws below work the same way.
						if(Hooked){
								if (hookedTo != null) {
										if (HookS.idle == false) {
												transform.position = hookedTo.transform.position;
										} else {
												Hooked = false;
												setStand = true;
										}
								} else {
										Hooked = false;
										setStand = true;
								}
						}
			
					
				if(Clawed){
					
					if(hookedTo != null){
						if(ClawS.idle == false){
							transform.position = hookedTo.transform.position;
						}else{
							Clawed = false;
							setStand = true;
						}
					}else{
						Clawed = false;
						setStand = true;
					}
				}
											
		
			
	}else{
			waitOnce = false;
		}
				}

		
	}
	[PunRPC]
	public void GotArrowed(int whichHook){

		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}

		hookedTo = GameObject.Find ("Rock"+whichHook);
		hookedTo.GetComponent<AbilityEnable> ().idle = true;
		StunPlayer ();
	}

	[PunRPC]
	public void StackCounting(int stackamount){
		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}
		poisonStackCount = stackamount;
	}
	
	[PunRPC]
	public void DISCONNECT(){
		if(ISMINE){
		PhotonNetwork.Disconnect();
			}
	}

	[PunRPC]
	public void Effect(int onoff){

		if (GameMaster.GAMETESTING) {
						Debug.Log ("RPC CALLED");
				}
		switch (onoff) {

				case 141:
						SilenceTag.SetActive (true);
						break;
				case 142:
						SilenceTag.SetActive (false);
						break;
				}
	}

	/// <summary>
	/// Poison stacks as last set by StackCounting, plus the copy and timer Update uses to spot
	/// changes and time the 8-second payout.
	/// </summary>
	int poisonStackCount;
	int oldPoisonStackCount;
	float stackTimer;
	bool SilenceOld;
	/// <summary>
	/// 0 means no recall is in progress. Teleport starts it at 0.1 so that Update's "above 0" test
	/// begins counting.
	/// </summary>
	float TPTimer;
	bool Healing;
	float HealingTimer;
	int healhowMuch;


	float denymultiple;
	int whichDeny;

	

	/// <summary>
	/// Shared entry point for every ability RPC. dele is the network delay in milliseconds, raised
	/// to at least 1000, and time is the sender's timestamp. Hero-specific aiming fixes up the
	/// position, rotation and target before the call is passed to the ability object's
	/// startAbility. Ability 53 only starts the speed buff.
	/// </summary>
	public void AbilityGOGO(int whichAbil, int dele, Vector3 pos, Quaternion rot, Vector3 tar, float time){
		
		if (dele < 1000) {
			dele = 1000;
		}
		if (whichAbil == 1) {
						switch (whichHero) {
						case 1: //position 1
				// Heroes 1 and 2 turn toward the aim point. They send the offset from the hero to
				// that point as the target and cast from their own position.
				Target1 = new Vector3 (pos.x, pos.y, 0) - transform.position;
				
				angle = Mathf.Atan2 (Target1.y, Target1.x) * Mathf.Rad2Deg;
				
				transform.rotation = Quaternion.AngleAxis (angle + 90, Vector3.forward);
				
				rot = Quaternion.AngleAxis (angle, Vector3.forward);
				tar = new Vector3 (pos.x, pos.y, 0) - transform.position;
				pos = transform.position;
			
							break;
						case 2:
						
				Target1 = new Vector3 (pos.x, pos.y, 0) - transform.position;
				
				angle = Mathf.Atan2 (Target1.y, Target1.x) * Mathf.Rad2Deg;
				
				transform.rotation = Quaternion.AngleAxis (angle + 90, Vector3.forward);
				
				rot = Quaternion.AngleAxis (angle, Vector3.forward);
				tar = new Vector3 (pos.x, pos.y, 0) - transform.position;
				pos = transform.position;

							break;

						case 4:
					disableSprites = 4f;

					spriteRenderer.enabled = false;
							break;

						case 6:
							disabled = 7f;
							spriteRenderer.sprite = null;
							break;


				case 7:
					
					waitAmount = 1f;
					fullAmount = waitAmount;
					angle3 = Mathf.Atan2 (tar.y, tar.x) * Mathf.Rad2Deg;
					Quaternion rotswitch = Quaternion.AngleAxis (angle3 + 90, Vector3.forward);
					transform.rotation = rotswitch;
					rot = rotswitch;
					break;
				case 8:


					GameObject goswitch;
					// Hero 8 clones its ability object at the cast point and keeps the clone, so
					// later casts copy the latest one and OnDestroy removes only that one.
					goswitch = (GameObject)Instantiate(AbilityNew1, pos, rot);
					goswitch.SetActive(true);
					AbilityNew1 = goswitch;




					break;

				case 9:
					
					angle3 = Mathf.Atan2 (tar.y, tar.x) * Mathf.Rad2Deg;
					Quaternion rotskin = Quaternion.AngleAxis (angle3 + 90, Vector3.forward);
					transform.rotation = rotskin;
					rot = rotskin;
					break;

				default:
				
							break;
						}
			

			AbilityNew1.GetComponent<AbilityEnable> ().startAbility (dele, 
			                                       		pos, rot, new Vector2 (tar.x, tar.y), time);
				}
		if (whichAbil == 2) {
						switch (whichHero) {
						case 2:
				Target1 = new Vector3 (tar.x, tar.y, 0) - transform.position;
				
				angle = Mathf.Atan2 (Target1.y, Target1.x) * Mathf.Rad2Deg;
				
				Quaternion rotation = Quaternion.AngleAxis (angle + 90, Vector3.forward);
				transform.rotation = rotation;
				rot = rotation;
				
				tar = new Vector3 (tar.x, tar.y, 0) - transform.position;
				break;
						case 8:
	
								HeroSpecific11.SetActive(true);
								disabled = 4f;
								break;

						case 9:
					angle3 = Mathf.Atan2 (tar.y, tar.x) * Mathf.Rad2Deg;
					Quaternion rotation2 = Quaternion.AngleAxis (angle3 + 90, Vector3.forward);
					transform.rotation = rotation2;
					rot = rotation2;
								break;
						default:
							break;
						}
					AbilityNew2.GetComponent<AbilityEnable>().startAbility(dele, 
													pos, rot,new Vector2(tar.x, tar.y), time);
						
				
		}

		if (whichAbil == 53) {
						buff [0] = true;
			}
	}

	
	[PunRPC]
	
	public void Ability1On(PhotonMessageInfo info){

				if(GameMaster.GAMETESTING){
					Debug.Log ("RPC CALLED");
				}
							AbilityGOGO (1, (int)(1000 * (PhotonNetwork.time - info.timestamp)), transform.position, Quaternion.identity, Vector3.zero, (float)info.timestamp);
	}

	[PunRPC]

	public void Ability1On(Vector2 location, PhotonMessageInfo info){

		if(GameMaster.GAMETESTING){
			Debug.Log ("RPC CALLED");
		}

		AbilityGOGO (1, (int)(1000 * (PhotonNetwork.time - info.timestamp)), location, transform.rotation, Vector3.zero, (float)info.timestamp);

	}			

	[PunRPC]

		public void Ability1On(Vector2 location, Vector2 target, PhotonMessageInfo info){

				if(GameMaster.GAMETESTING){
					Debug.Log ("RPC CALLED");
				}

				AbilityGOGO (1, (int)(1000 * (PhotonNetwork.time - info.timestamp)), location, transform.rotation, target, (float)info.timestamp);
	}	

	//ability 2

	[PunRPC]
	
	public void Ability2On(PhotonMessageInfo info){

		if (GameMaster.GAMETESTING) {
						Debug.Log ("RPC CALLED");
				}

		AbilityGOGO (2, (int)(1000 * (PhotonNetwork.time - info.timestamp)), Vector2.zero, Quaternion.identity, Vector2.zero, (float)info.timestamp);
	}
	
	[PunRPC]
	
	public void Ability2On(Vector2 location, PhotonMessageInfo info){

		if (GameMaster.GAMETESTING) {
						Debug.Log ("RPC CALLED");
				}

				AbilityGOGO (2, (int)(1000 * (PhotonNetwork.time - info.timestamp)), location, transform.rotation, Vector2.zero, (float)info.timestamp);
		}
	[PunRPC]

	public void Ability2On(Vector2 location, Vector2 target, PhotonMessageInfo info){

			if (GameMaster.GAMETESTING) {
							Debug.Log ("RPC CALLED");
					}

				AbilityGOGO (2, (int)(1000 * (PhotonNetwork.time - info.timestamp)), location, transform.rotation, target, (float)info.timestamp);
		
	}

	//ability 3
	[PunRPC]

	public void Ability3On(byte spell, PhotonMessageInfo info){


		if (GameMaster.GAMETESTING) {
						Debug.Log ("RPC CALLED");
				}

		AbilityGOGO (spell, (int)(1000 * (PhotonNetwork.time - info.timestamp)), Vector3.zero, Quaternion.identity, Vector3.zero, (float)info.timestamp);
		}

	/// <summary>
	/// Keeps the hero inside x in [-28, 28] and y in [-49, 49], snapping 1 unit inside and zeroing
	/// z. For example, x = 29.3 becomes 27. Any clamp requests a stand, so the owner stops and
	/// tells the others.
	/// </summary>
	void checkBorders(){
		if (transform.position.x > 28) {
						transform.position = new Vector3 (27, transform.position.y, 0);
						setStand = true;
				}
		if (transform.position.x < -28) {
						transform.position = new Vector3 (-27, transform.position.y, 0);
						setStand = true;
				}
		if (transform.position.y < -49) {
						transform.position = new Vector3 (transform.position.x, -48, 0);
						setStand = true;
				}
		if (transform.position.y > 49) {
						transform.position = new Vector3 (transform.position.x, 48, 0);
						setStand = true;
				}
	}

	/// <summary>
	/// Seconds of invisibility left; 0 means the sprite is visible.
	/// </summary>
	float disableSprites;

	/// <summary>
	/// Removes the hero's ability objects, its hero-specific object and its name tag together with
	/// the hero.
	/// </summary>
	private void OnDestroy(){
		Destroy(AbilityNew1);
		Destroy(AbilityNew2);

		if(HeroSpecific11 != null){
		Destroy(HeroSpecific11);
		}
		
		Destroy(NameTag);
	}

	/// <summary>
	/// Objects that run the hero's first and second abilities through startAbility. Start stamps
	/// each with the hero's teamID.
	/// </summary>
	public GameObject AbilityNew1;
	public GameObject AbilityNew2;
	public GameObject HeroSpecific11;

	
	public bool called;

	/// <summary>
	/// Facing that SetWalk computes; Update rotates the hero toward it while walking or attacking.
	/// </summary>
	Quaternion walkRotation;



/// <summary>
/// Fractional damage and healing accrued since the last whole point, plus the whole-point amounts
/// being applied; see the once-per-second block in Update.
/// </summary>
float damageTimer;
int damageHowMuch;

float healTimer;

/// <summary>
/// Static request for the owned hero to stop and stand, consumed by its next Update.
/// </summary>
public static bool setStand;
}
