/*
 * Extends ClientCommandTypeDto with commands numbered from 7 upward.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public enum ClientCommandType
    {
        /// <summary>
        /// The first four values reuse ClientCommandTypeDto's numbers, so casting between the enums
        /// keeps them; for example, Update is 2 in both.
        /// </summary>
        Unknown                         = ClientCommandTypeDto.Unknown,
        Update                          = ClientCommandTypeDto.Update,
        Rollback                        = ClientCommandTypeDto.Rollback,
        Download                        = ClientCommandTypeDto.Download,
        UploadDiagnostics               = 7,
        DiagnosticLogging               = 8,
        NormalLogging                   = 9,
        UploadIgClientDbBackup          = 10
    }
}
