/*
 * Reserves a fixed 24-byte sequential block laid out like a native class.
 */
using System.Runtime.InteropServices;

namespace Gdiplus
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    internal struct Image
    {
        /// <summary>
        /// This is the only named field, and it covers the first 8 of the 24 bytes.
        /// </summary>
        private long nativeImage;
    }
}
