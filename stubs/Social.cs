// Stand-in for Unity's social API (UnityEngine.Social, UnityEngine.SocialPlatforms and its GameCenter
// namespace) and for the Play Games plug-in (GooglePlayGames, GooglePlayGames.BasicApi). Not a sign-in
// service: signing in always succeeds with a local player (the machine's user name); achievement progress,
// increments and leaderboard scores are recorded while signed in and refused when not, and the two screens
// print what is recorded. Only the members the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        string userName { get; }
        Texture2D image { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    /// <summary>Present so that the scripts' using directive resolves; no member is called.</summary>
    public class GameCenterPlatform { }
}

namespace UnityEngine
{
    public static class Social
    {
        /// <summary>
        /// Null until PlayGamesPlatform.Activate runs and again after Host.Reset, so the calls
        /// below throw before that, unlike Unity, where Social.Active falls back to a default
        /// platform.
        /// </summary>
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser { get { return Active.localUser; } }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
        public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
        public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
    }
}

namespace GooglePlayGames.BasicApi
{
    /// <summary>What the platform has recorded for one achievement.</summary>
    public class Achievement
    {
        public string Id;
        public bool IsRevealed, IsUnlocked;
        public double Progress;
        public int CurrentSteps;
    }
}

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;
    using UnityEngine;

    public class PlayGamesPlatform : ISocialPlatform
    {
        class LocalPlayer : ILocalUser
        {
            public bool authenticated { get; set; }
            public string userName { get { return authenticated ? Environment.UserName : string.Empty; } }
            public Texture2D image { get; } = new Texture2D(96, 96);
            public void Authenticate(Action<bool> callback) { authenticated = true; callback(true); }
        }

        static PlayGamesPlatform instance;
        readonly LocalPlayer player = new LocalPlayer();
        public readonly Dictionary<string, Achievement> Achievements = new Dictionary<string, Achievement>();
        public readonly Dictionary<string, long> Scores = new Dictionary<string, long>();

        public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }
        public static PlayGamesPlatform Activate() { Social.Active = Instance; return Instance; }
        internal static void Forget() { instance = null; Social.Active = null; }

        public ILocalUser localUser { get { return player; } }
        /// <summary>
        /// The silent flag is ignored and sign-in succeeds at once, unlike the plug-in, where a
        /// sign-in can fail.
        /// </summary>
        public void Authenticate(Action<bool> callback, bool silent) { player.Authenticate(callback); }
        public void SignOut() { player.authenticated = false; }

        Achievement Record(string id)
        {
            if (!Achievements.TryGetValue(id, out Achievement a)) Achievements[id] = a = new Achievement { Id = id };
            return a;
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool ok = player.authenticated && achievementID != null;
            if (ok)
            {
                Achievement a = Record(achievementID);
                a.IsRevealed = true;
                a.Progress = Math.Max(a.Progress, progress);
                a.IsUnlocked |= progress >= 100.0;
            }
            callback(ok);
        }

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
        {
            bool ok = player.authenticated && achievementID != null;
            // Steps are only added up, since no total is known here, so this never unlocks an
            // achievement, unlike Play Games, which unlocks it once its steps reach the total.
            if (ok) { Achievement a = Record(achievementID); a.IsRevealed = true; a.CurrentSteps += steps; }
            callback(ok);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            bool ok = player.authenticated && board != null;
            if (ok) Scores[board] = Scores.TryGetValue(board, out long best) ? Math.Max(best, score) : score;
            callback(ok);
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            StandIn.Host.Report("leaderboard " + leaderboardId + ": "
                + (leaderboardId != null && Scores.TryGetValue(leaderboardId, out long best) ? player.userName + " " + best : "no score"));
        }

        public void ShowAchievementsUI()
        {
            StandIn.Host.Report("achievements: " + (Achievements.Count == 0 ? "none" : string.Join(", ",
                Achievements.Values.OrderBy(a => a.Id).Select(a => a.Id + (a.IsUnlocked ? " unlocked" : a.CurrentSteps > 0 ? " " + a.CurrentSteps + " steps" : " revealed")))));
        }
    }
}

namespace CnControls
{
    /// <summary>Stand-in for CN Controls' input manager: the axes of the on-screen stick the host holds.</summary>
    public static class CnInputManager
    {
        public static float GetAxis(string axisName)
        {
            return axisName == "Horizontal" ? StandIn.Host.StickX : axisName == "Vertical" ? StandIn.Host.StickY : 0f;
        }
    }
}
