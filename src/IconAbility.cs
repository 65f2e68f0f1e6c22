using UnityEngine;

/// <summary>
/// Shows one sprite out of Sprites, chosen by index.
/// </summary>
public class IconAbility : MonoBehaviour
{
    public Sprite[] Sprites;

    private SpriteRenderer spriteRenderer;

    // Use this for initialization
    void Start()
    {
        // Get the SpriteRenderer to be able to change the sprite later
        spriteRenderer = GetComponent<Renderer>() as SpriteRenderer;
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// which is used directly as the index, so Sprites needs an entry for every hero number passed
    /// in, starting from slot 0.
    /// </summary>
    public void changeIcon(int which)
    {
        spriteRenderer.sprite = Sprites[which];
    }
}
