/*
 * Reports the outcome of one client command: which command it was, when it was created and
 * processed, whether it completed, and any error number and message.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class UpdateDeviceCommandStatusRequest
    {
        [Required]
        public ClientCommandTypeDto Command { get; set; }

        /// <summary>
        /// Optional. Unlike ProcessedUtcDateTime, this creation time may be null.
        /// </summary>
        public DateTime? CreatedUtcDateTime { get; set; }

        [Required]
        public DateTime ProcessedUtcDateTime { get; set; }

        [Required]
        public bool IsComplete { get; set; }

        public int? ErrorNumber { get; set; }

        /// <summary>
        /// Validation fails above 255 characters. A null message passes.
        /// </summary>
        [StringLength(255)]
        public string ErrorMessage { get; set; }
    }
}
