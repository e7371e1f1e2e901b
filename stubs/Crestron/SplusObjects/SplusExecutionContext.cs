// Stand-in for the Crestron control processor's SIMPL+ runtime (no registry serves it): only what this project
// calls, plus what a host needs to set parameters, drive inputs and read outputs.
namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// Where a running SIMPL+ handler is.
    /// </summary>
    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }
}
