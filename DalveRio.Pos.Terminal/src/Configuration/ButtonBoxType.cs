/*
 * Numbers button box kinds from 1001 upward. Only the first value is explicit, so each later
 * member is one more than the one before it, and BB_TYPE_PROMOTION ends up at 1022. Inserting a
 * member renumbers every member after it.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public enum ButtonBoxType
    {
        BB_TYPE_CHECKS_OPEN = 1001,
        BB_TYPE_CHECKS_CLOSED,
        BB_TYPE_REPORT,
        BB_TYPE_FUNCTION,
        BB_TYPE_CHECK_TYPE,
        BB_TYPE_DISCOUNT,
        BB_TYPE_VOID_REASON,
        BB_TYPE_MEAL_PERIOD,
        BB_TYPE_TENDER,
        BB_TYPE_COUPON,
        BB_TYPE_PROFIT_CENTER,
        BB_TYPE_MENU_SCREEN,
        BB_TYPE_SPECIAL_INSTRUCTION,
        BB_TYPE_QUICK_TENDER,
        BB_TYPE_JUMP,
        BB_TYPE_SPEC_INST,
        BB_TYPE_TENDER_ALL,
        BB_TYPE_GIFTCARD,
        BB_TYPE_DYNCONTAINER,
        BB_TYPE_CLUB_DISCOUNT,
        BB_TYPE_CHECKS_CLOSED_RESCHEDULABLE,
        BB_TYPE_PROMOTION
    }
}
