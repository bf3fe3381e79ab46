// The host-facing part of the engine stand-in: what Unity's player does around the scripts. It registers
// the scenes a host builds, loads them, runs frames, presses keys, holds the on-screen stick, and collects
// what the stand-ins report (Android calls, URLs, quit, Play Games screens) and the errors scripts raise.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace StandIn
{
    public static class Host
    {
        public static readonly List<string> Reports = new List<string>();
        public static readonly List<string> Errors = new List<string>();
        public static event Action<string> Reported;
        public static bool QuitRequested;
        public static float StickX, StickY;

        public static void Report(string line)
        {
            Reports.Add(line);
            Reported?.Invoke(line);
        }

        /// <summary>Builds the scene's objects when it loads; Awake and OnEnable run after it has built them.</summary>
        public static void RegisterScene(int buildIndex, Action build) { World.scenes[buildIndex] = build; }

        public static void LoadScene(int buildIndex)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(buildIndex);
            Frame();
        }

        public static void Frame() { World.Tick(); }

        public static void Wait(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 60); i > 0; i--) World.Tick();
        }

        public static void PressKey(KeyCode key)
        {
            World.keysDown.Add(key);
            World.Tick();
        }

        /// <summary>All live objects, active or not, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects { get { return World.objects; } }

        /// <summary>What the player does when the app closes: every object goes (OnDisable runs) and
        /// PlayerPrefs is written.</summary>
        public static void Shutdown()
        {
            World.Reset();
            PlayerPrefs.Save();
        }

        /// <summary>An empty world, no reports, the stick let go, Play Games signed out and forgotten,
        /// and PlayerPrefs read again from its file.</summary>
        public static void Reset()
        {
            World.Reset();
            Reports.Clear();
            Errors.Clear();
            StickX = StickY = 0;
            QuitRequested = false;
            GooglePlayGames.PlayGamesPlatform.Forget();
            PlayerPrefs.Forget();
        }
    }
}
