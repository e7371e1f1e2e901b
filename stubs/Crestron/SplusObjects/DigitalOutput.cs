// Stand-in for the Crestron control processor's SIMPL+ runtime (no registry serves it): only what this project
// calls, plus what a host needs to set parameters, drive inputs and read outputs.
namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// A digital output join; each write reaches the owner's OutputWritten.
    /// </summary>
    public class DigitalOutput
    {
        private readonly uint _join;
        private readonly SplusObject _owner;
        private ushort _value;

        public DigitalOutput(uint join, SplusObject owner)
        {
            _join = join;
            _owner = owner;
        }

        public ushort Value
        {
            get { return _value; }
            set
            {
                _value = value;
                _owner.WriteOutput("digital", _join, value.ToString());
            }
        }
    }
}
