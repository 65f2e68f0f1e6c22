using UnityEngine;

/// <summary>
/// Plays the clip numbered whichSound once at the saved volume, then clears it. Clips are indexed by
/// the numbers the scripts set (1, 3, 5, 6, 7, 8, 13, 14, 15, 18).
/// </summary>
public class GameSounds : MonoBehaviour {

	public static int whichSound;
	public AudioClip[] clips;
	public AudioSource source;

	void Update () {
		if (whichSound != 0) {
			if (whichSound < clips.Length && clips [whichSound] != null) {
				source.PlayOneShot (clips [whichSound], GameMaster.VOLUME);
			}
			whichSound = 0;
		}
	}
}
