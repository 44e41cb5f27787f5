// Stands in for the game's server: the HTTP side. POST /smashMsg carries one protobuf Message in
// and one MessagePackage out, both through the project's own EldaNor; GET serves the data folder,
// and GET .../db?p=PLATFORM the viewer's character database version (AssetDatabase).
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// Listens on 127.0.0.1 and serves one request at a time (the game has only one message in
    /// flight anyway), so the player state needs no locking.
    /// </summary>
    public class GameHttpServer
    {
        private const string MESSAGE_PATH = "/smashMsg";
        private const string BINARY_TYPE = "application/octet-stream";

        private readonly HttpListener m_listener = new HttpListener();
        private readonly global::EldaNor m_serializer = new global::EldaNor();
        private readonly MessageHandler m_handler;
        private readonly string m_dataDir;
        private readonly int m_port;
        private volatile bool m_stopping;

        public GameHttpServer(int port, string dataDir, MessageHandler handler)
        {
            m_port = port;
            m_handler = handler;
            m_dataDir = dataDir == null ? null : Path.GetFullPath(dataDir);
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        /// <summary>
        /// Starts listening, unless it does already. Throws HttpListenerException when the port
        /// can't be had.
        /// </summary>
        public void Start()
        {
            if (m_listener.IsListening)
            {
                return;
            }
            m_listener.Start();
            Console.WriteLine("GameServer listening on http://127.0.0.1:" + m_port + "/ (messages at "
                + MESSAGE_PATH + ", files from " + (m_dataDir ?? "nowhere") + ")");
        }

        /// <summary>
        /// Starts listening (see Start) and serves until Stop is called.
        /// </summary>
        public void Run()
        {
            Start();

            while (!m_stopping)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception ex)
                {
                    if (m_stopping)
                    {
                        break;
                    }
                    Console.Error.WriteLine("GameServer: " + ex.Message);
                    continue;
                }

                try
                {
                    Serve(context);
                }
                catch (ObjectDisposedException)
                {
                    // HttpListener has already answered this request itself (e.g. 411 for a body
                    // without a length).
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("GameServer: request failed: " + ex);
                    TryRespond(context, 500, Encoding.UTF8.GetBytes("server error\n"), "text/plain");
                }
            }
            Console.WriteLine("GameServer stopped");
        }

        public void Stop()
        {
            m_stopping = true;
            m_listener.Stop();
        }

        private void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;

            if (path == MESSAGE_PATH)
            {
                if (request.HttpMethod != "POST")
                {
                    Respond(context, 405, Encoding.UTF8.GetBytes("POST only\n"), "text/plain");
                    return;
                }
                ServeMessage(context);
            }
            else if (request.HttpMethod == "GET" && path.EndsWith(AssetDatabase.CHECK_PATH))
            {
                byte[] answer = AssetDatabase.CheckDB(m_dataDir, path, request.QueryString["p"]);
                Console.WriteLine("GET " + request.Url.PathAndQuery + " -> " + (answer == null ? "404" : answer.Length + " bytes"));
                Respond(context, answer == null ? 404 : 200, answer ?? Encoding.UTF8.GetBytes("not found\n"), BINARY_TYPE);
            }
            else if (request.HttpMethod == "GET")
            {
                ServeFile(context, path);
            }
            else
            {
                Respond(context, 405, Encoding.UTF8.GetBytes("GET only\n"), "text/plain");
            }
        }

        private void ServeMessage(HttpListenerContext context)
        {
            byte[] input = ReadAll(context.Request.InputStream);

            Message message = null;
            try
            {
                message = m_serializer.Deserialize(new MemoryStream(input), null, typeof(Message)) as Message;
            }
            catch (Exception ex)
            {
                Console.WriteLine("<- unreadable message: " + ex.Message);
            }
            if (message == null || message.head == null)
            {
                Console.WriteLine("<- not a Message (" + input.Length + " bytes) -> 400");
                Respond(context, 400, Encoding.UTF8.GetBytes("not a Message\n"), "text/plain");
                return;
            }

            Console.WriteLine("<- " + message.head.message_id + Describe(message.head));
            MessagePackage package = m_handler.Handle(message);
            foreach (Message reply in package.message)
            {
                Console.WriteLine("-> " + reply.head.message_id + " " + reply.head.error_code);
            }

            MemoryStream output = new MemoryStream();
            m_serializer.Serialize(output, package);
            Respond(context, 200, output.ToArray(), BINARY_TYPE);
        }

        /// <summary>
        /// A file under the data folder by its URL path. An asset bundle (name.ext) that is a folder
        /// of plain files in the data is sent as a zip of that folder; "update?v=N" beside a
        /// manifest.csv answers the update check (AssetUpdates). A Range of one span within the file
        /// is answered as HTTP does: 206, that span and its Content-Range. Anything else,
        /// or a path that leads out of the folder, is 404.
        /// </summary>
        private void ServeFile(HttpListenerContext context, string urlPath)
        {
            byte[] bytes = null;
            if (m_dataDir != null)
            {
                string relative = Uri.UnescapeDataString(urlPath).TrimStart('/');
                string full = Path.GetFullPath(Path.Combine(m_dataDir, relative));
                string folder = Path.ChangeExtension(full, null);
                bool inside = full.StartsWith(m_dataDir + Path.DirectorySeparatorChar, StringComparison.Ordinal);
                if (inside && File.Exists(full))
                {
                    bytes = File.ReadAllBytes(full);
                }
                else if (inside && Directory.Exists(folder))
                {
                    MemoryStream zip = new MemoryStream();
                    ZipFile.CreateFromDirectory(folder, zip);
                    bytes = zip.ToArray();
                }
                else if (inside && Path.GetFileName(full) == "update" && File.Exists(Path.Combine(Path.GetDirectoryName(full), "manifest.csv")))
                {
                    bytes = AssetUpdates.Answer(Path.Combine(Path.GetDirectoryName(full), "manifest.csv"), context.Request.QueryString["v"]);
                }
            }

            if (bytes == null)
            {
                Console.WriteLine("GET " + urlPath + " -> 404");
                Respond(context, 404, Encoding.UTF8.GetBytes("not found\n"), "text/plain");
                return;
            }
            RangeHeaderValue range;
            if (RangeHeaderValue.TryParse(context.Request.Headers["Range"], out range) && range.Unit == "bytes" && range.Ranges.Count == 1
                && range.Ranges.First().From < bytes.Length)
            {
                int from = (int)range.Ranges.First().From.Value;
                int to = (int)Math.Min(range.Ranges.First().To ?? bytes.Length - 1, bytes.Length - 1);
                Console.WriteLine("GET " + urlPath + " bytes " + from + "-" + to + " -> " + (to - from + 1) + " of " + bytes.Length + " bytes");
                context.Response.AddHeader("Content-Range", "bytes " + from + "-" + to + "/" + bytes.Length);
                Respond(context, 206, new ArraySegment<byte>(bytes, from, to - from + 1).ToArray(), BINARY_TYPE);
                return;
            }
            Console.WriteLine("GET " + urlPath + " -> " + bytes.Length + " bytes");
            Respond(context, 200, bytes, BINARY_TYPE);
        }

        private static string Describe(MessageHead head)
        {
            StringBuilder text = new StringBuilder();
            if (head.sidSpecified)
            {
                text.Append(" sid=").Append(head.sid);
            }
            if (head.user_idSpecified)
            {
                text.Append(" user=").Append(head.user_id);
            }
            return text.ToString();
        }

        private static byte[] ReadAll(Stream stream)
        {
            MemoryStream buffer = new MemoryStream();
            stream.CopyTo(buffer);
            return buffer.ToArray();
        }

        private static void Respond(HttpListenerContext context, int status, byte[] body, string contentType)
        {
            HttpListenerResponse response = context.Response;
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        private static void TryRespond(HttpListenerContext context, int status, byte[] body, string contentType)
        {
            try
            {
                Respond(context, status, body, contentType);
            }
            catch (Exception)
            {
                // The answer was already under way or the client has gone; nothing more to say.
            }
        }
    }
}
