// Stand-in for the network library and its game server: an in-process server with this one client.
// It keeps the connection, the region, one room and its players; RPCs for this client run at once on
// its copy of the view, RPCs for the other players are printed as sent. The host adds remote players.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView => GetComponent<PhotonView>();
    }
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute { }

public enum PhotonTargets { All, Others, AllBuffered, AllViaServer }

public enum CloudRegionCode { eu, us, asia, jp, au }

public class PunTeams
{
    public enum Team { red, blue }
}

public class PhotonStream { }

public class PhotonPlayer
{
    public readonly int ID;
    public string name;
    /// <summary>Null until the player joins a team.</summary>
    PunTeams.Team? team;

    public PhotonPlayer(int id, string name)
    {
        ID = id;
        this.name = name;
    }

    public PunTeams.Team? GetTeam() => team;

    public void SetTeam(PunTeams.Team value)
    {
        team = value;
        PhotonNetwork.Log(name + " joins team " + value);
    }

    public override string ToString() => "#" + ID + " '" + name + "'";
}

public struct PhotonMessageInfo
{
    public PhotonPlayer sender;
    public double timestamp;
}

public class PhotonView : Behaviour
{
    public int viewID;
    /// <summary>Null for a view of the scene, which the master client owns.</summary>
    public PhotonPlayer owner;

    public bool isMine => owner == null ? PhotonNetwork.isMasterClient : owner == PhotonNetwork.player;

    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        if (PhotonNetwork.remotePlayers.Count > 0 || target == PhotonTargets.AllBuffered)
        {
            PhotonNetwork.Log("RPC " + name + "." + methodName + "(" + Describe(parameters) + ") sent to " + target);
        }
        // Every target except Others runs here at once, AllViaServer included. In the network
        // library, AllViaServer goes through the server first, so even this client receives it
        // later.
        if (target != PhotonTargets.Others) Receive(methodName, parameters, PhotonNetwork.player);
    }

    public void RPC(string methodName, PhotonPlayer targetPlayer, params object[] parameters)
    {
        if (targetPlayer == PhotonNetwork.player) Receive(methodName, parameters, PhotonNetwork.player);
        else PhotonNetwork.Log("RPC " + name + "." + methodName + "(" + Describe(parameters) + ") sent to " + targetPlayer);
    }

    static string Describe(object[] parameters) =>
        string.Join(", ", (parameters ?? new object[0]).Select(p => Convert.ToString(p, CultureInfo.InvariantCulture)));

    static IEnumerable<(UnityEngine.MonoBehaviour, MethodInfo)> Methods(GameObject go, string methodName) =>
        from c in go.components.OfType<UnityEngine.MonoBehaviour>().ToArray()
        from m in c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
        where m.Name == methodName && m.GetCustomAttribute<PunRPC>() != null
        select (c, m);

    static ParameterInfo[] Declared(MethodInfo m)
    {
        ParameterInfo[] all = m.GetParameters();
        return all.Length > 0 && all[all.Length - 1].ParameterType == typeof(PhotonMessageInfo) ? all.Take(all.Length - 1).ToArray() : all;
    }

    /// <summary>Runs the [PunRPC] overload that fits the arguments, as sent by sender.</summary>
    public void Receive(string methodName, object[] parameters, PhotonPlayer sender)
    {
        parameters = parameters ?? new object[0];
        Run(methodName, parameters.Length, sender, Describe(parameters), declared =>
            declared.Select((p, i) => parameters[i] == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType(parameters[i])).All(ok => ok) ? parameters : null);
    }

    /// <summary>The host's form: arguments as text, Vector2 as "x,y".</summary>
    public bool ReceiveText(string methodName, string[] words, PhotonPlayer sender) =>
        Run(methodName, words.Length, sender, string.Join(", ", words), declared =>
        {
            object[] values = new object[words.Length];
            for (int i = 0; i < words.Length; i++)
            {
                if (!TryParse(words[i], declared[i].ParameterType, out values[i])) return null;
            }
            return values;
        });

    /// <summary>fit gives the arguments for an overload's declared parameters, or null when they don't fit.</summary>
    bool Run(string methodName, int count, PhotonPlayer sender, string described, Func<ParameterInfo[], object[]> fit)
    {
        foreach ((UnityEngine.MonoBehaviour target, MethodInfo m) in Methods(gameObject, methodName))
        {
            ParameterInfo[] declared = Declared(m);
            object[] values = declared.Length == count ? fit(declared) : null;
            if (values == null) continue;
            Call(target, m, values, sender);
            return true;
        }
        Runtime.Print("[net] no RPC " + methodName + " on " + name + " takes (" + described + ")");
        return false;
    }

    static bool TryParse(string word, Type type, out object value)
    {
        value = null;
        CultureInfo inv = CultureInfo.InvariantCulture;
        string[] parts = word.Split(',');
        try
        {
            if (type == typeof(string)) value = word;
            else if (type == typeof(Vector2) && parts.Length == 2) value = new Vector2(float.Parse(parts[0], inv), float.Parse(parts[1], inv));
            else if (type == typeof(Vector3) && parts.Length >= 2) value = new Vector3(float.Parse(parts[0], inv), float.Parse(parts[1], inv), parts.Length > 2 ? float.Parse(parts[2], inv) : 0f);
            else if (type.IsPrimitive) value = Convert.ChangeType(word, type, inv);
            return value != null;
        }
        catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
        {
            return false;
        }
    }

    static void Call(UnityEngine.MonoBehaviour target, MethodInfo m, object[] parameters, PhotonPlayer sender)
    {
        object[] args = parameters;
        if (m.GetParameters().Length == parameters.Length + 1)
        {
            args = parameters.Concat(new object[] { new PhotonMessageInfo { sender = sender, timestamp = PhotonNetwork.time } }).ToArray();
        }
        Runtime.Invoke(target, m, args);
    }
}

public class NetworkingPeer
{
    public CloudRegionCode CloudRegion { get; internal set; }

    public void Disconnect() => PhotonNetwork.Disconnect();

    public bool ConnectToRegionMaster(CloudRegionCode region)
    {
        CloudRegion = region;
        return PhotonNetwork.Connect();
    }
}

public static class PhotonHandler
{
    const string PreferenceKey = "region";

    /// <summary>Null until a region is saved.</summary>
    public static CloudRegionCode? BestRegionCodeInPreferences
    {
        get => Enum.TryParse(PlayerPrefs.GetString(PreferenceKey), out CloudRegionCode code) ? code : (CloudRegionCode?)null;
        internal set => PlayerPrefs.SetString(PreferenceKey, value.ToString());
    }
}

public static class PhotonNetwork
{
    static readonly Queue<(string, object)> callbacks = new Queue<(string, object)>();
    internal static readonly List<PhotonPlayer> remotePlayers = new List<PhotonPlayer>();
    static int nextPlayerId, nextViewId;
    static bool inRoom;

    public static NetworkingPeer networkingPeer { get; private set; } = new NetworkingPeer();
    public static PhotonPlayer player { get; private set; } = new PhotonPlayer(0, "");
    public static bool connected { get; private set; }
    public static bool connectedAndReady => connected;
    public static bool isMasterClient { get; private set; }
    public static double time => Time.time;
    public static int countOfPlayers => connected ? 1 + remotePlayers.Count : 0;
    public static int countOfRooms => inRoom ? 1 : 0;

    public static PhotonPlayer[] playerList => inRoom ? new[] { player }.Concat(remotePlayers).ToArray() : new[] { player };

    public static string playerName
    {
        get => player.name;
        set => player.name = value;
    }

    static PhotonNetwork()
    {
        Runtime.BeforeUpdate += Dispatch;
        Runtime.Resetting += Reset;
    }

    static void Reset()
    {
        callbacks.Clear();
        remotePlayers.Clear();
        connected = inRoom = isMasterClient = false;
        networkingPeer = new NetworkingPeer();
        player = new PhotonPlayer(0, "");
        nextViewId = 0;
    }

    internal static void Log(string line) => Runtime.Print("[net] " + line);

    static void Dispatch()
    {
        while (callbacks.Count > 0)
        {
            (string method, object value) = callbacks.Dequeue();
            Runtime.Broadcast(method, value);
        }
    }

    static void Callback(string method, object value = null) => callbacks.Enqueue((method, value));

    /// <summary>Connects in the region saved by OverrideBestCloudServer, Europe when none is saved.</summary>
    public static bool ConnectToBestCloudServer(string gameVersion)
    {
        networkingPeer.CloudRegion = PhotonHandler.BestRegionCodeInPreferences ?? CloudRegionCode.eu;
        return Connect();
    }

    internal static bool Connect()
    {
        connected = true;
        nextPlayerId = 1;
        player = new PhotonPlayer(nextPlayerId++, player.name);
        Log("connected to region " + networkingPeer.CloudRegion);
        Callback("OnConnectedToMaster");
        return true;
    }

    public static void Disconnect()
    {
        if (!connected) return;
        connected = inRoom = isMasterClient = false;
        remotePlayers.Clear();
        Log("disconnected");
        Callback("OnDisconnectedFromPhoton");
    }

    public static void OverrideBestCloudServer(CloudRegionCode region)
    {
        PhotonHandler.BestRegionCodeInPreferences = region;
        Log("best region saved: " + region);
    }

    /// <summary>Joins the open room when there is one; the server has none until a client creates it.</summary>
    public static bool JoinRandomRoom()
    {
        if (!connected)
        {
            Log("JoinRandomRoom failed: not connected");
            return false;
        }
        if (inRoom)
        {
            Callback("OnJoinedRoom");
        }
        else
        {
            Log("no open room to join");
            Callback("OnPhotonRandomJoinFailed");
        }
        return true;
    }

    public static bool CreateRoom(string roomName)
    {
        if (!connected) return false;
        inRoom = true;
        isMasterClient = true;
        Log("room created: " + (roomName ?? "random") + ", joined as master client");
        Callback("OnJoinedRoom");
        return true;
    }

    /// <summary>Copies a Resources prefab into the room, owned by this client.</summary>
    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group) =>
        InstantiateFor(player, prefabName, position, rotation);

    public static GameObject InstantiateFor(PhotonPlayer owner, string prefabName, Vector3 position, Quaternion rotation)
    {
        if (!inRoom)
        {
            Log("Instantiate " + prefabName + " failed: not in a room");
            return null;
        }
        GameObject prefab = Resources.Load<GameObject>(prefabName);
        if (prefab == null)
        {
            Log("Instantiate failed: no prefab " + prefabName + " in Resources");
            return null;
        }
        GameObject made = (GameObject)UnityEngine.Object.Instantiate(prefab, position, rotation);
        PhotonView view = made.GetComponent<PhotonView>();
        view.owner = owner;
        view.viewID = owner.ID * 1000 + ++nextViewId;
        Log("Instantiate " + prefabName + " for " + owner + " as view " + view.viewID);
        return made;
    }

    /// <summary>A remote player joins the room; every active script hears OnPhotonPlayerConnected.</summary>
    public static PhotonPlayer AddRemotePlayer(string name)
    {
        PhotonPlayer joined = new PhotonPlayer(nextPlayerId++, name);
        remotePlayers.Add(joined);
        Log(joined + " joined the room");
        Callback("OnPhotonPlayerConnected", joined);
        return joined;
    }
}
