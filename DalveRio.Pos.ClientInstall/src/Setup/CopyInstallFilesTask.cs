/*
 * Copies the staged client release from Updates\CurrentVersion\DalveRio, under the install path
 * read from the registry, into the live Programs, POS_EXE and Utility folders. When
 * POS_EXE\PosWin32.ex1 is present, it then puts that file in place as PosWin32.exe. ProcessTask
 * drives the sequence and CopyDirectory walks each tree, reporting progress and renaming the task
 * to the file being copied.
 */
using System;
using System.IO;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class CopyInstallFilesTask : TaskItem
    {
        private readonly IOperatingSystemUtility _operatingSystemUtility;
        /// <summary>
        /// Mutable so CopyDirectory can replace it with the current file path; TaskName reads it
        /// live.
        /// </summary>
        private string _taskName = "Copy updates folder to DalveRio folder";

        public CopyInstallFilesTask(IOperatingSystemUtility operatingSystemUtility)
        {
            _operatingSystemUtility = operatingSystemUtility;
        }

        public override string TaskName => _taskName;

        public override int MaximumProgressValue => 2000;

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();

            // May be null if the registry value is missing or not a string; Path.Combine then
            // throws inside the try below, and the task is marked failed instead of crashing.
            var installationPath = _operatingSystemUtility.DalveRioRegistryKeyValue("DalveRioPath") as string;

            try
            {
                var sourcePath = Path.Combine(installationPath, @"Updates\CurrentVersion\DalveRio");
                TaskItem.Log.Info($"Copying installation files from [{sourcePath}] to [{installationPath}]");
                CopyDirectory(Path.Combine(sourcePath, @"Programs"), Path.Combine(installationPath, "Programs"));
                CopyDirectory(Path.Combine(sourcePath, @"POS_LOAD\32BitTerminal"), Path.Combine(installationPath, "POS_EXE"));
                CopyDirectory(Path.Combine(sourcePath, @"Utility"), Path.Combine(installationPath, "Utility"));

                var tempTerminalFile = Path.Combine(installationPath, @"POS_EXE\PosWin32.exe");
                if (File.Exists(tempTerminalFile))
                {
                    TaskItem.Log.Info($"Deleting terminal application file [{tempTerminalFile}]");
                    // The existing exe is deleted first because File.Copy below is called without
                    // overwrite and would throw if the file remained.
                    File.Delete(tempTerminalFile);
                }

                var renamedTempTerminalFile = Path.Combine(installationPath, @"POS_EXE\PosWin32.ex1");
                if (File.Exists(renamedTempTerminalFile))
                {
                    TaskItem.Log.Info($"Renaming [{renamedTempTerminalFile}] to [{tempTerminalFile}]");
                    // A copy, not a move, so PosWin32.ex1 stays in POS_EXE next to the new
                    // PosWin32.exe.
                    File.Copy(renamedTempTerminalFile, tempTerminalFile);
                }
            }
            catch (Exception ex)
            {
                TaskItem.Log.Error("Failed to copy installation files.", ex);
                IsSuccess = AllowContinue = false;
            }
        }

        /// <summary>
        /// Mirrors the whole tree: directories first so every file's target folder exists, then
        /// files with overwrite. Target paths come from replacing the source prefix in each path
        /// string. A missing source makes GetDirectories throw, which ends ProcessTask's remaining
        /// copies.
        /// </summary>
        private void CopyDirectory(string source, string destination)
        {
            TaskItem.Log.Info($"Copying from [{source}] to [{destination}]");
            //if destination directory is.. not there, make it.
            Directory.CreateDirectory(destination);

            //copy all directories, and files in them
            foreach (string dir in Directory.GetDirectories(source, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(dir.Replace(source, destination));
                CallOnProgressChange();
            }

            foreach (var file in Directory.GetFiles(source, "*.*", SearchOption.AllDirectories))
            {
                _taskName = $"Copy: {file}";
                CallOnProgressChange();
                try
                {
                    File.Copy(file, file.Replace(source, destination), true);
                }

                catch (Exception ex)
                {
                    TaskItem.Log.Warn($"Unable to copy file [{file}].", ex);
                    // The failure is recorded but the loop keeps going, so one locked file does
                    // not stop the rest from being copied.
                    IsSuccess = AllowContinue = false;
                }
            }
        }
    }
}
