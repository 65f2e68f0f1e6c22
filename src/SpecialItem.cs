/*
 * A collectible for one of three special items, tracked together in GameMaster.secro as a
 * four-digit number starting at 1000. The hundreds, tens and units digits mark items 1, 2 and 3.
 * Start removes the object if its digit is already set. A tap sets the digit, reports achievement
 * progress, saves secro to PlayerPrefs and destroys the object.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.BasicApi.Nearby;
using GooglePlayGames.BasicApi.Multiplayer;

public class SpecialItem : MonoBehaviour
{
    public int whichItem = 0;

    // Use this for initialization
    void Start()
    {
        // Each list holds the four states with this item's digit set: item 1 checks the hundreds
        // digit, item 2 the tens and item 3 the units.
        switch (whichItem)
        {
            case 1:
                if (GameMaster.secro == 1100 || GameMaster.secro == 1110 || GameMaster.secro == 1111 || GameMaster.secro == 1101)
                {
                    Destroy(gameObject);
                }
                break;
            case 2:
                if (GameMaster.secro == 1010 || GameMaster.secro == 1110 || GameMaster.secro == 1111 || GameMaster.secro == 1011)
                {
                    Destroy(gameObject);
                }
                break;
            case 3:
                if (GameMaster.secro == 1001 || GameMaster.secro == 1111 || GameMaster.secro == 1101 || GameMaster.secro == 1011)
                {
                    Destroy(gameObject);
                }
                break;
        }

    }
    void OnMouseDown()
    {
        switch (whichItem)
        {
            case 1:
                // Adds this item's digit only from states where that digit is still 0; for
                // example, 1010 becomes 1110. Any other value, including one with the digit
                // already set, is left unchanged.
                switch (GameMaster.secro)
                {
                    case 1000:
                        GameMaster.secro = 1100;
                        break;
                    case 1010:
                        GameMaster.secro = 1110;
                        break;
                    case 1011:
                        GameMaster.secro = 1111;
                        break;
                    case 1001:
                        GameMaster.secro = 1101;
                        break;
                }
                break;
            case 2:
                switch (GameMaster.secro)
                {
                    case 1000:
                        GameMaster.secro = 1010;
                        break;
                    case 1100:
                        GameMaster.secro = 1110;
                        break;
                    case 1001:
                        GameMaster.secro = 1011;
                        break;
                    case 1101:
                        GameMaster.secro = 1111;
                        break;
                }
                break;
            case 3:
                switch (GameMaster.secro)
                {
                    case 1000:
                        GameMaster.secro = 1001;
                        break;
                    case 1010:
                        GameMaster.secro = 1011;
                        break;
                    case 1100:
                        GameMaster.secro = 1101;
                        break;
                    case 1110:
                        GameMaster.secro = 1111;
                        break;
                }
                break;
        }
        // Both achievement calls run on every tap, whether or not secro changed. Their callbacks
        // ignore the result.
        PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_PLACEHOLDER", 1, (bool success) => { return; });
        Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 0.0, (bool success) => { return; });
        Debug.Log(GameMaster.secro.ToString());

        // Saves the new state under the key secro.
        PlayerPrefs.SetInt("secro", GameMaster.secro);

        // Removes the object after the tap, so each item can be collected once per scene.
        Destroy(gameObject);
    }
}
