/*
 * Holds one named payment processing setting: a type id, a string value and two byte flags.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class PaymentProcessing
    {
        #region Properties
        public int Id { get; set; }
        public string Name { get; set; }
        public byte TypeId { get; set; }
        public string Value { get; set; }
        public byte HighLevelFlag { get; set; }
        public byte UseForPelreToPayFlag { get; set; }
        #endregion
    }
}
