/*
 * Parks off screen until startAvalanche aims and starts it, then after a Pingerino-millisecond
 * delay slides it along -up at 10 units per second for three seconds and parks it again.
 */
using UnityEngine;

public class SmokeWave : MonoBehaviour
{
    public int whichHook;
    private float timer;

    public int Pingerino;
    private bool started;

    private float waitTimer;

    public GameObject allobjects;


    void Start ()
    {
        transform.position = new Vector3(-1000, -1000, 0);
    }

    public void startAvalanche(Quaternion rotate)
    {

        transform.rotation = rotate;
        started = true;
        timer = 0;
        waitTimer = 0;
        // Offsets 2 units against the new up direction from wherever the object currently is.
        transform.position -= transform.up * 2;
    }

    void stopAvalanche()
    {
        started = false;
    }

    void Update()
    {
        if(started == true)
        {
            waitTimer += Time.deltaTime;

            // Pingerino is in milliseconds: 150 gives a 0.15 second wait.
            if(waitTimer > Pingerino / 1000f)
            {

                timer += Time.deltaTime;
                transform.position -= transform.up * Time.deltaTime * 10;


                if (timer > 3)
                {
                    timer = 0;
                    transform.position = new Vector3(-1000, -1000, 0);
                    stopAvalanche();
                }
            }
        }
    }
}
