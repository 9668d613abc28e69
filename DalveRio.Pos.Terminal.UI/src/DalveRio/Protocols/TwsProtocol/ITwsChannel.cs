namespace DalveRio.Protocols.TwsProtocol
{
    /// <summary>
    /// A request/response channel to a terminal service.
    /// </summary>
    public interface ITwsChannel
    {
        /// <summary>
        /// Sends one request for the service request id lsrId and waits for its reply. Returns the
        /// service's result code, 0 on success; response holds the reply body, or null when the
        /// reply has none.
        /// </summary>
        int ProcessRequest(int flags, int lsrId, byte[] request, out byte[] response);
    }
}
