using UnityEngine;

public class ExpBar2 : MonoBehaviour {

	// Use this for initialization
	private int oldExp;
	/// <summary>
	/// Experience needed per account level. The last entry caps level 10, so GODLEVEL must stay
	/// between 0 and 10.
	/// </summary>
	private int[] exp = new int[] {50,100,250,500,1000,2000,5000,10000,15000,20000,9999999};
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Redrawn only when experience changes.
		if (oldExp != GameMaster.GODEXP) {
			oldExp = GameMaster.GODEXP;
			transform.localScale = new Vector3 (GameMaster.GODEXP / (float)exp[GameMaster.GODLEVEL] / 1.96f, 1, 1);
		}

	}
}
