/*
 * Holds a terminal's stored identity and counters: terminal ids, brand and version, enterprise,
 * store and profit center, sign-on and drawer log-on ids, and sequence ids for checks, refunds,
 * voids and other numbered records. The credential fields carry Browsable(false), which keeps them
 * out of property grids but not out of code or serialization.
 */
using System.ComponentModel;
namespace DalveRio.Pos.Terminal.Configuration
{
	public class TerminalCmosConfiguration
	{
		public int PosBrand { get; set; }

		public short TerminalId { get; set; }

		public short SecondaryTerminalId { get; set; }

		public int CheckSequenceId { get; set; }

		public int VersionId { get; set; }

		public int EnterpriseId { get; set; }

		[Browsable(false)]
		public string EnterpriseAuthData { get; set; }

		public string UserIdData { get; set; }

		[Browsable(false)]
		public string UserPasswordData { get; set; }

		public int StoreId { get; set; }

		public int ProfitCenterId { get; set; }

		public int SignonEmpId { get; set; }

		public int IpAddress { get; set; }

		public int LogOnIdDrawer1 { get; set; }

		public int LogOnIdDrawer2 { get; set; }

		public int ItemCountdownGroup { get; set; }

		public int TermLockId { get; set; }

		public int SurveillanceFlag { get; set; }

		public int AutoEmpId { get; set; }

		[Browsable(false)]
		public int AutoEmpPassword { get; set; }

		public int ARSequenceId { get; set; }

		public int TISequenceId { get; set; }

		public int TermOpt540 { get; set; }

		public int IpPrinterId { get; set; }

		public int ORSequenceId { get; set; }

		public int ORStoreSequenceId { get; set; }

		public int CustomerSequenceId { get; set; }

		public int AdditionalCheckSequenceId { get; set; }

		public int RefundSequenceId { get; set; }

		public int VoidSequenceId { get; set; }
	}
}
