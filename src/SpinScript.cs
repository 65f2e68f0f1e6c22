/*
 * Spins about -z, starting at 500 degrees per second and decaying to zero, or steadily at 50 while
 * SilenceSpin is set.
 */
using UnityEngine;

public class SpinScript : MonoBehaviour
{
    public bool SilenceSpin;
    float speed = 500;

    void Start()
    {

    }

    void Update()
    {
        if (SilenceSpin == false)
        {
            transform.Rotate(-Vector3.forward * Time.deltaTime * speed);

            if (speed > 0)
            {
                // Loses speed/5 per second plus a flat 0.04 per frame.
                speed -= Time.deltaTime * speed / 5 + 0.04f;

            }

            else
            {
                speed = 0;
            }
        }
        else
        {
            transform.Rotate(-Vector3.forward * Time.deltaTime * 50);
        }
    }
}
