namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class OrderSpecialInstruction
    {
        /// <summary>
        /// Instructions start not held, with quantity 1.
        /// </summary>
        public OrderSpecialInstruction() { 
            KitchenPrintState = KitchenPrintState.NotHeld;
            KitchenVideoState = KitchenPrintState.NotHeld;
            Quantity = 1;
        }

        public OrderSpecialInstruction(short id, string text) : this() { 
            Id = id;
            Text = text;
            Quantity = 1;
        }

        public short Id { get; set; }

        /// <summary>
        /// Quantity of the item this instruction is attached to
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// Originating check number for split check credit scenarios
        /// </summary>
        public int OriginatingCheckNumber { get; set; }

        /// <summary>
        /// Any non-zero value counts as void here, unlike OrderItem, which excludes 254 and above.
        /// </summary>
        public byte VoidId { get; set; }

        public bool IsVoid { get {return VoidId > 0; } }

        public string Text { get; set; }

        public KitchenPrintState KitchenPrintState { get; set; }

        public KitchenPrintState KitchenVideoState { get; set; }

        public bool IsItemName { get; set; }
    }
}
