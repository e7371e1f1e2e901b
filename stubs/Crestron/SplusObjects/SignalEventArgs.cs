// Stand-in for the Crestron control processor's SIMPL+ runtime (no registry serves it): only what this project
// calls, plus what a host needs to set parameters, drive inputs and read outputs.
using System;

namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// What an input hands its handlers: the 1-based slot of the array input that fired, 0 for a single input.
    /// </summary>
    public class SignalEventArgs : EventArgs
    {
        internal SignalEventArgs(uint arrayIndex)
        {
            ArrayIndex = arrayIndex;
        }

        internal uint ArrayIndex { get; }
    }
}
