/*
 * Terminal state kept behind one interface: ids, sequence counters, sign-on and drawer log-on ids,
 * and option flags, plus Load and Save for the state as a whole. Implementers decide where the
 * state lives.
 */
namespace DalveRio.Pos.Terminal
{
    public interface ITerminalStateProvider
    {
        void Load();
        void Save();
        int TerminalId { get; set; }
        int ProfitCenterId { get; set; }
        int CheckSequenceId { get; set; }
        string AuthCode { get; set; }
        int SignOnEmployeeId { get; set; }
        int LogOnIdDrawer1 { get; set; }
        int LogOnIdDrawer2 { get; set; }
        /// <summary>
        /// IcdGroupId and IcdGalleyId have only getters; the two SetItemCountDownValue overloads
        /// change them, one taking a galley id and a group id, the other only a group id.
        /// </summary>
        int IcdGroupId { get; }
        int IcdGalleyId { get; }
        void SetItemCountDownValue(int galleyId, int groupId);
        void SetItemCountDownValue(int groupId);
        int TerminalLockId { get; set; }
        bool SurveillanceEnabled { get; set; }
        int AutoEmpId { get; set; }
        int AutoEmpPassword { get; set; }
        int AutoARSeqIdEmpId { get; set; }
        int TISeqId { get; set; }
        bool TermOpt540 { get; set; }
        int IpPrinterId { get; set; }
        int ORSeqId { get; set; }
        int ORStoreSeqId { get; set; }
        int CustSeqId { get; set; }
        int AdditionalCheckSeqId { get; set; }
        int RefundSeqId { get; set; }
        int VoidSeqId { get; set; }
    }
}
