// Stand-in for the web services the plug-ins call (MusicBrainz, Last.fm, Amazon, AcoustID,
// Discogs and the image hosts), which can't be reached here. It is the HTTP proxy the plug-ins
// are pointed at: it answers each proxied request with the file stored for it under a data
// folder, else 404. It holds no answers of its own.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace WebServices
{
    public static class WebServicesStub
    {
        /// <summary>
        /// The query parameters that pick a record, in the order they are added to its path.
        /// </summary>
        static readonly string[] IdentifyingParameters = { "method", "puid", "mbid", "artist", "ItemId", "fingerprint" };

        public static void Main(string[] args)
        {
            int port = Start(args[0], int.Parse(args[1]));
            Console.WriteLine("Serving " + args[0] + " on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Listens on 127.0.0.1 (port 0 takes a free one) and returns the port.
        /// </summary>
        public static int Start(string dataFolder, int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(_ => Answer(client, dataFolder));
                }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>
        /// The record of an absolute URL: host and path, then the value of each identifying
        /// parameter, e.g. ws.audioscrobbler.com/2.0/artist.getinfo/MBID.
        /// </summary>
        static string RecordPath(string dataFolder, Uri url)
        {
            string path = url.Host + Uri.UnescapeDataString(url.AbsolutePath).TrimEnd('/');
            var query = HttpUtility.ParseQueryString(url.Query);
            foreach (string name in IdentifyingParameters)
            {
                if (query[name] != null)
                {
                    path += "/" + query[name];
                }
            }
            return Path.Combine(dataFolder, path);
        }

        static void Answer(TcpClient client, string dataFolder)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string requestLine = reader.ReadLine();
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                string file = RecordPath(dataFolder, new Uri(requestLine.Split(' ')[1]));
                byte[] body = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
                string status = File.Exists(file) ? "200 OK" : "404 Not Found";
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }
    }
}
