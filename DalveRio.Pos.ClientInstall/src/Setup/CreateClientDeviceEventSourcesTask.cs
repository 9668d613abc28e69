/*
 * Registers the client device event log sources through DalveRioEventLogger, with a progress
 * report before and after. The flags start as success. A failure sets IsSuccess false and records
 * an error message, but leaves AllowContinue true.
 */
using DalveRio.Pos.Utilities.Logging;
using System;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class CreateClientDeviceEventSourcesTask : TaskItem
    {
        public override string TaskName => "Creating Client Device Event Source";

        public override int MaximumProgressValue => 2;

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            IsSuccess = true;
            AllowContinue = true;
            CallOnProgressChange();

            try
            {
                DalveRioEventLogger.CreateClientDeviceEventSources();
                CallOnProgressChange();
            }

            catch (Exception ex)
            {
                IsSuccess = false;
                ErrorMessage = "Failed to create one or more DalveRio event sources.";
                Log.Error(ErrorMessage, ex);
            }
        }
    }
}
