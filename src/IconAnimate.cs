/*
 * Drives the hero portrait. Every frame it shows the sprite for the last seen
 * GameMaster.heroChosen, cycling that hero's frame array by time since the level loaded; some
 * heroes instead use a spinning still, a particle effect or a separate icon object. When the
 * chosen hero changes, Update hides the extra icon objects, stops particles, passes the hero
 * number to two IconAbility components, resets rotation, and applies a scale and tint that depend
 * on whichIcon. OnEnable reapplies the look for the last seen hero when the portrait is shown
 * again.
 */
using UnityEngine;

public class IconAnimate : MonoBehaviour
{
    /// <summary>
    /// Frames for hero 1. Heroes 2, 4, 5, 6 and 9 use the HeroN arrays, and hero 3 uses a single
    /// still sprite.
    /// </summary>
    public Sprite[] sprites;
    public Sprite[] Hero2;
    public Sprite Hero3;
    public Sprite[] Hero4;
    public Sprite[] Hero5;
    public Sprite[] Hero6;
    public Sprite[] Hero9;
    /// <summary>
    /// Animation speed shared by every frame-animated hero.
    /// </summary>
    public float framesPerSecond;

    private SpriteRenderer spriteRenderer;
    /// <summary>
    /// Hero the current look was built for. Update compares it with heroChosen to detect a switch,
    /// and OnEnable uses it to restore the look.
    /// </summary>
    private int oldHero;
    /// <summary>
    /// A value of 1 selects the smaller scale set in Update; any other value selects the larger
    /// set.
    /// </summary>
    public int whichIcon;
    public IconAbility IA1;
    public IconAbility IA2;
    /// <summary>
    /// Extra per-hero icon objects, indexed by hero number. The loops visit indices 0 to 9 with no
    /// length check, so the array needs at least ten slots; entries may be null.
    /// </summary>
    public GameObject[] HeroIcon;

    // Use this for initialization
    void Start()
    {
        // Get the SpriteRenderer to be able to change the sprite later
        spriteRenderer = GetComponent<Renderer>() as SpriteRenderer;
    }
    /// <summary>
    /// OnEnable can run before Start, so it fetches the SpriteRenderer itself. It restores
    /// oldHero's look using the same scales as the whichIcon 1 branch of Update.
    /// </summary>
    void OnEnable()
    {
        for (int a = 0; a < 10; a++)
        {
            if (HeroIcon[a] != null)
            {
                HeroIcon[a].SetActive(false);
            }
        }
        spriteRenderer = GetComponent<Renderer>() as SpriteRenderer;
        // Particles are stopped first; only hero 7 restarts them.
        GetComponent<ParticleSystem>().Stop();
        switch (oldHero)
        {
            case 3:
                transform.localScale = new Vector3(0.01f, 0.01f, 1);
                spriteRenderer.color = new Color(1, 1, 1);
                break;
            case 5:
                spriteRenderer.color = new Color(0.5f, 0.5f, 1);
                break;
            case 7:
                GetComponent<ParticleSystem>().Play();
                spriteRenderer.sprite = null;
                break;
            case 8:
                HeroIcon[oldHero].SetActive(true);
                break;
            default:
                transform.localScale = new Vector3(0.026f, 0.016f, 1);
                spriteRenderer.color = new Color(1, 1, 1);
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (oldHero != GameMaster.heroChosen)
        {
            oldHero = GameMaster.heroChosen;
            for (int a = 0; a < 10; a++)
            {
                if (HeroIcon[a] != null)
                {
                    HeroIcon[a].SetActive(false);
                }
            }

            GetComponent<ParticleSystem>().Stop();
            // Both ability icons use the hero number as an index into their Sprites arrays, so
            // each array needs an entry for every hero that can be chosen.
            IA1.changeIcon(oldHero);
            IA2.changeIcon(oldHero);
            // Clears the spin that hero 3 builds up, so the next hero starts upright.
            transform.rotation = Quaternion.identity;
            if (whichIcon == 1)
            {
                switch (oldHero)
                {
                    case 3:
                        transform.localScale = new Vector3(0.01f, 0.01f, 1);
                        spriteRenderer.color = new Color(1, 1, 1);
                        break;
                    // Hero 5 gets only a blue tint. Its scale stays whatever the previous hero
                    // left.
                    case 5:
                        spriteRenderer.color = new Color(0.5f, 0.5f, 1);
                        break;
                    // Hero 7 is drawn by particles, so the sprite is cleared. The per-frame switch
                    // below has no case 7, so nothing sets it again.
                    case 7:
                        GetComponent<ParticleSystem>().Play();
                        spriteRenderer.sprite = null;
                        break;
                    case 8:
                        // Hero 8 shows its own icon object instead of the sprite.
                        HeroIcon[oldHero].SetActive(true);
                        spriteRenderer.sprite = null;
                        break;
                    default:
                        transform.localScale = new Vector3(0.026f, 0.016f, 1);
                        spriteRenderer.color = new Color(1, 1, 1);
                        break;
                }
            }
            else
            {
                switch (oldHero)
                {
                    case 3:
                        transform.localScale = new Vector3(0.05f, 0.05f, 1);
                        spriteRenderer.color = new Color(1, 1, 1);
                        break;
                    case 5:
                        spriteRenderer.color = new Color(0.5f, 0.5f, 1);
                        break;
                    case 7:
                        GetComponent<ParticleSystem>().Play();
                        spriteRenderer.sprite = null;
                        break;
                    case 8:
                        HeroIcon[oldHero].SetActive(true);
                        spriteRenderer.sprite = null;
                        break;
                    default:
                        transform.localScale = new Vector3(0.0412f, 0.051f, 1);
                        spriteRenderer.color = new Color(1, 1, 1);
                        break;
                }
            }
        }

        // This runs every frame, so the sprite is reassigned each time. Heroes 7 and 8 have no
        // case and keep the null sprite.
        switch (oldHero)
        {
            case 1:
                // The frame comes from time since the level loaded, not from a counter. At 8 fps
                // and 2.3 s this gives 18, and 18 % 4 frames selects frame 2.
                int index = (int)(Time.timeSinceLevelLoad * framesPerSecond);
                index = index % sprites.Length;
                spriteRenderer.sprite = sprites[index];
                break;
            case 2:
                int index2 = (int)(Time.timeSinceLevelLoad * framesPerSecond);
                index2 = index2 % Hero2.Length;
                spriteRenderer.sprite = Hero2[index2];
                break;
            case 3:
                spriteRenderer.sprite = Hero3;
                // Spins the still sprite 80 degrees per second around the negative z axis.
                transform.Rotate(Vector3.back * Time.deltaTime * 80);
                break;
            case 4:
                int index4 = (int)(Time.timeSinceLevelLoad * framesPerSecond);
                index4 = index4 % Hero4.Length;
                spriteRenderer.sprite = Hero4[index4];
                break;
            case 5:
                int index5 = (int)(Time.timeSinceLevelLoad * framesPerSecond);
                index5 = index5 % Hero5.Length;
                spriteRenderer.sprite = Hero5[index5];
                break;
            case 6:
                int index6 = (int)(Time.timeSinceLevelLoad * framesPerSecond);
                index6 = index6 % Hero6.Length;
                spriteRenderer.sprite = Hero6[index6];
                break;
            case 9:
                int index9 = (int)(Time.timeSinceLevelLoad * framesPerSecond);
                index9 = index9 % Hero9.Length;
                spriteRenderer.sprite = Hero9[index9];
                break;
        }
    }
}
