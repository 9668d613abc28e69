namespace DalveRio.Pos.Utilities.Configuration
{
    using System;
    using System.IO;

    /// <summary>
    /// The pay agent configuration, POS_EXE\pelreToPayConfig.ini under the DalveRio folder; the
    /// agent is the PayAgent/AgentType key (a <see cref="PayAgentType"/> name or number).
    /// </summary>
    public class PelreToPayConfigIniFileParser : IniFileParser
    {
        public const string FileName = "pelreToPayConfig.ini";

        public PelreToPayConfigIniFileParser()
            : base(Path.Combine(OperatingSystemUtility.Instance.DalveRioPath ?? OperatingSystemUtility.DefaultDalveRioDirectory, "POS_EXE", FileName))
        {
        }

        public PelreToPayConfigIniFileParser(string filePath) : base(filePath)
        {
        }

        /// <summary>
        /// Unknown when the file or key is missing or names no agent.
        /// </summary>
        public PayAgentType PayAgentType =>
            Enum.TryParse(GetValue("PayAgent", "AgentType"), true, out PayAgentType type) && Enum.IsDefined(typeof(PayAgentType), type) ? type : PayAgentType.Unknown;

        /// <summary>
        /// The name the agent's files carry in the static files manifest.
        /// </summary>
        public static string GetAgentName(PayAgentType payAgentType)
        {
            return payAgentType.ToString();
        }
    }
}
