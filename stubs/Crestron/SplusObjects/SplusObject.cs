// Stand-in for the Crestron control processor's SIMPL+ runtime (no registry serves it): only what this project
// calls, plus what a host needs to set parameters, drive inputs and read outputs.
using System;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// Base of a compiled SIMPL+ module: its join tables, start methods and handlers. Every handler runs on the
    /// caller's thread.
    /// </summary>
    public abstract class SplusObject
    {
        public Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        public Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        public Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        public Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        public Dictionary<uint, StringParameter> m_ParameterList = new Dictionary<uint, StringParameter>();

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding)
        {
            _instanceName = instanceName;
        }

        /// <summary>
        /// Raised with the kind ("digital" or "serial"), the join and the value each time the module writes an output.
        /// </summary>
        public event Action<string, uint, string> OutputWritten;

        public SplusStructureBase NVRAM { get; set; }

        public abstract void LogosSplusInitialize();

        public abstract void LogosSimplSharpInitialize();

        public abstract object FunctionMain(object obj);

        internal void WriteOutput(string kind, uint join, string value)
        {
            OutputWritten?.Invoke(kind, join, value);
        }

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return _context = new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args)
        {
            return SplusFunctionMainStartCode();
        }

        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode()
        {
            return SplusFunctionMainStartCode();
        }

        /// <summary>
        /// Prints an exception that a handler let through, with the SIMPL+ line it was on.
        /// </summary>
        protected void ObjectCatchHandler(Exception exception)
        {
            Console.Error.WriteLine("{0} : exception at line {1} : {2}", _instanceName, _context?.SourceCodeLine, exception);
        }

        protected void ObjectFinallyHandler()
        {
        }

        protected void ObjectFinallyHandler(SignalEventArgs args)
        {
        }

        private readonly string _instanceName;
        private SplusExecutionContext _context;
    }
}
