using UnityEngine;
using GooglePlayGames;
using GoogleMobileAds.Api;

/// <summary>
/// Holds the profile every scene reads: the chosen hero, the bought and equipped items, gold, levels
/// and settings. Loads them from PlayerPrefs when a scene starts and saves each when it changes.
/// </summary>
public class GameMaster : MonoBehaviour {

	public static GameMaster instance;

	public static int heroChosen;
	// Ten slots a hero for up to 20 heroes: index heroChosen*10-10+n.
	public static bool[] itemsBought1 = new bool[200];
	public static bool[] itemsBought2 = new bool[200];
	public static bool[] itemsBought3 = new bool[200];
	public static bool[] itemsEquipped1 = new bool[200];
	public static bool[] itemsEquipped2 = new bool[200];
	public static bool[] itemsEquipped3 = new bool[200];
	public static int[] heroExp = new int[21];
	public static int[] heroLevel = new int[21];

	public static int GODGOLD;
	public static int GODEXP;
	public static int GODLEVEL;
	public static int GOLD;
	public static bool HeroExpReset;
	public static bool GAMETESTING;
	public static int GAMEQUALITY;
	public static int TesterHelper;
	public static float VOLUME;
	public static int secro;
	public static string ID;

	public PlayerScript PS;

	// The same tables as ExpBar and HeroStats (heroes) and ExpBar2 and GodScript (account).
	private int[] heroExpNeeded = new int[] {10,20,30,40,50,100,200,300,400,500,999999};
	private int[] godExpNeeded = new int[] {50,100,250,500,1000,2000,5000,10000,15000,20000,9999999};
	private int savedGold;
	private InterstitialAd interstitial;

	void Awake () {
		instance = this;
		heroChosen = PlayerPrefs.GetInt ("heroChosen", 1);
		GODEXP = PlayerPrefs.GetInt ("GodExp");
		GODLEVEL = PlayerPrefs.GetInt ("GodLevel");
		GODGOLD = PlayerPrefs.GetInt ("GodGold");
		savedGold = GODGOLD;
		GAMEQUALITY = PlayerPrefs.GetInt ("qualityLevel", 1);
		QualitySettings.SetQualityLevel (GAMEQUALITY, true);
		TesterHelper = PlayerPrefs.GetInt ("TesterHelper");
		VOLUME = PlayerPrefs.GetFloat ("volume");
		secro = PlayerPrefs.GetInt ("secro", 1000);
		for (int i = 1; i < heroLevel.Length; i++) {
			heroLevel [i] = PlayerPrefs.GetInt ("heroLevel" + i);
			heroExp [i] = PlayerPrefs.GetInt ("heroExp" + i);
		}
		LoadItems (itemsBought1, "itemsBought1");
		LoadItems (itemsBought2, "itemsBought2");
		LoadItems (itemsBought3, "itemsBought3");
		LoadItems (itemsEquipped1, "itemsEquipped1");
		LoadItems (itemsEquipped2, "itemsEquipped2");
		LoadItems (itemsEquipped3, "itemsEquipped3");
	}

	void Start () {
		if (!PhotonNetwork.connected) {
			PhotonNetwork.ConnectToBestCloudServer ("1.0");
		}
		PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate ((bool success) => {
			if (success) {
				ID = Social.localUser.id;
			}
		});
	}

	void Update () {
		if (HeroExpReset) {
			HeroExpReset = false;
			while (heroLevel [heroChosen] < 10 && heroExp [heroChosen] >= heroExpNeeded [heroLevel [heroChosen]]) {
				heroExp [heroChosen] -= heroExpNeeded [heroLevel [heroChosen]];
				heroLevel [heroChosen]++;
			}
			while (GODLEVEL < 10 && GODEXP >= godExpNeeded [GODLEVEL]) {
				GODEXP -= godExpNeeded [GODLEVEL];
				GODLEVEL++;
			}
			PlayerPrefs.SetInt ("heroLevel" + heroChosen, heroLevel [heroChosen]);
			PlayerPrefs.SetInt ("heroExp" + heroChosen, heroExp [heroChosen]);
			PlayerPrefs.SetInt ("GodExp", GODEXP);
			PlayerPrefs.SetInt ("GodLevel", GODLEVEL);
			SaveItems (3);
		}
		if (savedGold != GODGOLD) {
			savedGold = GODGOLD;
			PlayerPrefs.SetInt ("GodGold", GODGOLD);
		}
	}

	/// <summary>
	/// Saves the bought and equipped items of one list (1, 2 or 3) as a row of 0s and 1s.
	/// </summary>
	public static void SaveItems (int whichCosmo) {
		switch (whichCosmo) {
		case 1:
			PlayerPrefs.SetString ("itemsBought1", ItemString (itemsBought1));
			PlayerPrefs.SetString ("itemsEquipped1", ItemString (itemsEquipped1));
			break;
		case 2:
			PlayerPrefs.SetString ("itemsBought2", ItemString (itemsBought2));
			PlayerPrefs.SetString ("itemsEquipped2", ItemString (itemsEquipped2));
			break;
		case 3:
			PlayerPrefs.SetString ("itemsBought3", ItemString (itemsBought3));
			PlayerPrefs.SetString ("itemsEquipped3", ItemString (itemsEquipped3));
			break;
		}
	}

	static string ItemString (bool[] items) {
		char[] row = new char[items.Length];
		for (int i = 0; i < items.Length; i++) {
			row [i] = items [i] ? '1' : '0';
		}
		return new string (row);
	}

	static void LoadItems (bool[] items, string key) {
		string row = PlayerPrefs.GetString (key);
		for (int i = 0; i < items.Length; i++) {
			items [i] = i < row.Length && row [i] == '1';
		}
	}

	/// <summary>
	/// Prints the line, and shows it on the tester labels when the tester flag is on.
	/// </summary>
	public void LogScreen (string text) {
		Debug.Log (text);
		if (TesterHelper == 1) {
			MenuScript.testerText = text;
			ErrorMessage.buggingText = text;
		}
	}

	public void LoadAD () {
		interstitial = new InterstitialAd ("INTERSTITIAL_AD_UNIT_ID");
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void ShowAD () {
		if (interstitial != null && interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
	}
}
