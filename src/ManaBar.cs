using UnityEngine;

public class ManaBar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Full mana gives an x scale of 3.77 and empty mana gives 0; y and z stay at 1.
		this.transform.localScale = new Vector3(PlayerScript.Mana / PlayerScript.FullMana * 3.77f, 1f, 1f);
	}
}
