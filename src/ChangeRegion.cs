/*
 * On click, moves the Photon connection to another cloud region. It disconnects, connects to the
 * chosen region's master server, sets that region as the best cloud server, and then swaps which
 * panel is shown.
 */
using UnityEngine;
public class ChangeRegion : MonoBehaviour {
	public int whichRegion;
	public GameObject RegionBox;
	public GameObject pastregion;
	void Start () {
		
	}
	void OnMouseDown () {
		PhotonNetwork.networkingPeer.Disconnect ();
		// Code 4 is jp and code 5 is au. With any other value no connect call runs, but the
		// override and the panel swap still happen.
		switch (whichRegion) {
		case 1:
			PhotonNetwork.networkingPeer.ConnectToRegionMaster (CloudRegionCode.eu);
			break;
		case 2:
			PhotonNetwork.networkingPeer.ConnectToRegionMaster (CloudRegionCode.us);
			break;
		case 3:
			PhotonNetwork.networkingPeer.ConnectToRegionMaster (CloudRegionCode.asia);
			break;
		case 5:
			PhotonNetwork.networkingPeer.ConnectToRegionMaster (CloudRegionCode.au);
			break;
		case 4:
			PhotonNetwork.networkingPeer.ConnectToRegionMaster (CloudRegionCode.jp);
			break;
		}
		PhotonNetwork.OverrideBestCloudServer (PhotonNetwork.networkingPeer.CloudRegion);
		pastregion.SetActive (true);
		RegionBox.SetActive (false);
	}

}
