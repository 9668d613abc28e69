using System;
using System.Runtime.InteropServices;

namespace DalveRio.DomainLogic.Remotable
{
	/// <summary>
	/// Base of LSR enabled serializable Data Transfer Objects
	/// </summary>
	[Serializable]
	public abstract class LsrSerializableDTO : DomainObjects.ILsrSerializable
	{
		#region Construction
		public LsrSerializableDTO() { }
		#endregion

		#region Serializable Members

		/// <summary>
		/// Returns the LSR struct
		/// </summary>
		protected abstract ILSRStruct LsrData { get; }

		#endregion

		#region ILsrSerializable - LSR Coupling Members

		/// <summary>
		/// Default as a generic LSR StructureSerialize, override as needed
		/// </summary>
		/// <param name="Data">binary LSR structure</param>
		public virtual void LsrDeSerialize(byte[] Data)
		{
			// Assume that serializable has the same type of structured object refered to in the binary data array.
			GenericLsrDeSerialize(Data, this.LsrData);
		}

		/// <summary>
		/// Deserialize using an offset into the byte array.
		/// </summary>
		/// <param name="Data"></param>
		/// <param name="offset"></param>
		public virtual void LsrDeSerialize(byte[] Data, int offset)
		{
			// Assume that serializable has the same type of structured object refered to in the binary data array.
			GenericLsrDeSerialize(Data, offset, this.LsrData);
		}

		/// <summary>
		/// De-Serializes LSR structures
		/// </summary>
		/// <param name="Data">byte array to be serialized</param>
		/// <param name="LsrData">struct to fill</param>
		public static void GenericLsrDeSerialize(byte[] Data, ILSRStruct LsrData)
		{
			// The buffer is pinned so the GC cannot move it while unmanaged code reads it. The
			// array length is checked against the struct size first, so a short array is rejected.
			if (Data.Length < Marshal.SizeOf(LsrData))
				throw new ApplicationException("LsrDeSerialize, parameter Data is too short");
			GCHandle gch = GCHandle.Alloc(Data, GCHandleType.Pinned);
			Marshal.PtrToStructure(gch.AddrOfPinnedObject(), LsrData);
			// If PtrToStructure throws, Free is skipped and the pin stays in place.
			gch.Free();
		}

		/// <summary>
		/// De-Serializes LSR structures
		/// </summary>
		/// <param name="Data">byte array to be serialized</param>
		/// <param name="offset">offset to start deserializing</param>
		/// <param name="LsrData">struct to fill</param>
		public static void GenericLsrDeSerialize(byte[] Data, int offset, ILSRStruct LsrData)
		{
			if (offset < 0 || offset > Data.Length - Marshal.SizeOf(LsrData))
				throw new ApplicationException("LsrDeSerialize, parameter offset is out of range");
			GCHandle gch = GCHandle.Alloc(Data, GCHandleType.Pinned);
			// offset must leave at least the struct's marshalled size of bytes after it. This is
			// checked before the buffer is pinned.
			Marshal.PtrToStructure(System.Runtime.InteropServices.Marshal.UnsafeAddrOfPinnedArrayElement(Data, offset), LsrData);
			gch.Free();
		}

		/// <summary>
		/// Default as a generic LSR StructureSerialize, override as needed
		/// </summary>
		/// <returns></returns>
		public virtual byte[] LsrSerialize()
		{
			return GenericLsrSerialize(LsrData);
		}

		/// <summary>
		/// Generic serialization of an LSR object derived from ILSRStruct
		/// </summary>
		/// <param name="LsrData">struct to be serialized</param>
		/// <returns></returns>
		public static byte[] GenericLsrSerialize(ILSRStruct LsrData)
		{
			// The buffer is sized to exactly the marshalled size of the struct.
			byte[] bufferIn = new byte[System.Runtime.InteropServices.Marshal.SizeOf(LsrData)];
			GCHandle gch = GCHandle.Alloc(bufferIn, GCHandleType.Pinned);
			IntPtr ptr = gch.AddrOfPinnedObject();
			// The true argument frees any unmanaged contents already at the destination. For a
			// freshly zeroed buffer that is only valid when the struct has no reference fields
			// needing cleanup.
			Marshal.StructureToPtr(LsrData, ptr, true);
			gch.Free();
			return bufferIn;
		}

		/// <summary>
		/// Generic serialize using srt object into the pre allocated buffer
		/// </summary>
		/// <param name="buffer">Pre allocated buffer</param>
		/// <param name="LsrData">LsrStruct</param>
		/// <returns>Buffer provided by caller</returns>
		public static byte[] GenericLsrSerialize(byte[] buffer, ILSRStruct LsrData)
		{
			int size = System.Runtime.InteropServices.Marshal.SizeOf(LsrData);
			if (buffer == null) 
				buffer = new byte[size];

			// A caller buffer must be exactly the marshalled size. For example, a 64-byte struct
			// rejects a 128-byte buffer rather than filling just its first part.
			if (buffer != null && buffer.Length != size) {
				throw new ApplicationException("LsrSerialize, parameter buffer has the wrong size");
			}

			GCHandle gch = GCHandle.Alloc(buffer, GCHandleType.Pinned);
			IntPtr ptr = gch.AddrOfPinnedObject();
			Marshal.StructureToPtr(LsrData, ptr, true);
			gch.Free();
			return buffer;
		}

		public virtual byte[] LsrSerialize(byte[] buffer)
		{
			return GenericLsrSerialize(buffer, this.LsrData);
		}

		#endregion
	}
}
