using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Crestron.SimplSharp;

namespace drameVik
{
    /// <summary>
    /// Verifies an offline licence key: "payload.signature", both in Base64, where the payload is the product code,
    /// or the product code, "|" and the last day (yyyy-MM-dd) of a trial, signed with RSA and SHA-256.
    /// </summary>
    public class LicenceManager : IDisposable
    {
        /// <summary>
        /// Creates a manager that checks keys against the given options.
        /// </summary>
        public LicenceManager(LicenceOptions options)
        {
            _options = options;
        }

        /// <summary>
        /// Raised each time a licence is set, whether or not it is valid.
        /// </summary>
        public event EventHandler<LicenceEventArgs> LicenceLoaded;

        /// <summary>
        /// Tells whether the loaded key is signed for this product and, for a trial, today is not past its date.
        /// </summary>
        public bool IsValidLicenceLoaded()
        {
            return _signedForProduct && (_trialUntil == null || DateTime.Today <= _trialUntil.Value);
        }

        /// <summary>
        /// Tells whether the loaded key is a valid trial.
        /// </summary>
        public bool InTrialMode()
        {
            return IsValidLicenceLoaded() && _trialUntil != null;
        }

        /// <summary>
        /// Verifies and loads a key, reports its status as the options ask, then raises LicenceLoaded.
        /// </summary>
        public void SetLicence(string licence)
        {
            string refusal = Load(licence ?? "");
            if (_options.ConsoleFriendly)
            {
                string status = InTrialMode() ? "trial until " + _trialUntil.Value.ToString("yyyy-MM-dd")
                    : IsValidLicenceLoaded() ? "licensed" : "no valid licence";
                ErrorLog.Notice("{0} {1} : {2}", _options.ManufacturerToDisplay, _options.DriverDescription, status);
            }
            if (refusal != null && _options.DebugMode)
            {
                DiagnosticLog.Write(LicenceTag, "SetLicence", "Licence refused - {0}", new object[] { refusal });
            }
            LicenceLoaded?.Invoke(this, new LicenceEventArgs());
        }

        /// <summary>
        /// Unloads the licence.
        /// </summary>
        public void Dispose()
        {
            _signedForProduct = false;
            _trialUntil = null;
        }

        /// <summary>
        /// Loads the key when it is signed for this product; gives why it is refused, or null when it is valid.
        /// </summary>
        private string Load(string licence)
        {
            Dispose();
            string[] parts = licence.Split('.');
            if (parts.Length != 2)
            {
                return "the key is not payload.signature";
            }
            byte[] payload, signature;
            try
            {
                payload = Convert.FromBase64String(parts[0]);
                signature = Convert.FromBase64String(parts[1]);
            }
            catch (FormatException)
            {
                return "the key is not Base64";
            }
            using (RSA rsa = RSA.Create())
            {
                rsa.FromXmlString(PublicKey);
                if (!rsa.VerifyData(payload, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                {
                    return "the signature does not hold";
                }
            }
            string[] fields = Encoding.UTF8.GetString(payload).Split('|');
            if (fields[0] != _options.ProductCode || fields.Length > 2)
            {
                return "the payload is not this product's code";
            }
            if (fields.Length == 2)
            {
                DateTime until;
                if (!DateTime.TryParseExact(fields[1], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out until))
                {
                    return "the trial date is not yyyy-MM-dd";
                }
                _trialUntil = until;
            }
            _signedForProduct = true;
            return IsValidLicenceLoaded() ? null : "the trial has expired";
        }

        private const string LicenceTag = "LICENCE";
        private const string PublicKey = "<RSAKeyValue><Modulus>uZRnyFoJQwZPUIbChmstpfWGOz+8gGCRcD8DlH/ZCwsVBrY2huEGJD+jaT5KPUQJKWGY67wEoWtzTVwj7xcuAzcGJ0mjD3o2Lfw95ByyQ7mty9qOmLchiSUixjt4iZJQYyltGl3v/wiovyWyBMuYQp8Dyhn2zHm9W63cGj7FM/WqjxXAAiF+gWyceny4uiSBhV21U5Qpmv9VIqWlBICXnY8HfCOpUbTNqlZdMlFqnCJuGRhVHEYP+jmipbhdCZELsHMZ6NArSUcehzY27BBr+sobICBDSJWsBa9QRs9IGd9t4rzaCWhE0XXVGohqH7kVauPPy6ll4FVTrAuvDqJ5Ow==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        private readonly LicenceOptions _options;
        private bool _signedForProduct;
        private DateTime? _trialUntil;
    }
}
