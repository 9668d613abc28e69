/*
 * Collects INI section names and key names as string constants, so every lookup shares one
 * spelling of each name.
 */
using System.CodeDom.Compiler;

namespace DalveRio.Pos.Utilities
{
    /// <summary>
    /// Constants related to DalveRio INI files.
    /// </summary>
    public static class TalroNexIniFileConstants
    {
        /// <summary>
        /// The valid ini section tag for communication script variables/values.
        /// </summary>
        public const string SectionCommScr = "CommScr";

        /// <summary>
        /// Section names keep their spaces and letter case exactly as written here.
        /// </summary>
        public const string SectionItsApplication = "ITS Application";

        public const string SectionTpgServer = "TPG SERVER";

        public const string SectionSeatService = "Seat Service";

        /// <summary>
        /// This key is named for the Seat Service section, but the class itself does not tie keys
        /// to sections.
        /// </summary>
        public const string SeatServiceMappingsKey = "Mappings";

        /// <summary>
        /// Key spellings vary in case and style, from localpath to HTTPSClientPort, and each
        /// constant keeps one exact spelling.
        /// </summary>
        public const string TpgServerLocalPathKey = "localpath";

        public const string TpgServerConfigPathKey = "configpath";

        public const string TpgServerTpgTerminalKey = "TPG_Terminal";

        public const string TpgServerTpgAuthCodeKey = "TPG_AuthCode";

        public const string TpgServerPreRoomVerifyCodeKey = "PreRoomVerifyCode";

        public const string TpgServerHttpClientPortKey = "HTTPClientPort";

        public const string TpgServerHttpsClientPortKey = "HTTPSClientPort";
    }
}
