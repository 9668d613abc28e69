/*
 * Gives named int codes to screen object types; members named TypeN carry only their number N, and
 * default(ScreenObjectType) is Type0.
 */
namespace DalveRio.Pos.Terminal.Configuration {
    /// <summary>
    /// Screen Object Types
    /// </summary>
    public enum ScreenObjectType : int {
        Type0=0,
        MenuItem=1,
        Modifier=2,
        ChoiceGroup=3,
        SpecialInstruction=4,
        Type5=5,
        Type6=6,
        Type7=7,
        Screen=8,
        Type9=9,
        Type10=10,
        /// <summary>
        /// No member has 11 or 18, so casting those codes yields unnamed values that Enum.IsDefined
        /// rejects.
        /// </summary>
        Type12=12,
        Type13=13,
        Tables=14,
        ScreenTools=15,
        Type16=16,
        Type17=17,
        Type19=19,
        Type20=20,
        Type101=101,
        Type116=116,
        Type201=201,
        Type202=202,
        Type203=203,
        Type207=207,
        Type211=211,
        Type212=212,
        Type213=213,
        Type214=214,
        Type215=215,
        Type216=216,
        Type301=301,
    }
}
