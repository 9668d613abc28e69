/*
 * Defines a pointer-sized identifier for signature handlers with integer conversions, plus an
 * abstract base whose subclasses report a name, accept appended data, reset and produce signature
 * bytes.
 */
using System;
using System.Runtime.InteropServices;
using pdftron;
namespace pdftron.SDF
{
	public struct SignatureHandlerId
	{
		private nuint m_value;

		public SignatureHandlerId(nuint value)
		{
			m_value = value;
		}

		public static implicit operator SignatureHandlerId(ulong value)
		{
			// In a 32-bit process, new UIntPtr(ulong) throws OverflowException for values above
			// uint.MaxValue.
			nuint value2 = new UIntPtr(value);
			return new SignatureHandlerId(value2);
		}

		public static implicit operator SignatureHandlerId(uint value)
		{
			nuint value2 = new UIntPtr(value);
			return new SignatureHandlerId(value2);
		}

		public static implicit operator SignatureHandlerId(nuint value)
		{
			return new SignatureHandlerId(value);
		}

		public static explicit operator nuint(SignatureHandlerId value)
		{
			return value.m_value;
		}

		public static explicit operator ulong(SignatureHandlerId value)
		{
			return ((UIntPtr)value.m_value).ToUInt64();
		}

		public static explicit operator uint(SignatureHandlerId value)
		{
			// In a 64-bit process this throws OverflowException above 32 bits, while GetValue
			// truncates: for 0x100000005 this throws but GetValue returns 5.
			return ((UIntPtr)value.m_value).ToUInt32();
		}

		internal unsafe uint GetValue()
		{
			return (uint)((UIntPtr)m_value).ToPointer();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(SignatureHandlerId value1, SignatureHandlerId value2)
		{
			return value1.m_value != value2.m_value;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(SignatureHandlerId value1, SignatureHandlerId value2)
		{
			return value1.m_value == value2.m_value;
		}

		/// <summary>
		/// Because it is declared with new, this hides ToString rather than overriding it; calls
		/// through object or string formatting still use the default struct ToString.
		/// </summary>
		public new string ToString()
		{
			return m_value.ToString();
		}
	}
	public abstract class SignatureHandler
	{
		public abstract string GetName();

		public abstract void AppendData(byte[] data);

		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool Reset();

		public abstract byte[] CreateSignature();

		public SignatureHandler()
		{
		}
	}
}
