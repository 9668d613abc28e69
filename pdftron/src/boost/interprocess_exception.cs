/*
 * Declares a 72-byte sequential value type sized like a native class.
 */
using System.Runtime.InteropServices;

namespace boost
{
    namespace interprocess
    {
        [Microsoft.VisualC.DebugInfoInPDB]
        [StructLayout(LayoutKind.Sequential, Size = 72)]
        [Microsoft.VisualC.MiscellaneousBits(64)]
        [System.Runtime.CompilerServices.NativeCppClass]
        [System.Runtime.CompilerServices.UnsafeValueType]
        internal struct interprocess_exception
        {
            /// <summary>
            /// This holds the leading 8 bytes, and the other 64 have no named field.
            /// </summary>
            private long vftable_;

        }
    }
}
