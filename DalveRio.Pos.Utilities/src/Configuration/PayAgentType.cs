/*
 * Identifies the payment agent in use. Default is -1 and the member after it is -2, while Unknown
 * and its alias undefined are both 0. The members after them count up implicitly from 1, so
 * inserting or reordering any of them changes the stored number of every member that follows.
 */
namespace DalveRio.Pos.Utilities.Configuration
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;

    public enum PayAgentType
    {
        Default = -1,
        [Description("Innowi")]
        Innowi   = -2,
        Unknown = 0,
        /// <summary>
        /// An alias of Unknown, so both names parse to 0, and ToString of 0 may return either name.
        /// </summary>
        undefined = Unknown,
        [Description("FreedomPay Pay Agent")]
        FreedomPay,
        /// <summary>
        /// These SuppressMessage attributes only silence a static-analysis naming rule for each
        /// member; they have no effect at run time.
        /// </summary>
        [SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP0100:AdvancedNamingRules", Justification = "Must follow naming requirements for vendor.")]
        Elavon,
        [SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP0100:AdvancedNamingRules", Justification = "Must follow naming requirements for vendor.")]
        Vantiv,
        [SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP0100:AdvancedNamingRules", Justification = "Must follow naming requirements for vendor.")]
        Shift4,
        [SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP0100:AdvancedNamingRules", Justification = "Must follow naming requirements for vendor.")]
        MerchantLink,
        [SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP0100:AdvancedNamingRules", Justification = "Must follow naming requirements for vendor.")]
        Pay3C,
        [SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP0100:AdvancedNamingRules", Justification = "Must follow naming requirements for vendor.")]
        Eigen,
        [SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP0100:AdvancedNamingRules", Justification = "Must follow naming requirements for vendor.")]
        Connect,
        VerifoneFormAgent,
        Adyen,
        [SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP0100:AdvancedNamingRules", Justification = "Must follow naming requirements for vendor.")]
        GlobalPay,
        Linkly,
        WorldPayUK,
        Tyro,
        /// <summary>
        /// As the last implicit member it takes 15: the fifteen names after undefined count 1
        /// through 15.
        /// </summary>
        Datacap
    }
}
