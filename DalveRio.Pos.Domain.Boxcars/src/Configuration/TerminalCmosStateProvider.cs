/*
 * Holds the terminal's CMOS state in memory as a TerminalCmosConfiguration, which Load replaces
 * from cmos.dat and Save writes back as one record. The properties read and change that object
 * only, so nothing reaches the file until Save. Save first loads the file into a second provider
 * and raises five sequence counters to the larger of memory and file. That way a value already on
 * disk is not lowered. The shared Instance is created and loaded once, on first use.
 */
namespace DalveRio.Pos.Domain.Boxcars.Configuration
{
    using System;
    using System.IO;
    using System.Linq;
    using DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles;
    using DalveRio.Pos.Terminal;
    using DalveRio.Pos.Terminal.Configuration;
    using DalveRio.Pos.Utilities;

    /// <summary>
    /// The terminal's CMOS state: a TerminalCmosConfiguration kept as one record (CMOS_Config_Type)
    /// in cmos.dat. Instance is the terminal's own file, POS_DB/cmos.dat under the registry value
    /// DalveRioPath, read when Instance is first used.
    /// </summary>
    public class TerminalCmosStateProvider : ITerminalStateProvider
    {
        /// <summary>
        /// The default Lazy mode runs this factory once even under concurrent first access. If the
        /// path lookup or Load throws, the exception is cached and rethrown on every later use of
        /// Instance.
        /// </summary>
        private static readonly Lazy<TerminalCmosStateProvider> _instance = new Lazy<TerminalCmosStateProvider>(() =>
        {
            var provider = new TerminalCmosStateProvider(Path.Combine(OperatingSystemUtility.Instance.DalveRioPath, "POS_DB", "cmos.dat"));
            provider.Load();
            return provider;
        });

        private readonly string _cmosFilePath;

        /// <summary>
        /// Nothing is read here: Configuration stays an empty TerminalCmosConfiguration until Load
        /// is called.
        /// </summary>
        public TerminalCmosStateProvider(string cmosFilePath)
        {
            _cmosFilePath = cmosFilePath;
        }

        public static TerminalCmosStateProvider Instance => _instance.Value;

        public TerminalCmosConfiguration Configuration { get; private set; } = new TerminalCmosConfiguration();

        /// <summary>
        /// Reads the file; a terminal without one starts from an empty configuration.
        /// </summary>
        public void Load()
        {
            // A missing file gives null, and a zero-length file yields no record, so
            // FirstOrDefault gives null too; both fall back to a new configuration. FirstOrDefault
            // stops after the first record, so any later record is not read.
            Configuration = (File.Exists(_cmosFilePath)
                ? new CMOS_Config_Type().CookFileEnumerator(_cmosFilePath).Cast<TerminalCmosConfiguration>().FirstOrDefault()
                : null) ?? new TerminalCmosConfiguration();
        }

        /// <summary>
        /// Writes the file; the order and fiscal sequences handed out from it since this copy was
        /// loaded are kept, not put back.
        /// </summary>
        public void Save()
        {
            // The file is read into a separate provider so that this instance's Configuration is
            // not replaced by it.
            var saved = new TerminalCmosStateProvider(_cmosFilePath);
            saved.Load();
            // Example: with CheckSequenceId 120 in memory and 125 in the file, 125 is kept and
            // written. CustSeqId, AdditionalCheckSeqId, RefundSeqId and VoidSeqId are not compared
            // and are written as they are in memory.
            CheckSequenceId = Math.Max(CheckSequenceId, saved.CheckSequenceId);
            AutoARSeqIdEmpId = Math.Max(AutoARSeqIdEmpId, saved.AutoARSeqIdEmpId);
            TISeqId = Math.Max(TISeqId, saved.TISeqId);
            ORSeqId = Math.Max(ORSeqId, saved.ORSeqId);
            ORStoreSeqId = Math.Max(ORStoreSeqId, saved.ORStoreSeqId);
            // FileMode.Create needs the directory to exist; CreateDirectory does nothing when it
            // already does.
            Directory.CreateDirectory(Path.GetDirectoryName(_cmosFilePath));
            // The file is truncated and written as exactly one record.
            new CMOS_Config_Type().WriteCookFile(_cmosFilePath, new[] { Configuration });
        }

        /// <summary>
        /// The setter casts to short, so in an unchecked context only the low 16 bits are kept, for
        /// example 40000 becomes -25536.
        /// </summary>
        public int TerminalId { get => Configuration.TerminalId; set => Configuration.TerminalId = (short)value; }
        public int ProfitCenterId { get => Configuration.ProfitCenterId; set => Configuration.ProfitCenterId = value; }
        public int CheckSequenceId { get => Configuration.CheckSequenceId; set => Configuration.CheckSequenceId = value; }
        public string AuthCode { get => Configuration.EnterpriseAuthData; set => Configuration.EnterpriseAuthData = value; }
        public int SignOnEmployeeId { get => Configuration.SignonEmpId; set => Configuration.SignonEmpId = value; }
        public int LogOnIdDrawer1 { get => Configuration.LogOnIdDrawer1; set => Configuration.LogOnIdDrawer1 = value; }
        public int LogOnIdDrawer2 { get => Configuration.LogOnIdDrawer2; set => Configuration.LogOnIdDrawer2 = value; }

        /// <summary>
        /// ItemCountdownGroup holds the group in its low 16 bits and the galley in its high 16 bits.
        /// </summary>
        public int IcdGroupId => Configuration.ItemCountdownGroup & 0xFFFF;
        /// <summary>
        /// Example: an ItemCountdownGroup of 0x00030007 gives group 7 and galley 3. The mask drops
        /// the sign bits that the right shift copies in from a negative value.
        /// </summary>
        public int IcdGalleyId => (Configuration.ItemCountdownGroup >> 16) & 0xFFFF;
        /// <summary>
        /// Galley 3 with group 7 stores 3 * 65536 + 7 = 196615. Galley bits above 16 are shifted
        /// out, and the group is masked to 16 bits.
        /// </summary>
        public void SetItemCountDownValue(int galleyId, int groupId) => Configuration.ItemCountdownGroup = (galleyId << 16) | (groupId & 0xFFFF);
        /// <summary>
        /// Keeps the stored galley and replaces only the group.
        /// </summary>
        public void SetItemCountDownValue(int groupId) => SetItemCountDownValue(IcdGalleyId, groupId);

        public int TerminalLockId { get => Configuration.TermLockId; set => Configuration.TermLockId = value; }
        /// <summary>
        /// Any nonzero flag reads as true; the setter stores only 1 or 0.
        /// </summary>
        public bool SurveillanceEnabled { get => Configuration.SurveillanceFlag != 0; set => Configuration.SurveillanceFlag = value ? 1 : 0; }
        public int AutoEmpId { get => Configuration.AutoEmpId; set => Configuration.AutoEmpId = value; }
        public int AutoEmpPassword { get => Configuration.AutoEmpPassword; set => Configuration.AutoEmpPassword = value; }
        /// <summary>
        /// This is ARSequenceId, one of the five counters that Save raises to the file's value.
        /// </summary>
        public int AutoARSeqIdEmpId { get => Configuration.ARSequenceId; set => Configuration.ARSequenceId = value; }
        public int TISeqId { get => Configuration.TISequenceId; set => Configuration.TISequenceId = value; }
        public bool TermOpt540 { get => Configuration.TermOpt540 != 0; set => Configuration.TermOpt540 = value ? 1 : 0; }
        public int IpPrinterId { get => Configuration.IpPrinterId; set => Configuration.IpPrinterId = value; }
        /// <summary>
        /// ORSeqId and ORStoreSeqId are also raised by Save; the counters below them are not.
        /// </summary>
        public int ORSeqId { get => Configuration.ORSequenceId; set => Configuration.ORSequenceId = value; }
        public int ORStoreSeqId { get => Configuration.ORStoreSequenceId; set => Configuration.ORStoreSequenceId = value; }
        public int CustSeqId { get => Configuration.CustomerSequenceId; set => Configuration.CustomerSequenceId = value; }
        public int AdditionalCheckSeqId { get => Configuration.AdditionalCheckSequenceId; set => Configuration.AdditionalCheckSequenceId = value; }
        public int RefundSeqId { get => Configuration.RefundSequenceId; set => Configuration.RefundSequenceId = value; }
        public int VoidSeqId { get => Configuration.VoidSequenceId; set => Configuration.VoidSequenceId = value; }
    }
}
