/*
 * Holds a quantity category id with its price multiple and PMix quantity as integers.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class QuantityCategory
    {
        public int QuantityCategoryID { get; set; }
        public int PriceMultiple { get; set; }
        public int PMixQuantity { get; set; }

        public QuantityCategory()
        {
        }
    }
}
