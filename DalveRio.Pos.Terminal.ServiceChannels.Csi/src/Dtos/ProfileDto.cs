/*
 * Names a profile by id and type.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class ProfileDto
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public ProfileTypeDto Type { get; set; }

        /// <summary>
        /// Formats as name, then dash, then id, so Name "Bar" with Id 7 gives "Bar - 7".
        /// </summary>
        public override string ToString() { return $"{Name} - {Id}"; }
    }
}
