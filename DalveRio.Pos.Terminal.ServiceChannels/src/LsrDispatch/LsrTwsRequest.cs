/*
 * Builds an LSR request as the packed header followed by the payload bytes. Send, SendAsync and
 * the web client all get their bytes from CreateRequestBytes.
 */
using System.IO;
using System.Threading.Tasks;
using DalveRio.Pos.Terminal.ServiceChannels.Tsi;

namespace DalveRio.Pos.Terminal.ServiceChannels.LsrDispatch
{
	/// <summary>
	/// An LSR request for the store server: the packed header followed by the payload bytes.
	/// </summary>
	public class LsrTwsRequest : ILsrTwsRequest
	{
		public LsrTwsRequest(LsrRequestType requestType)
		{
			Header = new LsrTwsRequestHeader { RequestType = (int)requestType };
		}

		public LsrTwsRequestHeader Header { get; }

		public byte[] Payload { get; set; }

		public byte[] GetPayloadBytes()
		{
			return Payload ?? new byte[0];
		}

		public byte[] CreateRequestBytes()
		{
			var payload = GetPayloadBytes();
			// Set again on each call so the header matches the current Payload; a null Payload
			// sends a header whose length is 0.
			Header.PayloadLength = payload.Length;
			var header = TsiRecord.Serialize(Header);
			var bytes = new byte[header.Length + payload.Length];
			header.CopyTo(bytes, 0);
			// The payload starts right after the header, at offset 44, since the header packs 4 +
			// 4 + 32 + 4 bytes.
			payload.CopyTo(bytes, header.Length);
			return bytes;
		}

		public void Send(Stream stream)
		{
			var bytes = CreateRequestBytes();
			stream.Write(bytes, 0, bytes.Length);
		}

		public async Task SendAsync(Stream stream)
		{
			var bytes = CreateRequestBytes();
			await stream.WriteAsync(bytes, 0, bytes.Length);
		}
	}
}
