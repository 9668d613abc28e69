/*
 * A preset tender button, paying a fixed Amount with TenderId and labelled by two abbreviations.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class QuickTender
    {
        public int Id { get; set; }
        public int Amount { get; set; }
        public int TenderId { get; set; }
        public string Abbreviation1 { get; set; }
        public string Abbreviation2 { get; set; }
    }
}
