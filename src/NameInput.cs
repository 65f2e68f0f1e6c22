/*
 * Each time the object is enabled, fills its input field with the saved name, or "Guest" when none
 * is stored.
 */
using UnityEngine.UI;
using UnityEngine;

public class NameInput : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}


	void OnEnable () {
		string NAMESTRING = PlayerPrefs.GetString ("THENAME");

		if (NAMESTRING != string.Empty) {
			this.GetComponent<InputField>().text = NAMESTRING;      
		}else{
			this.GetComponent<InputField>().text = "Guest";
		}
	}

	void Update () {
	
	}
}
