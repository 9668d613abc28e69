/*
 * Encodes a shutdown reason as a 32-bit value built by OR-ing one major code, one minor code and
 * optional flags. Major codes sit in the third byte (0x00010000 to 0x00070000), minor codes in the
 * low byte, and the two flags in the top two bits. A mask of 0xc0ffffff covers exactly those
 * fields. For example, SHTDN_REASON_MAJOR_SOFTWARE | SHTDN_REASON_MINOR_UPGRADE |
 * SHTDN_REASON_FLAG_PLANNED gives 0x80030003.
 */
using System;
using System.CodeDom.Compiler;

namespace DalveRio.Pos.Utilities
{
    /// <summary>
    /// Major and minor codes are counters, not single bits, so OR-ing two of the same kind gives a
    /// different code: HARDWARE | OPERATINGSYSTEM is 0x00030000, the SOFTWARE value.
    /// </summary>
    [Flags]
    public enum ShutdownReason : uint
    {
        // Major Codes
        SHTDN_REASON_MAJOR_OTHER = 0x00000000,
        /// <summary>
        /// OTHER and NONE are both zero, so a value with no major bits set matches either name.
        /// </summary>
        SHTDN_REASON_MAJOR_NONE = 0x00000000,
        SHTDN_REASON_MAJOR_HARDWARE = 0x00010000,
        SHTDN_REASON_MAJOR_OPERATINGSYSTEM = 0x00020000,
        SHTDN_REASON_MAJOR_SOFTWARE = 0x00030000,
        SHTDN_REASON_MAJOR_APPLICATION = 0x00040000,
        SHTDN_REASON_MAJOR_SYSTEM = 0x00050000,
        SHTDN_REASON_MAJOR_POWER = 0x00060000,
        SHTDN_REASON_MAJOR_LEGACY_API = 0x00070000,

        // Minor Codes
        SHTDN_REASON_MINOR_OTHER = 0x00000000,
        /// <summary>
        /// Unlike MINOR_OTHER at zero, NONE fills the whole low byte with 0xff, and
        /// SHTDN_REASON_UNKNOWN below reuses this value.
        /// </summary>
        SHTDN_REASON_MINOR_NONE = 0x000000ff,
        SHTDN_REASON_MINOR_MAINTENANCE = 0x00000001,
        SHTDN_REASON_MINOR_INSTALLATION = 0x00000002,
        SHTDN_REASON_MINOR_UPGRADE = 0x00000003,
        SHTDN_REASON_MINOR_RECONFIG = 0x00000004,
        SHTDN_REASON_MINOR_HUNG = 0x00000005,
        SHTDN_REASON_MINOR_UNSTABLE = 0x00000006,
        SHTDN_REASON_MINOR_DISK = 0x00000007,
        SHTDN_REASON_MINOR_PROCESSOR = 0x00000008,
        SHTDN_REASON_MINOR_NETWORKCARD = 0x00000009,
        SHTDN_REASON_MINOR_POWER_SUPPLY = 0x0000000a,
        SHTDN_REASON_MINOR_CORDUNPLUGGED = 0x0000000b,
        SHTDN_REASON_MINOR_ENVIRONMENT = 0x0000000c,
        SHTDN_REASON_MINOR_HARDWARE_DRIVER = 0x0000000d,
        SHTDN_REASON_MINOR_OTHERDRIVER = 0x0000000e,
        SHTDN_REASON_MINOR_BLUESCREEN = 0x0000000F,
        SHTDN_REASON_MINOR_SERVICEPACK = 0x00000010,
        SHTDN_REASON_MINOR_HOTFIX = 0x00000011,
        SHTDN_REASON_MINOR_SECURITYFIX = 0x00000012,
        SHTDN_REASON_MINOR_SECURITY = 0x00000013,
        SHTDN_REASON_MINOR_NETWORK_CONNECTIVITY = 0x00000014,
        SHTDN_REASON_MINOR_WMI = 0x00000015,
        SHTDN_REASON_MINOR_SERVICEPACK_UNINSTALL = 0x00000016,
        SHTDN_REASON_MINOR_HOTFIX_UNINSTALL = 0x00000017,
        SHTDN_REASON_MINOR_SECURITYFIX_UNINSTALL = 0x00000018,
        SHTDN_REASON_MINOR_MMC = 0x00000019,
        SHTDN_REASON_MINOR_TERMSRV = 0x00000020,

        /*
         * Flags that end up in the event log code.
         */
        SHTDN_REASON_FLAG_USER_DEFINED = 0x40000000,
        SHTDN_REASON_FLAG_PLANNED = 0x80000000,

        /*
         * For backwards compatibility with legacy software, we accept
         * 0 and 0xff as "unknown" major and minor reason codes.
         */
        SHTDN_REASON_UNKNOWN = SHTDN_REASON_MINOR_NONE,
        /// <summary>
        /// Combines the legacy major code with the planned flag, giving 0x80070000.
        /// </summary>
        SHTDN_REASON_LEGACY_API = SHTDN_REASON_MAJOR_LEGACY_API | SHTDN_REASON_FLAG_PLANNED,

        /*
        * The valid flags. Anything not in here is masked off.
        */
        SHTDN_REASON_VALID_BIT_MASK = 0xc0ffffff
    }
}
