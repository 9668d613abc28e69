using System;
using System.Runtime.InteropServices;

namespace DalveRio.Pos.Terminal.ServiceChannels.Tsi
{
	/// <summary>
	/// Writes a packed, sequential-layout record to its bytes.
	/// </summary>
	internal static class TsiRecord
	{
		public static byte[] Serialize(object record)
		{
			var bytes = new byte[Marshal.SizeOf(record)];
			var handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
			try
			{
				Marshal.StructureToPtr(record, handle.AddrOfPinnedObject(), false);
			}
			finally
			{
				handle.Free();
			}
			return bytes;
		}
	}
}
