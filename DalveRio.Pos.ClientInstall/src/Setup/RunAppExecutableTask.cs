/*
 * Installs up to three extra programs listed in the profile ini under Software, as
 * Install{i}Download (the source file) and Install{i} (the installer arguments). For each entry,
 * ProcessTask copies the file into a fixed local folder and runs it elevated. It skips that step
 * when CheckIfSoftwareInstalled finds a matching product and version in either registry Uninstall
 * view, or when CheckIfServicesInstalled finds a service with the product's name. A directly
 * reachable source is checked before copying; otherwise the copy is checked. The static GetHash
 * helpers compute hex file digests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.Pos.Utilities.Security;
using Microsoft.Win32;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class RunAppExecutableTask : TaskItem
    {
        private readonly IProfileIniFileParser _profileIniFileParser;
        /// <summary>
        /// Replaced for each entry with the entry number, so the progress display shows which
        /// custom install is running.
        /// </summary>
        private string _taskName = "Installing 3rd party software";
        

        public RunAppExecutableTask(IProfileIniFileParser profileIniFileParser)
        {
            _profileIniFileParser = profileIniFileParser;
        }

        public override int MaximumProgressValue
        {
            get { return 8; }
        }

        public override string TaskName
        {
            get { return _taskName; }
        }

        public override void ProcessTask()
        {
            CallOnProgressChange();

            // Covers indexes 1 to 3, and an entry with a blank download path is skipped. An
            // exception in one entry is logged and the loop moves on, leaving IsSuccess untouched.
            for (var i = 1; i < 4; i++)
            {
                //Check if the executable files are there for installing apps
                try
                {

                    var installDownloadPath = _profileIniFileParser.GetValue("Software", $"Install{i}Download");

                    if (string.IsNullOrWhiteSpace(installDownloadPath))
                        continue;

                    var installAppPath = _profileIniFileParser.GetValue("Software", $"Install{i}");

                    Log.Info($"Attempting to download custom install # {i} file [{installDownloadPath}] and execute installation [{installAppPath}]");

                    // Only the source's file name is kept, so two entries with the same file name
                    // share one temp path.
                    string tempSavePath = @"C:\DalveRio\POS_EXE\" + System.IO.Path.GetFileName(installDownloadPath);
                    _taskName = $"Installing custom install # {i}";
                    CallOnProgressChange();

                    
                    // When the source can be read in place, its version resources are checked
                    // before anything is copied. Otherwise the copied file is checked, because
                    // FileVersionInfo needs an existing file.
                    if (File.Exists(installDownloadPath)) //May be a UNC path where the file can be accessed directly
                    {
                        if ((CheckIfSoftwareInstalled(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", installDownloadPath) ||
                             CheckIfSoftwareInstalled(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall", installDownloadPath) || 
                             CheckIfServicesInstalled(installDownloadPath))) //Skip installation if its already installed
                        {
                            Log.Info($"This version of software already exist - {installDownloadPath}");
                            continue;
                        }
                        else //Download and install
                        {
                            Log.Info($"Downloading the software.");

                            DownloadFile(installDownloadPath, tempSavePath);//Download to temp location for installation

                            Log.Info("Installing the software.");
                            // The exit code is only logged, and a non-zero value does not fail the
                            // task.
                            int exitCode = LaunchProcess(tempSavePath, installAppPath);
                            Log.Info("Software install return code: " + exitCode);
                        }
                       
                    }
                    else
                    {
                        //Download to temp location
                        DownloadFile(installDownloadPath, tempSavePath);

                        if (CheckIfSoftwareInstalled(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", tempSavePath) ||
                            CheckIfSoftwareInstalled(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall", tempSavePath) ||
                            CheckIfServicesInstalled(tempSavePath)) //Skip installation if its already installed
                        {
                            Log.Info($"This version of software already exist - {installDownloadPath}");
                            continue;
                        }

                        //Only use the temp location for installation
                        Log.Info("Installing the software.");
                        int exitCode = LaunchProcess(tempSavePath, installAppPath);
                        Log.Info("Install return code: " + exitCode);
                    }
                    
                  

                }
                catch (Exception ex)
                {
                    Log.Error($"Failed to download and install custom applicaiton # {i}.", ex);
                }
               
            }
           
        }
        /// <summary>
        /// Starts the file with the runas verb and blocks until it exits, returning its exit code.
        /// Any exception from starting or waiting yields -1 and is written only to the console.
        /// </summary>
        public static int LaunchProcess(string sProcessName, string sArg)
        {
            Process pProcess = new Process();
            Console.WriteLine("Launching " + sProcessName + " " + sArg);
            try
            {
                pProcess.StartInfo.Verb = "runas";//Elevate permisions to install
                pProcess.StartInfo.FileName = sProcessName;
                pProcess.StartInfo.Arguments = sArg;
                pProcess.Start();
                pProcess.WaitForExit();

                return pProcess.ExitCode;
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
                return -1;
            }
        }

        /// <summary>
        /// The algorithm is disposed after hashing. An unsupported type throws from GetAlgorithm
        /// before the file is opened.
        /// </summary>
        public static string GetHash(HashType hashType, string filePath)
        {
            using (var algorithm = GetAlgorithm(hashType))
            {
                Log.Info($"hashType {hashType.ToString()} : ");
                return GetHash(algorithm, filePath);
            }
        }

        public static string GetHash(System.Security.Cryptography.HashAlgorithm algorithm, string filePath)
        {
            Log.Info($"filePath {filePath} : ");
            // FileShare.ReadWrite lets the file be hashed while another process has it open for
            // writing.
            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Log.Info($"fs {fs} : ");
                string result = GetHash(algorithm, fs);
                Log.Info($"result {result} : ");

                return result;
            }
        }

        public static string GetHash(System.Security.Cryptography.HashAlgorithm algorithm, Stream stream)
        {
            var hashBytes = algorithm.ComputeHash(stream);
            // Bytes become lowercase hex with no separators. For example, {0xAB, 0x01} gives AB-01
            // and then ab01.
            return BitConverter.ToString(hashBytes).Replace("-", "").ToLower();
        }

        private static System.Security.Cryptography.HashAlgorithm GetAlgorithm(HashType hashType)
        {
            switch (hashType)
            {
                case HashType.MD5: return new System.Security.Cryptography.MD5CryptoServiceProvider();
                case HashType.SHA1: return new System.Security.Cryptography.SHA1CryptoServiceProvider();
                case HashType.SHA256: return new System.Security.Cryptography.SHA256CryptoServiceProvider();
                default:
                    throw new ArgumentOutOfRangeException($"Hash type [{hashType}] not supported for this DalveRio version.");
            }
        }
        /// <summary>
        /// Takes ProductName, or FileDescription when that is empty, and matches it exactly and
        /// case-sensitively against installed service names. The version is not compared.
        /// </summary>
        public static bool CheckIfServicesInstalled(string softwarePath)
        {
            //Check if the software being installed already runs as a service
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(softwarePath);
            string softwareName = fvi.ProductName;

            if (string.IsNullOrEmpty(softwareName))
            {
                softwareName = fvi.FileDescription;
            }
            
            ServiceController install = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == softwareName);
            return install != null;
        }
        //Check if the file has already been installed
        public static bool CheckIfSoftwareInstalled(string registryKey , string softwarePath)
        {
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(softwarePath);
            string currentVersion = (fvi.FileVersion ?? string.Empty).Replace(".", string.Empty);           
            string softwareName = fvi.ProductName;

            if (string.IsNullOrEmpty(softwareName))
                softwareName = fvi.FileDescription;

            // With no product name there is nothing to search for, so the file is treated as not
            // installed.
            if (string.IsNullOrEmpty(softwareName))
                return false;

            RegistryKey rk = Registry.LocalMachine.OpenSubKey(registryKey);
            // A missing Uninstall key, such as an absent Wow6432Node view, means not installed.
            if (rk == null) return false;
            
            
            // Each subkey is an installed product, and its DisplayName must contain the file's
            // product name as a case-sensitive substring.
            foreach (RegistryKey key in rk.GetSubKeyNames().Select(keyName => rk.OpenSubKey(keyName)))
            {
                string productName = key.GetValue("DisplayName") as string;
                string productVersion = (key.GetValue("DisplayVersion") as string ?? string.Empty).Replace(".", string.Empty);
                if (productName != null && productName.Contains(softwareName))
                {
                    //Compare the installed version to the file being installed Only look at the first part of the version string
                    if (productVersion.Substring(0, Math.Min(3, productVersion.Length)) == currentVersion.Substring(0, Math.Min(3, currentVersion.Length)))
                    {
                        return true;//Donot install compatible version available on client
                    }                    
                } 
            }

            rk.Close();

            return false; //Install file

           
        }

    }
}
