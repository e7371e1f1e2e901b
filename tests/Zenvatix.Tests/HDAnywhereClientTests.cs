/*
 * Checks that a client initialised with an empty licence reports licence info once, shows no
 * licence and no trial, and drops commands. Dropped commands fire no response and leave both
 * request flags at zero.
 */
using Xunit;
using Zenvatix.SimplSharp.HDAnywhere;

namespace Zenvatix.Tests
{
    public class HDAnywhereClientTests
    {
        [Fact]
        public void WithoutALicenceCommandsAreRefused()
        {
            var client = new HDAnywhereClient();
            int licenceReports = 0, responses = 0;
            client.HandleHDAnywhereLicenceInfo = () => licenceReports++;
            client.HandleHDAnywhereResponse = response => responses++;
            client.Initialise("127.0.0.1:9", "");
            Assert.Equal(1, licenceReports);
            Assert.Equal(0, client.IsLicenceOk());
            Assert.Equal(0, client.InTrialMode());

            client.SwitchOutputCmd(1, 2);
            Assert.Equal(0, responses);
            Assert.Equal(0, client.IsRequestOk());
            Assert.Equal(0, client.IsRequestErr());

            client.Dispose();
            // Dispose is called twice to show a repeated dispose does not throw.
            client.Dispose();
        }
    }
}
