/*
 * Holds a tax's id, its name, its percent as a double and the category code it links to.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class TaxDto
    {
        public int Id { get; set; }

        public string Name { get; set; }
        public double Percent { get; set; }

        /// <summary>
        /// Category Identifier
        /// </summary>
        public string PrimaryTaxCode { get; set; }
    }
}
