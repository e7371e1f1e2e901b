// Stand-in for the Crestron control processor's runtime (no registry serves it): only what this project calls.
using System.Threading;

namespace Crestron.SimplSharp
{
    /// <summary>
    /// An auto-reset event on .NET's own.
    /// </summary>
    public class CEvent
    {
        private readonly AutoResetEvent _event = new AutoResetEvent(false);

        public void Close()
        {
            _event.Close();
        }

        public bool Reset()
        {
            return _event.Reset();
        }

        public bool Set()
        {
            return _event.Set();
        }

        public bool Wait(int timeOutInMs)
        {
            return _event.WaitOne(timeOutInMs);
        }
    }
}
