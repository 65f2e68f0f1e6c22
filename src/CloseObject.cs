/*
 * Clicking opens openThis and plays the close animation on closeObject, and Update deactivates
 * closeObject about half a second later.
 */
using UnityEngine;

public class CloseObject : MonoBehaviour
{
    public GameObject closeObject;

    public float closeTimer;

    public GameObject openThis;

    private void Start()
    {
    }

    private void Update()
    {
        if (this.closeTimer > 0f)
        {
            this.closeTimer += Time.deltaTime;
            if (this.closeTimer > 1f)
            {
                this.closeTimer = 0f;
                this.closeObject.SetActive(false);
            }
        }
    }

    private void OnMouseDown()
    {
        this.openThis.SetActive(true);
        this.closeObject.GetComponent<Animation>().Play("closeWindow");
        // Starting at 0.5 arms the timer, because Update only counts while it is above 0; it runs
        // up to 1.
        this.closeTimer = 0.5f;
    }
}
