// Stand-in for the Crestron control processor's runtime (no registry serves it): only what this project calls.
using System.Threading;

namespace Crestron.SimplSharp
{
    /// <summary>
    /// A mutex on .NET's own.
    /// </summary>
    public class CMutex
    {
        private readonly Mutex _mutex = new Mutex();

        public void Close()
        {
            _mutex.Close();
        }

        public void ReleaseMutex()
        {
            _mutex.ReleaseMutex();
        }

        public bool WaitForMutex()
        {
            return _mutex.WaitOne();
        }
    }
}
