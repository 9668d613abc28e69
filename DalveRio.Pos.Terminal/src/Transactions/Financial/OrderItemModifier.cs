using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// A modifier on an order item. It has its own price, discount, void reason and instructions.
    /// </summary>
    public class OrderItemModifier
    {
        /// <summary>
        /// Starts with quantity 1 and an empty instruction list, so there is no null to enumerate.
        /// </summary>
        public OrderItemModifier() {
            KitchenPrintState = KitchenPrintState.NotHeld;
            SpecialInstructions = new List<OrderSpecialInstruction>(0);
            Quantity = 1;
        }


        public OrderItemModifier(int id) :
            this() 
        {
            Id = id;
        }
            
        /// <summary>
        /// Order modifier Id corresponding to OrderModifierId in DTpos_EMCheckModifier
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Originating check number for split check credit scenarios
        /// </summary>
        public int OriginatingCheckNumber { get; set; }

        /// <summary>
        /// Text to be printed on all receipts for this modifier
        /// </summary>
        public string ReceiptText { get; set; }

        /// <summary>
        /// Link to inventory for sales
        /// </summary>
        public int? PmixItemId { get; set; }

        /// <summary>
        /// Quantity of the modifier
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// Unit price of the modifier
        /// </summary>
        public int Price { get; set; }

        /// <summary>
        /// Unit price of the modifier
        /// </summary>
        public int PriceNet { get; set; }
        
        /// <summary>
        /// Total price of the modifier
        /// </summary>
        public int TotalPrice
        {
            // Always price times quantity. Modifiers have no weight pricing.
            get
            {
                return Price * Quantity;
            }
        }

        /// <summary>
        /// Unit Discount of the modifier
        /// </summary>
        public int DiscountAmount { get; set; }

        /// <summary>
        /// BIG_Disc
        /// </summary>
        public int DiscountAmountNet { get; set; }

        /// <summary>
        /// Kitchen print state of the item. Standard print results for fired items. 
        /// NotHeld - Do not hold print. This item will go right through. 
        /// Held - Hold print for any Order Train based scenario
        /// Received - Fired items. Acknowledged by kps for printing.
        /// Complete - Item has been acknowledged as printed. Kds acknowledgement for printing.
        /// </summary>
        public KitchenPrintState KitchenPrintState { get; set; }

        /// <summary>
        /// Flag for item forced to print on video even if hideFromKitchenVideo is set
        /// </summary>
        public bool ShowOnKitchenVideo { get; set; }

        /// <summary>
        /// Flag to indicate if the modifier is hidden on the receipt
        /// </summary>
        public bool HideOnReceipt { get; set; }

        /// <summary>
        /// Flag to indicate that this is a hardcheck entry
        /// </summary>
        public bool IsHardCheck { get; set; }

        /// <summary>
        /// Flag to indicate that this item is available to receive kitchen printer updates
        /// </summary>
        public bool IsPrinted { get; set; }

        /// <summary>
        /// Flag to indicate that this item was consumed by another item
        /// </summary>
        public bool IsConsumed { get; set; }

        /// <summary>
        /// Determines if this item is void.
        /// </summary>
        public bool IsVoid { get { return VoidId > 0 && VoidId < 254; } }

        /// <summary>
        /// Holds the void reason for this validation
        /// </summary>
        public int VoidId { get; set; }

        /// <summary>
        /// Depth of this modifier under its parent item.
        /// </summary>
        public int NestLevel { get; set; }

        public int DiscountId { get; set; }

        public string Description { get; set; }

        public List<OrderSpecialInstruction> SpecialInstructions { get; set; }
    }
}
