/*
 * Colors a health bar green for the local player's side and red for the other side. It keeps the
 * bar offset from its parent player each frame and scales the bar's width to the remaining health.
 */
using UnityEngine;

public class HealthbarScript : MonoBehaviour {
	
	Quaternion originalR;
	bool setWhich;
	
	SpriteRenderer spriteRenderer;
	// Use this for initialization
	void Start () {
		spriteRenderer = GetComponent<Renderer>() as SpriteRenderer;
		// When MYID is 1000 or less, teamIDs up to 1000 are friendly and the bar turns 180
		// degrees; otherwise teamIDs from 1000 up are friendly.
		if(PlayerScript.MYID <= 1000)
		{
			if(transform.parent.GetComponent<PlayerScript>().teamID <= 1000)
			{
				spriteRenderer.color = new Color(0f, .3f, 0f);
			}
			else
			{
				spriteRenderer.color = new Color(.7f, 0f, 0f);
			}
			originalR = Quaternion.Euler(0f, 0f, 180f);
			setWhich = true;
		}
		else
		{
			if(transform.parent.GetComponent<PlayerScript>().teamID >= 1000)
			{
				spriteRenderer.color = new Color(0f, .3f, 0f);
			}
			else
			{
				spriteRenderer.color = new Color(.7f, 0f, 0f);
			}
			originalR = Quaternion.identity;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if(setWhich)
		{
			transform.position = new Vector3(transform.parent.position.x + 1f, transform.parent.position.y - 1f, 0);
			transform.rotation = originalR;
		}
		else
		{
			transform.position = new Vector3(transform.parent.position.x - 1f, transform.parent.position.y + .75f, 0);
			transform.rotation = Quaternion.identity;
		}
	}
	public void updateHealth(int health, int fullHealth)
	{
		// The width is health over full health times 6, so 50 of 200 gives 1.5. Zero health or a
		// zero maximum leaves the scale unchanged.
		if(health != 0 && fullHealth != 0)
		transform.localScale = new Vector3((float)health/fullHealth * 6, 1, 1);
	}
}
