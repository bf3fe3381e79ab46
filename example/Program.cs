using System;
using UnityEngine;
using StandIn;

/// <summary>
/// The host: does Unity's part for the game's scripts. It builds and loads scene 0, then reads one command a
/// line from standard input (see Player) and prints what the stand-ins report as it happens.
/// STANDIN_SEED fixes Random; STANDIN_PREFS names the PlayerPrefs file.
/// </summary>
public static class Program
{
    public static int Main()
    {
        if (int.TryParse(Environment.GetEnvironmentVariable("STANDIN_SEED"), out int seed)) UnityEngine.Random.InitState(seed);
        Host.Reported += line => Console.WriteLine("  * " + line);
        Scenes.Register();
        Host.LoadScene(0);
        Host.Wait(0.5f);
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            if (line.Trim().Length > 0 && !line.TrimStart().StartsWith("#")) Console.WriteLine("> " + line.Trim());
            string answer = Player.Run(line);
            if (answer.Length > 0) Console.WriteLine(answer);
        }
        Host.Shutdown();
        return 0;
    }
}
