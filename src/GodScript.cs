/*
 * Shows one stat in a Text, picked by whichText: 1 is the level, 2 is experience over the level's
 * threshold, 3 is gold. Enabling reloads level and experience from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GodScript : MonoBehaviour {
	private int oldGold;
	public int whichText;
	private int[] exp = new int[] {50,100,250,500,1000,2000,5000,10000,15000,20000,9999999};
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Only the gold text refreshes per frame, and only when gold differs from the last value
		// shown.
		if (oldGold != GameMaster.GODGOLD && whichText == 3)
		{
			oldGold = GameMaster.GODGOLD;
			GetComponent<Text> ().text = GameMaster.GODGOLD.ToString ();

		}
	}
	void OnEnable () {
		GameMaster.GODEXP = PlayerPrefs.GetInt ("GodExp");
		GameMaster.GODLEVEL = PlayerPrefs.GetInt ("GodLevel");
		switch (whichText) {
		case 1:
			GetComponent<Text> ().text = GameMaster.GODLEVEL.ToString ();
			break;
		case 2:
			GetComponent<Text> ().text = GameMaster.GODEXP.ToString() + "/" + exp[GameMaster.GODLEVEL].ToString ();
			break;
		case 3:
			GetComponent<Text> ().text = GameMaster.GODGOLD.ToString ();
			break;
		}
	}
}
