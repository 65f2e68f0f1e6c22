/*
 * Registers this object as PlayButton's current back button whenever enabled.
 */
using UnityEngine;

public class EnableWhichBackButton : MonoBehaviour {

	void OnEnable () {
		PlayButton.whichBackButton = gameObject;

	}


}
