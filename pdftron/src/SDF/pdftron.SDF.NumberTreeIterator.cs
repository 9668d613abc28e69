/*
 * Wraps a native number-tree iterator, reports whether iteration can continue, compares iterators
 * with null-aware operators and releases its native state through the dispose pattern.
 */
using System;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using pdftron;
using nortezo.SDF;
namespace pdftron.SDF
{
	public partial class NumberTreeIterator : IDisposable
	{
		internal unsafe WrapNumberTreeIterator* mp_imp;

		internal object mp_keep_alive;

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool HasNext()
		{
			// The wrapper holds one node at its start and a second iterator 56 bytes into the same
			// block. HasNext is true while their nodes differ.
			WrapNumberTreeIterator* ptr2 = mp_imp;
			nortezo.SDF.NumberTreeIterator* ptr3 = (nortezo.SDF.NumberTreeIterator*)((nint)ptr2 + 56);
			return !Module1.NodeEquals((NTreeNode*)ptr2, (NTreeNode*)ptr3);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(NumberTreeIterator lhs, NumberTreeIterator rhs)
		{
			// Two nulls are equal and exactly one null is unequal. Only two non-null operands
			// reach Equals, so Equals is never called on a null receiver.
			if (object.ReferenceEquals(lhs, null) && object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (object.ReferenceEquals(lhs, null) && !object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			if (!object.ReferenceEquals(lhs, null) && object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(NumberTreeIterator lhs, NumberTreeIterator rhs)
		{
			// Each branch returns the negation of the matching branch in ==, so a != b always
			// equals !(a == b).
			if (object.ReferenceEquals(lhs, null) && object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			if (object.ReferenceEquals(lhs, null) && !object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (!object.ReferenceEquals(lhs, null) && object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			return !lhs.Equals(rhs);
		}

		private void DestroyIterator()
		{
			FinalizeIterator();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DestroyIterator();
				return;
			}
			FinalizeIterator();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
