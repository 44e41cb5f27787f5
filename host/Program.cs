using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using UnityEngine;

/// <summary>
/// Host [--data DIR] [--seconds N]: loads the boot scene from the data folder (default
/// 003_PrefabEvolution/data) and runs the frame loop in real time until the game quits, or for N
/// seconds.
/// </summary>
public static class Program
{
    const float FRAME_TIME = 1f / 30f;

    public static int Main(string[] args)
    {
        string dataPath = BootScene.DEFAULT_DATA_PATH;
        double seconds = double.PositiveInfinity;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--data" && i + 1 < args.Length)
            {
                dataPath = args[++i];
            }
            else if (args[i] == "--seconds" && i + 1 < args.Length && double.TryParse(args[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
            {
                i++;
            }
            else
            {
                Console.Error.WriteLine("usage: Host [--data DIR] [--seconds N]");
                return 2;
            }
        }

        BootScene.Load(dataPath);

        Stopwatch clock = Stopwatch.StartNew();
        while (!EngineLoop.QuitRequested && clock.Elapsed.TotalSeconds < seconds)
        {
            double frameStart = clock.Elapsed.TotalSeconds;
            EngineLoop.Step(FRAME_TIME);
            double rest = FRAME_TIME - (clock.Elapsed.TotalSeconds - frameStart);
            if (rest > 0)
            {
                Thread.Sleep(TimeSpan.FromSeconds(rest));
            }
        }
        return 0;
    }
}
