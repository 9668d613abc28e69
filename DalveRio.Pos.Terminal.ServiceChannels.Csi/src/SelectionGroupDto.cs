/*
 * Describes a selection group's prompt, pending and receipt texts and its items.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi
{
    public class SelectionGroupDto
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string PromptText { get; set; }

        public string PendingText { get; set; }

        public string ReceiptText { get; set; }

        /// <summary>
        /// Left null until a caller assigns it.
        /// </summary>
        public ICollection<SelectionGroupItemDto> Items { get; set; }
    }
}
