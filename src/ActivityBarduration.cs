using UnityEngine;

/// <summary>
/// A bar that shows how long an ability lasts: ActivateBar shows it full and it runs down to nothing
/// over that many seconds, then hides.
/// </summary>
public class ActivityBarduration : MonoBehaviour {

	float duration;
	float remaining;
	float fullWidth;

	public void ActivateBar (float seconds) {
		if (fullWidth == 0f) {
			fullWidth = transform.localScale.x;
		}
		duration = seconds;
		remaining = seconds;
		transform.localScale = new Vector3 (fullWidth, transform.localScale.y, 1);
		gameObject.SetActive (true);
	}

	void Update () {
		remaining -= Time.deltaTime;
		if (remaining <= 0f) {
			gameObject.SetActive (false);
			return;
		}
		transform.localScale = new Vector3 (fullWidth * remaining / duration, transform.localScale.y, 1);
	}
}
