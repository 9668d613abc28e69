/*
 * Runs a setup process without the UI and then decides whether to call
 * OperatingSystemUtility.InitiateSystemShutdown. After a successful run it makes that call when
 * the process requires a reboot, or when the session is not user-interactive and the profile setup
 * type is PosClient; a failed run is only logged.
 */
using System;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using log4net;

namespace DalveRio.Pos.ClientInstall
{
  public class CommandModeProcess
  {
    private readonly IProfileIniFileParser _profileParser;
    private readonly ILog Log = LogManager.GetLogger(typeof(CommandModeProcess));

    public CommandModeProcess(IProfileIniFileParser profileParser)
    {
      _profileParser = profileParser;
    }

    public void Execute(SetupManagerBaseProcess setupManagerProcess)
    {
      try
      {
        setupManagerProcess.Run();

        if (setupManagerProcess.IsSucces)
        {
          Log.Info(">>> Successfully executed setup tasks.");

          if (setupManagerProcess.RequiresReboot)
            OperatingSystemUtility.InitiateSystemShutdown(0, "DalveRio Setup Manager device setup process.");
          else if (!Environment.UserInteractive && _profileParser.ProfileSetupType == ProfileType.PosClient)
            OperatingSystemUtility.InitiateSystemShutdown(0, "DalveRio Setup Manager device setup process.");
        }
        else
          Log.Error("Failures occured during setup task execution.");
      }
      catch (Exception ex)
      {
        // Exceptions from Run are logged and swallowed, so the caller gets no failure signal
        // beyond the log.
        Log.Error("Failed to setup device using Setup Manager quiet mode.", ex);
      }
    }
  }
}
