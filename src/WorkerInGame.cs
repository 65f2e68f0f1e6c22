/*
 * Sets up the local player when the game scene loads and runs scene-level input. Awake returns to
 * the menu unless connected to Photon; otherwise it finds the chosen hero's equipped cosmetics,
 * network-instantiates that hero's prefab by name, sends buffered RPCs with level, cosmetics,
 * unique ID and team ID, and puts the player on the smaller team, choosing at random on a tie.
 * Update mirrors PlayerScript.SILENCED onto Xmarks and handles escape for the shop and options
 * panels. The Photon callbacks send the player back to the menu on leaving the room, disconnecting
 * or failing to connect.
 */
using UnityEngine;

public class WorkerInGame : Photon.MonoBehaviour
{
    /// <summary>
    /// Only each prefab's name is used, as the resource name handed to PhotonNetwork.Instantiate;
    /// slot n matches GameMaster.heroChosen n.
    /// </summary>
    public Transform playerPrefab1, playerPrefab2, playerPrefab3, playerPrefab4, playerPrefab5, playerPrefab6, playerPrefab7, playerPrefab8, playerPrefab9, playerPrefab10, playerPrefab11, playerPrefab12, playerPrefab13, playerPrefab14, playerPrefab15, playerPrefab16, playerPrefab17, playerPrefab18, playerPrefab19, playerPrefab20; // Prefab to spawn for the local player

    private string WhichHero;
    private GameObject UniversalPlayer;

    private int cosmetic1;
    private int cosmetic2;
    private int cosmetic3;

    private int teamRed;
    private int teamBlue;

    public GameObject Shop;
    public GameObject Options;

    /// <summary>
    /// Last seen SILENCED value, so Xmarks is toggled only when it changes; starting false, Xmarks
    /// is left alone until the first silence.
    /// </summary>
    private bool oldX;
    public GameObject Xmarks;

    void OnEnable()
    {

    }

    void Update()
    {
        if (oldX != PlayerScript.SILENCED)
        {
            oldX = PlayerScript.SILENCED;
            if (oldX == true)
            {
                Xmarks.SetActive(true);
            }

            else
            {
                Xmarks.SetActive(false);
            }
        }
            // Escape closes the shop if it is open; otherwise it opens options, which is not
            // closed here.
            if (Input.GetKeyDown("escape"))
        {
            if(Shop.activeSelf)
            {
                Shop.SetActive(false);
            }

            else if (!Options.activeSelf)
            {
                Options.SetActive(true);
            }
        }
    }

    public void Awake()
    {
        // Logging is skipped when GameMaster.instance is unset.
        if (GameMaster.instance)
        {
            GameMaster.instance.LogScreen("GotIntoGame");
        }
        // Without a connection nothing is spawned: the menu loads and Awake returns early.
        if (!PhotonNetwork.connected)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("MenuScene");
            return;
        }

        // Each hero owns ten item indices, 10n-10 to 10n-1, so hero 3 scans 20 to 29; the last
        // equipped index wins and 0 is kept if none is.
        for (int i = GameMaster.heroChosen * 10 - 10; i < GameMaster.heroChosen * 10; i++)
        {
            if (GameMaster.itemsEquipped1[i])
            {
                cosmetic1 = i;
            }
        }

        for (int i = GameMaster.heroChosen * 10 - 10; i < GameMaster.heroChosen * 10; i++)
        {
            if (GameMaster.itemsEquipped2[i])
            {
                cosmetic2 = i;
            }
        }

        for (int i = GameMaster.heroChosen * 10 - 10; i < GameMaster.heroChosen * 10; i++)
        {
            if (GameMaster.itemsEquipped3[i])
            {
                cosmetic3 = i;
            }
        }


        // Heroes 1 to 20 map to playerPrefab1 to playerPrefab20; any other value leaves WhichHero
        // null.
        switch (GameMaster.heroChosen)
        {
            case 1:
                {
                    WhichHero = playerPrefab1.name;
                    break;
                }
            case 2:
                {
                    WhichHero = playerPrefab2.name;
                    break;
                }
            case 3:
                {
                    WhichHero = playerPrefab3.name;
                    break;
                }
            case 4:
                {
                    WhichHero = playerPrefab4.name;
                    break;
                }
            case 5:
                {
                    WhichHero = playerPrefab5.name;
                    break;
                }
            case 6:
                {
                    WhichHero = playerPrefab6.name;
                    break;
                }
            case 7:
                {
                    WhichHero = playerPrefab7.name;
                    break;
                }
            case 8:
                {
                    WhichHero = playerPrefab8.name;
                    break;
                }
            case 9:
                {
                    WhichHero = playerPrefab9.name;
                    break;
                }
            case 10:
                {
                    WhichHero = playerPrefab10.name;
                    break;
                }
            case 11:
                {
                    WhichHero = playerPrefab11.name;
                    break;
                }
            case 12:
                {
                    WhichHero = playerPrefab12.name;
                    break;
                }
            case 13:
                {
                    WhichHero = playerPrefab13.name;
                    break;
                }
            case 14:
                {
                    WhichHero = playerPrefab14.name;
                    break;
                }
            case 15:
                {
                    WhichHero = playerPrefab15.name;
                    break;
                }
            case 16:
                {
                    WhichHero = playerPrefab16.name;
                    break;
                }
            case 17:
                {
                    WhichHero = playerPrefab17.name;
                    break;
                }
            case 18:
                {
                    WhichHero = playerPrefab18.name;
                    break;
                }
            case 19:
                {
                    WhichHero = playerPrefab19.name;
                    break;
                }
            case 20:
                {
                    WhichHero = playerPrefab20.name;
                    break;
                }
        }
        // Spawns the hero in group 0 at x = -1000, away from play, and keeps it in UniversalPlayer
        // for the RPCs below.
        UniversalPlayer = PhotonNetwork.Instantiate(WhichHero, new Vector3(-1000, 0, 0), Quaternion.identity, 0);
        // Counts current blue and red players to decide which team the local player joins.
        foreach (PhotonPlayer player in PhotonNetwork.playerList)
        {
            if (player.GetTeam() == PunTeams.Team.blue)
            {
                teamBlue++;
            }
            if (player.GetTeam() == PunTeams.Team.red)
            {
                teamRed++;
            }

        }
        // AllBuffered makes the server keep these calls, so players joining later also get the
        // level and the three cosmetic indices, sent as shorts.
        UniversalPlayer.GetComponent<PhotonView>().RPC("Level", PhotonTargets.AllBuffered, (short)GameMaster.heroLevel[GameMaster.heroChosen], (short)cosmetic1, (short)cosmetic2, (short)cosmetic3);

        if (GameMaster.ID != null)
        {
            UniversalPlayer.GetComponent<PhotonView>().RPC("UNIQUE", PhotonTargets.AllBuffered, GameMaster.ID.ToString());
        }

        // The local player joins the smaller team; the three comparisons are exclusive, so
        // SetTeamID is sent once. Team IDs are 1 + player ID for blue and 1001 + player ID for
        // red, so player 4 sends 5 or 1005.
        if (teamRed > teamBlue)
        {

            PhotonNetwork.player.SetTeam(PunTeams.Team.blue);
            UniversalPlayer.GetComponent<PhotonView>().RPC("SetTeamID", PhotonTargets.AllBuffered, 1 + PhotonNetwork.player.ID);
        }
        else if (teamRed < teamBlue)
        {
            PhotonNetwork.player.SetTeam(PunTeams.Team.red);
            UniversalPlayer.GetComponent<PhotonView>().RPC("SetTeamID", PhotonTargets.AllBuffered, 1001 + PhotonNetwork.player.ID);
        }
        //if the teams are tied
        if (teamRed == teamBlue)
        {
            // Random.Range on ints excludes its maximum, so this yields 1 or 2 with even odds.
            int whichTeam = Random.Range(1, 3);

            switch (whichTeam)
            {
                case 1:
                    PhotonNetwork.player.SetTeam(PunTeams.Team.blue);
                    UniversalPlayer.GetComponent<PhotonView>().RPC("SetTeamID", PhotonTargets.AllBuffered, 1 + PhotonNetwork.player.ID);
                    break;
                case 2:
                    PhotonNetwork.player.SetTeam(PunTeams.Team.red);
                    UniversalPlayer.GetComponent<PhotonView>().RPC("SetTeamID", PhotonTargets.AllBuffered, 1001 + PhotonNetwork.player.ID);
                    break;
            }
        }
    }

    /// <summary>
    /// PUN calls these callbacks by name; this one only logs the new master client.
    /// </summary>
    public void OnMasterClientSwitched(PhotonPlayer player)
    {
        Debug.Log("OnMasterClientSwitched: " + player);
    }

    /// <summary>
    /// Called when the local player left the room. We need to load the menu scene.
    /// </summary>
    public void OnLeftRoom()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("MenuScene");
    }
    /// <summary>
    /// A lost connection returns to the menu just as leaving the room does.
    /// </summary>
    public void OnDisconnectedFromPhoton()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("MenuScene");
    }
    public void OnPhotonInstantiate(PhotonMessageInfo info)
    {
        // Only logs who instantiated the object.
        Debug.Log("OnPhotonInstantiate " + info.sender);    // you could use this info to store this or react
    }
    public void OnPhotonPlayerConnected(PhotonPlayer player)
    {
        Debug.Log("OnPhotonPlayerConnected: " + player);
    }

    public void OnPhotonPlayerDisconnected(PhotonPlayer player)
    {

    }

    /// <summary>
    /// A failed connect logs and returns to the menu as well.
    /// </summary>
    public void OnFailedToConnectToPhoton()
    {
        Debug.Log("OnFailedToConnectToPhoton");
        Debug.Log("watup3");
        UnityEngine.SceneManagement.SceneManager.LoadScene("MenuScene");
    }
}
