using System;
using System.Globalization;
using System.Net.Http;
using Crestron.SimplSharp;
using drameVik;
using Newtonsoft.Json;

namespace Zenvatix.SimplSharp.HDAnywhere
{
    /// <summary>
    /// Sends one command to the HDAnywhere matrix as an HTTP GET and reads its JSON reply.
    /// </summary>
    public class CommandProcessor
    {
        /// <summary>
        /// Creates a processor for the matrix at the given host address, which may carry a port.
        /// </summary>
        public CommandProcessor(string hostAddress)
        {
            _hostAddress = hostAddress;
        }

        /// <summary>
        /// Sends the command, its args filling the request path in order, and returns the reply's message. wasOk and
        /// wasError follow the reply's message type; a matrix that cannot be reached or a reply that cannot be read
        /// is an error, and then the failure's text is returned.
        /// </summary>
        public SimplSharpString SendCommand(CommandType command, out bool wasOk, out bool wasError, object[] args)
        {
            try
            {
                string url = "http://" + _hostAddress + "/api/" + string.Format(CultureInfo.InvariantCulture, PathFormat(command), args);
                using (HttpResponseMessage response = _httpClient.Send(new HttpRequestMessage(HttpMethod.Get, url)))
                {
                    string body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    JsonMessage reply = JsonConvert.DeserializeObject<JsonMessage>(body);
                    if (reply == null || reply.MessageType == null)
                    {
                        throw new FormatException("Unreadable reply from the matrix: " + body);
                    }

                    wasOk = reply.MessageType == "success";
                    wasError = reply.MessageType == "error";
                    return reply.Message;
                }
            }
            catch (Exception e)
            {
                wasOk = false;
                wasError = true;
                return e.Message;
            }
        }

        /// <summary>
        /// Gives the request path of a command, with a placeholder for each of its args.
        /// </summary>
        private static string PathFormat(CommandType command)
        {
            switch (command)
            {
                case CommandType.Power:
                    return "power/{0}";
                case CommandType.Reboot:
                    return "reboot/{0}";
                case CommandType.SwitchOutput:
                case CommandType.SwitchZone:
                    return "control/switch/{0}/{1}";
                case CommandType.MuteOutput:
                case CommandType.MuteZone:
                    return "control/mute/{0}/{1}";
                default:
                    return "control/volume/{0}/{1}";
            }
        }

        private static readonly HttpClient _httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private readonly string _hostAddress;
    }
}
