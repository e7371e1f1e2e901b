// Stand-in for the Crestron control processor's SIMPL+ runtime (no registry serves it): only what this project
// calls, plus what a host needs to set parameters, drive inputs and read outputs.
using Crestron.SimplSharp;

namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// A text parameter, set by the host before the module starts.
    /// </summary>
    public class StringParameter
    {
        public StringParameter(uint join, SplusObject owner)
        {
        }

        public string Value { get; set; } = "";

        public SimplSharpString ToSimplSharpString()
        {
            return new SimplSharpString(Value);
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
