/*
 * Keeps a tag pinned to its parent each frame, below it and turned 180 degrees when MYID is 1000
 * or less, otherwise above it, and scales its width by the health fraction.
 */
using UnityEngine;
using UnityEngine.UI;


public class NameTag : MonoBehaviour
{
	Quaternion originalR;
	bool setWhich = false;

	// Use this for initialization
	void Start ()
	{
		if(PlayerScript.MYID <= 1000){
			originalR = Quaternion.Euler(0f, 0f, 180f);
			setWhich = true;
		}
		else{
			originalR = Quaternion.identity;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(setWhich){
			transform.position = new Vector3(transform.parent.position.x, transform.parent.position.y - 1f, 0f);
			transform.rotation = originalR;
		}
		else{
			transform.position = new Vector3(transform.parent.position.x, transform.parent.position.y + 0.75f, 0f);
			transform.rotation = Quaternion.identity;
		}
	}
	public void updateHealth(int health, int fullHealth){
		// Zero health leaves the last width; floats avoid integer division, so 50 of 100 gives 3.
		if(health != 0){
			float healthnum = health;
			float fullHealthnum = fullHealth;
			transform.localScale = new Vector3((healthnum/fullHealthnum)*6f, 0.75f, 1f);
		}
	}
}
