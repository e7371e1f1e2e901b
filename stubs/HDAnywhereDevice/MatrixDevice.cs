// Stand-in for the HDAnywhere video matrix (a device, not rebuilt here): a small HTTP server on 127.0.0.1 that
// answers the matrix's protocol, GET /api/{path} with one JSON object {"message_type", "message"}, from the request
// itself. Run: dotnet run --project stubs/HDAnywhereDevice -- <port>
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace HDAnywhereDevice
{
    /// <summary>
    /// The matrix stand-in; it serves from construction until disposed, and prints each request and its reply.
    /// </summary>
    public class MatrixDevice : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public MatrixDevice(int port)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            Task.Run(Serve);
        }

        public static void Main(string[] args)
        {
            using (new MatrixDevice(int.Parse(args[0])))
            {
                Console.WriteLine("HDAnywhere matrix stand-in listening on 127.0.0.1:" + args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                string path = context.Request.Url.AbsolutePath;
                string message = path.StartsWith("/api/") ? Answer(path.Substring(5).Split('/')) : null;
                string reply = JsonSerializer.Serialize(new Dictionary<string, string>
                {
                    { "message_type", message != null ? "success" : "error" },
                    { "message", message ?? "no such command or input: " + path }
                });
                Console.WriteLine("GET {0} -> {1}", path, reply);
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.StatusCode = message != null ? 200 : 400;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Gives what the command did, or null for a command it does not know or an input of 0.
        /// </summary>
        private static string Answer(string[] p)
        {
            if (p.Length == 2 && p[0] == "power" && (p[1] == "0" || p[1] == "1"))
            {
                return p[1] == "1" ? "power on" : "power off";
            }
            if (p.Length == 2 && p[0] == "reboot" && (p[1] == "1" || p[1] == "2"))
            {
                return p[1] == "1" ? "rebooting power" : "rebooting OS";
            }
            string target = p.Length == 4 && p[0] == "control" ? Target(p[2]) : null;
            ushort number;
            bool isNumber = p.Length == 4 && ushort.TryParse(p[3], out number) && number > 0;
            if (target != null && p[1] == "switch" && isNumber)
            {
                return target + " switched to input " + p[3];
            }
            if (target != null && p[1] == "mute" && (p[3] == "true" || p[3] == "false"))
            {
                return target + (p[3] == "true" ? " muted" : " unmuted");
            }
            if (target != null && p[1] == "volume" && isNumber)
            {
                return target + " volume set to " + p[3];
            }
            return null;
        }

        /// <summary>
        /// Names an output (a letter) or a zone (z and its number), or gives null for anything else.
        /// </summary>
        private static string Target(string name)
        {
            if (name.Length == 1 && name[0] >= 'a' && name[0] <= 'z')
            {
                return "output " + name;
            }
            int zone;
            return name.StartsWith("z") && int.TryParse(name.Substring(1), out zone) && zone > 0 ? "zone " + zone : null;
        }
    }
}
