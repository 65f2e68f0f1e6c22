/*
 * Drags a volume slider handle along x from -2 to 2 and, on release, stores the matching 0 to 1
 * volume in GameMaster.VOLUME and PlayerPrefs.
 */
using UnityEngine;

public class SoundVolume : MonoBehaviour
{
    private float oldpos;
    private bool started;

    void Start ()
    {

    }
	
    void OnEnable()
    {
        //0 = -2, 0.5f = 0, 1 = 2
        oldpos = PlayerPrefs.GetFloat("volume");
        // Maps the stored volume to x: 0.75 gives 0.75 * 4 - 2 = 1.
        transform.position = new Vector3((oldpos * 4) - 2, 0, -0.5f);
    }

	void Update ()
    {
        if (started == true)
        {
            if (oldpos != transform.position.x)
            {
                oldpos = transform.position.x;
            }

            // Between mouse down and up the handle follows the cursor's world x, clamped to -2..2
            // and flattened to y 0, z -0.5.
            transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            if (transform.position.x < -2f)
            {
                transform.position = new Vector3(-2f, 0, 1);
            }

            if (transform.position.x > 2f)
            {
                transform.position = new Vector3(2, 0, 1);
            }

            transform.position = new Vector3(transform.position.x, 0, -0.5f);
        }
    }

    void OnMouseDown()
    {
        started = true;
    }

    void OnMouseUp()
    {
        started = false;
        transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        if (transform.position.x < -2f)
        {
            transform.position = new Vector3(-2f, 0, 1);
        }

        if (transform.position.x > 2f)
        {
            transform.position = new Vector3(2, 0, 1);
        }

        transform.position = new Vector3(transform.position.x, 0, -0.5f);
        // The release position is clamped the same way, so x = 1 stores (1 + 2) / 4 = 0.75.
        GameMaster.VOLUME = (transform.position.x + 2) / 4; //scales -2..2 to 0..1
        PlayerPrefs.SetFloat("volume", GameMaster.VOLUME);
    }
}
