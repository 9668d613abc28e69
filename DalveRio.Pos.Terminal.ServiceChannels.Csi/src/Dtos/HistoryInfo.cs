/*
 * Records which configuration object, by type and id, changed and what kind of change it was.
 */
using System;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class HistoryInfo
    {
        public ConfigObjectType ObjectType { get; set; }

        public Int32 ObjectId { get; set; }

        public ChangeAction Action { get; set; }
    }
}
