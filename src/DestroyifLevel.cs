/*
 * Destroys this object once the player's level reaches whichDelete.
 */
using UnityEngine;

public class DestroyifLevel : MonoBehaviour {
	public int whichDelete;
	void OnEnable () {

		if (whichDelete <= GameMaster.GODLEVEL) {
			Destroy (gameObject);
		}
	}

}
