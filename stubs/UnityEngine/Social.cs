// Stand-in for the engine's Social API: the active platform (Play Games, once activated), its
// local user, and score reports. The GameCenter namespace, named by SFMenu's using lines, holds
// one empty type.
using System;

namespace UnityEngine
{
    public static class Social
    {
        public static SocialPlatforms.ISocialPlatform Active;

        public static SocialPlatforms.ILocalUser localUser { get { return Active.localUser; } }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
    }

    public interface ILocalUser
    {
        string userName { get; }
        string id { get; }
        bool underage { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    // The user on this device; signing in needs no network here.
    public class LocalUser : ILocalUser
    {
        public string userName { get { return "local"; } }
        public string id { get { return "0"; } }
        public bool underage { get { return false; } }

        public void Authenticate(Action<bool> callback)
        {
            callback(true);
        }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    // The game runs on Android; nothing of Game Center is called.
    public static class GameCenterPlatform
    {
    }
}
