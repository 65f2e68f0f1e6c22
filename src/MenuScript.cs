/*
 * Shows a status line in the attached UI Text, refreshed roughly every three seconds by a
 * frame-time accumulator. During a pass it moves through "Connecting..." (no Photon link), then a
 * Google Play sign-in message, then player and room counts. OnConnectedToMaster shows the counts
 * at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuScript : Photon.MonoBehaviour
{
	private void Start()
	{
		this.texting = base.GetComponent<Text>();
	}

	public void OnConnectedToMaster()
	{
		this.texting.text = PhotonNetwork.countOfPlayers + " Users are online in " + PhotonNetwork.countOfRooms + " Games.";
	}

	public void Update()
	{
		this.counting += Time.deltaTime;
		if (this.counting > 3f)
		{
			// Reset to zero, not reduced by 3, so time past the threshold is dropped.
			this.counting = 0f;
			// testerText is written only when it changes, though the connection text below can
			// replace it in the same pass.
			if (MenuScript.testerText != this.oldTesterText)
			{
				this.oldTesterText = MenuScript.testerText;
				this.texting.text = this.oldTesterText;
			}
			if (PhotonNetwork.connectedAndReady)
			{
				this.texting.text = PhotonNetwork.countOfPlayers + " Users are online in " + PhotonNetwork.countOfRooms + " Games.";
				if (!PlayButton.CONNECTEDTOGOOGLE)
				{
					this.texting.text = "Connecting to Google Play Services...";
					if (Social.localUser.authenticated)
					{
						// Once set, later passes skip the sign-in check and show the counts
						// directly.
						PlayButton.CONNECTEDTOGOOGLE = true;
						this.texting.text = PhotonNetwork.countOfPlayers + " Users are online in " + PhotonNetwork.countOfRooms + " Games.";
					}
				}
			}
			else
			{
				this.texting.text = "Connecting...";
			}
		}
	}

	private float counting;

	public static string testerText;

	private string oldTesterText;

	public Text texting;
}
