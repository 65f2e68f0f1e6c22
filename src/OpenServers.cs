/*
 * Labels the region selector with the name of Photon's preferred region whenever it is shown. On a
 * tap it swaps itself for the Regions panel.
 */
using UnityEngine;

public class OpenServers : MonoBehaviour
{
    public GameObject TextObject;

    public GameObject Regions;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnEnable()
    {
        // Region codes other than these five leave the label text unchanged.
        switch (PhotonHandler.BestRegionCodeInPreferences.ToString())
        {
            case "eu":
                TextObject.GetComponent<UnityEngine.UI.Text>().text = "Europe";
                break;
            case "us":
                TextObject.GetComponent<UnityEngine.UI.Text>().text = "North America";
                break;
            case "asia":
                TextObject.GetComponent<UnityEngine.UI.Text>().text = "Asia";
                break;
            case "jp":
                TextObject.GetComponent<UnityEngine.UI.Text>().text = "Japan";
                break;
            case "au":
                TextObject.GetComponent<UnityEngine.UI.Text>().text = "Australia";
                break;
        }
    }

    void OnMouseDown()
    {
        // Shows Regions first; then this button hides itself, so the label is rebuilt the next
        // time it is enabled.
        Regions.SetActive(true);
        gameObject.SetActive(false);
    }
}
