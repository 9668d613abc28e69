
/*
 * A void reason with id, name, two abbreviations, required security id and level name, and a type
 * code. It also flags whether to send to the kitchen printer and carries the IsConsumedOnPmix
 * flag.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class VoidReason
    {
        public int Id { get; set; }
        public int SecurityId { get; set; }
        public bool IsSendToKitchenPrinter { get; set; }
        public bool IsConsumedOnPmix { get; set; }
        public int ReasonType { get; set; }
        public string Name { get; set; }
        public string Abbreviation1 { get; set; }
        public string Abbreviation2 { get; set; }
        public string SecurityLevel { get; set; }
    }
}
