/*
 * For the local player only, swaps the Score1 and Score2 positions when teamID is at least 1000.
 */
using UnityEngine;

public class InitializePlayer : MonoBehaviour
{
	GameObject Score1;
	GameObject Score2;
	Vector3 score1Position;
	
	// Use this for initialization
	void Start ()
	{
		if(GetComponent<PlayerScript>().ISMINE){
			Score1 = GameObject.Find("Score1");
			Score2 = GameObject.Find("Score2");
			// Saved first, since Score1 is moved before Score2 takes its old spot.
			score1Position = Score1.transform.position;
			if(GetComponent<PlayerScript>().teamID >= 1000){
				Score1.transform.position = Score2.transform.position;
				Score2.transform.position = score1Position;
			}
		}
		Destroy(GetComponent<InitializePlayer>());
	}
}
