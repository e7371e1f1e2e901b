// Stand-in for the Crestron control processor's SIMPL+ runtime (no registry serves it): only what this project
// calls, plus what a host needs to set parameters, drive inputs and read outputs.
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// A digital input join, alone or as one slot of an array.
    /// </summary>
    public class DigitalInput
    {
        private readonly uint _arrayIndex;
        private bool _high;

        public DigitalInput(uint join, SplusObject owner)
        {
        }

        public DigitalInput(uint join, uint arrayBaseJoin, SplusObject owner)
        {
            _arrayIndex = join - arrayBaseJoin + 1;
        }

        public List<InputChangeHandlerWrapper> OnDigitalPush { get; } = new List<InputChangeHandlerWrapper>();

        public List<InputChangeHandlerWrapper> OnDigitalRelease { get; } = new List<InputChangeHandlerWrapper>();

        /// <summary>
        /// Drives the input as the host does: low to high runs the push handlers, high to low the release handlers.
        /// </summary>
        public void Set(bool high)
        {
            if (high != _high)
            {
                _high = high;
                InputChangeHandlerWrapper.RunAll(high ? OnDigitalPush : OnDigitalRelease, _arrayIndex);
            }
        }
    }
}
