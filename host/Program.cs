using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using UnityEngine;

/// <summary>
/// Host [--data DIR] [--scene NAME] [--seconds N]: loads the scene NAME (default the boot scene,
/// Game) from the data folder (default 003_PrefabEvolution/data) and runs the frame loop in real
/// time until the game quits, or for N seconds. The player's commands (HostInput) come from standard input, one a line, each carried
/// out between two frames; from a redirected file they run as a script.
/// </summary>
public static class Program
{
    const float FRAME_TIME = 1f / 30f;

    static readonly Stopwatch s_clock = new Stopwatch();
    static double s_seconds = double.PositiveInfinity;

    public static int Main(string[] args)
    {
        string dataPath = BootScene.DEFAULT_DATA_PATH;
        string scene = BootScene.SCENE_NAME;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--data" && i + 1 < args.Length)
            {
                dataPath = args[++i];
            }
            else if (args[i] == "--scene" && i + 1 < args.Length)
            {
                scene = args[++i];
            }
            else if (args[i] == "--seconds" && i + 1 < args.Length && double.TryParse(args[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out s_seconds))
            {
                i++;
            }
            else
            {
                Console.Error.WriteLine("usage: Host [--data DIR] [--scene NAME] [--seconds N]");
                return 2;
            }
        }

        BlockingCollection<string> commands = new BlockingCollection<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                commands.Add(line);
            }
        });
        reader.IsBackground = true;
        reader.Start();

        BootScene.Load(dataPath, scene);
        HostInput input = new HostInput(Console.Out, Frame, FRAME_TIME);

        s_clock.Start();
        while (Running())
        {
            string command;
            if (commands.TryTake(out command))
            {
                input.Run(command);
            }
            else
            {
                Frame();
            }
        }
        return 0;
    }

    static bool Running()
    {
        return !EngineLoop.QuitRequested && s_clock.Elapsed.TotalSeconds < s_seconds;
    }

    // One frame in real time; none past the time the host was given.
    static void Frame()
    {
        if (s_clock.Elapsed.TotalSeconds >= s_seconds)
        {
            return;
        }
        double frameStart = s_clock.Elapsed.TotalSeconds;
        EngineLoop.Step(FRAME_TIME);
        double rest = FRAME_TIME - (s_clock.Elapsed.TotalSeconds - frameStart);
        if (rest > 0)
        {
            Thread.Sleep(TimeSpan.FromSeconds(rest));
        }
    }
}
