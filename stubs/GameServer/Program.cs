// Stands in for the game's server (the real one can't be had): the command line that starts it.
using System;
using System.IO;
using System.Net;

namespace SmashGameServer
{
    /// <summary>
    /// GameServer [--port N] [--data DIR] [--update VERSION FILE [--forced]]: answers the game's
    /// messages on http://127.0.0.1:N/smashMsg (default port 8090) and serves the files under DIR by
    /// GET; with --update, the version check offers game version VERSION, whose package is DIR/FILE
    /// (with --forced, as a forced update).
    /// Runs until Ctrl+C or until the process is stopped.
    /// </summary>
    public static class Program
    {
        private const int DEFAULT_PORT = 8090;

        public static int Main(string[] args)
        {
            int port = DEFAULT_PORT;
            string dataDir = null;
            string updateVersion = null;
            string updateFile = null;
            bool forced = false;

            for (int i = 0; i < args.Length; i++)
            {
                string arg = args[i];
                bool hasValue = i + 1 < args.Length;
                if (arg == "--port" && hasValue)
                {
                    if (!int.TryParse(args[++i], out port) || port <= 0 || port > 65535)
                    {
                        return Usage("bad port: " + args[i]);
                    }
                }
                else if (arg == "--update" && i + 2 < args.Length)
                {
                    updateVersion = args[++i];
                    updateFile = args[++i];
                }
                else if (arg == "--forced")
                {
                    forced = true;
                }
                else if (arg == "--data" && hasValue)
                {
                    dataDir = args[++i];
                }
                else
                {
                    return Usage("unknown argument: " + arg);
                }
            }

            if (dataDir != null && !Directory.Exists(dataDir))
            {
                return Usage("no such data folder: " + dataDir);
            }

            PlayerState player = new PlayerState();
            MessageHandler handler = new MessageHandler(player, dataDir);
            if (updateVersion != null)
            {
                if (dataDir == null || !File.Exists(Path.Combine(dataDir, updateFile)))
                {
                    return Usage("no such package in the data folder: " + updateFile);
                }
                handler.Update = new GameUpdate(updateVersion, Path.Combine(dataDir, updateFile), "http://127.0.0.1:" + port + "/" + updateFile) { Forced = forced };
            }
            GameHttpServer server = new GameHttpServer(port, dataDir, handler);

            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                server.Stop();
            };

            try
            {
                server.Run();
            }
            catch (HttpListenerException ex)
            {
                Console.Error.WriteLine("GameServer: cannot listen on port " + port + ": " + ex.Message);
                return 1;
            }
            return 0;
        }

        private static int Usage(string problem)
        {
            Console.Error.WriteLine("GameServer: " + problem);
            Console.Error.WriteLine("usage: GameServer [--port N] [--data DIR] [--update VERSION FILE [--forced]]");
            return 2;
        }
    }
}
