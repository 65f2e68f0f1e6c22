/*
 * Shows messages posted through the static EMessage in red for about a second, then fades them out
 * and clears EMessage so the next one can show. In bugging mode it instead shows buggingText.
 */
using UnityEngine;
using UnityEngine.UI;

public class ErrorMessage : MonoBehaviour
{
    private Text message;

    public static string EMessage;

    private float timer;

    private bool once;

    public bool bugging;

    public static string buggingText;

    private void Start()
    {
        this.message = base.GetComponent<Text>();
    }

    private void Update()
    {
        if (!this.bugging)
        {
            if (ErrorMessage.EMessage != null)
            {
                if (!this.once)
                {
                    // The text is read only while timer is exactly 0, which is at the start of
                    // each display.
                    if (this.timer == 0f)
                    {
                        GameSounds.whichSound = 14;
                        this.message.text = ErrorMessage.EMessage;
                        this.message.color = new Color(1f, 0f, 0f, 1f);
                    }
                    this.timer += Time.deltaTime;
                    if (this.timer > 1f)
                    {
                        this.once = true;
                    }
                }
                else
                {
                    this.timer -= Time.deltaTime;
                    // The remaining timer doubles as alpha, fading the text from about 1 to 0 over
                    // a second.
                    this.message.color = new Color(1f, 0f, 0f, this.timer);
                    if (this.timer < 0f)
                    {
                        this.message.color = new Color(1f, 0f, 0f, 0f);
                        this.timer = 0f;
                        this.once = false;
                        ErrorMessage.EMessage = null;
                    }
                }
            }
        }
        else if (ErrorMessage.buggingText != null && !this.once)
        {
            // once is never reset in bugging mode, so only the first buggingText is displayed.
            this.once = true;
            this.message.text = ErrorMessage.buggingText;
            ErrorMessage.buggingText = null;
        }
    }
}
