using UnityEngine;

#pragma warning disable 1587

#region Class Definitions

/// <summary>
/// Wrapper for Unity's callback for serialization.
/// When data is being sent, IsWriting will be true and all data can be put into the stream.
/// When data is being received (remote copy of an object), IsWriting is false.
/// </summary>
public interface IPunObservable
{
    /// <summary>
    /// Called by PUN several times per second. Stream is used to either write or read all variables that should be transported.
    /// Keep in mind though that this method should not be implemented just to read incoming data or just to write outgoing data. 
    /// The same stream is used for both modes and you should check stream.isWriting and read-out as much as there was added to the stream.
    /// </summary>
    /// <remarks>
    /// Stream.isWriting is true for your owned PhotonView.
    /// </remarks>
    /// <param name="stream">Read or write your "state" with the stream. PUN provides the stream.</param>
    /// <param name="info">Some details about the sender and the view.</param>
    void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info);
}

/// <summary>
/// Constants naming the Play Games achievements, the MMR leaderboard and the games-played event.
/// Code refers to these names instead of repeating the strings, so renaming one means updating
/// every caller.
/// </summary>
public static class GPGSIds
{

    public const string achievement_holiday_spirit = "ACHIEVEMENT_HOLIDAY_SPIRIT_ID";

    public const string achievement_back_to_the_base = "ACHIEVEMENT_BACK_TO_THE_BASE_ID";

    public const string achievement_stalemate = "ACHIEVEMENT_STALEMATE_ID";

    public const string achievement_jump_around = "ACHIEVEMENT_JUMP_AROUND_ID";

    public const string achievement_secrets_found = "ACHIEVEMENT_SECRETS_FOUND_ID";

    public const string achievement_pro = "ACHIEVEMENT_PRO_ID";

    public const string achievement_ti_winner = "ACHIEVEMENT_TI_WINNER_ID";

    public const string leaderboard_mmr = "LEADERBOARD_MMR_ID";

    public const string achievement_amateur = "ACHIEVEMENT_AMATEUR_ID";

    public const string achievement_ultimate_winner = "ACHIEVEMENT_ULTIMATE_WINNER_ID";

    public const string event_games_played = "EVENT_GAMES_PLAYED_ID";

    public const string achievement_the_eliminator = "ACHIEVEMENT_THE_ELIMINATOR_ID";

    public const string achievement_flags_captured = "ACHIEVEMENT_FLAGS_CAPTURED_ID";

    public const string achievement_first_purchases = "ACHIEVEMENT_FIRST_PURCHASES_ID";

    public const string achievement_say_hello = "ACHIEVEMENT_SAY_HELLO_ID";

    public const string achievement_victor = "ACHIEVEMENT_VICTOR_ID";

    public const string achievement_born_to_kill = "ACHIEVEMENT_BORN_TO_KILL_ID";

    public const string achievement_bloodstained = "ACHIEVEMENT_BLOODSTAINED_ID";

    public const string achievement_nightfall = "ACHIEVEMENT_NIGHTFALL_ID";

    public const string achievement_start_of_a_legend = "ACHIEVEMENT_START_OF_A_LEGEND_ID";

    public const string achievement_eternal = "ACHIEVEMENT_ETERNAL_ID";

}
#endregion
