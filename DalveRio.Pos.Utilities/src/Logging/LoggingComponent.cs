namespace DalveRio.Pos.Utilities.Logging
{
    /// <summary>
    /// A program whose log level can be set, and where that setting is kept
    /// (<see cref="ServicesTool.GetLoggingComponentFromWindowsService"/>).
    /// </summary>
    public class LoggingComponent
    {
        public LoggingComponent(LogSettingStorage logSettingStorage, string name, string compName, string executableName,
            string programName, string description, string serviceName, bool isNotRecognizedService)
        {
            LogSettingStorage = logSettingStorage;
            Name = name;
            CompName = compName;
            ExecutableName = executableName;
            ProgramName = programName;
            Description = description;
            ServiceName = serviceName;
            IsNotRecognizedService = isNotRecognizedService;
        }

        public LogSettingStorage LogSettingStorage { get; }

        public string Name { get; }

        /// <summary>
        /// Three-letter component name of the log settings.
        /// </summary>
        public string CompName { get; }

        public string ExecutableName { get; }

        public string ProgramName { get; }

        public string Description { get; }

        public string ServiceName { get; }

        public bool IsNotRecognizedService { get; }
    }
}
