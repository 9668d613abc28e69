namespace DalveRio.Pos.Terminal.Configuration
{
    using DalveRio.Pos.Utilities;

    /// <summary>
    /// Gratuity or service charge definition as configured for the terminal. Money fields are
    /// integers, as are the other amounts in this configuration.
    /// </summary>
    public class Gratuity
    {
        /// <summary>
        /// Reserved identifiers for the open gratuity and open service charge entries.
        /// </summary>
        public const int OpenGratuityId = 101;
        public const int OpenServiceChargeId = 102;

        #region --- Properties ---

        public short Id { get; set; }
        public string Abbreviation1 { get; set; }
        public string Abbreviation2 { get; set; }
        public int AllocateEmployeeId { get; set; }
        public byte AllocateType { get; set; }
        public short CategoryId { get; set; }
        public int CheckAmount { get; set; }
        public int CoverAmount { get; set; }
        public int CoverThresholdMaximum { get; set; }
        public int CoverThresholdMinimum { get; set; }
        public string Description { get; set; }
        public bool IsPayoutAtTerminal { get; set; }
        /// <summary>
        /// Millionths of a percent, so 8.50% is stored as 8,500,000.
        /// </summary>
        public int Rate { get; set; } // Rate is in millionth of a percentage (i.e. 8.50% is 8,500,000)
        /// <summary>
        /// Divides by one million only, so 8,500,000 yields 8.5 (a percent value), not 0.085.
        /// </summary>
        public double RateAsDecimal
        {
            get { return (double)Rate / (double)1000000.0; }
        }
        public bool IsRemovable { get; set; }
        public int RoundBasis { get; set; }
        public RoundingType RoundType { get; set; }
        public bool IsFixedAmount { get; set; }
        public bool IsInclusive { get; set; }
        public bool IsCalculationOnGrossAmount { get; set; }
        public bool IsIrsNonAllocable { get; set; }
        /// <summary>
        /// This flag indicate whether Gratuity can be assigned by tender or check type.
        /// True - Gratuity can be assigned to tender. 
        /// False - Gratuity can be assigned to check type.
        /// </summary>
        public bool TenderGratFlag { get; set; }
        #endregion
    }
}
