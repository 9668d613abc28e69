/*
 * Carries the status a galley display device reports: its registered id, profile, address, program
 * load time and clock.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public class GalleyDisplaySmuStatusRequestDto
    {
        /// <summary>
        /// A Guid is never null, so Guid.Empty also meets [Required].
        /// </summary>
        [Required]
        public Guid RegisteredDeviceId { get; set; }
        [Required] 
        public int ProfileId { get; set; }
        [Required]
        public string IpAddress { get; set; }
        /// <summary>
        /// Neither time is marked required, and both default to DateTime.MinValue.
        /// </summary>
        public DateTime ProgramLoadTime { get; set; }
        public DateTime CurrentClockTime { get; set; }
    }
}
