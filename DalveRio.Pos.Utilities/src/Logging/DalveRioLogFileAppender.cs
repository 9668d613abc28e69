/*
 * Appends each log4net event as one text line to a per-day file in a folder chosen once, when the
 * type is first used. The static constructor takes the base path from the registry value or the
 * fallback constant, creates the log subfolder, or else uses the executing assembly's folder. It
 * also captures the root logger level as a shared threshold. Init sets the shared extension used
 * in every file name; without it names end in a bare dot. Any failure while writing a line is
 * swallowed.
 */
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using System.Linq;
using log4net.Util;

namespace DalveRio.Pos.Utilities.Logging
{
    /// <summary>
    /// log4net appender that writes one file per day, named yyyyMMdd.&lt;extension&gt;, under the
    /// DalveRio log folder.
    /// </summary>
    public class DalveRioLogFileAppender : AppenderSkeleton
    {
        private const string DefaultBasePath = @"C:\DalveRio";
        private const string LogsSubdirectory = "log_dir";
        private const string DefaultDatePattern = "yyyyMMdd";

        private static readonly string _logFolder;
        public static string _fileExtension;
        private static readonly Level _levelThreshold;

        static DalveRioLogFileAppender()
        {
            // Determine the base path. Use registry value as priority.
            string basePath = null;

            try
            {
                // Any error reading the registry is ignored; a missing, non-string or empty value
                // leaves basePath null, so the default path is used below.
                string registryValue = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string;
                if (!string.IsNullOrEmpty(registryValue))
                {
                    basePath = registryValue;
                }
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(basePath))
            {
                basePath = DefaultBasePath;
            }

            // Determine the log folder.
            var logFolder = Path.Combine(basePath, LogsSubdirectory);
            if (!Directory.Exists(logFolder))
            {
                try
                {
                    Directory.CreateDirectory(logFolder);
                }
                catch
                {
                    // Write to the release/bin folder instead.
                    logFolder = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                }
            }

            _logFolder = logFolder;

            // Check the root logging level to achieve consistent behavior
            // with other log4net file appenders.
            try
            {
                // The root level is read only once a repository exists; otherwise _levelThreshold
                // stays null and Append lets every level through.
                if (log4net.LogManager.GetAllRepositories().FirstOrDefault() != null)
                {
                    _levelThreshold = ((Hierarchy) log4net.LogManager.GetRepository()).Root.Level;
                }
            }
            catch
            {
                // If reading the root level throws, Info becomes the threshold, so Debug events
                // are dropped.
                _levelThreshold = Level.Info;
            }
        }

        public DalveRioLogFileAppender()
        {
            // Sends log4net's own errors about this appender to the internal-error text file.
            ErrorHandler = new Log4NetErrorHandler();
        }

        public static void Init(string fileExtension)
        {
            _fileExtension = fileExtension;
        }

        public sealed override log4net.Core.IErrorHandler ErrorHandler { get; set; }

        protected override void Append(LoggingEvent loggingEvent)
        {
            // Uses log4net's level ordering; with a root level of Warn, for example, an Info event
            // returns here.
            if (_levelThreshold != null && loggingEvent.Level < _levelThreshold)
            {
                // Don't log below the threshold.
                return;
            }

            // Events with the same calendar date on their timestamp share one file; the date comes
            // from the event, not from the time of writing.
            var fileName = $"{loggingEvent.TimeStamp.ToString(DefaultDatePattern)}.{_fileExtension}";

            object correlationId = null;
            try
            {
                // The correlation id is read on a best-effort basis; when it is missing or
                // unreadable, the line shows the managed thread id instead.
                correlationId = LogicalThreadContext.Properties["CorrelationId"];
            }
            catch
            {
            }
            
            // Only Error and Warn get their own letters; every other level, such as Fatal or
            // Debug, is written as I.
            var level = loggingEvent.Level == Level.Error ? "E" : loggingEvent.Level == Level.Warn ? "W" : "I";

            try
            {
                string logString;
                if (loggingEvent.ExceptionObject == null)
                {
                    logString = correlationId == null
                        ? $"{loggingEvent.TimeStamp:HH:mm:ss} %{level} [{System.Threading.Thread.CurrentThread.ManagedThreadId}]: {loggingEvent.MessageObject}\r\n"
                        : $"{loggingEvent.TimeStamp:HH:mm:ss} %{level}: [{correlationId}] {loggingEvent.MessageObject}\r\n";
                }
                else
                {
                    // The exception text follows the message on its own lines.
                    logString = correlationId == null
                        ? $"{loggingEvent.TimeStamp:HH:mm:ss} %{level} [{System.Threading.Thread.CurrentThread.ManagedThreadId}]: {loggingEvent.MessageObject}\r\n{loggingEvent.ExceptionObject}\r\n"
                        : $"{loggingEvent.TimeStamp:HH:mm:ss} %{level}: [{correlationId}] {loggingEvent.MessageObject}\r\n{loggingEvent.ExceptionObject}\r\n";
                }

                // Each event opens, appends to and closes the file, so any I/O failure loses only
                // that one line.
                File.AppendAllText(Path.Combine(_logFolder, fileName), logString);
            }
            catch
            {
            }
        }
    }
}
