// Stand-in for the Crestron control processor's SIMPL+ runtime (no registry serves it): only what this project
// calls, plus what a host needs to set parameters, drive inputs and read outputs.
using System;

namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// Marks a class as a SIMPL+ structure.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int size, bool isNvram, bool isArray)
        {
        }
    }
}
