// Stand-in for the Crestron control processor's SIMPL+ runtime (no registry serves it): only what this project
// calls, plus what a host needs to set parameters, drive inputs and read outputs.
namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// A serial output join; each write reaches the owner's OutputWritten.
    /// </summary>
    public class StringOutput
    {
        private readonly uint _join;
        private readonly SplusObject _owner;

        public StringOutput(uint join, SplusObject owner)
        {
            _join = join;
            _owner = owner;
        }

        public void UpdateValue(CrestronString value)
        {
            _owner.WriteOutput("serial", _join, value.ToString());
        }
    }
}
