// Stand-in for the Play Games plugin: activating it makes it Social's platform, Authenticate signs in
// a local user, achievements keep their steps per id, and the screens it would open are printed.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;
        readonly LocalUser user = new LocalUser();
        readonly Dictionary<string, int> steps = new Dictionary<string, int>();

        static PlayGamesPlatform()
        {
            Runtime.Resetting += () => instance = null;
        }

        public static PlayGamesPlatform Instance => instance ?? (instance = new PlayGamesPlatform());

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser => user;

        public void IncrementAchievement(string achievementID, int stepsToIncrement, Action<bool> callback)
        {
            if (!user.authenticated)
            {
                Runtime.Print("[play games] not signed in: " + achievementID + " not incremented");
                callback?.Invoke(false);
                return;
            }
            steps[achievementID] = (steps.TryGetValue(achievementID, out int n) ? n : 0) + stepsToIncrement;
            Runtime.Print("[play games] achievement " + achievementID + " at " + steps[achievementID] + " steps");
            callback?.Invoke(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (!user.authenticated)
            {
                Runtime.Print("[play games] not signed in: " + achievementID + " not reported");
                callback?.Invoke(false);
                return;
            }
            Runtime.Print("[play games] achievement " + achievementID + " progress " + progress);
            callback?.Invoke(true);
        }

        public void ShowAchievementsUI() => Runtime.Print("[play games] achievements shown");

        /// <summary>
        /// The callback is never invoked in this stub, whereas the real plugin calls it with a
        /// UIStatus once the leaderboard screen closes.
        /// </summary>
        public void ShowLeaderboardUI(string leaderboardId, LeaderboardTimeSpan span, Action<UIStatus> callback)
        {
            Runtime.Print("[play games] leaderboard " + leaderboardId + " (" + span + ") shown");
        }

        class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }
            public string id => authenticated ? "local-player" : "0";

            /// <summary>
            /// Sign-in here always succeeds at once, with no account or screen, while the real
            /// plugin can fail and report false.
            /// </summary>
            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                Runtime.Print("[play games] signed in as " + id);
                callback?.Invoke(true);
            }
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardTimeSpan { Daily }
    public enum UIStatus { }
}

// Namespaces the game names in using lines; nothing of them is called.
namespace GooglePlayGames.BasicApi.SavedGame { internal static class Namespace { } }
namespace GooglePlayGames.BasicApi.Nearby { internal static class Namespace { } }
namespace GooglePlayGames.BasicApi.Multiplayer { internal static class Namespace { } }
