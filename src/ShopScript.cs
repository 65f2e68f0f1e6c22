using UnityEngine;

/// <summary>
/// One item of the match shop, paid with match gold. Passive items (1 to 6) go to the local hero
/// through the PI RPC; item abilities (50 to 53) fill ability slot 3. Each item sells once a round.
/// </summary>
public class ShopScript : MonoBehaviour {

	public static bool hasReset;
	static bool[] boughtThisRound = new bool[54];

	public int whichItem;
	public int cost;

	void OnMouseDown () {
		if (hasReset) {
			hasReset = false;
			boughtThisRound = new bool[54];
		}
		if (boughtThisRound [whichItem]) {
			return;
		}
		if (GameMaster.GOLD < cost) {
			ErrorMessage.EMessage = "Not Enough Gold";
			return;
		}
		GameMaster.GOLD -= cost;
		boughtThisRound [whichItem] = true;
		if (whichItem < 50) {
			GameMaster.instance.PS.photonView.RPC ("PI", PhotonTargets.AllBuffered, (short)whichItem);
		} else {
			ChooseAbility.Button3Ability = whichItem;
		}
	}
}
