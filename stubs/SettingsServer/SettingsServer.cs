// Stand-in for the product's settings server (http://appsettings.example), which cannot be
// reached here. It listens on 127.0.0.1 and is reached through http_proxy, so requests come in
// proxy form ("GET http://appsettings.example/public/applicationsettings.xml HTTP/1.1"). It
// answers the path /public/applicationsettings.xml with the file given on its command line and
// any other path with 404.
// Usage: mono SettingsServer.exe PORT [FILE]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SettingsServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "applicationsettings.xml");
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Settings server on 127.0.0.1:" + port + " serving " + file);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Answer(client, file)).Start();
            }
        }

        static void Answer(TcpClient client, string file)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string[] request = (reader.ReadLine() ?? "").Split(' ');
                while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                string target = request.Length > 1 ? request[1] : "/";
                string path = Uri.IsWellFormedUriString(target, UriKind.Absolute) ? new Uri(target).AbsolutePath : target;
                bool found = path == "/public/applicationsettings.xml" && File.Exists(file);
                byte[] body = found ? File.ReadAllBytes(file) : Encoding.ASCII.GetBytes("Not Found");
                string head = (found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Type: " + (found ? "text/xml" : "text/plain")
                            + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
                byte[] header = Encoding.ASCII.GetBytes(head);
                stream.Write(header, 0, header.Length);
                stream.Write(body, 0, body.Length);
            }
        }
    }
}
