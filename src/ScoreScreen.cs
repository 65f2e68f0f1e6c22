using UnityEngine;
using UnityEngine.UI;
using System.Linq;

/// <summary>
/// The top three heroes by kills, with their owners' names and kills/deaths. The local hero's own
/// numbers go to the KDNumber label inside.
/// </summary>
public class ScoreScreen : MonoBehaviour {

	public static bool allowBan;

	public void UpdateScore () {
		PlayerScript[] ranked = GameObject.FindGameObjectsWithTag ("Player")
			.Select (hero => hero.GetComponent<PlayerScript> ())
			.OrderByDescending (hero => hero.kills)
			.ToArray ();
		string lines = "";
		for (int i = 0; i < ranked.Length && i < 3; i++) {
			lines += (i + 1) + ". " + ranked [i].GetComponent<PhotonView> ().owner.name + " " + ranked [i].kills + "/" + ranked [i].deaths + "\n";
		}
		GetComponent<Text> ().text = lines;
		foreach (PlayerScript hero in ranked) {
			if (hero.ISMINE) {
				GetComponentInChildren<KDNumber> ().ChangeNumber (hero.kills, hero.deaths);
			}
		}
	}
}
