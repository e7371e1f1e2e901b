using System;

namespace drameVik
{
    /// <summary>
    /// Raised with LicenceManager.LicenceLoaded; the manager itself tells the status.
    /// </summary>
    public class LicenceEventArgs : EventArgs
    {
    }
}
