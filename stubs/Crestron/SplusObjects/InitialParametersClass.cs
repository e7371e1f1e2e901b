// Stand-in for the Crestron control processor's SIMPL+ runtime (no registry serves it): only what this project
// calls, plus what a host needs to set parameters, drive inputs and read outputs.
namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// Settings the module hands the runtime when it starts.
    /// </summary>
    public static class InitialParametersClass
    {
        public static bool ResolveHostName { get; set; }
    }
}
