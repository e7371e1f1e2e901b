// Stand-in for the Crestron control processor's SIMPL+ runtime (no registry serves it): only what this project
// calls, plus what a host needs to set parameters, drive inputs and read outputs.
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    /// <summary>
    /// SIMPL+ built-in functions.
    /// </summary>
    public static class Functions
    {
        public static bool TestForTrue(int value)
        {
            return value != 0;
        }

        public static int BoolToInt(bool value)
        {
            return value ? 1 : 0;
        }

        /// <summary>
        /// Gives the 1-based slot of the array input that fired.
        /// </summary>
        public static int GetLastModifiedArrayIndex(SignalEventArgs args)
        {
            return (int)args.ArrayIndex;
        }
    }
}
