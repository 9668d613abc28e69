/*
 * Declares two fixed-size sequential value types laid out like native classes, one of 16 bytes and
 * one of 72 bytes, each naming only its leading field.
 */
using System.Runtime.InteropServices;

namespace boost
{
    namespace interprocess
    {
        namespace winapi
        {
            [StructLayout(LayoutKind.Sequential, Size = 16)]
            [Microsoft.VisualC.MiscellaneousBits(65)]
            [System.Runtime.CompilerServices.NativeCppClass]
            [Microsoft.VisualC.DebugInfoInPDB]
            [System.Runtime.CompilerServices.UnsafeValueType]
            internal struct GUID_BIPC
            {
                /// <summary>
                /// A 4-byte int at offset 0, while the Size of 16 holds the other 12 bytes.
                /// </summary>
                private int Data1;

            }
            [StructLayout(LayoutKind.Sequential, Size = 72)]
            [Microsoft.VisualC.DebugInfoInPDB]
            [Microsoft.VisualC.MiscellaneousBits(64)]
            [System.Runtime.CompilerServices.NativeCppClass]
            internal struct interprocess_all_access_security
            {
                /// <summary>
                /// An 8-byte field at offset 0 of the 72-byte block.
                /// </summary>
                private long data;

            }
        }
    }
}
