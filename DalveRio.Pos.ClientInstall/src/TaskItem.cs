/*
 * Provides the abstract base for installer steps. A subclass supplies TaskName,
 * MaximumProgressValue and ProcessTask; inside ProcessTask it reports progress through
 * CallOnProgressChange and signals failure by setting AllowContinue, IsSuccess and ErrorMessage,
 * which the caller reads once the task returns. Shared helpers run external programs and log their
 * standard output, register COM and .NET COM components through regsvr32 and RegAsm, fetch files,
 * strings and XML manifests over HTTP, and deserialize XML. GetAppStaticFileManifest combines
 * these: it finds the install folder in the registry, prefers a local manifest over a download
 * from the connect manager's server, and on failure marks the task failed before rethrowing.
 */
using DalveRio.Pos.ClientInstall.Setup;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.TWS.ConnectManagement;
using log4net;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using OperatingSystemUtility = DalveRio.Pos.Utilities.OperatingSystemUtility;

namespace DalveRio.Pos.ClientInstall
{
    /// <summary>
    /// Base for installer tasks: progress reporting, success and continue flags, and helpers for
    /// processes, COM registration, downloads and manifests.
    /// </summary>
    public abstract class TaskItem
    {
        /// <summary>
        /// These kernel32 imports turn WOW64 file system redirection off and back on for the
        /// calling thread. The oldValue written by the disable call is the value the revert call
        /// must receive.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern bool Wow64DisableWow64FsRedirection(ref IntPtr oldValue);

        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern bool Wow64RevertWow64FsRedirection(ref IntPtr oldValue);

        /// <summary>
        /// The logger is named after TaskItem, not the subclass, so log lines from every task share
        /// one logger name.
        /// </summary>
        protected static readonly ILog Log = LogManager.GetLogger(typeof(TaskItem));
        /// <summary>
        /// One report object is reused for every notification from this task. Its
        /// PercentageComplete keeps counting across calls and is separate from
        /// CurrentProgressValue.
        /// </summary>
        private readonly ProgressReport _progressReport = new ProgressReport();
        private string _errorMessage = string.Empty;
        /// <summary>
        /// Both flags start true, so a task that never touches them reports success and lets the
        /// run continue. Subclasses set them false only on failure.
        /// </summary>
        private bool _allowContinue = true;
        private bool _isSuccess = true;
        private int _currentProgressValue;

        public abstract string TaskName { get; }
        public abstract int MaximumProgressValue { get; }

        public event TaskProgressChangeHandler OnProgressChange;
        public int TaskId { get; set; }
        public object UserIntefaceFormOwner { get; set; }

        protected void CallOnProgressChange()
        {
            // With no subscriber the method returns before the counter moves, so calls made before
            // anyone subscribes are never counted.
            if (OnProgressChange == null)
                return;

            _progressReport.StatusMessage = TaskName;
            // Each call advances the reported value by one, capped at MaximumProgressValue; the
            // value is never reset, so a task's calls should not exceed its maximum.
            _progressReport.PercentageComplete++;

            // Example: with MaximumProgressValue 4, a fifth call raises the counter to 5, and this
            // clamps it back to 4.
            if (_progressReport.PercentageComplete > MaximumProgressValue)
                _progressReport.PercentageComplete = MaximumProgressValue;

            OnProgressChange(this, _progressReport);
        }

        public abstract void ProcessTask();

        /// <summary>
        /// CallOnProgressChange never reads this value. Example: from 0, setting 1 stores
        /// MaximumProgressValue, and setting 0 afterwards stores 0.
        /// </summary>
        protected int CurrentProgressValue
        {
            get { return _currentProgressValue; }

            set
            {
                // Any increase jumps straight to the maximum; only equal or lower values are
                // stored as given.
                _currentProgressValue = value > _currentProgressValue ? MaximumProgressValue : value;
            }
        }

        /// <summary>
        /// Only the task itself can change this. The runner reads it afterwards, as
        /// UpgradeDeviceProcess does with the unpack task's IsSuccess.
        /// </summary>
        public bool AllowContinue
        {
            get { return _allowContinue; }
            protected set { _allowContinue = value; }
        }

        public bool IsSuccess
        {
            get { return _isSuccess; }
            protected set { _isSuccess = value; }
        }
        public DeviceSetupState SetupState { get; set; }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            protected set
            {
                // Null is ignored so ErrorMessage never becomes null.
                if (value == null)
                    return;

                _errorMessage = value;
            }
        }

        public int ReturnValue { get; protected set; }

        /// <summary>
        /// Executes external process.
        /// </summary>
        /// <returns>The exit code from the process.</returns>
        protected int ExecuteProcess(string fileName, string arguments, string workDirectory)
        {
            var processInfo = new ProcessStartInfo(fileName, arguments);
            if (!string.IsNullOrEmpty(workDirectory))
                processInfo.WorkingDirectory = workDirectory;

            // UseShellExecute must be false for RedirectStandardOutput to take effect. Standard
            // error is not redirected, so it never reaches the log.
            processInfo.UseShellExecute = false;
            processInfo.RedirectStandardOutput = true;
            processInfo.CreateNoWindow = true;
            processInfo.ErrorDialog = false;

            using (var process = new Process())
            {
                process.StartInfo = processInfo;
                // If the file cannot be started, Start throws and the exception reaches the
                // caller. RegisterComComponent turns that into -1.
                process.Start();
                // Output is read to the end before WaitForExit, so a child filling the redirected
                // pipe cannot block both processes.
                while (!process.StandardOutput.EndOfStream)
                    Log.Info(process.StandardOutput.ReadLine());
                process.WaitForExit();
                // The exit code is returned unchanged for the caller to interpret. The using block
                // disposes the Process object once the child has exited.
                return process.ExitCode;
            }
        }

        /// <summary>
        /// Executes external process for a 64bit process from a 32bit or 64bit process.
        /// </summary>
        /// <returns>The exit code from the process.</returns>
        protected int ExecuteProcess64(string fileName, string arguments, string workDirectory)
        {
            Log.Info("Calling Wow64DisableWow64FsRedirection to revert process redirection to allow 32 bit process to call a 64 bit process.");
            // oldValue starts as IntPtr.Zero and receives the previous redirection state from the
            // disable call.
            var oldValue = new IntPtr();
            // Redirection is reverted in finally only when disabling succeeded, so a failed
            // disable never triggers a revert.
            var result = Wow64DisableWow64FsRedirection(ref oldValue);
            try
            {
                if (result)
                {
                    // The process starts while redirection is off on this thread, so a System32
                    // path reaches the real 64-bit folder rather than SysWOW64.
                    var processInfo = new ProcessStartInfo(fileName, arguments);
                    if (!string.IsNullOrEmpty(workDirectory))
                        processInfo.WorkingDirectory = workDirectory;

                    processInfo.UseShellExecute = false;
                    processInfo.RedirectStandardOutput = true;
                    processInfo.CreateNoWindow = true;
                    processInfo.ErrorDialog = false;

                    using (var process = new Process())
                    {
                        process.StartInfo = processInfo;
                        process.Start();
                        while (!process.StandardOutput.EndOfStream)
                            Log.Info(process.StandardOutput.ReadLine());
                        process.WaitForExit();
                        return process.ExitCode;
                    }
                }
                else
                {
                    // Because result is false here, the finally block skips the revert, and the
                    // caller gets this exception instead of an exit code.
                    throw new InvalidOperationException("Unable to launch 64 bit process from 32 bit process, WOW64 file system redirection is not disabled.");
                }
            }
            finally
            {
                if (result)
                {
                    Log.Info("Calling Wow64RevertWow64FsRedirection to revert process redirection.");
                    Wow64RevertWow64FsRedirection(ref oldValue);
                }
            }
        }

        /// <summary>
        /// The return value is the regsvr32 exit code, 0 when the file is absent, or -1 when
        /// starting the process throws.
        /// </summary>
        protected int RegisterComComponent(string filePath, bool doUnregister = false)
        {
            
            // A missing file returns 0, the same value as a successful regsvr32 run; -1 means an
            // exception.
            if (!File.Exists(filePath))
                return 0;

            try
            {
                if (doUnregister)
                    Log.Info($"Un-registering COM component [{filePath}]");
                else
                    Log.Info($"Registering COM component [{filePath}]");

                var path = Path.Combine(Environment.SystemDirectory, "regsvr32.exe");

                // Example: registering C:\x\a.dll passes /s, an empty slot and then "C:\x\a.dll".
                // Unregistering inserts /u before the quoted path. The /s switch keeps regsvr32
                // from showing message boxes.
                return ExecuteProcess(path, $"/s {(doUnregister ? "/u" : "")} \"{filePath}\"", Environment.SystemDirectory);
            }
            catch (Exception e)
            {
                Log.Error($"Unable to register COM component [{filePath}].", e);
                return -1;
            }
        }

        /// <summary>
        /// This uses the same return convention as RegisterComComponent, but runs RegAsm from the
        /// fixed .NET Framework v4.0.30319 folder.
        /// </summary>
        protected int RegisterDotNetComComponent(string filePath, bool doUnregister = false)
        {
            if (!File.Exists(filePath))
                return 0;

            try
            {
                if (doUnregister)
                    Log.Info($"Un-registering .NET COM component [{filePath}]");
                else
                    Log.Info($"Registering .NET COM component [{filePath}]");

                var filename = new FileInfo(filePath).Name;
                // Example: "Foo.DLL" becomes "foo.tlb", written next to RegAsm because the working
                // directory is the framework folder.
                var tlbFileName = filename.ToLower().Replace(".dll", ".tlb");
                // Example: for C:\x\Foo.DLL the arguments are the quoted path, /s and
                // /tlb:foo.tlb, with /u appended only when unregistering.
                var arguments = $"\"{filePath}\" /s /tlb:{tlbFileName} {(doUnregister ? "/u" : "")}";

                Log.Info($"Executing: {@"C:\Windows\Microsoft.NET\Framework\v4.0.30319\RegAsm.exe"} {arguments}");
                // The working directory is RegAsm's own folder, taken from the same path, which is
                // where the relative type library name resolves.
                return ExecuteProcess(@"C:\Windows\Microsoft.NET\Framework\v4.0.30319\RegAsm.exe",
                    $"{arguments}", new FileInfo(@"C:\Windows\Microsoft.NET\Framework\v4.0.30319\RegAsm.exe").Directory.FullName);
            }
            catch (Exception e)
            {
                Log.Error($"Unable to register COM component [{filePath}].", e);
                return -1;
            }
        }
        /// <summary>
        /// If the file exists but its XML is malformed, XmlSerializer throws and nothing is caught
        /// here. The stream is closed by the using block either way.
        /// </summary>
        protected T DeserializeXmlFile<T>(string filePath) where T : class, new()
        {
            // A missing file yields a default-constructed T instead of an error.
            if (File.Exists(filePath))
            {
                var serializer = new XmlSerializer(typeof(T));
                using (var stream = File.OpenRead(filePath))
                    return serializer.Deserialize(stream) as T;
            }
            return new T();
        }

        protected bool UrlFileExists(string url)
        {
            HttpWebResponse response = null;
            // WebRequest.Create sits outside the try, so a malformed URL throws to the caller
            // rather than returning false.
            var request = (HttpWebRequest)WebRequest.Create(url);
            // A HEAD request fetches only the status and headers, not the file body.
            request.Method = "HEAD";
            try
            {
                // Any non-success HTTP status surfaces as a WebException and returns false.
                response = (HttpWebResponse)request.GetResponse();
                return true;
            }
            catch (WebException ex)
            {
                Log.Error($"Failed to verify file at URL exists [{url}].", ex);
            }
            finally
            {
                // The response is closed even on success, which releases the connection the HEAD
                // request held.
                if (response != null)
                    response.Close();
            }
            return false;
        }

        protected bool DownloadFile(string url, string savePath)
        {
            using (var webClient = new WebClient())
            {
                try
                {
                    webClient.DownloadFile(url, savePath);
                    return true;
                }
                catch (WebException webEx)
                {
                    // A 404 is only a warning; other failures are logged as errors; both return
                    // false.
                    if (webEx.Status == WebExceptionStatus.ProtocolError && ((HttpWebResponse)webEx.Response).StatusCode == HttpStatusCode.NotFound)
                    {
                        Log.Warn($"File not found [{url}]");
                        return false;
                    }
                    // After logging, control falls through to return false once the WebClient has
                    // been disposed.
                    Log.Error($"Web exception while downloading file from URL [{url}] and save to [{savePath}].  Status: [{webEx.Status}] Message: [{webEx.Message}]");
                }
                catch (Exception ex)
                {
                    Log.Error($"Unhandled exception while downloading file from URL [{url}] and save to [{savePath}].  Message: [{ex.Message}]");
                }
            }
            return false;
        }

        protected string DownloadContent(string url)
        {
            using (var webClient = new WebClient())
            {
                try
                {
                    return webClient.DownloadString(url);
                }
                catch (WebException webEx)
                {
                    // Every failure is rethrown after logging, unlike DownloadFile.
                    if (webEx.Status == WebExceptionStatus.ProtocolError && ((HttpWebResponse)webEx.Response).StatusCode == HttpStatusCode.NotFound)
                    {
                        Log.Warn($"File not found [{url}]");
                        throw;
                    }
                    Log.Error($"Web exception while downloading file content from URL [{url}].  Status: [{webEx.Status}] Message: [{webEx.Message}]");
                    throw;
                }
                catch (Exception ex)
                {
                    Log.Error($"Unhandled exception while downloading file content from URL [{url}].  Message: [{ex.Message}]");
                    throw;
                }
            }
        }

        /// <summary>
        /// This deserializes from an in-memory string rather than a file. Malformed XML throws and
        /// is left for the caller to handle.
        /// </summary>
        public static T DeserializeManifest<T>(string manifest)
        {
            var serializer = new XmlSerializer(typeof(T));
            Log.Info($"Deserializing manifest for processing.");
            using (var stringReader = new StringReader(manifest))
            {
                return (T)serializer.Deserialize(stringReader);
            }
        }

        /// <summary>
        /// Nothing is caught here, so download and parse failures both propagate.
        /// GetAppStaticFileManifest catches them and marks the task failed.
        /// </summary>
        public static T DownloadManifest<T>(string url)
        {
            using (var webClient = new WebClient())
            {
                webClient.Headers.Add("Cache-Control", "no-store");
                // The tick-count query string and no-store header force a fresh copy past any
                // caches.
                var content = webClient.DownloadString(url + $"?t={DateTime.Now.Ticks}");
                return DeserializeManifest<T>(content);
            }
        }

        protected AppStaticFileManifestHelper GetAppStaticFileManifest(IClientConnectManager connectManager)
        {
            // The registry value is read as a string. A missing or non-string value yields null,
            // which falls back to C:\DalveRio. Example: D:\DR gives
            // D:\DR\Updates\CurrentVersion\DalveRio\Programs\AppStaticFilesManifest.xml as the
            // local manifest.
            var installPath = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string;
            var updatesFolder = Path.Combine(installPath ?? "C:\\DalveRio", "Updates");
            var currentVersion = Path.Combine(updatesFolder, "CurrentVersion");
            AppStaticFileManifestHelper manifest;

            var localManifest = Path.Combine(currentVersion, @"DalveRio\Programs\AppStaticFilesManifest.xml");
            // A manifest already unpacked under Updates\CurrentVersion wins over downloading from
            // the server.
            if (File.Exists(localManifest))
            {
                Log.Info($"Found local app static manifest [{localManifest}].  Reading content.");
                try
                {
                    var content = File.ReadAllText(localManifest);
                    // The manifest root is an IgFolder, which AppStaticFileManifestHelper wraps.
                    var dalveRioFolder = DeserializeManifest<IgFolder>(content);
                    manifest = new AppStaticFileManifestHelper(dalveRioFolder);
                }
                catch (Exception e)
                {
                    Log.Error($"Failed to read local file [{localManifest}].  Unable to continue.", e);
                    AllowContinue = IsSuccess = false;
                    // On failure the progress is filled and the exception rethrown, so the caller
                    // stops with the task marked failed.
                    CurrentProgressValue = MaximumProgressValue;
                    CallOnProgressChange();

                    throw;
                }
            }
            else
            {
                var manifestUrl = $"{connectManager.Server}/DalveRio/Install/Clients/AppStaticFilesManifest.xml";

                Log.Info($"Downloading application static files manifest from [{manifestUrl}]");
                try
                {
                    var dalveRioFolder = DownloadManifest<IgFolder>(manifestUrl);
                    manifest = new AppStaticFileManifestHelper(dalveRioFolder);
                }
                catch (Exception e)
                {
                    Log.Error($"Failed to download [{manifestUrl}].  Unable to continue.", e);
                    // Failure handling matches the local branch: the flags are cleared, progress
                    // is filled, and the exception is rethrown to the caller.
                    AllowContinue = IsSuccess = false;
                    CurrentProgressValue = MaximumProgressValue;
                    CallOnProgressChange();

                    throw;
                }
            }


            return manifest;
        }


        /// <summary>
        /// Subscribers receive the task that raised the event and the shared ProgressReport
        /// instance, which later calls go on to modify.
        /// </summary>
        public delegate void TaskProgressChangeHandler(TaskItem task, ProgressReport progressReport);
    }
}
