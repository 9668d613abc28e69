/*
 * Declares the command-line switches that the CommandLine parser fills in App.OnStartup; each is a
 * bool that stays false unless given. GetUsage builds the help text from these attributes.
 */
using CommandLine;
using CommandLine.Text;

namespace SetupManager
{
    class Options
    {
        [Option('?', "help",
            Required = false,
            HelpText = "Displays help about commands.")]
        public bool ShowHelp { get; set; }

        [Option('p', "passive", Required = false,
            HelpText = "Attempts to run client setup in passive mode.  This mode will show a progress bar only.")]
        public bool IsPassive { get; set; }

        /// <summary>
        /// When both quiet and passive are given, App runs quiet mode.
        /// </summary>
        [Option('q', "quiet", Required = false,
            HelpText = "Attempts to run client setup in quiet mode.  Request device must have valid TWS credentialed.")]
        public bool IsQuietMode { get; set; }

        [Option('u', "upgrade", Required = false,
            HelpText = "Runs upgrade process which downloads content and sets up devices CurrentVersion folder.")]
        public bool DoUpgrade { get; set; }

        [Option("installpay", Required = false,
            HelpText = "Indicates that rPelreto Pay agent will be updated when running setup manager.")]
        public bool DoPelreToPayInstall { get; set; }

        /// <summary>
        /// With this switch App skips every setup mode and exits after starting the terminal.
        /// </summary>
        [Option('r', "launchterminal", Required = false,
            HelpText = "Launch the PosWin32.exe.")]
        public bool LaunchTerminal { get; set; }

        /// <summary>
        /// App requests a reboot itself only in the quiet branch; otherwise the value is only
        /// passed on as DeviceSetupState.RequiresReboot.
        /// </summary>
        [Option("reboot", Required = false,
            HelpText = "Reboots device after performing operation.  This is only available in quiet mode.")]
        public bool DoReboot { get; set; }

        [HelpOption(HelpText = "DalveRio Setup Manager help.")]
        public string GetUsage()
        {
            // The parsing-errors handler adds any argument errors to the generated help text.
            return HelpText.AutoBuild(this,
                current => HelpText.DefaultParsingErrorsHandler(this, current), false);
        }
    }
}
