namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// PMS bins of the default (offset) mapping, 1-based: sales 1..9, taxes 10..18, the error
    /// bin 19, gratuities 20..28, service charge 29 and tip 30.
    /// </summary>
    public enum OFFSET_SALES
    {
        /// <summary>
        /// Last sales bin; higher categories fold into it.
        /// </summary>
        eMAX_SALES = 9,
    }

    public enum OFFSET_TAX
    {
        /// <summary>
        /// Last tax bin; taxes of higher categories fold into it.
        /// </summary>
        eOTHER_TAX = 18,
    }

    public enum ERROR_BIN
    {
        /// <summary>
        /// Amounts of unmapped bins and unbalanced splits.
        /// </summary>
        eSALES_BIN = 19,
    }

    public enum OFFSET_GRAT
    {
        /// <summary>
        /// Gratuity category n goes to bin eGRAT_BEGIN + n.
        /// </summary>
        eGRAT_BEGIN = 19,
        eGRAT_END = 28,
    }

    public enum OFFSET_SPECIAL
    {
        eSERVICE_CHARGE = 29,
        eTIP_AMT = 30,
    }
}
