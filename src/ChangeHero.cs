using UnityEngine;

public class ChangeHero : MonoBehaviour {

	// Use this for initialization
	public int heroNumber;
	public Transform Selected;
	void Start () {
		// Places the selection marker on the saved hero when the menu loads.
		if (GameMaster.heroChosen == heroNumber) {
			Selected.position = transform.position;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown () {
		GameMaster.heroChosen = heroNumber;
		Selected.position = transform.position;
		// Persisted so the chosen hero survives a restart.
		PlayerPrefs.SetInt ("heroChosen",heroNumber);
	}
}
