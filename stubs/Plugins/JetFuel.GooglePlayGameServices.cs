// Stand-in for the JetFuel Google Play Games plugin (JetFuel.GooglePlayGameServices): no account exists.
using System.Collections.Generic;
using UnityEngine;

namespace JetFuel.GooglePlayGameServices
{
    /// <summary>
    /// Records every call in Calls, e.g. "Login(True, True)" or
    /// "SubmitLeaderboardScore(LEADERBOARD_ID_PLACEHOLDER, 12)", and logs it. Login finds no
    /// account, so Authenicated stays false until a test calls SignInForTest.
    /// </summary>
    public class GameSocialAdapter
    {
        private static GameSocialAdapter instance;

        public static GameSocialAdapter Instance
        {
            get
            {
                if (instance == null) instance = new GameSocialAdapter();
                return instance;
            }
        }

        public readonly List<string> Calls = new List<string>();

        public bool Authenicated { get; private set; }

        public static void SignInForTest()
        {
            Instance.Record("SignInForTest()");
            Instance.Authenicated = true;
        }

        public void Login(bool interactive, bool showResult)
        {
            Record("Login(" + interactive + ", " + showResult + ")");
        }

        public void LoginGPGS(bool interactive, bool showResult)
        {
            Record("LoginGPGS(" + interactive + ", " + showResult + ")");
        }

        public void Logout()
        {
            Record("Logout()");
            Authenicated = false;
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            Record("ShowLeaderboardUI(" + leaderboardId + ")");
        }

        public void ShowAchievementsUI()
        {
            Record("ShowAchievementsUI()");
        }

        public void SubmitLeaderboardScore(string leaderboardId, long score)
        {
            Record("SubmitLeaderboardScore(" + leaderboardId + ", " + score + ")");
        }

        private void Record(string call)
        {
            Calls.Add(call);
            Debug.Log("GameSocialAdapter." + call + (Authenicated ? "" : " [not signed in]"));
        }
    }
}
