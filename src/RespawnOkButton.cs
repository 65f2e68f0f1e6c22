using UnityEngine;

/// <summary>
/// The button of the respawn window: brings the local hero back and hides the window.
/// </summary>
public class RespawnOkButton : MonoBehaviour {

	public GameObject ThePlayer;

	void OnMouseDown () {
		ThePlayer.GetComponent<PlayerScript> ().Respawn ();
		transform.parent.gameObject.SetActive (false);
	}
}
