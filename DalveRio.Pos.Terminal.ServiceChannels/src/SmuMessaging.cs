/*
 * Sends an SMU command with no data payload to a host through the native SMU_msg.dll. The call
 * uses the socket handle of a new UdpClient, which is disposed once the call returns. Failures are
 * logged with the WinSock error code and are not thrown, so Send returns normally either way.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.ServiceModel;
using log4net;

namespace DalveRio.Pos.Terminal.ServiceChannels
{
	public class SmuMessaging
	{
		private readonly ILog _log = LogManager.GetLogger(typeof(SmuMessaging));

		[DllImport("wsock32.dll", SetLastError = true)]
		static extern int WSAGetLastError();

		[DllImport("SMU_msg.dll", CharSet = CharSet.Ansi)]
		static extern ushort SMU_SendFromSocket(
			IntPtr sock,
			ushort Port,
			[MarshalAs(UnmanagedType.LPStr)]
			string IP_Addr,
			uint Cmd,
			uint CmdParam,
			[MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 5)]
			byte[] Data,
			ushort DataLen);

		[DllImport("SMU_msg.dll", CharSet = CharSet.Ansi)]
		static extern ushort SMU_SendNoDOS (
			ushort ToWho,
			[MarshalAs(UnmanagedType.LPStr)]
			string IP_Addr,
			uint AckWait,
			uint Cmd,
			uint CmdParam,
			[MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 6)]
			byte[] Data,
			ushort DataLen );

		public void Send( string ipAddress, ushort port, uint smuCommand, uint commandParam )
		{
			_log.Info( string.Format( "Sending SMU command ID/param [{0}/{1}] to [{2}/{3}]", smuCommand, commandParam, ipAddress, port ) );

			using ( var udpClient = new UdpClient() )
			{
				// A null buffer with length 0 sends only the command and its parameter. The handle
				// belongs to the UdpClient's socket, so this call must finish inside the using
				// block, before the socket is closed.
				var resultCode = SMU_SendFromSocket(udpClient.Client.Handle, port, ipAddress, smuCommand, commandParam, null, 0);
				// The result is unsigned, so this branch runs only on 0. WSAGetLastError is read
				// immediately, before any further socket call can replace the error.
				if ( resultCode <= 0 )
				{
					_log.Error(
						string.Format( "WinSock error {0} for SMU command [{1}] to [{2}:{3}].", WSAGetLastError(),
							smuCommand, ipAddress, port ) );
				}
			}
		}
	}
}
