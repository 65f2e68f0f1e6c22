using UnityEngine;

public class ExpBar : MonoBehaviour {

	// Use this for initialization
	private int oldHero;
	/// <summary>
	/// Experience needed per hero level, indexed by that level. The last entry acts as a cap, so
	/// levels above 10 go out of range.
	/// </summary>
	private int[] exp = new int[] {10,20,30,40,50,100,200,300,400,500,999999};
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (oldHero != GameMaster.heroChosen) {
			oldHero = GameMaster.heroChosen;
			// Redrawn only when the hero changes, not when experience changes. For example, 5 of
			// 10 gives 0.5/16.4, about 0.03.
			transform.localScale = new Vector3 (GameMaster.heroExp [oldHero] / (float)exp[GameMaster.heroLevel[oldHero]] / 16.4f, 0.0536f, 1);
		}

	}
}
