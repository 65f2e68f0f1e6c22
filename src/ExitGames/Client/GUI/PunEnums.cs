using System;
using UnityEngine;

/// <summary>
/// Connection state of the client.
/// </summary>
public enum ConnectionState
{
    /// <summary>No connection to the server.</summary>
    Disconnected = 0,

    /// <summary>Connecting to a server. Not yet connected.</summary>
    Connecting = 1,

    /// <summary>Connected to the server.</summary>
    Connected = 2,

    /// <summary>The connection is closing. Soon Disconnected is reached.</summary>
    Disconnecting = 3,

    /// <summary>The application is initializing (e.g. settings); useful to prevent connect until ready.</summary>
    InitializingApplication = 4,
}

/// <summary>
/// Options for auth values being set in the uri (as GET parameters).
/// </summary>
public enum AuthModeOption
{
    /// <summary>Sends the authentication values with every connect.</summary>
    Auth,

    /// <summary>Signals the Authentication service that you would like to obtain an authentication token.</summary>
    AuthOnce,

    /// <summary>Same as AuthOnce but using a secure websocket connection.</summary>
    AuthOnceWss
}

/// <summary>
/// Encryption mode for datagram encryption holds the possible security modes for message
/// exchange between client and photon server.
/// </summary>
public enum EncryptionMode
{
    /// <summary>
    /// Only the payload of operations that are sent encrypted gets encrypted.
    /// </summary>
    PayloadEncryption = 0,

    /// <summary>
    /// Encrypts every datagram between server and client.
    /// </summary>
    DatagramEncryption = 10,
}

/// <summary>
/// Byte keys keep the secrets Hashtable small. Each key must stay distinct from the others.
/// </summary>
public static class EncryptionDataParameters
{
    // keys for "secrets" Hashtable (to reduce runtime allocations)

    /// <summary>Key for encryption mode.</summary>
    public const byte Mode = 0;

    /// <summary>Key for first encryption secret.</summary>
    public const byte Secret1 = 1;

    /// <summary>Key for second encryption secret.</summary>
    public const byte Secret2 = 2;
}

/// <summary>
/// Options of when to synchronize Photon's PhotonView component set by PhotonView.synchronization property.
/// </summary>
public enum ViewSynchronization
{
    /// <summary>No synchronization.</summary>
    Off,

    /// <summary>States are synchronized with changes being compressed and reliable delivery being used.</summary>
    ReliableDeltaCompressed,

    /// <summary>PhotonView keeps all states synchronized with Unreliable delivery.</summary>
    Unreliable,

    /// <summary>States are sent unreliably and only when a change is detected.</summary>
    UnreliableOnChange,
}

/// <summary>
/// Options to define how Ownership Transfer is handled per PhotonView.
/// </summary>
/// <remarks>
/// This setting affects how RequestOwnership and TransferOwnership work at runtime.
/// </remarks>
public enum OwnershipOption
{
    /// <summary>
    /// Ownership can't be transferred.
    /// </summary>
    Fixed,

    /// <summary>
    /// Ownership can be taken away from the current owner who can't object.
    /// </summary>
    Takeover,

    /// <summary>
    /// Ownership can be requested with PhotonView.RequestOwnership but must be approved by the current owner.
    /// </summary>
    Request
}

/// <summary>Defines which players receive an event.</summary>
public enum ReceiverGroup : byte
{
    /// <summary>Everyone else but the sender.</summary>
    Others,

    /// <summary>Everyone, including the sender.</summary>
    All,

    /// <summary>Only the master client.</summary>
    MasterClient
}

/// <summary>Options to define which parts of a transform get synchronized.</summary>
public enum OnSerializeTransform : int
{
    /// <summary>Send only position of transform.</summary>
    OnlyPosition,

    /// <summary>Send only rotation of transform.</summary>
    OnlyRotation,

    /// <summary>Send only scale of transform.</summary>
    OnlyScale,

    /// <summary>Send position and rotation of transform.</summary>
    PositionAndRotation,

    /// <summary>Send position, rotation and scale of the transform.</summary>
    All,
}

/// <summary>Options to define which parts of a rigidbody get synchronized.</summary>
public enum OnSerializeRigidBody : int
{
    /// <summary>Only send velocity vector of object, ignore angular velocity.</summary>
    OnlyVelocity,

    /// <summary>Only send angular velocity vector of object, ignore velocity.</summary>
    OnlyAngularVelocity,

    /// <summary>Send both velocity vector and angular velocity vector.</summary>
    All,
}

/// <summary>
/// Flags to specify which type of custom property is meant.
/// </summary>
[Flags]
public enum PropertyTypeFlag : byte
{
    /// <summary>
    /// No custom property.
    /// </summary>
    None = 0,

    Game = 1,

    Actor = 2,

    /// <summary>
    /// This is a flags value: Game | Actor = 3, so both bits set means both kinds.
    /// </summary>
    GameAndActor = 3
}

/// <summary>
/// Used in RoomOptions to define whether a room can be listed in a lobby and if so, with which type.
/// </summary>
public enum LobbyType : byte
{
    /// <summary>The default lobby type.</summary>
    Default = 0,

    /// <summary>A lobby that supports SQL-like filters for matchmaking.</summary>
    SqlLobby = 2,

    /// <summary>A lobby for asynchronous, random matchmaking.</summary>
    AsyncRandomLobby = 3
}

/// <summary>
/// Defines how a room is joined.
/// </summary>
public enum JoinMode : byte
{
    /// <summary>
    /// Values are explicit bytes; changing a number changes the value carried by this type.
    /// </summary>
    Default = 0,

    /// <summary>
    /// Creates the room when a join finds it missing.
    /// </summary>
    CreateIfNotExists = 1,

    /// <summary>
    /// Joins, or rejoins the room as a previous actor.
    /// </summary>
    JoinOrRejoin = 2,

    /// <summary>
    /// Only a rejoin is accepted.
    /// </summary>
    RejoinOnly = 3
}

/// <summary>
/// The kind of join operation that was requested.
/// </summary>
internal enum JoinType
{
    /// <summary>
    /// Internal record of which room operation was requested, used to interpret the result.
    /// </summary>
    CreateRoom = 0,

    JoinRoom = 1,

    JoinRandomRoom = 2,

    JoinOrCreateRoom = 3
}

/// <summary>
/// Implement IPunPrefabPool to define a PUN-usable pool for instantiations and destroys.
/// </summary>
public interface IPunPrefabPool
{
    /// <summary>
    /// Called to get an instance for PUN to use. Replaces PhotonNetwork.Instantiate.
    /// </summary>
    /// <param name="prefabId">Prefab id (in this case, the resource name) to spawn.</param>
    /// <param name="position">Spatial position of the new object.</param>
    /// <param name="rotation">Rotation of the new object.</param>
    /// <returns>Instance that PUN can use for networking.</returns>
    GameObject Instantiate(string prefabId, Vector3 position, Quaternion rotation);

    /// <summary>
    /// Called to destroy (or despawn) an object.
    /// </summary>
    /// <param name="gameObject">The instance to despawn.</param>
    void Destroy(GameObject gameObject);
}

/// <summary>
/// Level of detail for the log output.
/// </summary>
public enum PhotonLogLevel
{
    /// <summary>
    /// Limits debug output to errors only.
    /// </summary>
    ErrorsOnly,

    /// <summary>
    /// General output about the context of errors.
    /// Use this mainly during development.
    /// </summary>
    Informational,

    /// <summary>
    /// Adds some output for each operation sent, which provide the most detailed analysis.
    /// </summary>
    Full
}

namespace ExitGames.Client.GUI
{
	/// <summary>Gizmo shapes that can be drawn.</summary>
	public enum GizmoType
	{
		/// <summary>
		/// Shapes used for drawing editor gizmos.
		/// </summary>
		WireSphere,

		Sphere,

		WireCube,

		Cube,
	}
}

/// <summary>
/// Available matchmaking algorithms. Used in OpJoinRandomRoom as MatchingType.
/// </summary>
public enum MatchmakingMode : byte
{
    /// <summary>Fills up rooms (oldest first) to get players together as fast as possible. Default.</summary>
    FillRoom,

    /// <summary>Distributes players across available rooms sequentially but takes filter into account. Without filter, rooms get players evenly distributed.</summary>
    SerialMatching,

    /// <summary>Joins a (fully) random room. Expected properties must match but aside from this, any available room might be selected.</summary>
    RandomMatching
}

/// <summary>
/// Available server (types) for internal use, as client and server might differ.
/// </summary>
public enum ServerConnection
{
    /// <summary>This server is where matchmaking gets done and where clients can get abstract rooms and find them.</summary>
    MasterServer,

    /// <summary>This server handles a specific room and clients go there to play and exchange events.</summary>
    GameServer,

    /// <summary>This server is where the client gets the address of the master server for a region.</summary>
    NameServer
}

/// <summary>
/// Authentication provider type stored as a byte. None uses 255, the largest byte, so it stays
/// apart from provider values counting up from 0.
/// </summary>
public enum CustomAuthenticationType : byte
{
    Custom = 0,

    Steam = 1,

    Facebook = 2,

    None = System.Byte.MaxValue,
}
