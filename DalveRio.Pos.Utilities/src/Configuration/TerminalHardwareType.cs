/*
 * Hardware kinds for a terminal, numbered implicitly from Desktop = 0 to Tablet = 9, so inserting
 * a member shifts every later value. Description text, where present, supplies a display name.
 */
namespace DalveRio.Pos.Utilities.Configuration
{
    using System.ComponentModel;

    public enum TerminalHardwareType
    {
        [Description("Desktop")]
        Desktop,
        
        /// <summary>
        /// Obsolete.
        /// </summary>
        Advantech,
        [Description("IBM Anyplace Kiosk")]
        IBMAnyplaceKiosk,
        J2,
        [Description("Par Other")]
        PAROther,
        [Description("PAR EverServ 2000")]
        PAREverServ2000,
        [Description("PAR EverServ 500/550")]
        PAREverServ500_550,
        [Description("PAR SurePos 500")]
        SurePOS500,
        TabletDT365_390,
        Tablet
    }
}
