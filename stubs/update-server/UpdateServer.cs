// Stand-in for the update server http://www.mibevel.example/test/wordlearn/web/update.php that
// MyTool.readNewVersion asks. It listens on 127.0.0.1; the program reaches it through the
// http_proxy environment variable (http_proxy=http://127.0.0.1:PORT), so MyTool's URL stays as
// it is. It offers one latest version and compares the "version" the request sends with it.
//
//   mono UpdateServer.exe PORT latest.txt
//       latest.txt: version, release date, file size, download URL, then the release notes
//   mono UpdateServer.exe PORT VERSION DATE SIZE URL [NOTES...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UpdateServer
{
    /// <summary>
    /// Answers update.php the way MyTool reads it: HAS_NEW_VERSION with the details for an older
    /// version, NO_NEW_VERSION with a line naming the latest for the same or a newer one.
    /// </summary>
    public class Server
    {
        public string Version, Date, Size, Url, Notes;
        public int Port;
        private TcpListener listener;

        /// <summary>release: version, date, size, URL, then the lines of the notes</summary>
        public Server(IList<string> release)
        {
            Version = release[0];
            Date = release[1];
            Size = release[2];
            Url = release[3];
            Notes = string.Join("\r\n", release.Skip(4));
        }

        /// <summary>Listens on 127.0.0.1:port (0 = a free port, then read Port) on a background thread.</summary>
        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Thread thread = new Thread(serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                using (client)
                {
                    try
                    {
                        answer(client.GetStream());
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }

        private void answer(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            // "GET http://host/path?query HTTP/1.1" through a proxy, "GET /path?query HTTP/1.1" directly
            string[] request = (reader.ReadLine() ?? "").Split(' ');
            while (!string.IsNullOrEmpty(reader.ReadLine()))
            {
            }
            string status = "404 Not Found";
            string body = "not found";
            if (request.Length == 3)
            {
                Uri uri = new Uri(new Uri("http://127.0.0.1/"), request[1]);
                if (uri.AbsolutePath.EndsWith("/update.php"))
                {
                    status = "200 OK";
                    body = reply(query(uri.Query));
                }
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + (request.Length > 1 ? request[1] : "?") + " -> " + status);
            byte[] content = Encoding.UTF8.GetBytes(body);
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\n"
                + "Content-Type: text/plain; charset=utf-8\r\n"
                + "Content-Length: " + content.Length + "\r\n"
                + "Connection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(content, 0, content.Length);
        }

        private static Dictionary<string, string> query(string text)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string pair in text.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = pair.IndexOf('=');
                string key = i < 0 ? pair : pair.Substring(0, i);
                values[Uri.UnescapeDataString(key)] = i < 0 ? "" : Uri.UnescapeDataString(pair.Substring(i + 1));
            }
            return values;
        }

        /// <summary>The reply to update.php for the request's parameters.</summary>
        private string reply(Dictionary<string, string> values)
        {
            string asked;
            values.TryGetValue("version", out asked);
            System.Version current, latest;
            bool older = !(System.Version.TryParse(number(asked), out current)
                && System.Version.TryParse(number(Version), out latest) && current >= latest);
            if (older)
            {
                return "HAS_NEW_VERSION\r\n" + Version + "\r\n" + Date + "\r\n" + Size + "\r\n" + Url + "\r\n" + Notes;
            }
            return "NO_NEW_VERSION\r\n当前版本 " + asked + " 已是最新版本。\r\n最新版本：" + Version + "（" + Date + "）";
        }

        /// <summary>"2.0.0+build" or "2.0.0-beta": only the number before + or - counts</summary>
        private static string number(string version)
        {
            return (version ?? "").Split('+', '-')[0];
        }

        public static int Main(string[] args)
        {
            if (args.Length != 2 && args.Length < 5)
            {
                Console.Error.WriteLine("usage: UpdateServer PORT latest.txt | UpdateServer PORT VERSION DATE SIZE URL [NOTES...]");
                return 1;
            }
            IList<string> release = args.Length == 2 ? File.ReadAllLines(args[1], Encoding.UTF8) : args.Skip(1).ToArray();
            Server server = new Server(release);
            server.Start(int.Parse(args[0]));
            Console.WriteLine("update server stand-in on 127.0.0.1:" + server.Port + ", latest " + server.Version
                + "; start the program with http_proxy=http://127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
