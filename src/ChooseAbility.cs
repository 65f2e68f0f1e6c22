/*
 * Drives one of three ability buttons. whichButton says which slot this instance is. Start derives
 * the button's ability number, icon, mana cost and cooldown from GameMaster.heroChosen, while slot
 * 3 follows the static Button3Ability set from outside. A click checks silence and mana, writes
 * PlayerScript.abilitySelected, lights the matching glow and clears selected on the two sibling
 * buttons. A cooldown starts when outside code raises the matching static ButtonNCD flag. Update
 * then consumes the flag, disables the collider so clicks are ignored, and shrinks the shading
 * overlay until the time runs out.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChooseAbility : MonoBehaviour
{

	public bool selected;
	public int whichButton;
	public Sprite[] IconSprite;
	public Sprite sprite50;
	public Sprite sprite51;
	public Sprite sprite52;
	public Sprite sprite53;
	public GameObject GLOW1;
	public GameObject GLOW2;
	public GameObject GLOW3;
	public GameObject Ring1;
	SpriteRenderer spriteRenderer;
	public GameObject Player;
	public PlayerScript PS;

	public ChooseAbility Button1;
	public ChooseAbility Button2;
	public ChooseAbility Button3;

	int Button1Ability;
	int Button2Ability;

	/// <summary>
	/// Shared by all instances, but only the slot-3 instance reacts when it changes. It compares
	/// against oldButton3Ability, so the sprite and cooldown are set once per change.
	/// </summary>
	public static int Button3Ability;
	int oldButton3Ability;

	int Button1Mana;
	int Button2Mana;
	int Button3Mana;

	/// <summary>
	/// Raised from outside to start a slot's cooldown. The matching instance clears it on its next
	/// Update, so each raise starts exactly one cooldown.
	/// </summary>
	public static bool Button1CD;
	public static bool Button2CD;
	public static bool Button3CD;

	float cooldown;
	float currentCooldown;
	public Transform Shading;
	public GameObject ShadingBack;
	BoxCollider2D box;

	public ActivityBarduration ABD;

	// Use this for initialization
	void Start ()
	{
	box = GetComponent<BoxCollider2D> ();
		spriteRenderer = GetComponent (typeof(SpriteRenderer)) as SpriteRenderer;

		// Resetting to 0 matches the initial oldButton3Ability, so slot 3 starts empty and Update
		// ignores it until a new value arrives.
		Button3Ability = 0;

		PlayerScript.abilitySelected = 0;
		spriteRenderer.sprite = null;
		Shading.transform.localScale = new Vector3 (20.5f, 0, 1);
		ShadingBack.SetActive (false);



		switch (whichButton) {
		case 1:
			// Each hero owns two consecutive ability numbers: hero 4 gets 7 here and 8 on button
			// 2, and hero 1 gets 1 and 2.
			Button1Ability = GameMaster.heroChosen * 2 - 1;
			// The icon array is indexed by hero number directly, so it needs an entry at index
			// heroChosen.
			spriteRenderer.sprite = IconSprite [GameMaster.heroChosen];
			switch (GameMaster.heroChosen) {
			case 1:
					Button1Mana = 10;
					cooldown = 10f;
				break;
			case 2:
					Button1Mana = 10;
					cooldown = 5f;
				break;
			case 3:
					Button1Mana = 10;
					cooldown = 5f;
				break;
			case 4:
					cooldown = 6f;
					Button1Mana = 10;
				break;
			case 5:
					cooldown = 5f;
					Button1Mana = 10;
				break;
			case 6:
					cooldown = 10f;
					Button1Mana = 10;
				break;
			case 7:
					cooldown = 5f;
					Button1Mana = 10;
				break;
			case 8:
					cooldown = 3f;
					Button1Mana = 10;
				break;
			case 9:
					cooldown = 6f;
					Button1Mana = 10;
				break;
			}
			break;
		case 2:
			Button2Ability = GameMaster.heroChosen * 2;
			spriteRenderer.sprite = IconSprite [GameMaster.heroChosen];
			switch (GameMaster.heroChosen) {
			case 1:
					Button2Mana = 10;
					cooldown = 10f;
				break;
			case 2:
					Button2Mana = 10;
					cooldown = 5f;
				break;
			case 3:
					Button2Mana = 10;
					cooldown = 5f;
				break;
			case 4:
					Button2Mana = 10;
					cooldown = 5f;
				break;
			case 5:
					Button2Mana = 10;
					cooldown = 5f;
				break;
			case 6:
					cooldown = 10f;
					Button2Mana = 10;
				break;
			case 7:
					cooldown = 10f;
					Button2Mana = 10;
				break;
			case 8:
					cooldown = 10f;
					Button2Mana = 10;
				break;
			case 9:
					cooldown = 10f;
					Button2Mana = 10;
				break;
			}
			break;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{

			if (Button1CD && whichButton==1) {
				Button1CD = false;
				currentCooldown = cooldown;
				box.enabled = false;
				ShadingBack.SetActive (true);
			}

			if (Button2CD && whichButton==2) {
				Button2CD = false;
				currentCooldown = cooldown;
				box.enabled = false;
				ShadingBack.SetActive (true);
			}

			if (Button3CD && whichButton==3) {
				Button3CD = false;
				currentCooldown = cooldown;
				box.enabled = false;
				ShadingBack.SetActive (true);
			}


			// currentCooldown stays 0 until a cooldown starts, so this block is idle by default.
			// It is clamped to exactly .1 so that the equality check below fires once and ends the
			// cooldown.
			if (currentCooldown > .1f) {
				
				currentCooldown -= Time.deltaTime;
				if (currentCooldown <= .1f) {
					currentCooldown = .1f;
				}
				// The height works out to 20.5 * currentCooldown / cooldown. With cooldown 10 and
				// 5 seconds left it is 10.25, and it shrinks toward 0.205 before the backing is
				// hidden.
				Shading.transform.localScale = new Vector3 (20.5f, 20.5f / (cooldown / currentCooldown), 1);

				if (currentCooldown == .1f) {
					ShadingBack.SetActive (false);
					box.enabled = true;
				}
			}



		// A value of -1 set from outside cancels the selection, and the first selected button to
		// see it resets the shared value to 0.
		if (PlayerScript.abilitySelected == -1 && selected) {
			selected = false;
			PlayerScript.abilitySelected = 0;
		}

		// The first instance to run consumes this shared flag, hiding all glows and the ring.
		if (PlayerScript.disableGlow) {
			GLOW1.SetActive (false);
			GLOW2.SetActive (false);
			GLOW3.SetActive (false);
			Ring1.SetActive (false);
			PlayerScript.disableGlow = false;
		}

		if (Button3Ability != oldButton3Ability && whichButton==3) {
			oldButton3Ability = Button3Ability;

			// Codes 50 to 53 set the slot-3 icon, a mana cost of 10 and a cooldown in seconds,
			// while 0 empties the slot and collapses the shading. Any other value keeps the
			// previous sprite and cooldown.
			switch (oldButton3Ability) {
			case 0:
				spriteRenderer.sprite = null;
				Shading.transform.localScale = new Vector3 (20.5f, 0, 1);
				ShadingBack.SetActive (false);
				break;
			case 50:
				Button3Mana = 10;
				spriteRenderer.sprite = sprite50;
				cooldown = 5;
				break;
			case 51:
				Button3Mana = 10;
				spriteRenderer.sprite = sprite51;
				cooldown = 5;
				break;
			case 52:
				Button3Mana = 10;
				spriteRenderer.sprite = sprite52;
				cooldown = 30;
				break;
			case 53:
				Button3Mana = 10;
				spriteRenderer.sprite = sprite53;
				cooldown = 7;
				break;
			}
		}

	}

	void OnMouseDown ()
	{
		// Both flags are raised on every click. The mana-failure paths and the listed ability
		// numbers set setStand back to false.
		PlayerScript.waitOnce = true;
		PlayerScript.setStand = true;

		if(!PlayerScript.SILENCED){
		if (!selected) {
			if (whichButton == 1) {
				// Mana is only compared here, not deducted.
				if (PlayerScript.Mana >= Button1Mana) {
					PlayerScript.abilitySelected = Button1Ability;
					GLOW1.SetActive (true);
					GLOW2.SetActive (false);
					GLOW3.SetActive (false);
					selected = true;

					Button2.selected = false;
					Button3.selected = false;	

						// Some ability numbers also start the activity bar for a fixed number of
						// seconds; for example, ability 7 (hero 4) runs it for 4.
						switch (Button1Ability)
					{
					case 7:
						ABD.ActivateBar (4f);
						break;
					case 11:
						ABD.ActivateBar (7f);
						break;
					}

					// For these ability numbers, setStand is reset and the glow is hidden again
					// right after selecting.
					if (Button1Ability == 7 || Button1Ability == 8 || Button1Ability == 9 || Button1Ability == 15) {

							PlayerScript.setStand = false;
							GLOW1.SetActive (false);
					}

				} else {

					ErrorMessage.EMessage = "Not Enough Mana";
						PlayerScript.setStand = false;
				}
				}
			
			if (whichButton == 2) {
				if (PlayerScript.Mana >= Button2Mana) {
					PlayerScript.abilitySelected = Button2Ability;
					GLOW1.SetActive (false);
					GLOW2.SetActive (true);
					GLOW3.SetActive (false);
					selected = true;

					Button1.selected = false;
					Button3.selected = false;

						switch (Button2Ability)
						{
						case 2:
							ABD.ActivateBar (5f);
							break;
						case 6:
							ABD.ActivateBar (5f);
							break;
						case 8:
							ABD.ActivateBar (5f);
							break;
						case 12:
							ABD.ActivateBar (5f);
							break;
						case 14:
							ABD.ActivateBar (5f);
							break;
						case 16:
							ABD.ActivateBar (2f);
							break;
						}

						if (Button2Ability == 2 || Button2Ability == 6 || Button2Ability == 7 || Button2Ability == 8 || Button2Ability == 10 || Button2Ability == 15) {

							PlayerScript.setStand = false;
							GLOW2.SetActive (false);
						}

				} else {
						
					ErrorMessage.EMessage = "Not Enough Mana";
						PlayerScript.setStand = false;
				}
			
				}

				if (whichButton == 3) {
				if (PlayerScript.Mana >= Button3Mana) {
					// An empty slot 3 (ability 0) ignores the click without any message, leaving
					// setStand true.
					if (Button3Ability != 0) {

						PlayerScript.abilitySelected = Button3Ability;
						GLOW1.SetActive (false);
						GLOW3.SetActive (true);

							switch (Button3Ability)
							{
							case 53:
								ABD.ActivateBar (5f);
								break;
							}

						// Ability 50 also shows Ring1 at a fixed scale of 5.3.
						if (Button3Ability == 50) {
							Ring1.SetActive (true);
							Ring1.transform.localScale = new Vector2 (5.3f, 5.3f);
						}
						PlayerScript.setStand = false;
						GLOW2.SetActive (false);
						selected = true;

						Button1.selected = false;
						Button2.selected = false;	
					}
				} else {

					ErrorMessage.EMessage = "Not Enough Mana";
					PlayerScript.setStand = false;
				}

			}

		
		} else {
			// Clicking an already selected button deselects it and resets the shared selection to
			// 0.
			selected = false;
			GLOW1.SetActive (false);
			GLOW2.SetActive (false);
				GLOW3.SetActive (false);
			Ring1.SetActive (false);

			PlayerScript.abilitySelected = 0;
		}
		}else{
		// Silence blocks every slot and plays sound 14, the same sound ErrorMessage plays when it
		// shows a message.
		ErrorMessage.EMessage = "Silenced!";
				GameSounds.whichSound = 14;
		}



	}


}
