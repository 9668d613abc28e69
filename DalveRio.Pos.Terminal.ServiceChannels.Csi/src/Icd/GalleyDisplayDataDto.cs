/*
 * Carries one galley display's galley, group and logical identity and names, together with the
 * items it shows.
 */
using System.Collections.Generic;
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public class GalleyDisplayDataDto
    {
        public int GalleyId { get; set; }
        public string GalleyName { get; set; }
        public int GroupId { get; set; }
        public string GroupName { get; set; }
        public int LogicalId { get; set; }
        public string LogicalName { get; set; }
        /// <summary>
        /// Not initialized here, so it is null until assigned.
        /// </summary>
        public List<GalleyDisplayItemDto> Items { get; set; }
    }
}
