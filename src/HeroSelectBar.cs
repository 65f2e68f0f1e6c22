/*
 * On enable, sets the bar's width from the player's level, 0 through 4. At any higher level the
 * scale stays as it was.
 */
using UnityEngine;

public class HeroSelectBar : MonoBehaviour {
	
	void OnEnable () {
		switch (GameMaster.GODLEVEL) {
		case 0:
			transform.localScale = new Vector3 (0.0082f, 0.11f, 1);
			break;
		case 1:
			transform.localScale = new Vector3 (0.016f, 0.11f, 1);
			break;
		case 2:
			transform.localScale = new Vector3 (0.0237f, 0.11f, 1);
			break;
		case 3:
			transform.localScale = new Vector3 (0.0315f, 0.11f, 1);
			break;
		case 4:
			transform.localScale = new Vector3 (0.0392f, 0.11f, 1);
			break;
		}
	}

}
