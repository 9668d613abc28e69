/*
 * Declares a proxy that submits status, uploads 86 item changes and fetches one store terminal by
 * id.
 */
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public interface ISmuClientProxy
    {
        SmuSubmitStatusResponse SubmitStatus(SubmitSmuStatusRequest status);
        void UploadItem86Changes(Smu86ItemChangesRequest changes);
        TerminalDto GetStoreTerminal(int terminalId);
    }
}
