// Stand-in for the Google Play Games plugin's sign-in and leaderboard service: there is no
// account here, so sign-in and score reports answer false, and each call logs what it is asked.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static PlayGamesPlatform Instance { get; private set; }
        public static bool DebugLogEnabled { get; set; }

        public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration configuration)
        {
            Instance = new PlayGamesPlatform();
        }

        /// <summary>
        /// Makes the platform the one that Social's calls go to.
        /// </summary>
        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser
        {
            get { return this; }
        }

        public void Authenticate(Action<bool> callback)
        {
            Log("sign-in tried, no account on this machine");
            callback(false);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Log("score " + score + " for board " + board + " not sent, no account on this machine");
            callback(false);
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            Log("leaderboard " + leaderboardId + " shown");
        }

        private static void Log(string message)
        {
            if (DebugLogEnabled)
            {
                Debug.Log("Play Games: " + message);
            }
        }
    }
}
