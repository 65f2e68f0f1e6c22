using UnityEngine;

public class CloseWindow : MonoBehaviour {
	/// <summary>
	/// The window hidden on click; it is deactivated, not destroyed, so it can be reopened.
	/// </summary>
	public GameObject closeThis;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown () {
		closeThis.SetActive (false);
	}
}
