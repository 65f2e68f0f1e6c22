/*
 * Confirms a shop purchase. When enabled it shows the price, and on click it marks the item bought
 * in the list chosen by whichCosmo, saves that list, takes the gold, closes the confirm window and
 * destroys the matching shop entry.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Random = UnityEngine.Random;

public class BuySureButton : MonoBehaviour {
	public Text buyText;
	public int costText;
	public int whichItem;
	public int whichCosmo;
	public GameObject[] shopItems1;
	public GameObject[] shopItems2;
	public GameObject[] shopItems3;
	public GameObject closeThis;
	void OnEnable () {
		buyText.text = costText.ToString ();
	}
	void OnMouseDown () {
		GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_PLACEHOLDER", 1, (bool success) => {
		});
		// A whichCosmo outside 1 to 3 marks and destroys nothing, but the code still saves,
		// charges the gold and closes the window.
		switch (whichCosmo) {
		case 1:
			GameMaster.itemsBought1 [whichItem] = true;
			break;
		case 2:
			GameMaster.itemsBought2 [whichItem] = true;
			break;
		case 3:
			GameMaster.itemsBought3 [whichItem] = true;
			break;
		}
		GameMaster.SaveItems (whichCosmo);
		GameMaster.GODGOLD -= costText;
		closeThis.SetActive (false);
		switch (whichCosmo) {
		case 1:
			Destroy (shopItems1 [whichItem]);
			break;
		case 2:
			Destroy (shopItems2 [whichItem]);
			break;
		case 3:
			Destroy (shopItems3 [whichItem]);
			break;
		}
	}

}
