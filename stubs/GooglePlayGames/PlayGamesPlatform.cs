// Stand-in for Google Play Games: once activated it is Social.Active. It keeps the best score of
// each leaderboard, prints a board instead of showing it, and its local user signs in without any
// network. GooglePlayGames.BasicApi, named by SFMenu's using line, holds its log.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        private static readonly PlayGamesPlatform instance = new PlayGamesPlatform();
        private readonly Dictionary<string, long> best = new Dictionary<string, long>();
        private readonly ILocalUser user = new LocalUser();

        public static bool DebugLogEnabled;

        public ILocalUser localUser { get { return user; } }

        public static void Activate()
        {
            Social.Active = instance;
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            long old;
            if (!best.TryGetValue(board, out old) || score > old)
            {
                best[board] = score;
            }
            BasicApi.PlayGamesLog.Debug("score " + score + " reported to " + board);
            callback(true);
        }

        public void ShowLeaderboardUI(string board)
        {
            long score;
            Debug.Log("leaderboard " + board + ": " + (best.TryGetValue(board, out score) ? score.ToString() : "no score"));
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public static class PlayGamesLog
    {
        public static void Debug(string message)
        {
            if (PlayGamesPlatform.DebugLogEnabled)
            {
                UnityEngine.Debug.Log("play games: " + message);
            }
        }
    }
}
