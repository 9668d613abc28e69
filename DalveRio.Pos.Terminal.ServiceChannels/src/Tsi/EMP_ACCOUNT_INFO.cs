using System.Runtime.InteropServices;

namespace DalveRio.Pos.Terminal.ServiceChannels.Tsi
{
	/// <summary>
	/// LSR payload that sets an employee's password.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public class EMP_ACCOUNT_INFO
	{
		public int emp_id;
		public short term_id;
		public int password;

		public byte[] Serialize()
		{
			return TsiRecord.Serialize(this);
		}
	}
}
