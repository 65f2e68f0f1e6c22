/*
 * Plays a ten-frame sprite animation whenever the object is moved to a new position, then parks it
 * at (-1000, -1000, 0).
 */
using UnityEngine;

public class Sunstrike : MonoBehaviour
{
    public Sprite[] sprites;
    private SpriteRenderer spriteRenderer;
    private float explodeTimer;
    private Vector3 oldpos;


    // Use this for initialization
    void Start()
    {
        spriteRenderer = GetComponent<Renderer>() as SpriteRenderer;

    }

    // Update is called once per frame
    void Update()
    {
        // A position change, including the first frame away from the origin, restarts the
        // animation at 0.1; explodeTimer 0 means idle.
        if (transform.position != oldpos)
        {
            oldpos = transform.position;
            explodeTimer = 0.1f;
        }

        if (explodeTimer >= 0.1f)
        {
            // The timer gains 10 per second, so each sprite lasts 0.1 s: 0.25 s after a move it is
            // 0.1 + 2.5 = 2.6, showing sprites[2].
            explodeTimer += Time.deltaTime * 10;

            // Bands are open at both ends, so on an exact whole value the previous sprite stays;
            // sprites needs ten entries.
            if (explodeTimer > 0 && explodeTimer < 1)
            {
                spriteRenderer.sprite = sprites[0];
            }
            if (explodeTimer > 1 && explodeTimer < 2)
            {
                spriteRenderer.sprite = sprites[1];
            }
            if (explodeTimer > 2 && explodeTimer < 3)
            {
                spriteRenderer.sprite = sprites[2];
            }
            if (explodeTimer > 3 && explodeTimer < 4)
            {
                spriteRenderer.sprite = sprites[3];
            }
            if (explodeTimer > 4 && explodeTimer < 5)
            {
                spriteRenderer.sprite = sprites[4];
            }
            if (explodeTimer > 5 && explodeTimer < 6)
            {
                spriteRenderer.sprite = sprites[5];
            }
            if (explodeTimer > 6 && explodeTimer < 7)
            {
                spriteRenderer.sprite = sprites[6];
            }
            if (explodeTimer > 7 && explodeTimer < 8)
            {
                spriteRenderer.sprite = sprites[7];
            }
            if (explodeTimer > 8 && explodeTimer < 9)
            {
                spriteRenderer.sprite = sprites[8];
            }
            if (explodeTimer > 9 && explodeTimer < 10)
            {
                spriteRenderer.sprite = sprites[9];
            }

            // Past 10, about a second after the move, the object is parked and the timer zeroed.
            if (explodeTimer > 10)
            {
                transform.position = new Vector3(-1000, -1000, 0);
                explodeTimer = 0;

            }

        }
    }

}
