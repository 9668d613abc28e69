/*
 * Defines the item state changes a terminal sends in a batch, each with an item, profit center,
 * time and Is86ing flag. It also defines the item entries that a status response returns in its
 * Item86List.
 */
using System;
using System.Collections.Generic;
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class Smu86ItemStateChange
    {
        public bool Is86ing { get; set; }
        public int ItemId { get; set; }
        public int ProfitCenterId { get; set; }
        public DateTime UpdatedTime { get; set; }
    }
    public class Smu86ItemDto
    {
        public int ItemId { get; set; }
        public int ProfitCenterId { get; set; }
        public DateTime UpdatedTime { get; set; }
    }

    public class Smu86ItemChangesRequest
    {
        public int TerminalId { get; set; }
        /// <summary>
        /// Data has no initializer, so it stays null until set.
        /// </summary>
        public List<Smu86ItemStateChange> Data{ get; set; }
    }
}
