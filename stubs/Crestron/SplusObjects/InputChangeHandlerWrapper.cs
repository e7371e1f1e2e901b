// Stand-in for the Crestron control processor's SIMPL+ runtime (no registry serves it): only what this project
// calls, plus what a host needs to set parameters, drive inputs and read outputs.
using System;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// One handler registered on an input.
    /// </summary>
    public class InputChangeHandlerWrapper
    {
        private readonly Func<object, object> _handler;

        /// <param name="handler">The module's handler, given the input's SignalEventArgs.</param>
        /// <param name="threadOption">Not read: the stand-in runs every handler on the caller's thread.</param>
        public InputChangeHandlerWrapper(Func<object, object> handler, bool threadOption)
        {
            _handler = handler;
        }

        internal static void RunAll(List<InputChangeHandlerWrapper> handlers, uint arrayIndex)
        {
            var args = new SignalEventArgs(arrayIndex);
            foreach (var wrapper in handlers)
            {
                wrapper._handler(args);
            }
        }
    }
}
