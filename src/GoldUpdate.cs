/*
 * Copies GameMaster.GOLD into the attached Text whenever it changes, animating large gains.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoldUpdate : MonoBehaviour {
	Text goldText;
	public Animation goldAni;
	int oldGold = 99999;

	void Start() {
		goldText = GetComponent<Text>();
	}

	void Update() {
		if (GameMaster.GOLD != oldGold) {
			// Plays only on a gain of at least 50, e.g. 100 to 150.
			if (oldGold + 49 < GameMaster.GOLD) {
				goldAni.Play();
			}
			oldGold = GameMaster.GOLD;
			goldText.text = "" + oldGold;
		}
	}
}
