/*
 * Tests that CommandProcessor sends each command type to a MatrixDevice listening on a free
 * loopback port and reports the outcome. Each test reads the reply text and the wasOk and wasError
 * out flags. The cases are good replies, an error reply, and a port with nothing listening.
 */
using System.Net;
using System.Net.Sockets;
using HDAnywhereDevice;
using Xunit;
using Zenvatix.SimplSharp.HDAnywhere;

namespace Zenvatix.Tests
{
    public class CommandProcessorTests
    {
        [Fact]
        public void EveryCommandReachesItsPathAndComesBackOk()
        {
            var client = new HDAnywhereClient();
            int port = FreePort();
            using (new MatrixDevice(port))
            {
                var processor = new CommandProcessor("127.0.0.1:" + port);
                // Each tuple holds the command, its argument array and the exact reply text
                // expected back.
                var commands = new (CommandType, object[], string)[]
                {
                    (CommandType.Power, new object[] { 1 }, "power on"),
                    (CommandType.Reboot, new object[] { 2 }, "rebooting OS"),
                    (CommandType.SwitchOutput, new object[] { client.OutputIndexToHdaOutputIndex(2), (ushort)3 }, "output b switched to input 3"),
                    (CommandType.SwitchZone, new object[] { client.OutputIndexToHdaZoneIndex(4), (ushort)1 }, "zone 4 switched to input 1"),
                    (CommandType.MuteOutput, new object[] { 'a', "true" }, "output a muted"),
                    (CommandType.MuteZone, new object[] { "z1", "false" }, "zone 1 unmuted"),
                    (CommandType.VolumeOutput, new object[] { 'c', "99" }, "output c volume set to 99"),
                    (CommandType.VolumeZone, new object[] { "z2", "1" }, "zone 2 volume set to 1"),
                };
                foreach (var (command, args, expected) in commands)
                {
                    bool wasOk, wasError;
                    Assert.Equal(expected, processor.SendCommand(command, out wasOk, out wasError, args).ToString());
                    // The expected text is passed as the failure message so a failing assertion
                    // names the command.
                    Assert.True(wasOk && !wasError, expected);
                }
            }
        }

        [Fact]
        public void ErrorReplyIsAnError()
        {
            int port = FreePort();
            using (new MatrixDevice(port))
            {
                bool wasOk, wasError;
                // With input 0, the test expects the reply to set wasError and leave wasOk false.
                new CommandProcessor("127.0.0.1:" + port).SendCommand(CommandType.SwitchOutput, out wasOk, out wasError, new object[] { 'a', 0 });
                Assert.True(wasError);
                Assert.False(wasOk);
            }
        }

        [Fact]
        public void UnreachableMatrixIsAnErrorWithTheFailuresText()
        {
            bool wasOk, wasError;
            // Nothing listens on the freshly freed port, so the connection fails and the returned
            // text carries the socket failure message.
            var response = new CommandProcessor("127.0.0.1:" + FreePort()).SendCommand(CommandType.Power, out wasOk, out wasError, new object[] { 0 });
            Assert.True(wasError);
            Assert.False(wasOk);
            Assert.Contains("refused", response.ToString());
        }

        private static int FreePort()
        {
            // Port 0 makes the OS pick a free port, which is read back before the listener is
            // stopped.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
