/*
 * Holds one kitchen video entry as an integer id and a name.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class KitchenVideoDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
