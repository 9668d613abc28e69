namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Values match FINANCIALS member for member through ServiceChargeTax.
    /// </summary>
    public enum FinancialTypes : short
    {
        Revenue = 1,   //(eRevenue)       
        Discount,      //(eDiscount)      
        Tax,           //(eTax)           
        Gratuity,      //(eGratuity)      
        ServiceCharge, //(eServiceGrat)   
        Tip,           //(eTip)           
        Round,         //(eRound)         
        DiscountID,    //(eDiscountID)    
        RevenueTI,     //(eRevenueTI)     
        DiscountTI,    //(eDiscountTI)    
        RevenueTaxTI,  //(eRevTaxTI)      
        RevenueTax,    //(eRevTax)        
        GratuityTax,   //(eGratTax) 
        ServiceChargeTax,    //(eServiceTax)  
        /// <summary>
        /// Only in this enum; it takes 15, which FINANCIALS uses for eLastFin, so LastFin is 16
        /// here.
        /// </summary>
        EmpTipGrat,
        /// <summary>
        /// Keep last so it stays the bound of the list.
        /// </summary>
        LastFin,       //(eLastFin)
        /// <summary>
        /// One past the last type a PMS bin map line may name; equals FINANCIALS.eLastFin.
        /// </summary>
        eMAX = ServiceChargeTax + 1,
        /// <summary>
        /// Bound of the PMS bin numbers (0 .. 39) that a map can log.
        /// </summary>
        eSizeofFinancialArray = 40,
    }
}
