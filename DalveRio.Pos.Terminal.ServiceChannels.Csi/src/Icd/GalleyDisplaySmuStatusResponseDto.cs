/*
 * Answers a galley display's status call with its galley, group and logical assignment, refresh
 * frequency and pending device commands.
 */
using System.Collections.Generic;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public class GalleyDisplaySmuStatusResponseDto
    {
        public int GalleyId { get; set; }
        public string GalleyName { get; set; }
        /// <summary>
        /// A byte, so the frequency can only range from 0 to 255.
        /// </summary>
        public byte DisplayFrequency { get; set; }
        public int GroupId { get; set; }
        public string GroupName { get; set; }
        public int LogicalId { get; set; }
        public string LogicalName { get; set; }

        /// <summary>
        /// Not initialized here and may arrive as null.
        /// </summary>
        public List<DeviceCommandDto> Commands { get; set; }
    }
}
