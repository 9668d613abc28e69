/*
 * Receives fixed 128-byte UDP datagrams on a configured port and appends each one to a tick-named
 * .dat file in a log folder. A background thread periodically passes every other file in that
 * folder to a registered handler and deletes it, or moves it to an Exception subfolder when the
 * handler throws SkipEjBatchException. Run opens the first data file, starts that thread, binds
 * the socket and posts the first asynchronous receive; each completed receive posts the next
 * unless the socket was closed or an unexpected error occurred. ShutDown clears the run flag and
 * signals the reset event, which wakes both the processor's wait and the bind retry loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using log4net;

namespace DalveRio.Pos.Utilities.EjLogging
{
    public class EjUdpListenerProcess : IDisposable
    {
        public const short DefaultPort = 7002;
        public const short DefaultBatchMinutes = 10;
        /// <summary>
        /// Pause between bind attempts while the port is reported in use.
        /// </summary>
        private const int retryDelayMilliseconds = 1000;
        
        /// <summary>
        /// Created eagerly, so the constructor's folder creation runs the first time the type is
        /// used.
        /// </summary>
        private static readonly EjUdpListenerProcess _instance = new EjUdpListenerProcess();

        private readonly ILog _log = LogManager.GetLogger(typeof(EjUdpListenerProcess));
        /// <summary>
        /// Guards the current data stream between writes from receive callbacks and the
        /// close-and-replace in OpenNewEjDataFile.
        /// </summary>
        private readonly object _syncFileLock = new object();
        /// <summary>
        /// Read by the processor thread and the bind loop and cleared by ShutDown on another
        /// thread, hence volatile.
        /// </summary>
        private volatile bool _runState = true;
        /// <summary>
        /// Shared by every receive; AddEjToList finishes writing it before PostRead starts the next
        /// receive, so it is not overwritten mid-write.
        /// </summary>
        private readonly byte[] _udpMessageBuffer = new byte[128];
        /// <summary>
        /// Only ShutDown sets it, and as a manual-reset event it stays signalled, so every later
        /// wait returns at once.
        /// </summary>
        private readonly ManualResetEvent _resetEvent = new ManualResetEvent(false);
        private Thread _ejDataThread;
        private Socket _udpSocket;
        private EndPoint _udpSendFrom;
        private AsyncCallback _ejUdpAsyncCallback;

        /// <summary>
        /// Full path of the file being written; the processor skips exactly this path.
        /// </summary>
        private string _currentFileName;
        private FileStream _currentEjDataFileStream;

        private string _exceptionDataFolder;
        private int _processMessageSleepMilliseconds;
        private string _logFolder;

        /// <summary>
        /// Consumes each completed data file; when null, the processor thread exits at once and no
        /// file rotation ever happens.
        /// </summary>
        public event ProcessMessages ProcessMessagesHandler;

        #region Constructor

        private EjUdpListenerProcess()
        {
            LogFolder = Path.Combine(OperatingSystemUtility.Instance.DalveRioPath ?? OperatingSystemUtility.DefaultDalveRioDirectory, "log_dir", "log_ej");
            // Derived once here, so changing LogFolder later does not move the Exception folder.
            _exceptionDataFolder = Path.Combine(LogFolder, "Exception");

            if (!Directory.Exists(LogFolder))
            {
                Directory.CreateDirectory(LogFolder);
            }

            if (!Directory.Exists(_exceptionDataFolder))
            {
                Directory.CreateDirectory(_exceptionDataFolder);
            }

            // Goes through the property setter, so 10 minutes is stored as 600000 ms.
            ProcessMessageSleepMinutes = DefaultBatchMinutes;
            Port = DefaultPort;
        }

        #endregion

        #region Properties

        public static EjUdpListenerProcess Instance => _instance;

        public short Port { get; set; }

        public int ProcessMessageSleepMinutes
        {
            // Integer division; because the setter only stores whole minutes, the value
            // round-trips exactly.
            get => _processMessageSleepMilliseconds / 60000; // convert milliseconds back to minutes
            set
            {
                // Accepts 1 to 1440 minutes (one day); a value such as 0 falls back to the
                // 10-minute default (600000 ms).
                if (value < 1 || value > 1440) // low/high check
                {
                    _log.Warn($"EJ: Cannot set default batch processing to less than a 1 or more than 1440 minutes, defaulting to {DefaultBatchMinutes} minutes");

                    _processMessageSleepMilliseconds = (int)TimeSpan.FromMinutes(DefaultBatchMinutes).TotalMilliseconds;
                }
                else
                {
                    _processMessageSleepMilliseconds = value * 60000; // convert to milliseconds
                }
            }
        }

        public string LogFolder
        {
            get => _logFolder;
            set
            {
                // A blank value restores the default path instead of clearing the folder.
                if (string.IsNullOrWhiteSpace(value))
                {
                    _logFolder = Path.Combine(OperatingSystemUtility.Instance.DalveRioPath ?? OperatingSystemUtility.DefaultDalveRioDirectory, "log_dir", "log_ej");
                    return;
                }

                _logFolder = value;
            }
        }

        #endregion

        /// <summary>
        /// If the folder cannot be created, the method returns early and the old stream stays open,
        /// so incoming records keep going to the previous file.
        /// </summary>
        private void OpenNewEjDataFile()
        {
            try
            {
                if (!Directory.Exists(LogFolder))
                {
                    _log.Info($"EJ: Creating EJ log folder: {LogFolder}");

                    Directory.CreateDirectory(LogFolder);
                }
            }
            catch (Exception x)
            {
                _log.Error("EJ: Failed to create EJ log folder!  Unable to write EJs!", x);

                return;
            }

            lock (_syncFileLock)
            {
                CloseEjDataStream();

                // Named from the current tick count; File.Create would overwrite a file with the
                // same name.
                _currentFileName = Path.Combine(LogFolder, $"{DateTime.Now.Ticks}.dat");
                _log.Info($"Create .dat: {_currentFileName}");
                _currentEjDataFileStream = File.Create(_currentFileName);
            }
        }

        #region Dispose

        /// <summary>
        /// Closes only the data stream; the socket and processor thread are handled by ShutDown.
        /// </summary>
        public void Dispose()
        {
            CloseEjDataStream();
        }

        private void CloseEjDataStream()
        {
            if (_currentEjDataFileStream == null) return;

            try
            {
                _currentEjDataFileStream.Close();
                _currentEjDataFileStream.Dispose();
            }
            catch (Exception x)
            {
                _log.Warn("EJ: Failed to close current EJ data file stream.", x);
            }
        }

        #endregion

        /// <summary>
        /// Each accepted record is appended under the lock and flushed, so a file holds whole
        /// 128-byte records; for example, three events give 384 bytes.
        /// </summary>
        public void AddEjToList(byte[] data)
        {
            if (data == null || data.Length != 128)
            {
                if (_log.IsDebugEnabled)
                {
                    _log.Warn("Received invalid EJ data length.");
                }

                return;
            }

            if (_currentEjDataFileStream == null) return;

            try
            {
                lock (_syncFileLock)
                {
                    _currentEjDataFileStream.Write(data, 0, data.Length);
                    _currentEjDataFileStream.Flush();
                }
            }
            catch (Exception x)
            {
                _log.Error("EJ: Failed to write EJ event to data file.", x);
            }
        }

        private void InitializeUdpListener()
        {
            // Listens on all IPv4 addresses at Port.
            var localEndpoint = new IPEndPoint(IPAddress.Any, Port);

            try
            {
                _udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                var retryAttempts = 0;
                while (_runState)
                {
                    try
                    {
                        // Error 10048 is the Winsock "address already in use" code; only that
                        // error is retried, once a second, until bound or ShutDown signals the
                        // event.
                        _udpSocket.Bind(localEndpoint);
                        _log.Info($"EJ: Listening for incoming requests on port {Port}.");

                        break;
                    }
                    catch (SocketException se) when (se.ErrorCode == 10048)
                    {
                        // Warns on attempts 0, 10, 20 and so on, roughly every ten seconds instead
                        // of every retry.
                        if (retryAttempts % 10 == 0)
                        {
                            _log.Warn($"EJ: Port [{Port}] is in use. Retrying...");
                        }

                        // The port may be in use if the channel has been updated, wait for just a bit and try again.

                        if (_resetEvent.WaitOne(retryDelayMilliseconds)) break;
                    }

                    retryAttempts++;
                }

                // Seeds the endpoint that BeginReceiveFrom and EndReceiveFrom overwrite with each
                // sender's address.
                _udpSendFrom = localEndpoint;
                _ejUdpAsyncCallback = AsyncReceiveEj;
            }
            catch (Exception x)
            {
                _log.Error($"UDP bound to {Port}", x);
                // The field keeps the closed socket, which is why Run checks IsBound and not just
                // null.
                _udpSocket?.Close();
            }
        }

        /// <summary>
        /// Starts one asynchronous receive of up to 128 bytes. A 10054 (connection reset) error is
        /// retried immediately; any other error is logged, and no further reads are posted.
        /// </summary>
        public void PostRead()
        {
            try
            {
                _udpSocket.BeginReceiveFrom(_udpMessageBuffer, 0, 128, SocketFlags.None, ref _udpSendFrom, _ejUdpAsyncCallback, this);
            }
            catch (Exception x)
            {
                if (x is SocketException se && se.ErrorCode == 10054)
                {
                    if (_log.IsDebugEnabled)
                    {
                        _log.Debug($"UDP port {((IPEndPoint)_udpSocket.LocalEndPoint).Port} BeginReceiveFrom()", x);
                    }

                    PostRead();
                    return;
                }

                _log.Error($"UDP port {((IPEndPoint)_udpSocket.LocalEndPoint).Port} BeginReceiveFrom()", x);
            }
        }

        /// <summary>
        /// Records only datagrams of exactly 128 bytes. Connection-reset and message-size errors
        /// are logged at debug level and reading continues; a disposed socket or any other error
        /// ends the receive loop without calling PostRead.
        /// </summary>
        private void AsyncReceiveEj(IAsyncResult ar)
        {
            try
            {
                if (128 == _udpSocket.EndReceiveFrom(ar, ref _udpSendFrom))
                {
                      AddEjToList(_udpMessageBuffer);
                }
                else
                {
                    _log.Warn("Received invalid EJ data length.");
                }
            }
            catch (ObjectDisposedException x)
            {
                if (_log.IsDebugEnabled)
                {
                    _log.Debug($"AsyncReceiveEJ({Thread.CurrentThread.GetHashCode()})", x);
                }

                return;
            }
            catch (Exception x)
            {
                if (x is SocketException se && (se.ErrorCode == 10054 || se.SocketErrorCode == SocketError.MessageSize))
                {
                    if (_log.IsDebugEnabled)
                    {
                        _log.Debug($"UDP port {((IPEndPoint)_udpSocket.LocalEndPoint).Port} AsyncReceiveEJ()", x);
                    }
                }
                else
                {
                    _log.Error($"UDP port {((IPEndPoint)_udpSocket.LocalEndPoint).Port} AsyncReceiveEJ()", x);
                    return;
                }
            }

            PostRead();
        }

        private void MoveFileToExceptionFolder(string filePath)
        {
            try
            {
                // Keeps the file name; File.Move throws if that name already exists in the
                // Exception folder, which leaves the file in place.
                File.Move(filePath, Path.Combine(_exceptionDataFolder, Path.GetFileName(filePath)));
            }
            catch (Exception x)
            {
                _log.Error($"Failed to move file [{filePath}] to exception folder.", x);

                // Rethrown to the caller; the file stays in place and is tried again on the next
                // pass.
                throw;
            }
        }

        /// <summary>
        /// File queue processor
        /// </summary>
        private void StartFileProcessor()
        {
            // With no handler, the thread ends here and all data stays in the first file opened by
            // Run.
            if (ProcessMessagesHandler == null) return;

            do
            {
                try
                {
                    // GetFiles lists only the top level, so files already moved into the Exception
                    // subfolder are not picked up again.
                    var filePaths = Directory.GetFiles(LogFolder).Where(f => string.Compare(f, _currentFileName, StringComparison.OrdinalIgnoreCase) != 0).ToList();

                    if (_log.IsDebugEnabled)
                    {
                        _log.Debug($"[{filePaths.Count}] EJ files to process.");
                    }

                    foreach (var filePath in filePaths)
                    {
                        try
                        {
                            // An exclusive open fails while another process holds the file; the
                            // general catch logs this, and the file is retried on the next pass.
                            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None))
                            {
                                _log.Info($"Processing EJ file [{filePath}] - [{fs.Length}] bytes.");
                                
                                // Blocks this thread until the handler's task finishes. The file
                                // is deleted only if the task completes without throwing; other
                                // exceptions leave it for the next pass.
                                ProcessMessagesHandler(fs).GetAwaiter().GetResult();
                                
                                fs.Close();
                            }

                            _log.Info($"Deleting upload EJ file [{filePath}].");
                            File.Delete(filePath);
                        }
                        catch (SkipEjBatchException x)
                        {
                            _log.Warn($"Skipping EJ file [{filePath}] due to error, moving to exception folder.", x);

                            try
                            {
                                MoveFileToExceptionFolder(filePath);
                            }
                            catch (Exception)
                            {
                                // Already logged; the file stays in place until the next pass.
                            }
                        }
                        catch (ThreadAbortException)
                        {
                            _log.Info("Aborting EJ file processing thread.");

                            // Cancels the pending re-raise of the abort so the thread can end by
                            // returning.
                            Thread.ResetAbort();

                            // Exiting file processing, process has been shutdown.
                            return;
                        }
                        catch (Exception x)
                        {
                            _log.Error($"EJ: Failed to process file: {filePath}", x);
                        }
                    }

                    // Files are processed first, then the thread waits for the batch interval or a
                    // ShutDown signal, then rotates. This means leftovers from earlier runs are
                    // handled right away, and the file just closed becomes eligible on the next
                    // pass.
                    _resetEvent.WaitOne(_processMessageSleepMilliseconds, false);

                    if (_runState)
                    {
                        OpenNewEjDataFile();
                    }
                    else
                    {
                        _log.Info($"EJ file processing run state false!");
                    }
                }
                catch (ThreadAbortException)
                {
                    _log.Info("EJ: Aborting EJ file processing thread.");

                    Thread.ResetAbort();

                    // Exiting file processing, process has been shutdown.
                    return;
                }
                catch (Exception x)
                {
                    _log.Error("Failed to processing EJ files.", x);
                }
            } while (_runState);


            _log.Info("EJ: Exiting file queue processor.");
        }

        /// <summary>
        /// OpenNewEjDataFile runs before the thread starts, so the processor's first listing
        /// already excludes the live file. Binding then happens on the calling thread and can block
        /// while the port is in use.
        /// </summary>
        public void Run()
        {
            // Zero is treated as unconfigured.
            if (Port == 0)
            {
                _log.Error("EJ: No configured 'EJPORT' for Proxy");
                return;
            }

            _log.Info("EJ: UDP starting threads...");

            OpenNewEjDataFile();

            _ejDataThread = new Thread(StartFileProcessor);
            _ejDataThread.Start();

            _log.Info("EJ: UDP file processing thread started.");

            InitializeUdpListener();

            // After a bind failure or a shutdown during retries, the socket may be unbound, and no
            // read is posted.
            if (_udpSocket != null && _udpSocket.IsBound)
            {
                PostRead();
            }

            _log.Info("EJ: UDP listening thread started.");
        }

        /// <summary>
        /// Does not wait for the processor thread, so a handler call already running continues.
        /// Closing the socket makes a pending receive fail with ObjectDisposedException, which ends
        /// the receive loop.
        /// </summary>
        public void ShutDown()
        {
            _log.Info("EJ processor shutdown.");

            try
            {
                CloseEjDataStream();
            }
            catch (Exception x)
            {
                _log.Error("Failed to close current EJ stream.", x);
            }

            _runState = false;
            _resetEvent.Set();
           
            try
            {
                _udpSocket?.Close();
            }
            catch (Exception x)
            {
                _log.Error("Failed to close EJ listening socket.", x);
            }
        }

        /// <summary>
        /// The handler gets a read-only stream positioned at the start of the file; the stream is
        /// closed once the returned task completes.
        /// </summary>
        public delegate Task ProcessMessages(Stream stream);
    }
}
