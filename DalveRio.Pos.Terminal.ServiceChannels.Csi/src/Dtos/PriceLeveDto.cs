/*
 * Holds one price level as an integer id and a name.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class PriceLeveDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
