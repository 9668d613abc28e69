/*
 * Declares an 8-byte sequential value type laid out like a native class.
 */
using System.Runtime.InteropServices;

namespace nortezo
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct BasicAllocator
    {
        /// <summary>
        /// This single 8-byte field exactly fills the declared Size.
        /// </summary>
        private long mBpl;

    }
}
