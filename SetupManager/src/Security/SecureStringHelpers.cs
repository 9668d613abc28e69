/*
 * Converts a SecureString to an ordinary string, returning an empty string when given null.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace SetupManager.Security
{
    public static class SecureStringHelpers
    {
        public static string Unsecure(this SecureString secureString)
        {
            if (secureString == null) return String.Empty;

            IntPtr valuePtr = IntPtr.Zero;
            try
            {
                valuePtr = Marshal.SecureStringToGlobalAllocUnicode(secureString);
                return Marshal.PtrToStringUni(valuePtr);
            }
            finally
            {
                // Runs even if marshalling throws, zeroing the unmanaged plaintext copy before
                // freeing it.
                Marshal.ZeroFreeGlobalAllocUnicode(valuePtr);
            }
        }
    }
}
