namespace DalveRio.Pos.Terminal.Configuration
{
    public class Promotion
    {
        // ReSharper disable InconsistentNaming
        public int Id { get; set; }
        /// <summary>
        /// Two abbreviations are kept for the promotion.
        /// </summary>
        public string Name { get; set; }
        public string Code { get; set; }
        public string Abbreviation1 { get; set; }
        public string Abbreviation2 { get; set; }
        // ReSharper restore InconsistentNaming
    }
}
