/*
 * Checks that LaunchTerminalProcessTask starts PosWin32.exe from POS_EXE, proven by a
 * PosWin32.started file in that folder that must contain the folder's path.
 */
using System;
using System.IO;
using System.Threading;
using DalveRio.Pos.ClientInstall.Setup;
using DalveRio.Pos.Utilities;
using Xunit;

namespace DalveRio.Tests.ClientInstall
{
    public class LaunchTerminalTests
    {
        [Fact]
        public void Terminal_is_launched_from_pos_exe()
        {
            using (var site = new InstallSite())
            {
                var posExe = Directory.CreateDirectory(Path.Combine(site.DalveRioPath, "POS_EXE")).FullName;
                // Copied from the test's output folder, overwriting any earlier copy.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PosWin32.exe"), Path.Combine(posExe, "PosWin32.exe"), true);

                var task = new LaunchTerminalProcessTask(OperatingSystemUtility.Instance);
                task.ProcessTask();

                var record = Path.Combine(posExe, "PosWin32.started");
                // Polls up to 100 times at 100 ms, about ten seconds, and stops as soon as the
                // record exists. If it never appears, ReadAllText below throws.
                for (var i = 0; i < 100 && !File.Exists(record); i++)
                    Thread.Sleep(100);
                Assert.True(task.IsSuccess);
                Assert.Contains(posExe, File.ReadAllText(record));
            }
        }
    }
}
