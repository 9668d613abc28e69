namespace DalveRio.Pos.Terminal.Configuration {
    /// <summary>
    /// Contains all of the CookNames for the LSR-cached data
    /// </summary>
    public static class LsrCookNames {
        /// <summary>
        /// Bank
        /// </summary>
        public const string BG1 = "BG1";
        /// <summary>
        /// Bank Group
        /// </summary>
        public const string BGS1 = "BGS1";
        /// <summary>
        /// Bonuscode
        /// </summary>
        public const string BONUSCODE1 = "BONUSCODE1";
        /// <summary>
        /// Category Color
        /// </summary>
        public const string CCR = "CCR";
        /// <summary>
        /// Charge Group
        /// </summary>
        public const string CG1 = "CG1";
        /// <summary>
        /// Charge Group Charges
        /// </summary>
        public const string CHGRP1 = "CHGRP1";
        /// <summary>
        /// Combination
        /// </summary>
        public const string COMBO1 = "COMBO1";
        /// <summary>
        /// Combination Items
        /// </summary>
        public const string COMBOITEM1 = "COMBOITEM1";
        /// <summary>
        /// Container
        /// </summary>
        public const string CONTAINER1 = "CONTAINER1";
        /// <summary>
        /// Coupon
        /// </summary>
        public const string COUP1 = "COUP1";
        /// <summary>
        /// These are const strings, so their values are copied into every assembly that uses them
        /// at compile time. After a change, callers must be rebuilt or they keep the old key.
        /// </summary>
        public const string CSP = "CSP";
        /// <summary>
        /// Cache key. The string must stay exactly as written, because any reader of the same
        /// cached data looks it up by this value.
        /// </summary>
        public const string MOD1 = "MOD1";
        /// <summary>
        /// Cache key kept distinct from MOD1. Keys are compared as strings, so two names with the
        /// same value would share one cache entry.
        /// </summary>
        public const string MODS1 = "MODS1";
        /// <summary>
        /// Cache key, used as written.
        /// </summary>
        public const string CT1 = "CT1";
        /// <summary>
        /// Discounts1
        /// </summary>
        public const string DISC1 = "DISC1";
        /// <summary>
        /// Discount_Combo1
        /// </summary>
        public const string DC1 = "DC1";
        /// <summary>
        /// Promotion
        /// </summary>
        public const string PROM = "PROM";
        /// <summary>
        /// Discount Rule
        /// </summary>
        public const string DISCRULE = "DISCRULE";
        /// <summary>
        /// Employee
        /// </summary>
        public const string EMP = "EMP";
        /// <summary>
        /// Establishment
        /// </summary>
        public const string EST = "EST";
        /// <summary>
        /// Fiscal
        /// </summary>
        public const string FISCAL1 = "FISCAL1";
        /// <summary>
        /// Cache key, used as written.
        /// </summary>
        public const string FNB1 = "FNB1";
        /// <summary>
        /// Foliotypes
        /// </summary>
        public const string FOL = "FOL";
        /// <summary>
        /// Foliotype Discount
        /// </summary>
        public const string FOLDISC = "FOLDISC";
        /// <summary>
        /// Cache key, used as written.
        /// </summary>
        public const string FS = "FS";
        public const string GAMASTER1 = "GAMASTER1";
        public const string GAJOIN1 = "GAJOIN1";

        /// <summary>
        /// Cache key separate from GFTCRD1. The two must keep different values or their cached data
        /// would collide.
        /// </summary>
        public const string GFTCRD = "GFTCRD";

        public const string GFTCRD1 = "GFTCRD1";

        /// <summary>
        /// Gratuity
        /// </summary>
        public const string GSC = "GSC";
        /// <summary>
        /// Gratuity Detail
        /// </summary>
        public const string GSC1 = "GSC1";
        /// <summary>
        /// Gratuity Rule
        /// </summary>
        public const string GSM1 = "GSM1";
        /// <summary>
        /// Gratuity Code Revenue
        /// </summary>
        public const string GSR = "GSR";
        /// <summary>
        /// Gratuity Code 
        /// </summary>
        public const string GSRJ1 = "GSRJ1";
        /// <summary>
        /// Gratuity Code Tax
        /// </summary>
        public const string GST = "GST";
        /// <summary>
        /// Cache key, used as written.
        /// </summary>
        public const string ICC = "ICC";
        public const string IMAGE1 = "IMAGE1";
        /// <summary>
        /// Item
        /// </summary>
        public const string IT = "IT";
        /// <summary>
        /// Job Code
        /// </summary>
        public const string JC = "JC";
        /// <summary>
        /// Cache key, distinct from JC.
        /// </summary>
        public const string JCT = "JCT";
        /// <summary>
        /// Job Code
        /// </summary>
        public const string JMP1 = "JMP1";
        /// <summary>
        /// Kitchen Printer Route
        /// </summary>
        public const string KPROUTE1 = "KPROUTE1";
        /// <summary>
        /// Kitchen Printer Real Time Schedule
        /// </summary>
        public const string KPSCHEDULE1 = "KPSCHEDULE1";
        /// <summary>
        /// Kitchen Printer Group
        /// </summary>
        public const string KPG1 = "KPG1";
        /// <summary>
        /// Kitchen Printer Group Master
        /// </summary>
        public const string KPGMASTER1 = "KPGMASTER1";
        /// <summary>
        /// Kitchen Printer Group Route
        /// </summary>
        public const string KPGROUTE1 = "KPGROUTE1";
        /// <summary>
        /// Kitchen Printer Condition
        /// </summary>
        public const string KPCON1 = "KPCON1";
        /// <summary>
        /// Kitchen Printer Component Format
        /// </summary>
        public const string KPFMT1 = "KPFMT1";
        /// <summary>
        /// Kitchen Printer Component Value
        /// </summary>
        public const string KPCPY1 = "KPCPY1";
        /// <summary>
        /// Kitchen Printer Menu Item
        /// </summary>
        public const string KPMI = "KPMI";
        /// <summary>
        /// Kitchen Printer Mod MealPeriod Control
        /// </summary>
        public const string KPMOD = "KPMOD";
        /// <summary>
        /// Cache key, used as written.
        /// </summary>
        public const string KVDEPT = "KVDEPT";
        /// <summary>
        /// Language
        /// </summary>
        public const string LANG1 = "LANG1";
        /// <summary>
        /// Limitted Preparation
        /// </summary>
        public const string LP = "LP";
        /// <summary>
        /// Limitted Preparation Rule
        /// </summary>
        public const string LPRULE = "LPRULE";
        /// <summary>
        /// Limitted Preparation Profit Center
        /// </summary>
        public const string LPPC = "LPPC";
        /// <summary>
        /// Limitted Preparation Profit Center Temp
        /// </summary>
        public const string LPPCTR = "LPPCTR";
        /// <summary>
        /// Cache key, used as written.
        /// </summary>
        public const string MC1 = "MC1";        
        public const string MEM1 = "MEM1";
        public const string MEMPCTR1 = "MEMPCTR1";
        /// <summary>
        /// Master Item
        /// </summary>
        public const string MI1 = "MI1";
        /// <summary>
        /// Master Item Group Members
        /// </summary>
        public const string MIGRPITEMS1 = "MIGRPITEMS1";
        /// <summary>
        /// Master Item Group
        /// </summary>
        public const string MIG = "MIG";
        /// <summary>
        /// Master Item Sold By
        /// </summary>
        public const string MIS = "MIS";
        /// <summary>
        /// Master Modifier Selection
        /// </summary>
        public const string ML1 = "ML1";
        /// <summary>
        /// Meal Period Start
        /// </summary>
        public const string MPSTART1 = "MPSTART1";
        /// <summary>
        /// Modifier
        /// </summary>
        public const string MP1 = "MP1";
        /// <summary>
        /// Modifier Selection
        /// </summary>
        public const string MPS1 = "MPS1";
        /// <summary>
        /// Cache key, used as written.
        /// </summary>
        public const string PAYDEVICE1 = "PAYDEVICE1";
        public const string PAYPROC1 = "PAYPROC1";
        /// <summary>
        /// Product class group
        /// </summary>
        public const string PCG = "PCG";
        /// <summary>
        /// Product Class
        /// </summary>
        public const string PCLS1 = "PCLS1";
        /// <summary>
        /// Preparation Specific Modifier
        /// </summary>
        public const string PSM = "PSM";
        /// <summary>
        /// Preparation Specific Modifier Selection
        /// </summary>
        public const string PSM1 = "PSM1";
        /// <summary>
        /// Question Category
        /// </summary>
        public const string QCAT1 = "QCAT1";
        /// <summary>
        /// Question
        /// </summary>
        public const string QTN1 = "QTN1";
        /// <summary>
        /// Revenue Center
        /// </summary>
        public const string RC = "RC";
        /// <summary>
        /// Cache key, used as written.
        /// </summary>
        public const string RECEIPTPRT1 = "RECEIPTPRT1";
        public const string RECEIPTPRTGRP1 = "RECEIPTPRTGRP1";
        /// <summary>
        /// Revenue Center Screen View
        /// </summary>
        public const string RMS = "RMS";
        /// <summary>
        /// Cache key, used as written.
        /// </summary>
        public const string RULE = "RULE";
        /// <summary>
        /// Sales Category
        /// </summary>
        public const string SC = "SC";
        /// <summary>
        /// Cache key. SELGRPITEM1 below is a separate key and must keep a different value.
        /// </summary>
        public const string SELGRP1 = "SELGRP1";
        public const string SELGRPITEM1 = "SELGRPITEM1";
        /// <summary>
        /// Profit Center
        /// </summary>
        public const string PCTR1 = "PCTR1";
        /// <summary>
        /// Special Instruction
        /// </summary>
        public const string SI1 = "SI1";
        /// <summary>
        /// Cache key, used as written.
        /// </summary>
        public const string SK1 = "SK1";
        /// <summary>
        /// Stock Keeping Unit
        /// </summary>
        public const string SKU = "SKU";
        /// <summary>
        /// Cache key, distinct from SKU.
        /// </summary>
        public const string SKUS = "SKUS";
        public const string SPC = "SPC";
        /// <summary>
        /// Single Item Modifier Pricing
        /// </summary>
        public const string SRX = "SRX";
        /// <summary>
        /// Screens
        /// </summary>
        public const string SCR1 = "SCR1";
        /// <summary>
        /// Cache key, used as written.
        /// </summary>
        public const string TERMTEXT1 = "TERMTEXT1";
        /// <summary>
        /// Tender
        /// </summary>
        public const string TERN = "TERN";
        /// <summary>
        /// Tax Group
        /// </summary>
        public const string TG = "TG";
        /// <summary>
        /// Cache key, distinct from TG.
        /// </summary>
        public const string TAXGRP1 = "TAXGRP1";
        public const string TIER = "TIER";
        public const string TERM1 = "TERM1";
        /// <summary>
        /// Tax Category
        /// </summary>
        public const string TM = "TM";
        /// <summary>
        /// Tax
        /// </summary>
        public const string TN = "TN";
        /// <summary>
        /// Transition
        /// </summary>
        public const string TO = "TO";
        /// <summary>
        /// Cache key, used as written.
        /// </summary>
        public const string TTG = "TTG";
        /// <summary>
        /// Tableclass
        /// </summary>
        public const string TXC = "TXC";
        /// <summary>
        /// Table
        /// </summary>
        public const string TX1 = "TX1";
        /// <summary>
        /// Cache key. VATREV1 below is a separate key.
        /// </summary>
        public const string VATGRAT1 = "VATGRAT1";
        public const string VATREV1 = "VATREV1";
        /// <summary>
        /// Void Reason
        /// </summary>
        public const string VR = "VR";

    }
}
