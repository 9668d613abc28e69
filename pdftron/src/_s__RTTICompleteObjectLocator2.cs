/*
 * Declares a 36-byte sequential value type for a native class.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 36)]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _s__RTTICompleteObjectLocator2
{
    /// <summary>
    /// Only the first 4 bytes are named.
    /// </summary>
    private int signature;
}
