/*
 * Tier level with an id, a name and a management-system id.
 */
using System.ComponentModel.DataAnnotations;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class TierLevelDto
    {
        public int Id { get; set; }

        /// <summary>
        /// The 60-character limit applies only where DataAnnotations validation runs; assigning a
        /// longer Name does not throw.
        /// </summary>
        [StringLength(60)]
        public string Name { get; set; }

        public int CasinoManagementSystemId { get; set; }
    }
}
