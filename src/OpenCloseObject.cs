using UnityEngine;

public class OpenCloseObject : MonoBehaviour
{
	public GameObject OpenCloseThis;
	// Use this for initialization
	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update ()
	{

	}

	void OnMouseDown(){
		// Set before toggling so PlayerScript can skip its next input on the same click.
		PlayerScript.waitOnce = true;
		if(OpenCloseThis.activeSelf){
			OpenCloseThis.SetActive(false);
		}
		else{
			OpenCloseThis.SetActive(true);
			// Sound 13 plays only when opening, not when closing.
			GameSounds.whichSound = 13;
		}
	}
}
