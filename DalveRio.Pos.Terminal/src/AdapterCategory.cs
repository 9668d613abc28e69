/*
 * Byte-backed adapter kinds; numbering skips 3, 8 and 9 because Pms restarts at 4 and Fiscal at
 * 10.
 */
namespace DalveRio.Pos.Terminal
{
    public enum AdapterCategory : byte
    {
        Loyalty = 0,
        CreditCard,
        GiftCard,
        Pms = 4,
        CasinoManagement,
        TableManagement,
        Wallet,
        Fiscal = 10,
        CampusCard,
        Validation,
        KitchenVideo,
        GuestInfo
    }
}
