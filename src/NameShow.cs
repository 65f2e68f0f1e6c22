using UnityEngine;
using UnityEngine.UI;

public class NameShow : MonoBehaviour {

	string oldName;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The label is updated only when the name changes, not every frame.
		if(PlayButton.playerName != oldName){
			oldName = PlayButton.playerName;
			GetComponent<Text>().text = oldName;
		}
		
	}
}
