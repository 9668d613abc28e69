/*
 * Registers two COM controls in a fixed order and reports success only when each registration
 * returns zero. It also exposes a shell32 import and a helper that reads a special folder path
 * into a preallocated buffer.
 */
namespace DalveRio.Pos.ClientInstall.Setup
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    using DalveRio.Pos.Utilities;

    public class RegisterSetupManagerDependenciesTask : TaskItem
    {
        [DllImport("shell32.dll", EntryPoint = "SHGetSpecialFolderPath")]
        public static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, [Out] StringBuilder lpszPath, int nFolder, bool fCreate);

        public static string GetSystemDirectory()
        {
            // The native call writes into this buffer, so its capacity must be reserved before the
            // call.
            StringBuilder path = new StringBuilder(260);
            SHGetSpecialFolderPath(IntPtr.Zero, path, 0x0029, false);
            return path.ToString();
        }


        public override string TaskName
        {
            get
            {
                return "Register VB6 Setup Manager dependencies";
            }
        }

        public override int MaximumProgressValue
        {
            get
            {
                return 3;
            }
        }

        public override void ProcessTask()
        {
            this.CurrentProgressValue = 0;
            // A non-zero result stops here with IsSuccess false, so the second control is never
            // attempted.
            this.IsSuccess = RegisterComComponent("MSWINSCK.OCX", false) == 0;

            if (!this.IsSuccess)
            {
                return;
            }

            this.IsSuccess = RegisterComComponent("MSCOMCTL.OCX", false) == 0;
        }
    }
}
