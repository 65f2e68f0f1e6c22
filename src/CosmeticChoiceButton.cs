/*
 * Stands for one cosmetic slot of the chosen hero. When enabled it hides itself unless that item
 * is bought. On click it makes that item the only one equipped among the hero's ten, saves the
 * list, refreshes the costume and closes the window.
 */
using UnityEngine;

public class CosmeticChoiceButton : MonoBehaviour {
	public GameObject CosmeticWindow;
	public NewCosmeticScript NCS;
	public int whichButton;
	public int whichCosmo;
	void OnEnable () {
		switch (whichCosmo) {
		case 1:
			// Each hero has a block of ten entries that starts at heroChosen*10-10. For example,
			// hero 2 with button 3 reads index 13.
			if (GameMaster.itemsBought1 [GameMaster.heroChosen * 10 - 10 + whichButton] == true) {
				this.gameObject.SetActive (true);
			} else {
				this.gameObject.SetActive (false);
			}
			break;
		case 2:
			if (GameMaster.itemsBought2 [GameMaster.heroChosen * 10 - 10 + whichButton] == true) {
				this.gameObject.SetActive (true);
			} else {
				this.gameObject.SetActive (false);
			}
			break;
		case 3:
			if (GameMaster.itemsBought3 [GameMaster.heroChosen * 10 - 10 + whichButton] == true) {
				this.gameObject.SetActive (true);
			} else {
				Debug.Log (GameMaster.heroChosen * 10 - 10 + whichButton);
				Debug.Log (GameMaster.itemsBought3 [GameMaster.heroChosen * 10 - 10 + whichButton].ToString());
				this.gameObject.SetActive (false);
			}
			break;
		}
	}
	void OnMouseDown () {
		switch (whichCosmo) {
		case 1:
			// All ten equipped flags for the hero are cleared first, so only the clicked item in
			// the block stays equipped.
			for (int a = GameMaster.heroChosen * 10 - 10; a < GameMaster.heroChosen * 10; a++) {
				GameMaster.itemsEquipped1 [a] = false;
			}
			GameMaster.itemsEquipped1 [GameMaster.heroChosen * 10 - 10 + whichButton] = true;
			break;
		case 2:
			for (int a = GameMaster.heroChosen * 10 - 10; a < GameMaster.heroChosen * 10; a++) {
				GameMaster.itemsEquipped2 [a] = false;
			}
			GameMaster.itemsEquipped2 [GameMaster.heroChosen * 10 - 10 + whichButton] = true;
			break;
		case 3:
			for (int a = GameMaster.heroChosen * 10 - 10; a < GameMaster.heroChosen * 10; a++) {
				GameMaster.itemsEquipped3 [a] = false;
			}
			GameMaster.itemsEquipped3 [GameMaster.heroChosen * 10 - 10 + whichButton] = true;
			break;
		}
		GameMaster.SaveItems (whichCosmo);
		// This runs after the flags are set and saved, so the costume refresh sees the new choice.
		NCS.UpdateCostume ();
		CosmeticWindow.SetActive (false);
	}
}
