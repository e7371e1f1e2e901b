using Crestron.SimplSharp;

namespace drameVik
{
    /// <summary>
    /// Writes diagnostic lines to the processor's error log.
    /// </summary>
    public static class DiagnosticLog
    {
        /// <summary>
        /// Writes one line with the tag, the method and the formatted message.
        /// </summary>
        public static void Write(string tag, string method, string message, object[] args)
        {
            ErrorLog.Notice("{0} : {1} : {2}", tag, method, string.Format(message, args));
        }
    }
}
