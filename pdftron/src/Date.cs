/*
 * Exposes the fields of a native date record as properties that read and write it directly by byte
 * offset. year is a 16-bit value at offset 0, and month through UT_minutes are single bytes at
 * offsets 2 to 9, in that order. Every access goes through mp_imp, so the native record must stay
 * valid while the object is in use. Dispose releases it through _DisposeAux.
 */
using System;

namespace pdftron
{
	namespace PDF
	{

		/// <summary>
		/// Represents a date that can be easily converted to and from string.
		/// The format follows PDF Reference 7.9.4 Dates
		/// </summary>
		public partial class Date : IDisposable
		{
			internal unsafe nortezo.PDF.Date* mp_imp;
			internal object mp_keep_alive;

			/// <summary>
			/// The value is read as unsigned 16 bits and then cast to short, so 2024 comes back as
			/// 2024. A stored 40000 would read as a negative number in the default unchecked
			/// context.
			/// </summary>
			public unsafe Int16 year {
				get
				{
					// GC.KeepAlive after the dereference keeps this wrapper, and the native record
					// it owns, from being finalized before the read completes.
					short retVal = (short)(*((UInt16*)this.mp_imp + 0)); GC.KeepAlive(this); return retVal; 
				}
			  set { *((UInt16*)this.mp_imp + 0) = (UInt16)value; GC.KeepAlive(this); }}
			public unsafe byte month {
				get
				{
					// The byte is read as sbyte and cast back to byte, which round-trips: a stored
					// 200 reads as -56 and returns as 200.
					byte retVal = (byte)(*((sbyte*)this.mp_imp + 2)); GC.KeepAlive(this); return retVal; 
				}
			  set { *((sbyte*)this.mp_imp + 2) = (sbyte)value; GC.KeepAlive(this); }}
			public unsafe byte day {
				get
				{
					byte retVal = (byte)(*((sbyte*)this.mp_imp + 3)); GC.KeepAlive(this); return retVal; 
				}
			  set { *((sbyte*)this.mp_imp + 3) = (sbyte)value; GC.KeepAlive(this); }}
			public unsafe byte hour {
				get
				{
					byte retVal = (byte)(*((sbyte*)this.mp_imp + 4)); GC.KeepAlive(this); return retVal; 
				}
			  set { *((sbyte*)this.mp_imp + 4) = (sbyte)value; GC.KeepAlive(this); }}
			public unsafe byte minute {
				get
				{
					byte retVal = (byte)(*((sbyte*)this.mp_imp + 5)); GC.KeepAlive(this); return retVal; 
				}
			  set { *((sbyte*)this.mp_imp + 5) = (sbyte)value; GC.KeepAlive(this); }}
			public unsafe byte second {
				get
				{
					byte retVal = (byte)(*((sbyte*)this.mp_imp + 6)); GC.KeepAlive(this); return retVal; 
				}
			  set { *((sbyte*)this.mp_imp + 6) = (sbyte)value; GC.KeepAlive(this); }}
			public unsafe byte UT {
				get
				{
					byte retVal = (byte)(*((sbyte*)this.mp_imp + 7)); GC.KeepAlive(this); return retVal; 
				}
			  set { *((sbyte*)this.mp_imp + 7) = (sbyte)value; GC.KeepAlive(this); }}
			public unsafe byte UT_hour {
				get
				{
					byte retVal = (byte)(*((sbyte*)this.mp_imp + 8)); GC.KeepAlive(this); return retVal; 
				}
			  set { *((sbyte*)this.mp_imp + 8) = (sbyte)value; GC.KeepAlive(this); }}
			public unsafe byte UT_minutes {
				get
				{
					byte retVal = (byte)(*((sbyte*)this.mp_imp + 9)); GC.KeepAlive(this); return retVal; 
				}
			  set { *((sbyte*)this.mp_imp + 9) = (sbyte)value; GC.KeepAlive(this); }}

			/// <summary>
			/// Both the explicit path and the finalizer path release the native record through
			/// _DisposeAux.
			/// </summary>
			protected virtual void Dispose(bool disposing)
			{
				if (disposing)
				{
					_DisposeAux();
				}
				else
				{
					_DisposeAux();
				}
			}

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

	}
}
