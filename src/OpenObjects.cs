/*
 * Activates every object in choices each time this object is enabled.
 */
using UnityEngine;

public class OpenObjects : MonoBehaviour
{
    public GameObject[] choices;

    void OnEnable()
    {
        foreach (GameObject part in choices)
        {
            part.SetActive(true);
        }
    }
}
