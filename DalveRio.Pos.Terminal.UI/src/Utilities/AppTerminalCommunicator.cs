/*
 * Sends a terminal message to a local service over a TWS channel and hands the parsed reply back
 * to that message. ProcessTerminalMessage builds the request document, lets the message add its
 * own elements, sends the UTF-16 bytes and parses the reply bytes. It then either passes the reply
 * to the message or throws TerminalException.
 */
using DalveRio.Protocols.TwsProtocol;
using System.Net;
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.UI.Utilities
{
    public class AppTerminalCommunicator : IAppTerminalCommunicator
    {
        private readonly ITwsChannel _channel;

        public AppTerminalCommunicator(ITwsChannel channel)
        {
            _channel = channel;
        }

        public AppTerminalCommunicator(int port) : this("127.0.0.1", port)
        { }

        public AppTerminalCommunicator(string hostIp, int port)
        {
            // IPAddress.Parse throws FormatException if hostIp is not a valid IP literal; host
            // names are not resolved.
            _channel = new TwsChannel(IPAddress.Parse(hostIp), port);
        }

        /// <summary>
        /// This method will attempt to process the message request by the terminal message.
        /// If there was an issue it will throw an exception.
        /// </summary>
        /// <param name="terminalMessage">The message to process.</param>
        public void ProcessTerminalMessage(ITerminalMessage terminalMessage)
        {
            byte[] responseBuffer;
            TerminalXmlRequestDocument requestDocument = new TerminalXmlRequestDocument(terminalMessage);

            // The request element already carries the action attribute, and the message adds its
            // child elements here, before serialization.
            terminalMessage.AppendRequestXml(requestDocument);

            // The first argument is always 0, and the message's LsrId picks the service request.
            // The reply bytes come back through responseBuffer.
            int processResult = _channel.ProcessRequest(0, terminalMessage.LsrId, requestDocument.SerializedDocument, out responseBuffer);
            TerminalXmlResponseDocument responseDocument = new TerminalXmlResponseDocument();
            if (responseBuffer != null)
            {
                // Throws TerminalException itself when the reply's status code is not "success",
                // before processResult is examined.
                responseDocument.DeserializeResponse(responseBuffer);
            }

            // Only a zero result passes the parsed reply to the message. Any other value is raised
            // with whatever Message and Code the reply document holds.
            if (processResult == 0)
                terminalMessage.ProcessResponse(responseDocument);
            else
                throw new TerminalException(responseDocument.Message, responseDocument.Code);
        }
    }
}
