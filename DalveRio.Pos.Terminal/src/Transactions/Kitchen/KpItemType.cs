/*
 * Kitchen print item kinds numbered implicitly from zero, Item 0 through SelectionGroup 7.
 */
namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    public enum KpItemType
    {
        Item = 0,
        Modifier,
        SpecialInstruction,
        Package,
        ExtraDataTop,
        ExtraDataBottom,
        SKU,
        SelectionGroup
    }
}
