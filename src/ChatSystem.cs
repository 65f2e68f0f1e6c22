using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// The match chat. The return key sends the typed line through PlayerScript.ChatMessage; ADDTEXT shows
/// the newest lines.
/// </summary>
public class ChatSystem : MonoBehaviour {

	public InputField input;
	public int linesShown = 5;
	List<string> lines = new List<string> ();

	void Update () {
		if (Input.GetKeyDown ("return") && input.text != "") {
			PlayerScript.ChatMessage = PhotonNetwork.playerName + ": " + input.text;
			input.text = "";
		}
	}

	public void ADDTEXT (string line) {
		lines.Add (line);
		if (lines.Count > linesShown) {
			lines.RemoveAt (0);
		}
		GetComponent<Text> ().text = string.Join ("\n", lines.ToArray ());
	}
}
