/*
 * Configures a job code: its security id, tip prompting and cash tip declaration, whether tender,
 * cash, employee id and carryover tip data print, names, and a restriction flag.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class EmployeeJobCode
	{
		public int Id { get; set; }

		public int SecurityId { get; set; }

		public bool IsTipPrompt { get; set; }

		public bool IsDeclareCashTips { get; set; }

		public bool IsPrintTenderData { get; set; }

		public bool IsPrintEmployeeId { get; set; }

		public bool IsPrintCashData { get; set; }

		public bool IsPrintCarryoverTips { get; set; }

		public string Name { get; set; }

		public string Abbreviation1 { get; set; }

		public string Abbreviation2 { get; set; }

		public bool IsEmpRestrictFlag { get; set; }
	}
}
