/*
 * Forwards 2D trigger enter and exit events to the assigned PlayerScript.
 */
using UnityEngine;


public class TriggerScript : MonoBehaviour
{
	public PlayerScript PS;

	void OnTriggerEnter2D(Collider2D col){
		PS.TriggerStuff(col.gameObject);
	}

	void OnTriggerExit2D(Collider2D col){
		PS.TriggerExitStuff(col.gameObject);
	}
}
