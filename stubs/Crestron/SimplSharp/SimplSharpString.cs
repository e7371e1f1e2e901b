// Stand-in for the Crestron control processor's runtime (no registry serves it): only what this project calls.
namespace Crestron.SimplSharp
{
    /// <summary>
    /// Text passed between SIMPL+ and SimplSharp code.
    /// </summary>
    public class SimplSharpString
    {
        private readonly string _value;

        public SimplSharpString(string value)
        {
            _value = value ?? "";
        }

        public static implicit operator SimplSharpString(string value)
        {
            return new SimplSharpString(value);
        }

        public override string ToString()
        {
            return _value;
        }
    }
}
