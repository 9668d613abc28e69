/*
 * Holds one discount on an order item; the int constructor casts the id to short, so out-of-range
 * values wrap.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class ItemDiscountData
    {
        public short DiscountId;
        public int EmployeeId;
        public byte DiscountType;
        public int Amount;

        public ItemDiscountData() { }

        public ItemDiscountData(int discountId)
        {
            this.DiscountId = (short)discountId;
        }
    }
}
