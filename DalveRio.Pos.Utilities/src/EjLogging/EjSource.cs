namespace DalveRio.Pos.Utilities.EjLogging
{
    // ReSharper disable InconsistentNaming
    public enum EjSource : uint
    {
        TERMINAL = 0,
        /// <summary>
        /// ITCFGSRC and ITRPTSRC share the low range with TERMINAL, apart from the 2000 service
        /// sources.
        /// </summary>
        ITCFGSRC = 1,

        /// <summary>
        /// Interface Terminal 
        /// </summary>
        ITRPTSRC = 2,
        /// <summary>
        /// TERMREPT is 3000 and is listed before the 2000 range it does not belong to.
        /// </summary>
        TERMREPT = 3000,
        /// <summary>
        /// Service sources count up from 2000 without gaps to 2033, except for 2014 to 2019.
        /// </summary>
        GRINDER = 2000,
        DISPATCHER = 2001,
        LSR_PROVIDER = 2002,
        TASKSTRT = 2003,
        GEN_AUTH = 2004,
        SERVMON = 2005,
        KITPRINT = 2006,
        PMS_IF = 2007,
        CREDITCARD = 2008,
        TMS = 2009,
        PMS_ROUTE = 2010,
        TPG = 2011,
        PLOG_WRITER = 2012,
        TWS_WEB_SRV = 2013,

        EPI = 2020,
        PMSXML = 2021,

        SDC = 2022,
        SMU = 2023,
        CAMPUS_CARD = 2024,         //Campus Payment Event System
        LSS = 2025,                 // Loyalty Subsystem

        SMP = 2026,
        FIDELIO = 2027, //Web Browser for Fidelio
        PAYMENT_CARD_SETTLEMENT_SERVICE = 2028,
        POPP_SERVICE = 2029,
        TLOG_HARVESTER = 2030,
        KSS = 2031,
        BUSINESSPERIOD_SERVICE = 2032,
        REMOTE_TASK_LAUNCHER_SERVICE = 2033,

        /// <summary>
        /// NONE is 2500, so a source that means no source still has a real code number.
        /// </summary>
        NONE = 2500,    // This event has no event source.  This is used to log unlogged options that require no event source.
        TSI = 4000
    }

    // ReSharper restore InconsistentNaming
}
