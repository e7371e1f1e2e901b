// Stand-in for the Crestron control processor's runtime (no registry serves it): only what this project calls.
using System;

namespace Crestron.SimplSharp
{
    /// <summary>
    /// The processor's error log; the stand-in writes each entry as a line to standard output.
    /// </summary>
    public static class ErrorLog
    {
        public static void Notice(string format, params object[] args)
        {
            Console.WriteLine("Notice: " + string.Format(format, args));
        }
    }
}
