using System.Runtime.InteropServices;

namespace DalveRio.Pos.Terminal.ServiceChannels.LsrDispatch
{
	/// <summary>
	/// Packed header in front of an LSR request's payload: request type, client (terminal) id,
	/// the store's authorization code and the payload length.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class LsrTwsRequestHeader
	{
		public const int StoreAuthCodeSize = 32;

		public int RequestType;
		public int ClientId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = StoreAuthCodeSize)]
		private string _storeAuthCode;
		public int PayloadLength;

		public string StoreAuthCode => _storeAuthCode;

		public void SetStoreAuthCode(string storeAuthCode)
		{
			_storeAuthCode = storeAuthCode;
		}
	}
}
