using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace KonektorClient.Tests
{
    /// <summary>
    /// The Konektor server stand-in (stubs/konektor-server), run with node on a port of its own.
    /// </summary>
    internal sealed class KonektorServer : IDisposable
    {
        static int nextPort = 3100;

        readonly List<string> lines = new List<string>();
        Process process;
        internal readonly int Port = Interlocked.Increment(ref nextPort);

        internal KonektorServer()
        {
            Start();
        }

        internal Uri Uri => new Uri($"http://127.0.0.1:{Port}/");

        internal void Start()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(Path.Combine(folder, "stubs", "konektor-server", "server.js")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            var start = new ProcessStartInfo("node", "server.js")
            {
                WorkingDirectory = Path.Combine(folder, "stubs", "konektor-server"),
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            start.EnvironmentVariables["PORT"] = Port.ToString();
            process = Process.Start(start);
            process.OutputDataReceived += (sender, e) => { lock (lines) if (e.Data != null) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            WaitFor("listening");
        }

        internal void Stop()
        {
            process.Kill();
            process.WaitForExit();
            lock (lines) lines.Clear();
        }

        /// <summary>
        /// The first line the server printed that starts with start and contains the given text, waiting up to the seconds.
        /// With pump, the calling thread's messages are pumped while it waits: the socket's own continuations run on the
        /// message loop of the thread that made or changed it, as the running program's loop does.
        /// </summary>
        internal string WaitFor(string start, string text = "", int seconds = 10, bool pump = false)
        {
            for (int i = 0; i < seconds * 10; i++)
            {
                if (pump) System.Windows.Forms.Application.DoEvents();
                lock (lines)
                {
                    string line = lines.FirstOrDefault(l => l.StartsWith(start) && l.Contains(text)) ?? lines.FirstOrDefault(l => l == start);
                    if (line != null) return line;
                }
                Thread.Sleep(100);
            }
            return null;
        }

        /// <summary>
        /// The first argument of the first such event that a client sent.
        /// </summary>
        internal JToken Argument(string eventName, string text = "")
        {
            string line = WaitFor(eventName, text);
            return JArray.Parse(line.Substring(line.IndexOf(' ') + 1))[0];
        }

        /// <summary>
        /// The XML that a client sent back in the first such exchange.
        /// </summary>
        internal System.Xml.XmlDocument Answer(string eventName, string text)
        {
            var document = new System.Xml.XmlDocument();
            document.LoadXml((string)Argument(eventName, text)["data"]);
            return document;
        }

        internal void Emit(string eventName, string json)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.UploadString($"{Uri}emit/{eventName}", json);
            }
        }

        internal byte[] File(string name)
        {
            using (var client = new WebClient())
            {
                return client.DownloadData($"{Uri}files/{name}");
            }
        }

        public void Dispose()
        {
            process.Kill();
        }
    }
}
