/*
 * Gives each button kind a fixed integer. 0 is the error kind, and 1 through 21 run consecutively
 * except that 19 is unassigned. The container, FUNCTIONX and jump kinds sit apart at 101 to 103.
 * Every value is explicit, so reordering members changes no code.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public enum ButtonType
    {
        CFG_BUTTON_TYPE_ERROR = 0,
        CFG_BUTTON_TYPE_SCREEN = 1,
        CFG_BUTTON_TYPE_FUNCTION = 2,
        CFG_BUTTON_TYPE_MITEM = 3,
        CFG_BUTTON_TYPE_TENDER = 4,
        CFG_BUTTON_TYPE_MODIFIER = 5,
        CFG_BUTTON_TYPE_CHOICE = 6,
        CFG_BUTTON_TYPE_VOID_REASON = 7,
        CFG_BUTTON_TYPE_SPECINST = 8,
        CFG_BUTTON_TYPE_EMP = 9,
        CFG_BUTTON_TYPE_PROFIT_CENTER = 10,
        CFG_BUTTON_TYPE_MEAL_PERIOD = 11,
        CFG_BUTTON_TYPE_CHECK_TYPE = 12,
        CFG_BUTTON_TYPE_DISCOUNT = 13,
        CFG_BUTTON_TYPE_COUPON = 14,
        CFG_BUTTON_TYPE_QUICK_TENDER = 15,
        CFG_BUTTON_TYPE_TABLE = 16,
        CFG_BUTTON_TYPE_TERRAIN = 17,
        CFG_BUTTON_TYPE_GIFTCARD = 18,
        CFG_BUTTON_TYPE_PACKAGE = 20,
        CFG_BUTTON_TYPE_PROMOTION = 21,
        CFG_BUTTON_TYPE_CONTAINER = 101,
        CFG_BUTTON_TYPE_FUNCTIONX = 102,
        CFG_BUTTON_TYPE_JUMP = 103
    }
}
