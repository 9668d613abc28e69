/*
 * Holds one gift card request as public fields with no behavior; MENU_ITEM_ORDER_INFO carries an
 * instance in its pGiftData field.
 */
namespace DalveRio.Pos.Terminal.OrderLogic
{
  public class GIFTCARD_DATA
  {
    public string szCardNum;
    public string szTrack1;
    public string szTrack2;
    public string szInvoiceId;
    public string szCurrencyCode;
    public int iSaleAmount;
    public int iServiceType;
    public byte iRechargeFlag;
    public byte iCashOutFlag;
    public byte iReturnFlag;
    public int iTenderId;
    public string szAcntId;
    public byte iSaleFlag;
  }
}
