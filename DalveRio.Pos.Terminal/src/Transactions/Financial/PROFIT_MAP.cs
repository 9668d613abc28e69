/*
 * Describes a profit center map as plain data, with no behaviour of its own: lists of ALLOC
 * entries grouped by financial kind (revenues, discounts, taxes, gratuities, their tax-inclusive
 * and tax variants), plus single Tip and Round entries. Each ALLOC pairs a category byte with a
 * bin byte. The MAX constants only set each list's starting capacity. Every list starts empty, and
 * adding past that capacity grows it rather than failing.
 */
using System.Collections.Generic;
using log4net;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    ///************************************************************
    ///* Initial buildup of the profit center map that corresponds
    ///* to the original C++ PROFIT_MAP data structure
    ///************************************************************/
    public class ALLOC
    {
        /// <summary>
        /// Both fields are bytes, so category and bin values must fit in 0 to 255.
        /// </summary>
        public byte iCat;
        public byte iBin;
    }
    public class PROFIT_MAP
    {
        #region CONSTANTS

        /// <summary>
        /// Sets the initial capacity of Revenues, Discounts, RevTaxesTI and RevTaxes; it is not an
        /// enforced limit.
        /// </summary>
        public const int MAX_REV = 99;
        public const int MAX_TAX = 255;
        public const int MAX_GRAT = 255;
        public const int MAX_NEW_FIN = 256;

        #endregion

        #region MEMBERS

        public bool eTax_superceeded;
        public List<int> ProfitCenters = new List<int>();
        public List<ALLOC> Revenues = new List<ALLOC>(MAX_REV);
        public List<ALLOC> Discounts = new List<ALLOC>(MAX_REV);

        public List<ALLOC> Taxes = new List<ALLOC>(MAX_TAX);
        public List<ALLOC> Gratuities = new List<ALLOC>(MAX_GRAT);
        public List<ALLOC> ServiceGrats = new List<ALLOC>(MAX_GRAT);
        /// <summary>
        /// Tip and Round are created up front, so they are never null on a new map, unlike entries
        /// that callers add to the lists.
        /// </summary>
        public ALLOC Tip = new ALLOC();
        public ALLOC Round = new ALLOC();

        public List<ALLOC> DiscountID = new List<ALLOC>(MAX_NEW_FIN);
        public List<ALLOC> RevenueTI = new List<ALLOC>(MAX_NEW_FIN);
        public List<ALLOC> DiscountTI = new List<ALLOC>(MAX_NEW_FIN);
        public List<ALLOC> RevTaxesTI = new List<ALLOC>(MAX_REV);
        public List<ALLOC> RevTaxes = new List<ALLOC>(MAX_REV);
        public List<ALLOC> GratuityTaxes = new List<ALLOC>(MAX_GRAT);
        public List<ALLOC> ServiceTaxes = new List<ALLOC>(MAX_GRAT);

        #endregion

    }
}
