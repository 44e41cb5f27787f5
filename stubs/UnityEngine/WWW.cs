// Stand-in for Unity's UnityEngine.WWW: a download over HTTP(S) or from a local file, taken in between frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// A download: real HTTP(S) through HttpClient, or a local file for file:// URLs (or a plain
    /// path). It runs in the background; its result is taken in at the start of a frame, so isDone
    /// turns true between frames only. While downloads are running, each frame waits up to its own
    /// deltaTime of real time for one to finish, so the game's time keeps pace with the network.
    /// </summary>
    public sealed class WWW : IDisposable
    {
        private static readonly HttpClient s_http = CreateClient();
        private static readonly List<WWW> s_pending = new List<WWW>();

        private readonly string m_url;
        private readonly bool m_isPost;
        private readonly CancellationTokenSource m_cancel = new CancellationTokenSource();
        private Task<Result> m_task;
        private bool m_isDone;
        private bool m_disposed;
        private string m_error;
        private byte[] m_bytes = new byte[0];
        private string m_text;
        private AssetBundle m_assetBundle;
        private bool m_assetBundleMade;
        private volatile bool m_uploaded;

        private sealed class Result
        {
            public string Error;
            public byte[] Bytes;
        }

        private static HttpClient CreateClient()
        {
            HttpClientHandler handler = new HttpClientHandler { AutomaticDecompression = DecompressionMethods.All };
            HttpClient client = new HttpClient(handler);
            client.Timeout = TimeSpan.FromSeconds(60);
            return client;
        }

        public WWW(string url)
        {
            m_url = url;
            Begin(null, null);
        }

        public WWW(string url, byte[] postData)
        {
            m_url = url;
            m_isPost = postData != null;
            Begin(postData, null);
        }

        private WWW(string url, string cacheFile)
        {
            m_url = url;
            Begin(null, cacheFile);
        }

        public static WWW LoadFromCacheOrDownload(string url, int version)
        {
            return LoadFromCacheOrDownload(url, version, 0);
        }

        /// <summary>
        /// The download cache's copy of url at this version when it holds one (Caching); else a
        /// download that the cache keeps when it arrives whole. The CRC is not checked.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc)
        {
            return new WWW(url, Caching.PathOf(url, version));
        }

        // ---- state ---------------------------------------------------------------------------

        public string url { get { return m_url; } }
        public bool isDone { get { return m_isDone; } }
        /// <summary>
        /// Unlike Unity's WWW, which reports a fraction that grows as the download advances,
        /// progress here stays 0 until the result is taken in at a frame's start and then jumps
        /// straight to 1.
        /// </summary>
        public float progress { get { return m_isDone ? 1f : 0f; } }
        /// <summary>1 once the request was sent (its answer began to arrive), or for a GET.</summary>
        public float uploadProgress { get { return m_isDone || !m_isPost || m_uploaded ? 1f : 0f; } }

        /// <summary>Null on success; the reason otherwise ("404 Not Found", "Couldn't connect to host ...").</summary>
        public string error { get { return m_isDone ? m_error : null; } }

        public byte[] bytes
        {
            get { return m_isDone ? m_bytes : new byte[0]; }
        }

        public string text
        {
            get
            {
                if (!m_isDone) return "";
                return m_text ?? (m_text = TextAsset.DecodeText(m_bytes));
            }
        }

        public Texture2D texture
        {
            get
            {
                Texture2D tex = new Texture2D(2, 2);
                if (m_isDone) tex.LoadImage(m_bytes);
                return tex;
            }
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (!m_isDone || m_error != null) return null;
                if (!m_assetBundleMade)
                {
                    m_assetBundleMade = true;
                    m_assetBundle = AssetBundle.FromBytes(m_bytes, m_url);
                }
                return m_assetBundle;
            }
        }

        public void Dispose()
        {
            if (m_disposed) return;
            m_disposed = true;
            if (!m_isDone)
            {
                m_cancel.Cancel();
                s_pending.Remove(this);
            }
        }

        // ---- running -------------------------------------------------------------------------

        private void Begin(byte[] postData, string cacheFile)
        {
            s_pending.Add(this);
            string url = m_url ?? "";
            CancellationToken token = m_cancel.Token;
            if (cacheFile != null && File.Exists(cacheFile))
            {
                Console.WriteLine("[engine] From the download cache: " + url + " (version " + Path.GetExtension(cacheFile).TrimStart('.') + ")");
                m_task = Task.Run(() => ReadFile(cacheFile));
            }
            else if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                m_task = Task.Run(() => Http(url, postData, token, () => m_uploaded = true));
            else
                m_task = Task.Run(() => ReadFile(url));
            if (cacheFile != null)
                m_task = m_task.ContinueWith(done => Keep(done.Result, cacheFile));
        }

        private static Result Keep(Result result, string cacheFile)
        {
            if (result.Error == null && !File.Exists(cacheFile))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(cacheFile));
                File.WriteAllBytes(cacheFile, result.Bytes);
            }
            return result;
        }

        private static Result ReadFile(string url)
        {
            string path = url;
            if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                path = Uri.UnescapeDataString(path.Substring("file://".Length));
                // file:///C:/x on Windows
                if (Path.DirectorySeparatorChar == '\\' && path.Length > 2 && path[0] == '/' && path[2] == ':') path = path.Substring(1);
            }
            else if (url.Contains("://"))
            {
                return new Result { Error = "Unsupported protocol in " + url };
            }
            // A bundle built into the game is a folder of plain asset files beside where its file would be.
            string folder = Path.ChangeExtension(path, null);
            if (!File.Exists(path) && Directory.Exists(folder))
            {
                return new Result { Bytes = AssetBundle.Pack(folder) };
            }
            try
            {
                return new Result { Bytes = File.ReadAllBytes(path) };
            }
            catch (Exception)
            {
                return new Result { Error = "Couldn't open file " + path };
            }
        }

        private static async Task<Result> Http(string url, byte[] postData, CancellationToken token, Action uploaded)
        {
            try
            {
                using (HttpRequestMessage request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url))
                {
                    if (postData != null)
                    {
                        request.Content = new ByteArrayContent(postData);
                        request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                    }
                    using (HttpResponseMessage response = await s_http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false))
                    {
                        uploaded();
                        byte[] body = await response.Content.ReadAsByteArrayAsync(token).ConfigureAwait(false);
                        Result r = new Result { Bytes = body };
                        if (!response.IsSuccessStatusCode) r.Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                        return r;
                    }
                }
            }
            catch (OperationCanceledException) when (!token.IsCancellationRequested)
            {
                return new Result { Error = "Timed out: " + url };
            }
            catch (OperationCanceledException)
            {
                return new Result { Error = "Aborted" };
            }
            catch (HttpRequestException e)
            {
                return new Result { Error = "Couldn't connect to host (" + e.Message + ")" };
            }
            catch (Exception e)
            {
                return new Result { Error = e.Message };
            }
        }

        private void Complete()
        {
            Result r;
            try
            {
                r = m_task.Result;
            }
            catch (Exception e)
            {
                r = new Result { Error = e.GetBaseException().Message };
            }
            m_error = r.Error;
            m_bytes = r.Bytes ?? new byte[0];
            m_isDone = true;
        }

        /// <summary>Takes in the finished downloads; waits up to deltaTime for one if none has finished.</summary>
        internal static void PollAll(float deltaTime)
        {
            if (s_pending.Count == 0) return;
            bool anyDone = false;
            foreach (WWW w in s_pending)
                if (w.m_task.IsCompleted) { anyDone = true; break; }
            if (!anyDone && deltaTime > 0f)
            {
                Task[] tasks = new Task[s_pending.Count];
                for (int i = 0; i < tasks.Length; i++) tasks[i] = s_pending[i].m_task;
                Task.WaitAny(tasks, TimeSpan.FromSeconds(Math.Min(deltaTime, 1f)));
            }
            foreach (WWW w in s_pending.ToArray())
            {
                if (!w.m_task.IsCompleted) continue;
                s_pending.Remove(w);
                w.Complete();
            }
        }

        internal static void ResetAll()
        {
            foreach (WWW w in s_pending.ToArray()) w.Dispose();
            s_pending.Clear();
        }
    }
}
