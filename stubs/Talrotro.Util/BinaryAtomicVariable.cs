// Stand-in for the maker's utility library (Talrotro.Util.Threading), which cannot be had.
using System.Threading;

namespace Talrotro.Util.Threading
{
    /// <summary>
    /// A flag that is set atomically, once.
    /// </summary>
    public class BinaryAtomicVariable
    {
        /// <summary>The value: 0 when clear, 1 when set.</summary>
        private int _value;

        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryAtomicVariable"/> class.
        /// </summary>
        /// <param name="value">The initial value: 0 for clear, anything else for set.</param>
        public BinaryAtomicVariable(int value)
        {
            _value = value == 0 ? 0 : 1;
        }

        /// <summary>
        /// Sets the flag.
        /// </summary>
        /// <returns>True when it was already set.</returns>
        public bool Set()
        {
            return Interlocked.Exchange(ref _value, 1) == 1;
        }
    }
}
