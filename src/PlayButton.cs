using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu's play button. A click saves the typed name and joins a random room, or creates one when
/// none is open; once in the room the match scene loads. The back key presses the last shown back
/// button.
/// </summary>
public class PlayButton : Photon.MonoBehaviour {

	public static string playerName;
	public static bool CONNECTEDTOGOOGLE;
	public static GameObject whichBackButton;

	public InputField nameField;

	void Update () {
		if (Input.GetKeyDown ("escape") && whichBackButton != null) {
			whichBackButton.SendMessage ("OnMouseDown");
		}
	}

	void OnMouseDown () {
		playerName = nameField.text;
		PlayerPrefs.SetString ("THENAME", playerName);
		PhotonNetwork.playerName = playerName;
		PhotonNetwork.JoinRandomRoom ();
	}

	public void OnPhotonRandomJoinFailed () {
		PhotonNetwork.CreateRoom (null);
	}

	public void OnJoinedRoom () {
		UnityEngine.SceneManagement.SceneManager.LoadScene ("GameScene");
	}
}
