/*
 * Pairs a profit center id with an order number, and can be built empty, with only the center, or
 * with both.
 */
namespace DalveRio.Pos.Client.DataAccess
{
    public class ProfitCenterOrderSequenceNumberDto
    {
        public ProfitCenterOrderSequenceNumberDto() { }

        /// <summary>
        /// OrderNumber stays 0 when only the profit center is given.
        /// </summary>
        public ProfitCenterOrderSequenceNumberDto(int profitCenterId)
        {
            ProfitCenterId = profitCenterId;
        }

        public ProfitCenterOrderSequenceNumberDto(int profitCenterId, int orderNumber)
        {
            ProfitCenterId = profitCenterId;
            OrderNumber = orderNumber;
        }

        public int ProfitCenterId { get; set; }
        public int OrderNumber { get; set; }
    }
}
