// Stand-in for the Crestron control processor's SIMPL+ runtime (no registry serves it): only what this project
// calls, plus what a host needs to set parameters, drive inputs and read outputs.
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// An analog input join, alone or as one slot of an array.
    /// </summary>
    public class AnalogInput
    {
        private readonly uint _arrayIndex;

        public AnalogInput(uint join, uint arrayBaseJoin, SplusObject owner)
        {
            _arrayIndex = join - arrayBaseJoin + 1;
        }

        public List<InputChangeHandlerWrapper> OnAnalogChange { get; } = new List<InputChangeHandlerWrapper>();

        public ushort UshortValue { get; private set; }

        /// <summary>
        /// Drives the input as the host does: takes the value, then runs the change handlers.
        /// </summary>
        public void Set(ushort value)
        {
            UshortValue = value;
            InputChangeHandlerWrapper.RunAll(OnAnalogChange, _arrayIndex);
        }
    }
}
