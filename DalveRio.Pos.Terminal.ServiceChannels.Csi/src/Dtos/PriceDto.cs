/*
 * Holds item prices by price level and schedule, and modifier prices by price level only, as
 * decimals.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class PriceDto
    {
        public decimal Price { get; set; }
        public int PriceLevelId { get; set; }
        public int ScheduleId { get; set; }
    }

    public class ModifierPriceDto
    {
        public decimal Price { get; set; }

        public int PriceLevelId { get; set; }
    }
}
