namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Total types numbered from 1, each one above the last.
    /// </summary>
    public enum FINANCIALS : byte
    {
        eRevenue = 1,    // Revenue Total Type
        eDiscount,       // Discount Total Type 
        eTax,            // Tax Total Type    
        eGratuity,       // Gratuity Total Type
        eServiceGrat,    // Service Charge Type
        eTip,            // Tip Total Type
        eRound,          // Round Total Type
        eDiscountID,     // Discount ID Total Type
        eRevenueTI,      // RevenueTI Total Type
        eDiscountTI,     // Discount TI(Tax Included) Type
        eRevTaxTI,       // Revenue Tax Tax Included Type
        eRevTax,         // Revenue Tax Type
        eGratTax,        // Gratuity Tax Type
        eServiceTax,     // Service Charge Tax Type  

        /// <summary>
        /// Must stay last; its value, 15, is one past the last real type and serves as the count
        /// bound.
        /// </summary>
        eLastFin         // THIS MUST BE THE LAST ENTRY
    };
}
