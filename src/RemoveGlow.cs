/*
 * Tap handler that branches on whichGlow 1 to 4. Each branch ends at once, so a tap changes
 * nothing.
 */
using UnityEngine;

public class RemoveGlow : MonoBehaviour
{
    public int whichGlow = 0;

    void OnMouseDown()
    {
        switch (whichGlow)
        {
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
        }
    }
}
