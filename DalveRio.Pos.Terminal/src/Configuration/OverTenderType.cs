using System;

namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Serializable domain class used to store over tender types
    /// </summary>
    /// <remarks>
    /// Depends on having matching order tender fields stored in TTXX30 and different tender id's per type
    /// </remarks>
    public enum OverTenderType
    {
#pragma warning disable 1591
        /// <summary>
        /// Zero is the default for an unset field, so Unknown also marks values that were never
        /// assigned.
        /// </summary>
        Unknown = 0,
        No = 1,
        Change = 2,
        Tip = 3,
        Breakage = 4
#pragma warning restore 1591
    }
}
