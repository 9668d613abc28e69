/*
 * Describes one menu item order as public fields: item, quantity, price, several flags, an
 * optional package and group, and a GIFTCARD_DATA payload.
 */
namespace DalveRio.Pos.Terminal.OrderLogic
{
  public class MENU_ITEM_ORDER_INFO
  {
    public int iItemId;
    public int iQuantity;
    public int iItemPrice;
    public int iItemOdIdx;
    public bool bPricePassedIn;
    public bool bManualWeight;
    public bool bApplyTaxRemove;
    public bool bApplyDiscount;
    public GIFTCARD_DATA pGiftData;
    public int iPackageId;
    public int iSelGrpId;
    /// <summary>
    /// bHideFlag is an int, unlike the other b-prefixed fields, which are bools.
    /// </summary>
    public int bHideFlag;
    public int iOlIndex;
    public bool bLockedOutFlag;
    public string szSku;
  }
}
