/*
 * Carries a new display sequence for one item and modifier pair.
 */
using System.ComponentModel.DataAnnotations;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public class IcdItemSequenceChangeDto
    {
        public IcdItemSequenceChangeDto()
        { }

        /// <summary>
        /// Stores modifierId in ModId and sequence in Seq. No validation attributes constrain them.
        /// </summary>
        public IcdItemSequenceChangeDto(int id, int modifierId, int sequence)
        {
            Id  = id;
            ModId = modifierId;
            Seq = sequence;
        }

        public int Id { get; set; }

        public int ModId { get; set; }

        public int Seq { get; set; }
    }
}
