/*
 * One entry in a selection group: the menu item it adds, an adjusted amount, and the texts used
 * for prompt, pending text, control text and receipt label.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class SelectionGroupAndItems
    {
        public int Id
        {
            get;
            set;
        }
        /// <summary>
        /// Separate from Id; Id identifies this entry, while MenuItemId names the menu item it
        /// points to.
        /// </summary>
        public int MenuItemId
        {
            get;
            set;
        }
        public int AdjustedAmount
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public string Prompt
        {
            get;
            set;
        }
        public string PendingText
        {
            get;
            set;
        }
        public string ControlText
        {
            get;
            set;
        }
        public string RecieptLabelText
        {
            get;
            set;
        }
    }
}
