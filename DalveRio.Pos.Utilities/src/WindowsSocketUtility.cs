using System;
using System.Runtime.InteropServices;
using System.Net;

namespace DalveRio.Pos.Utilities
{
    /// <summary>
    /// WindowsSocketUtility wrapper around unmanaged win32 calls
    /// </summary>
    public sealed class WindowsSocketUtility
    {
        /// <summary>
        /// Servent struct wraps helps pull data from the unamaged win32 calls.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class servent
        {
            /// <summary>
            /// Service name.
            /// </summary>
            public string s_name;

            /// <summary>
            /// Aliases for the service name.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string s_aliases;

            /// <summary>
            /// Port that service occupy.
            /// </summary>
            public short s_port;

            /// <summary>
            /// Communication protocol coupled to the port.
            /// </summary>
            public string s_proto;
        }

        /// <summary>
        /// WSAData p/invoke structure for calling unmanaged code.
        /// </summary>
        public struct WSAData
        {
            /// <summary>
            /// Version of the service.
            /// </summary>
            public ushort wVersion;

            /// <summary>
            /// Highest version of the service supported.
            /// </summary>
            public ushort wHighVersion;

            /// <summary>
            /// Text description of the service.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
            public string szDescription;

            /// <summary>
            /// Text docs on how to configure the service.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
            public string szSystemStatus;

            /// <summary>
            /// Maximum amount of sockets can be open at a time.
            /// </summary>
            public ushort iMaxSockets;

            /// <summary>
            /// Max amount of UDP data gram that can be sent or received.
            /// </summary>
            public ushort iMaxUdpDg;

            /// <summary>
            /// Internal pointer of struct (Not used).
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpVendorInfo;
        }

        /// <summary>
        /// Initialize internal win32 sockets subsystem.
        /// </summary>
        /// <param name="Version">WinSock version used by the process</param>
        /// <param name="Data">WindowsSocketUtility object</param>
        /// <returns>0 for success</returns>
        [DllImport("wsock32.dll", ExactSpelling = true, CharSet = CharSet.Ansi)]
        private static extern int WSAStartup(ushort Version,  out WSAData Data);
        
        /// <summary>
        /// Returns a pointer to a buffer owned by Winsock, valid only until the next call on this
        /// thread. It is copied at once for that reason.
        /// </summary>
        [DllImport("wsock32.dll", ExactSpelling = true, CharSet = CharSet.Ansi)]
        private static extern IntPtr getservbyname(string Name, string Prot);

        /// <summary>
        /// Each successful WSAStartup must be paired with exactly one WSACleanup.
        /// </summary>
        [DllImport("wsock32.dll", ExactSpelling = true, CharSet = CharSet.Ansi)]
        private static extern int WSACleanup();

        /// <summary>
        /// Returns the well defined port for a given service name.
        /// </summary>
        /// <param name="Name">Name of the service</param>
        /// <param name="Prot">Protocol the service uses (TCP, UDP, etc)</param>
        /// <returns>Port</returns>
        public static short GetServByName(string Name, string Prot)
        {
            // Returns 0 when Winsock fails to start or the service is unknown, so 0 means "not
            // found" to callers.
            WSAData wsadata;
            short Port = 0;
            // 0x0101 requests Winsock version 1.1.
            if (WSAStartup(0x0101, out wsadata) == 0)
            {
                try
                {
                    IntPtr serviceptr = getservbyname(Name, Prot);
                    if (serviceptr != IntPtr.Zero)
                    {
                        if (IntPtr.Size == 8)
                        {
                            // On 64-bit the native struct places s_proto before s_port.
                            Port = IPAddress.NetworkToHostOrder(Marshal.ReadInt16(serviceptr, 3 * IntPtr.Size));
                        }
                        else
                        {
                            servent service = new servent();
                            Marshal.PtrToStructure(serviceptr, service);
                            // s_port is stored in network byte order, so it is swapped to host order.
                            // For example, port 80 arrives as 0x5000 on little-endian machines.
                            Port = IPAddress.NetworkToHostOrder(service.s_port);
                        }
                    }
                }
                catch (Exception) { } //Intentionally swallowing exceptions here as it could be a valid scenario to not find a specified service on a local machine.

                // Runs after the try/catch, so cleanup still happens when lookup or marshalling
                // throws.
                WSACleanup();
                
            }
            return Port;
        }
    }
}
