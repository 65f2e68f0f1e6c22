using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Removes this icon once the chosen hero differs from the one held at Start.
/// </summary>
public class KillOldIcon : MonoBehaviour {
	int oldHero;
	// Use this for initialization
	void Start () {
		oldHero = GameMaster.heroChosen;
	}
	
	// Update is called once per frame
	void Update () {
		if(oldHero != GameMaster.heroChosen)
		Destroy(gameObject);
	}
}
