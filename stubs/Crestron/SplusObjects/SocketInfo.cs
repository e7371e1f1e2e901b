// Stand-in for the Crestron control processor's SIMPL+ runtime (no registry serves it): only what this project
// calls, plus what a host needs to set parameters, drive inputs and read outputs.
namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// A module's socket settings; the stand-in opens no sockets, so host names are not resolved.
    /// </summary>
    public class SocketInfo
    {
        public SocketInfo(int socketCount, SplusObject owner)
        {
        }

        public bool ResolveHostName { get; }
    }
}
