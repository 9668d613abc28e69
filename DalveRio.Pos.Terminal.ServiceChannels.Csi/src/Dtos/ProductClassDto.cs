/*
 * Holds one product class as an integer id and a name.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class ProductClassDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
