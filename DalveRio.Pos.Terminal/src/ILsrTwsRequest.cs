/*
 * A request that writes itself to a stream, synchronously or as a Task, and exposes two byte
 * arrays.
 */
using System.IO;
using System.Threading.Tasks;

namespace DalveRio.Pos.Terminal
{
    public interface ILsrTwsRequest
    {
        void Send(Stream stream);
        Task SendAsync(Stream stream);
        byte[] CreateRequestBytes();
        byte[] GetPayloadBytes();
    }
}
