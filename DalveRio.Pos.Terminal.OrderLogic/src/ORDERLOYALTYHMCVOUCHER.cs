/*
 * Pairs a voucher_id string with a numeric discount_id; it has fields only.
 */
namespace DalveRio.Pos.Terminal.OrderLogic
{
  public class ORDERLOYALTYHMCVOUCHER
  {
    public string voucher_id;
    public int discount_id;
  }
}
