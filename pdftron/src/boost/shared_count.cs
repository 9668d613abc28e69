/*
 * Declares an 8-byte sequential value type for a native class.
 */
using System.Runtime.InteropServices;

namespace boost
{
    namespace detail
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        [Microsoft.VisualC.DebugInfoInPDB]
        [Microsoft.VisualC.MiscellaneousBits(64)]
        [System.Runtime.CompilerServices.NativeCppClass]
        internal struct shared_count
        {
            /// <summary>
            /// The one 8-byte field fills the whole declared Size, so no bytes are left unnamed.
            /// </summary>
            private long pi__;
        }
    }
}
