/*
 * Feeds licence keys that must be refused to a fresh LicenceManager each time. For each key, it
 * checks that no valid licence or trial results and that LicenceLoaded still fires exactly once.
 */
using System;
using System.Text;
using drameVik;
using Xunit;

namespace Zenvatix.Tests
{
    public class LicenceManagerTests
    {
        [Fact]
        public void EmptyMalformedAndBadlySignedKeysAreRefused()
        {
            string payload = Convert.ToBase64String(Encoding.UTF8.GetBytes("UCMHDANYWHERECUSTOM|2099-01-01"));
            // The keys are empty, without a separator, with a non-base64 signature, and with a
            // decodable signature of 256 zero bytes.
            var keys = new[] { "", "not a key", payload + ".not-base64!", payload + "." + Convert.ToBase64String(new byte[256]) };
            foreach (string key in keys)
            {
                var manager = new LicenceManager(new LicenceOptions { ProductCode = "UCMHDANYWHERECUSTOM", DebugMode = true });
                int raised = 0;
                manager.LicenceLoaded += (sender, e) => raised++;
                manager.SetLicence(key);
                Assert.False(manager.IsValidLicenceLoaded(), key);
                Assert.False(manager.InTrialMode(), key);
                // The event is raised even when the key is refused, so listeners always learn the
                // load finished.
                Assert.Equal(1, raised);
            }
        }
    }
}
