/*
 * MoveIcon places the icon and Update spins and fades it out, then parks it off screen.
 */
using UnityEngine;

public class UIIcon : MonoBehaviour
{

    private float go;
    private bool start;
    private SpriteRenderer spriteRenderer;
    public int whichIcon;
    public GameObject otherIcon;

    // Use this for initialization
    void Start ()
    {
        spriteRenderer = GetComponent<Renderer>() as SpriteRenderer;
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (start == true)
        {
            if (go > 0f)
            {
                // Spin speed is 75 * go degrees per second, so it slows as go fades from 1 to 0;
                // go is also the alpha.
                transform.Rotate(Vector3.forward * Time.deltaTime * (-75 * go));
                switch (whichIcon)
                {
                    // Icon 1 fades green over one second, icon 2 red over two.
                    case 1:
                        go -= Time.deltaTime;
                        spriteRenderer.color = new Color(0, 1, 0, go);
                        break;
                    case 2:
                        go -= Time.deltaTime / 2;
                        spriteRenderer.color = new Color(1, 0, 0, go);
                        break;
                }
            }
            else
            {
                transform.position = new Vector3(-1000, -1000, 0);
                start = false;
            }
        }
	}

    public void MoveIcon(Vector3 whereTo)
    {
        // z is forced to -3; go = 1 restarts a full fade.
        transform.position = new Vector3(whereTo.x, whereTo.y, -3);
        start = true;
        go = 1f;
    }
}
