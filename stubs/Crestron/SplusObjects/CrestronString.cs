// Stand-in for the Crestron control processor's SIMPL+ runtime (no registry serves it): only what this project
// calls, plus what a host needs to set parameters, drive inputs and read outputs.
namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// A SIMPL+ string.
    /// </summary>
    public class CrestronString
    {
        private string _value = "";

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner)
        {
        }

        public static explicit operator CrestronString(string value)
        {
            return new CrestronString(CrestronStringEncoding.eEncodingASCII, value.Length, null) { _value = value };
        }

        public override string ToString()
        {
            return _value;
        }
    }
}
