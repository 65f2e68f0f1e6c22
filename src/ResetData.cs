/*
 * On a tap, erases every saved PlayerPrefs key and quits the application.
 */
using UnityEngine;

public class ResetData : MonoBehaviour
{
    void OnMouseDown()
    {
        PlayerPrefs.DeleteAll();
        Application.Quit();
    }
}
