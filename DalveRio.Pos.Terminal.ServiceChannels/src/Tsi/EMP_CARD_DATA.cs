using System.Runtime.InteropServices;

namespace DalveRio.Pos.Terminal.ServiceChannels.Tsi
{
	/// <summary>
	/// LSR payload that sets an employee's card number.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class EMP_CARD_DATA
	{
		public int emp_id;
		public short term_id;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
		public string alpha_card_id;

		public byte[] Serialize()
		{
			return TsiRecord.Serialize(this);
		}
	}
}
