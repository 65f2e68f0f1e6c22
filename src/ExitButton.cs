using UnityEngine;

public class ExitButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown () {
		// Has no effect when running in the editor.
		Application.Quit ();
	}
}
