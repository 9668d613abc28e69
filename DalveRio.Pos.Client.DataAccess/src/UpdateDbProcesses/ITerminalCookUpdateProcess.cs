/*
 * Contract that the terminal database sync runner uses: a process is configured through its
 * properties, and Update then performs one sync pass.
 */
using System;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;

namespace DalveRio.Pos.Client.DataAccess.UpdateDbProcesses
{
    /// <summary>
    /// An item that updates a terminal database
    /// </summary>
    public interface ITerminalCookUpdateProcess
    {
        string PosDbFolder { get; set; }
        ICfgRepository DataAccess { get; set; }
        bool DoFullDownload { get; set; }
        DateTime? LastSyncDateTime { get; }
        TerminalConfigurationClient ApiClient { get; set; }
        /// <summary>
        /// Update runs one pass against ApiClient and DataAccess.
        /// </summary>
        void Update();
    }
}
