using System;
using Crestron.SimplSharp;
using drameVik;

namespace Zenvatix.SimplSharp.HDAnywhere
{
    /// <summary>
    /// Provides control and feedback for HDAnywhere HDA Transmitter
    /// </summary>
    public class HDAnywhereClient : IDisposable
    {
        /// <summary>
        /// Gets or sets the handler to be called when a response has been received from the HDAnywhere device
        /// </summary>
        public HDAnywhereResponseDelegate HandleHDAnywhereResponse
        {
            get { return _handleHDAnywhereResponse; }
            set { _handleHDAnywhereResponse = value; }
        }

        /// <summary>
        /// Gets or sets the handler to be called when licence information is available
        /// </summary>
        public HDAnywhereLicenceDelegate HandleHDAnywhereLicenceInfo
        {
            get { return _licenceDelegate; }
            set { _licenceDelegate = value; }
        }

        /// <summary>
        /// Gets the last response status after attempting a request.
        /// </summary>
        public ushort IsRequestOk() 
        {
            return (ushort)(_lastResponseOk ? 1 : 0);
        }

        /// <summary>
        /// Gets the last response status after attempting a request.
        /// </summary>
        public ushort IsRequestErr() 
        {
            return (ushort)(_lastResponseError ? 1 : 0);
        }

      

        /// <summary>
        /// Gets the licence status
        /// </summary>
        public ushort IsLicenceOk() 
        {
            // Calls the licence manager directly, so it requires Initialise to have been called
            // first.
            return (ushort)(_licenceManager.IsValidLicenceLoaded() ? 1 : 0);
        }


        /// <summary>
        /// Indicates that the licence is in trial mode.
        /// </summary>
        public ushort InTrialMode() 
        {
            return (ushort)(_licenceManager.InTrialMode() ? 1 : 0);
        }

        /// <summary>
        /// Performs the initial setup for the HDanywhere Client
        /// </summary>
        public void Initialise(SimplSharpString ipAddress, string licence)
        {
            // The licence manager is created first so that its LicenceLoaded event is subscribed
            // before SetLicence below can raise it.
            InitialLicenceManager();
            _hdaHostIp = ipAddress.ToString();
            ErrorLog.Notice("{0} : Initialising Client", new object[] { HDAnywhereTag });


            // Setting the licence may raise LicenceLoaded and call the licence handler, so that
            // handler should be assigned before Initialise.
            _licenceManager.SetLicence(licence);
        }

        
        /// <summary>
        /// Sends a power on or off command
        /// </summary>
        /// <param name="powerState"></param>
        public void PowerCmd(ushort powerState)
        {
            // Only a state of exactly 1 means on; every other value sends 0.
            if (powerState == 1)
            {
                CheckLicenceAndThenSend(CommandType.Power, new object[] {1} );
            }
            else
            {
                CheckLicenceAndThenSend(CommandType.Power, new object[] { 0 });
            }
        }

        public void RebootCmd(ushort RebootState)
        {
            // This mapping is inverted: a state of 0 sends 1, and any other value sends 2.
            if (RebootState == 0)
            {
                CheckLicenceAndThenSend(CommandType.Reboot, new object[] { 1 });
            }
            else
            {
                CheckLicenceAndThenSend(CommandType.Reboot, new object[] { 2 });
            }
        }

        /// <summary>
        /// Switches an output to show the specified input.
        /// </summary>
        /// <param name="outputVal"></param>
        /// <param name="inputVal"></param>
        public void SwitchOutputCmd(ushort outputVal, ushort inputVal)
        {

            CheckLicenceAndThenSend(CommandType.SwitchOutput, new object[] { OutputIndexToHdaOutputIndex(outputVal), inputVal });
        }

        /// <summary>
        /// Switches a zone to run the specified output transmitter.
        /// </summary>
        /// <param name="outputVal"></param>
        /// <param name="inputVal"></param>
        public void SwitchZoneCmd(ushort outputVal, ushort inputVal)
        {

            CheckLicenceAndThenSend(CommandType.SwitchZone, new object[] { OutputIndexToHdaZoneIndex(outputVal), inputVal });
        }

        /// <summary>
        /// Mutes or unmutes the specified output
        /// </summary>
        /// <param name="outputVal"></param>
        /// <param name="muteState"></param>
        public void MuteOutputCmd(ushort outputVal, ushort muteState)
        {
            // The device expects the text "true" or "false", and only a state of 1 counts as
            // muted.
            string isMuted = muteState == 1 ? "true" : "false";
            CheckLicenceAndThenSend(CommandType.MuteOutput, new object[] { OutputIndexToHdaOutputIndex(outputVal), isMuted});   
        }

        /// <summary>
        /// Mutes or unmutes the specified zone
        /// </summary>
        /// <param name="outputVal"></param>
        /// <param name="muteState"></param>
        public void MuteZoneCmd(ushort outputVal, ushort muteState)
        {
            string isMuted = muteState == 1 ? "true" : "false";
            CheckLicenceAndThenSend(CommandType.MuteZone, new object[] { OutputIndexToHdaZoneIndex(outputVal), isMuted });
        }

        /// <summary>
        /// Sets the volume level for an output
        /// </summary>
        /// <param name="outputVal"></param>
        /// <param name="volume"></param>
        public void VolumeOutputCmd(ushort outputVal, ushort volume)
        {
            // Maps the 0-65535 analog range onto device steps by integer division, then shifts up
            // so the lowest step is 1. For example, 0 gives 1, 662 gives 2, and 65535 gives 99.
            var vol = (volume / 662) + 1;

            CheckLicenceAndThenSend(CommandType.VolumeOutput, new object[] { OutputIndexToHdaOutputIndex(outputVal), vol.ToString()});
        }

        /// <summary>
        /// Sets the volume level for a zone
        /// </summary> 
        /// <param name="outputVal"></param>
        /// <param name="volume"></param>
        public void VolumeZoneCmd(ushort outputVal, ushort volume)
        {
            // Uses the same scaling as the output volume, so 0 gives 1 and 65535 gives 99.
            var vol = (volume / 662) + 1;

            CheckLicenceAndThenSend(CommandType.VolumeZone, new object[] { OutputIndexToHdaZoneIndex(outputVal), vol.ToString() });
        }

        /// <summary>
        /// Converts our internal index of the output to the appropriate HDAnywhere character to use.
        /// </summary> 
        /// <param name="OutputIndex"></param> 
        public char OutputIndexToHdaOutputIndex(int OutputIndex)
        {
            // Output 1 becomes 'a' and output 2 becomes 'b'. An index of 0 or below gives a
            // character before 'a', because nothing here checks the range.
            return (char)('a' + (OutputIndex - 1));
        }

        public string OutputIndexToHdaZoneIndex(int OutputIndex)
        {
            // Zone 3 becomes "z3". The index is appended as a plain number without being shifted.
            return "z" + OutputIndex;
        }

        private void CheckLicenceAndThenSend(CommandType command, object[] arg)
        {
            // Every command is sent only when a valid licence is loaded; otherwise it is only
            // logged, and the last Ok and Err flags keep their earlier values.
            if (_licenceManager.IsValidLicenceLoaded())
            {
                bool wasError, wasOk;
                // A new CommandProcessor is built for each command from the address stored by
                // Initialise, so Initialise must run before any command.
                CommandProcessor request = new CommandProcessor(_hdaHostIp); 
                var serviceResponse = request.SendCommand(command, out wasOk, out wasError, arg);
                
                // The flags are replaced only after a send, so IsRequestOk and IsRequestErr report
                // the most recent licensed command.
                _lastResponseOk = wasOk;
                _lastResponseError = wasError;
                // The response handler is invoked without a null check, so it must be assigned
                // before any command is sent.
                HandleHDAnywhereResponse(serviceResponse);
            }
            else
            {
                DiagnosticLog.Write(HDAnywhereTag, "CheckLicenceAndThenSend", "Unable to send command - Licence is invalid", new object[0]);
            }
        }

        /// <summary>
        /// Initialises the licence manager
        /// </summary>
        private void InitialLicenceManager()
        {
            LicenceOptions helper1 = new LicenceOptions();
            helper1.ProductCode = "UCMHDANYWHERECUSTOM";
            helper1.ManufacturerToDisplay = "HDanywhere";
            helper1.DriverDescription = "EverythingYouNeed";
            helper1.ConsoleFriendly = true;
            helper1.DebugMode = false;

   
            LicenceManager manager1 = new LicenceManager(helper1);
       
            _licenceManager = manager1;

            //Check for changes in licence status
            _licenceManager.LicenceLoaded += new EventHandler<LicenceEventArgs>(LicenceManager_LicenceLoaded);
            
           
        }

        void LicenceManager_LicenceLoaded(object sender, LicenceEventArgs e)
        {
            // Invoked without a null check, so an unassigned licence handler fails as soon as a
            // licence loads.
            HandleHDAnywhereLicenceInfo();
        }

        /// <summary>
        /// Dispose of the object and clear its resources
        /// </summary>
        public void Dispose()
        {
            // The null check makes repeated Dispose calls harmless; the event is unhooked before
            // disposal so no callback reaches this client afterwards.
            if (_licenceManager != null)
            {
                _licenceManager.LicenceLoaded -= LicenceManager_LicenceLoaded;               
                _licenceManager.Dispose();
                _licenceManager = null;
            }
        }

        //Delegates
        public delegate void HDAnywhereResponseDelegate(SimplSharpString response);
        public delegate void HDAnywhereLicenceDelegate();

        //Private
        private bool _lastResponseOk = false;
        private bool _lastResponseError = false;


        private const string HDAnywhereTag = "HDANYWHERE";
        private string _hdaHostIp;

        private LicenceManager _licenceManager;
 
        private HDAnywhereResponseDelegate _handleHDAnywhereResponse;
        private HDAnywhereLicenceDelegate _licenceDelegate;
       
    }
}
