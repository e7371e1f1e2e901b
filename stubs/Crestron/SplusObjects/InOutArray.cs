// Stand-in for the Crestron control processor's SIMPL+ runtime (no registry serves it): only what this project
// calls, plus what a host needs to set parameters, drive inputs and read outputs.
namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// An array of joins, indexed from 1.
    /// </summary>
    public class InOutArray<T>
    {
        private readonly T[] _items;

        public InOutArray(uint size, SplusObject owner)
        {
            _items = new T[size + 1];
        }

        public T this[uint index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }
    }
}
