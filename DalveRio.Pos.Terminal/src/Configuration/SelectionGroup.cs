using System.Collections.Generic;
namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Selection group offered to the user, with its prompt and display texts.
    /// </summary>
    public class SelectionGroup
    {
        #region Properties

        /// <summary>
        /// Identifier of the SelectionGroup within the Menu.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Name of the SelectionGroup.
        /// </summary>
        public string Name { get; set; }
        public string Prompt { get; set; }
        public string PendingText { get; set; }
        public string ReceiptText { get; set; }
        public string KitchenPrinterText { get; set; }
        public string ControlText { get; set; }
        /// <summary>
        /// Items offered in the group; may be null.
        /// </summary>
        public ICollection<SelectionGroupItem> Items { get; set; }
        #endregion
    }
}
