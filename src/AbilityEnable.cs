using UnityEngine;

/// <summary>
/// Marks what a hero's trigger touched: a hero ability (whichAbility 1 to 18, cast by team whichHero)
/// or a map zone (1001/1002 bases, 1003/1004 giants, 1005 food, 1006/1007 scoring zones). Abilities
/// are shown by startAbility, travel, land or stay for their duration, then hide again.
/// </summary>
public class AbilityEnable : MonoBehaviour {

	public int whichAbility;
	public int whichHero;
	public bool idle = true;
	public bool timestarted;
	public float speed = 20f;
	public float reach = 10f;
	public float duration = 5f;

	Transform caster;
	Vector3 place;
	Vector3 target;
	Vector3 direction;
	float delay;
	float elapsed;
	float travelled;
	bool shown;
	bool travels;
	bool lands;
	bool landed;
	bool returning;
	bool followCaster;
	bool handedOn;

	void Awake () {
		if (transform.parent != null) {
			caster = transform.parent;
		}
	}

	/// <summary>
	/// dele is the delay in milliseconds; tar is a direction for 1, 3, 4, 13, 17 and 18, a point for 5.
	/// </summary>
	public void startAbility (int dele, Vector3 pos, Quaternion rot, Vector2 tar, float time) {
		followCaster = pos == Vector3.zero && caster != null;
		if (followCaster) {
			pos = caster.position;
		}
		place = new Vector3 (pos.x, pos.y, 0);
		target = new Vector3 (tar.x, tar.y, 0);
		direction = target.normalized;
		transform.position = place;
		transform.rotation = rot;
		gameObject.SetActive (true);
		// A landing ability (5) shows and hits only where it lands, after the delay.
		lands = whichAbility == 5;
		Show (!lands);
		idle = false;
		timestarted = false;
		shown = true;
		delay = dele / 1000f;
		elapsed = 0f;
		travelled = 0f;
		landed = false;
		returning = false;
		travels = whichAbility == 1 || whichAbility == 3 || whichAbility == 4 || whichAbility == 13 || whichAbility == 17 || whichAbility == 18;
		handedOn = false;

		ClawScript claw = GetComponent<ClawScript> ();
		if (claw != null) {
			claw.Target = target;
			claw.Pingerino = dele;
			claw.StartHooking ();
		}
		SmokeWave wave = GetComponent<SmokeWave> ();
		if (wave != null) {
			wave.Pingerino = dele;
			wave.startAvalanche (rot);
			handedOn = true;
			travels = false;
		}
	}

	void Update () {
		if (idle) {
			if (shown) {
				End ();
			}
			return;
		}
		elapsed += Time.deltaTime;
		if (elapsed < delay) {
			return;
		}
		if (travels) {
			if (timestarted && whichAbility == 1) {
				returning = true;
			}
			if (!returning) {
				transform.position += direction * speed * Time.deltaTime;
				travelled += speed * Time.deltaTime;
				if (travelled >= reach) {
					if (whichAbility == 1) {
						returning = true;
					} else {
						End ();
					}
				}
			} else if (caster == null) {
				End ();
			} else {
				transform.position = Vector3.MoveTowards (transform.position, caster.position, speed * Time.deltaTime);
				if (transform.position == caster.position) {
					End ();
				}
			}
			return;
		}
		if (lands) {
			if (!landed) {
				landed = true;
				transform.position = target;
				Show (true);
			}
		} else if (!handedOn) {
			transform.position = followCaster ? caster.position : place;
		}
		if (elapsed - delay > duration) {
			End ();
		}
	}

	void End () {
		shown = false;
		idle = true;
		timestarted = false;
		Show (false);
	}

	void Show (bool on) {
		SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer> ();
		if (spriteRenderer != null) {
			spriteRenderer.enabled = on;
		}
		GetComponent<Collider2D> ().enabled = on;
	}
}
