/*
 * Holds a revenue category's id, its name and its primary tax code.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class RevenueCategoryDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string PrimaryTaxCode { get; set; }
    }
}
