/*
 * Gives one selection group item its order and a price adjustment.
 */
using System;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi
{
    public class SelectionGroupItemDto
    {
        public int Id { get; set; }

        public int Sequence { get; set; }

        public Decimal AdjustmentAmount { get; set; }
    }
}
