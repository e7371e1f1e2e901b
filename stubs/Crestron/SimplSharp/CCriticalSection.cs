// Stand-in for the Crestron control processor's runtime (no registry serves it): only what this project calls.
namespace Crestron.SimplSharp
{
    /// <summary>
    /// A critical section; the module only creates one.
    /// </summary>
    public class CCriticalSection
    {
    }
}
