/*
 * Builds a CpfList file in the POS_EXE folder under the profile's Win32Destination setting. It
 * lists the profile's binary files whose names contain TGZ or PALPKG. Each entry is a line of the
 * form "ADX_UPGM:name", a tab, then the full local path, with TGZ entries written before PALPKG
 * ones. The file list comes from the profile configuration client. Any exception is logged and
 * sets IsSuccess to false.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.Pos.Utilities.Security;
using log4net;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class pelreToPaySetupTask : TaskItem
    {
        private readonly IProfileConfigurationClient _profileConfigurationClient;
        private readonly IProfileIniFileParser _profileIniFileParser;
        private readonly int _profileId;

        public pelreToPaySetupTask(IProfileConfigurationClient profileConfigurationClient, IProfileIniFileParser profileIniFileParser)
        {
            _profileConfigurationClient = profileConfigurationClient;
            _profileIniFileParser = profileIniFileParser;
            // The profile id is read once, here, and later used both for the file query and in the
            // output file name.
            _profileId = _profileIniFileParser.ProfileId;
        }

        public override string TaskName
        {
            get { return "pelreTo Pay Setup"; }
        }

        public override int MaximumProgressValue
        {
            get { return 2; }
        }

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();

            try
            {
                var win32 = _profileIniFileParser.GetValue("SETTINGS", "Win32Destination");
                var win32Exe = Path.Combine(win32, "POS_EXE");
                var files = this._profileConfigurationClient.GetFiles(this._profileId, new DateTime(1987, 5, 1));

                // The matching is a case-insensitive substring test. A name that contains both TGZ
                // and PALPKG is listed twice. Both queries are deferred and only run while the
                // lines are being built.
                var fileListTgz = files
                    .Where(f => f.Type == ProfileFileType.Binary && f.Name.IndexOf("TGZ", StringComparison.OrdinalIgnoreCase) >= 0)
                    .Select(f => f.Name);
                var fileListPal = files
                    .Where(f => f.Type == ProfileFileType.Binary && f.Name.IndexOf("PALPKG", StringComparison.OrdinalIgnoreCase) >= 0)
                    .Select(f => f.Name);
                
                // D3 pads to three digits, so profile 7 gives "CpfList.007" while 1234 stays
                // "CpfList.1234".
                var cpfFilePath = Path.Combine(win32Exe, string.Format("CpfList.{0:D3}", _profileId));
                // File.Create replaces any existing list, so each run rewrites it completely.
                using (var fs = File.Create(cpfFilePath))
                {
                    var sb = new StringBuilder();
                    foreach (var tgzFile in fileListTgz)
                    {
                        var logLine = string.Format("ADX_UPGM:{0}\t{1}", tgzFile, Path.Combine(win32Exe, string.Format("{0}", tgzFile)));
                        sb.AppendLine(logLine);
                    }

                    foreach (var palFile in fileListPal)
                    {
                        var logLine = string.Format("ADX_UPGM:{0}\t{1}", palFile, Path.Combine(win32Exe, string.Format("{0}", palFile)));
                        sb.AppendLine(logLine);
                    }

                    // GetBytes does not emit the byte-order mark, so only the encoded text is
                    // written even though the encoding was constructed with one enabled.
                    var info = new UTF8Encoding(true).GetBytes(sb.ToString());
                    fs.Write(info, 0, info.Length);
                }

                CallOnProgressChange();
            }
            catch (Exception ex)
            {
                TaskItem.Log.Error(string.Format("Failed to setup pelreTo Pay: {0}", ex));
                IsSuccess = false;
            }
        }
    }
}
