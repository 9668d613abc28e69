/*
 * Holds the points, promotion and menu details of a loyalty tender as public fields, with no
 * methods.
 */
namespace DalveRio.Pos.Terminal.OrderLogic
{
  public class LOYALTY_TENDER_DATA
  {
    public int iPoints;
    public string szPromoId;
    public string szPromoName;
    public int iPromoType;
    public int iMenuId;
    public int iMenuQty;
    public int iMenuUnitPrice;
    public string szExtraInfo;
  }
}
