using System.ComponentModel;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    /// <summary>
    /// Types of supported table printer profile files
    /// </summary>
    public enum ProfileFileType
    {
        /// <summary>
        /// Profile not found
        /// </summary>
        CUSTOM = 1,
        /// <summary>
        /// Profile tag for a receipt line
        /// </summary>
        CPFADD = 2,
        /// <summary>
        /// Profile tag for a receipt header
        /// </summary>
        CPFHDR = 3,
        /// <summary>
        /// Profile tag for a receipt subtotal
        /// </summary>
        CPFSUB = 4,
        /// <summary>
        /// Profile tag for a receipt footer
        /// </summary>
        CPFFTR = 5,
        /// <summary>
        /// Profile tag for a detailed receipt tax
        /// </summary>
        CPFVAT = 6,
        /// <summary>
        /// Profile tag for a receipt tender summary
        /// </summary>
        TENDFOOT = 7,
        /// <summary>
        /// Profile tag for customer credit card receipt
        /// </summary>
        CCADRAFT = 8,
        /// <summary>
        /// Profile tag for a receipt to the customer
        /// </summary>
        CCADRAFTCUSTOMER = 9,
        /// <summary>
        /// Profile tag for a generic airline print file complete with front and back cuts
        /// </summary>
        GACREDIT = 10,
        /// <summary>
        /// Profile tag GPADRAFT
        /// </summary>
        GPADRAFT = 11,
        /// <summary>
        /// Profile tag describing a vat tax category in summary form
        /// </summary>
        CPFVATCAT = 12,
        /// <summary>
        /// Profile tag describing a meal plan line printed on a check receipt
        /// </summary>
        CAMPUSDRAFT = 13,
        /// <summary>
        /// Profile tag describing a meal plan balance, bonus bucks balance on a check receipt
        /// </summary>
        CAMPUSBALANCE = 14,
        /// <summary>
        /// Profile tag describing (internal) EMV credit card receipts
        /// </summary>
        EMVDRAFTPIN = 15,
        /// <summary>
        /// Profile tag describing (customer) EMV credit card receipt
        /// </summary>
        EMVDRAFTPINCUSTOMER = 16,
        /// <summary>
        /// Profile tag describing (internal) EMV receipts
        /// </summary>
        EMVDRAFTSIGN = 17,
        /// <summary>
        /// Profile tag describing (customer) EMV receipt
        /// </summary>
        EMVDRAFTSIGNCUSTOMER = 18,
        /// <summary>
        /// Profile tag describing a credit card declined receipt (internal)
        /// </summary>
        CCADECLINE = 19,
        /// <summary>
        /// Profile tag describing a credit card declined receipt (customer)
        /// </summary>
        CCADECLINECUSTOMER = 20,
        /// <summary>
        /// Profile tag describing a (internal) credit card receipt
        /// that must be signed
        /// </summary>
        CCADRAFTPIN = 21,
        /// <summary>
        /// Profile tag describing a (customer) credit card receipt
        /// that must be signed
        /// </summary>
        CCADRAFTPINCUSTOMER = 22,
        /// <summary>
        /// Profile tag describing a (internal) credit card receipt
        /// that is being processed off line
        /// </summary>
        CCADRAFTOFFLINE = 23,
        /// <summary>
        /// Profile tag describing a (customer) credit card receipt
        /// that is being processed off line
        /// </summary>
        CCADRAFTOFFLINECUSTOMER = 24,
        /// <summary>
        /// CCA return
        /// </summary>
        CCAREFUND = 25,
        /// <summary>
        /// CCA return customer
        /// </summary>
        CCAREFUNDCUSTOMER = 26,
        /// <summary>
        /// Profile tag describing a check receipt
        /// </summary>
        CPFGIFTRCPT = 51,
        /// <summary>
        /// QSRHub order receipt
        /// </summary>
        CPFADDQRORDER = 52,
        /// <summary>
        /// QSRHub paymment receipt.
        /// </summary>
        CPFADDQRPAY = 53,

        /// <summary>Open guest check that no longer has a guest reward account assigned to it.</summary>
        HGP_OPEN_NO_ACNT = 101,

        /// <summary>Open guest check with a Guest Rewards account assigned to it.</summary>
        HGP_OPEN_WITH_ACNT = 102,

        /// <summary>Closed guest check that no longer has a guest reward account assigned to it.</summary>
        HGP_CLOSED_NO_ACNT = 103,

        /// <summary>Closed guest check that earned reward points.</summary>
        HGP_CLOSED_WITH_ACNT = 104,

        /// <summary>Closed which earned reward points but couldn't be uploaded to the Reward Server.</summary>
        HGP_CLOSED_WITH_ACNT_OFFLINE = 105,

        /// <summary>Closed check that earned a redeemption reward.</summary>
        HGP_CLOSED_WITH_REDEEM = 106,

        /// <summary>Issued a room charge redeemption reward.</summary>
        HGP_CLOSED_WITH_ROOM = 107,

        /// <summary>Closed guest check that had a guest account assigned but didn't meet the requirements on being awarded points.</summary>
        HGP_CLOSED_NON_ELIGIBLE = 108,

        /// <summary>HGP Error</summary>
        HGP_CLOSED_ACCRUE_ERROR = 109,
        /// <summary>
        /// Profile tag describing a prepaid credit card receipt
        /// </summary>
        PREPAIDCCADRAFT = 201,
        /// <summary>
        /// Profile tag describing a prepaid (customer) credit card receipt
        /// </summary>
        PREPAIDCCADRAFTCUSTOMER = 202,

        /// <summary>
        /// Profile tag describing the Guest portion of an HRI receipt
        /// </summary>
        HRIGUESTFOOT = 203,

        /// <summary>
        /// Profile tag describing the Survey portion of an HRI receipt
        /// </summary>
        HRISURVEYFOOT = 204,

        /// <summary>
        /// Profile tag describing the Disclaimer portion of an HRI receipt
        /// </summary>
        HRINONGUESTFOOT = 205,

        /// <summary>
        /// Profile tag describing the Reactivation information on an HRI receipt
        /// </summary>
        HRIREACTIVATIONSLIP = 206,

        /// <summary>
        /// No Access
        /// </summary>
        [Description("Profile")]
        ProfileIni = 500,

        /// <summary>
        /// No Access
        /// </summary>
        [Description("Talronex")]
        TalronexIni = 501,

        /// <summary>
        /// No Access
        /// </summary>
        [Description("Pos2Pms")]
        Pos2PmsIni = 502,

        /// <summary>
        /// No Access
        /// </summary>
        [Description("PmsBinMap")]
        PmsBinMapIni = 506,

        /// <summary>
        /// No Access
        /// </summary>
        [Description("FiscalConfig")]
        FiscalConfigIni = 507,

        /// <summary>
        /// No Access
        /// </summary>
        WindowsHosts = 503,

        /// <summary>
        /// No Access
        /// </summary>
        WindowsServices = 504,

        /// <summary>
        /// No Access
        /// </summary>
        [Description("ServiceManagerProxy")]
        ServiceManagerProxyIni = 505,

        /// <summary>
        /// A binary package of the profile (pay agent TGZ/PALPKG files)
        /// </summary>
        Binary = 508,

        /// <summary>
        /// The device install settings of the profile (setup wizard)
        /// </summary>
        GalaxyPosDeviceInstall = 509
    }
}
