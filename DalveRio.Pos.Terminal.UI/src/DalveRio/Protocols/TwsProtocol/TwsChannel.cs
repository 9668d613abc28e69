using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace DalveRio.Protocols.TwsProtocol
{
    /// <summary>
    /// TCP channel to a terminal service: one connection per request. A request frame is three
    /// little-endian Int32 values (flags, lsrId, body length) followed by the body; the reply frame
    /// is the result code and the body length (-1 for none) followed by the body.
    /// </summary>
    public class TwsChannel : ITwsChannel
    {
        private readonly IPEndPoint _endPoint;

        public TwsChannel(IPAddress address, int port)
        {
            _endPoint = new IPEndPoint(address, port);
        }

        public int ProcessRequest(int flags, int lsrId, byte[] request, out byte[] response)
        {
            request = request ?? new byte[0];
            using (TcpClient client = new TcpClient(_endPoint.AddressFamily))
            {
                client.Connect(_endPoint);
                using (NetworkStream stream = client.GetStream())
                {
                    BinaryWriter writer = new BinaryWriter(stream);
                    writer.Write(flags);
                    writer.Write(lsrId);
                    writer.Write(request.Length);
                    writer.Write(request);
                    writer.Flush();

                    BinaryReader reader = new BinaryReader(stream);
                    int result = reader.ReadInt32();
                    int length = reader.ReadInt32();
                    response = length < 0 ? null : reader.ReadBytes(length);
                    if (response != null && response.Length != length)
                        throw new EndOfStreamException("The terminal service closed the connection mid-reply.");
                    return result;
                }
            }
        }
    }
}
