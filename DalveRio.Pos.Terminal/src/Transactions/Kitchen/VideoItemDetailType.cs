namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{

    /// <summary>
    /// Omits adding the KpItemType of SKU becuase that code is handled by when an item is a SKU and XDC Video formats are present.
    /// If serialized as SKU, the marshalling and unmarshaling will not give Simphony the sub SKUs, but SKU Key is still given for reference.
    /// </summary>
    public enum VideoItemDetailType
    {
        /// <summary>
        /// Most video item details are just a simple item, but this is the default for Video types not noted by modifier and special instruction in the 'private enum DataOptions'
        /// </summary>
        Default = 0,

        /// <summary>
        /// Video item details that are modifiers are a type of modifier, and this is where the AzArray text from the table
        /// UDM_Class_Menu_Item_Defaults is used to modify the Type column text value to create these modifiers.
        /// </summary>
        Modifier = 1,

        /// <summary>
        /// Like split idetem, or do this signature...
        /// </summary>
        SpecialInstruction = 2
    }
}
