/*
 * Shows kills and deaths as "kills/deaths" text and stores the kill count in PlayerScript.MYKILLS.
 */
using UnityEngine;
using UnityEngine.UI;

public class KDNumber : MonoBehaviour {
	
	public void ChangeNumber(int kills, int deaths)
	{
		PlayerScript.MYKILLS = kills;
		
		GetComponent<Text>().text = kills.ToString() + "/" + deaths.ToString();
	}
}
