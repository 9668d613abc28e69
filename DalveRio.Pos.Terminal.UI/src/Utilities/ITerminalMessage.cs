/*
 * Terminal messages carry an id and an action string, write into an XML request document and read
 * an XML response document; communicators process them.
 */
namespace DalveRio.Pos.Terminal.UI.Utilities
{
    public interface IAppTerminalCommunicator
    {
        void ProcessTerminalMessage(ITerminalMessage terminalMessage);
    }

    public interface ITerminalMessage
    {
        int LsrId { get; }
        string Action { get; }

        void AppendRequestXml(TerminalXmlRequestDocument request);
        void ProcessResponse(TerminalXmlResponseDocument response);
    }
}
