/*
 * Wraps native PDF and FDF objects in disposable managed classes, each holding a raw pointer
 * (mp_imp, or mp_doc for FDFDoc) into native memory, and many also holding an mp_keep_alive object
 * reference. Point, QuadPoint and Rect allocate their own native block through Module1.@new and
 * read or write coordinates at fixed byte offsets into it. The two iterator wrappers decide
 * HasNext by comparing a current position with an end position stored 32 bytes into the same
 * native block. Every IDisposable class here releases the same way: Dispose() runs Dispose(true)
 * and then suppresses finalization, and both branches of Dispose(bool) end in ReleaseNative.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
// pdfnetcs_generated.cs: C# API for DalveNorC, Version: 7.0.17.2233.

namespace pdftron
{
namespace FDF
{
public partial class  FDFField : IDisposable
{

	
	internal unsafe nortezo.FDF.FDFField* mp_imp;
	internal bool m_owner;
	/// <summary>
	/// The wrapper holds this reference for as long as it lives, so the referenced object stays
	/// reachable by the garbage collector at least that long.
	/// </summary>
	internal System.Object mp_keep_alive;

	/// <summary>
	/// Destroy adds no step of its own, so the disposing and non-disposing branches of
	/// Dispose(bool) reach the same ReleaseNative call.
	/// </summary>
	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The branch on disposing makes no difference in outcome here, since Destroy only calls
		// ReleaseNative.
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// SuppressFinalize runs after the release, so the garbage collector will not queue this
		// object's finalizer once it has been disposed explicitly.
		GC.SuppressFinalize(this);
	}
}

public partial class  FDFDoc : IDisposable
{

	
	/// <summary>
	/// This class stores its native pointer as mp_doc rather than mp_imp.
	/// </summary>
	internal unsafe nortezo.FDF.FDFDoc* mp_doc;
	internal System.Object mp_keep_alive;

	private bool disposed  = false;

	/// <summary>
	/// Close goes through the IDisposable interface, so it runs the same Dispose(true) and
	/// SuppressFinalize sequence as calling Dispose directly.
	/// </summary>
	public  void  Close()
	{
		((IDisposable)this).Dispose();
	}

	public  void  MergeAnnots(System.String command_file)
	{
		// The one-argument overload forwards to the two-argument MergeAnnots, passing an empty
		// string as the second argument.
		MergeAnnots(command_file, "");
	}

	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
}// namespace FDF

namespace PDF
{

#region Point


public partial class Point : IDisposable
{
	/// <summary>
	/// Owns a 16-byte native block: x is a double at offset 0 and y a double at offset 8.
	/// </summary>
	internal unsafe nortezo.PDF.Point* mp_imp;



	/// <summary>
	/// Copies both doubles out of p into a fresh block, so later writes through x or y change only
	/// this copy and never p. For example, p holding (3, 4) gives a new block holding 3 at offset 0
	/// and 4 at offset 8.
	/// </summary>
	internal unsafe Point(nortezo.PDF.Point* p)
	{
		// Cleared first, so the field stays null if the allocation below yields nothing.
		mp_imp = null;
		nortezo.PDF.Point* mem = (nortezo.PDF.Point*)Module1.@new(16u);
		// constructed becomes true only after the try body finishes; if anything throws before
		// that, the finally block deletes the block so it does not leak.
		bool constructed = false;
		nortezo.PDF.Point* result = null;
		try
		{
			// A null allocation skips the copy, leaving result, and so mp_imp, null.
			if (mem != null)
			{
				double px = *(double*)p;
				double py = *(double*)((byte*)p + 8);
				*(double*)mem = px;
				*(double*)((byte*)mem + 8) = py;
				result = mem;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)mem);
			}
		}
		// The field is set only after the try/finally has completed.
		mp_imp = result;
	}

	/// <summary>
	/// Uses the same allocate, fill and clean-up sequence as the pointer constructor, but stores px
	/// and py directly.
	/// </summary>
	public unsafe Point (double px, double py)
	{  
		mp_imp = null;
		nortezo.PDF.Point* mem = (nortezo.PDF.Point*)Module1.@new(16u);
		bool constructed = false;
		nortezo.PDF.Point* result = null;
		try
		{
			if (mem != null)
			{
				*(double*)mem = px;
				*(double*)((byte*)mem + 8) = py;
				result = mem;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)mem);
			}
		}
		mp_imp = result;
	}

	/// <summary>
	/// Both coordinates start at zero, so new Point() is (0, 0).
	/// </summary>
	public unsafe Point () 
	{  
		mp_imp = null;
		nortezo.PDF.Point* mem = (nortezo.PDF.Point*)Module1.@new(16u);
		bool constructed = false;
		nortezo.PDF.Point* result = null;
		try
		{
			if (mem != null)
			{
				*(double*)mem = 0d;
				*(double*)((byte*)mem + 8) = 0d;
				result = mem;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)mem);
			}
		}
		mp_imp = result;
	}

	/// <summary>
	/// Reads and writes go straight to the native block, with no null check and no GC.KeepAlive.
	/// </summary>
	public unsafe double x 
	{
		get 
		{  
			return *(double*)( mp_imp );		}

		set 
		{  
			*(double*)( mp_imp ) = value;		}
	}

	/// <summary>
	/// y sits one double (8 bytes) past x.
	/// </summary>
	public unsafe double y 
	{
		get 
		{ 
			return *(double*)( ((byte*)mp_imp + 8) );		}

		set 
		{ 
			*(double*)( ((byte*)mp_imp + 8) ) = value; 		}
	}

	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

#endregion Point


#region QuadPoint


public partial class QuadPoint : IDisposable
{
	/// <summary>
	/// Owns a 64-byte block of four 16-byte points: p1, p2, p3 and p4 at offsets 0, 16, 32 and 48.
	/// </summary>
	internal unsafe nortezo.PDF.QuadPoint* mp_imp;



	/// <summary>
	/// Reads the four points from qp at 16-byte steps and passes them by value to
	/// Module1.ConstructQuadPoint, whose returned pointer becomes mp_imp, so the new block is
	/// separate from qp.
	/// </summary>
	internal unsafe QuadPoint(nortezo.PDF.QuadPoint* qp)
	{
		mp_imp = null;
		nortezo.PDF.QuadPoint* mem = (nortezo.PDF.QuadPoint*)Module1.@new(64u);
		bool constructed = false;
		nortezo.PDF.QuadPoint* result = null;
		try
		{
			if (mem != null)
			{
				result = Module1.ConstructQuadPoint(mem,
					*(nortezo.PDF.Point*)qp,
					*(nortezo.PDF.Point*)((byte*)qp + 16),
					*(nortezo.PDF.Point*)((byte*)qp + 32),
					*(nortezo.PDF.Point*)((byte*)qp + 48));
			}
			// As in Point, a throw before this line makes the finally block delete the allocation.
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)mem);
			}
		}
		mp_imp = result;
	}

	/// <summary>
	/// Only the block is passed to ConstructQuadPoint, so that call alone sets the starting corner
	/// values.
	/// </summary>
	public unsafe QuadPoint () 
	{  
		mp_imp = null;
		nortezo.PDF.QuadPoint* mem = (nortezo.PDF.QuadPoint*)Module1.@new(64u);
		bool constructed = false;
		nortezo.PDF.QuadPoint* result = null;
		try
		{
			if (mem != null)
			{
				result = Module1.ConstructQuadPoint(mem);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)mem);
			}
		}
		mp_imp = result;
	}

	/// <summary>
	/// Each getter builds a new Point from the two doubles at its offset. Every call therefore
	/// allocates a fresh native block, and the returned Point is a copy: setting its x or y leaves
	/// the QuadPoint unchanged. There are no setters.
	/// </summary>
	public unsafe Point p1 
	{
		get 
		{  
			nortezo.PDF.QuadPoint* __cs_this__ = mp_imp;
			// Both locals hold the same address; x comes from offset 0 and y from offset 8.
			nortezo.PDF.QuadPoint* __cs_this__2=__cs_this__;
			Point __cs_ret = new Point((  *(double*)(  __cs_this__ )),
					(  *(double*)((  (byte*)__cs_this__2 + 8) ) )); 
			return  __cs_ret;		}
	}

	public unsafe Point p2 
	{
		get 
		{  
			nortezo.PDF.QuadPoint* __cs_this__ = mp_imp;
			nortezo.PDF.QuadPoint* __cs_this__2=__cs_this__;
			// p2 takes x from offset 16 and y from offset 24.
			Point __cs_ret = new Point((  *(double*)((  (byte*)__cs_this__ + 16) ) ),
					(  *(double*)((  (byte*)__cs_this__2 + 24) ) )); 
			return  __cs_ret;		}
	}

	public unsafe Point p3 
	{
		get 
		{  
			nortezo.PDF.QuadPoint* __cs_this__ = mp_imp;
			nortezo.PDF.QuadPoint* __cs_this__2=__cs_this__;
			// p3 takes x from offset 32 and y from offset 40.
			Point __cs_ret = new Point((  *(double*)((  (byte*)__cs_this__ + 32) ) ),
					(  *(double*)((  (byte*)__cs_this__2 + 40) ) )); 
			return  __cs_ret;		}
	}

	public unsafe Point p4 
	{
		get 
		{  
			nortezo.PDF.QuadPoint* __cs_this__ = mp_imp;
			nortezo.PDF.QuadPoint* __cs_this__2=__cs_this__;
			// p4 takes x from offset 48 and y from offset 56, the last 16 bytes of the 64-byte
			// block.
			Point __cs_ret = new Point((  *(double*)((  (byte*)__cs_this__ + 48) ) ),
					(  *(double*)((  (byte*)__cs_this__2 + 56) ) )); 
			return  __cs_ret;		}
	}

	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

#endregion QuadPoint


#region Rect


public partial class Rect : IDisposable
{
	/// <summary>
	/// Owns a 40-byte block; x1, y1, x2 and y2 are doubles at offsets 0, 8, 16 and 24, so the
	/// properties below touch only its first 32 bytes.
	/// </summary>
	internal unsafe nortezo.PDF.Rect* mp_imp;



	/// <summary>
	/// Hands both the new block and the source rect to Module1.ConstructRect and keeps the pointer
	/// it returns.
	/// </summary>
	internal unsafe Rect(nortezo.PDF.Rect* rect)
	{
		mp_imp = null;
		nortezo.PDF.Rect* mem = (nortezo.PDF.Rect*)Module1.@new(40u);
		bool constructed = false;
		nortezo.PDF.Rect* result = null;
		try
		{
			if (mem != null)
			{
				result = Module1.ConstructRect(mem, rect);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)mem);
			}
		}
		mp_imp = result;
	}

	public unsafe Rect () 
	{  
		mp_imp = null;
		nortezo.PDF.Rect* mem = (nortezo.PDF.Rect*)Module1.@new(40u);
		bool constructed = false;
		nortezo.PDF.Rect* result = null;
		try
		{
			if (mem != null)
			{
				// With only the block passed, ConstructRect alone decides the starting corner
				// values.
				result = Module1.ConstructRect(mem);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)mem);
			}
		}
		mp_imp = result;
	}

	/// <summary>
	/// The native block is viewed as a CommonRect for Module1.RectContains.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)] public unsafe bool Contains (double x, double y)
	{
		bool __cs_ret = Module1.RectContains(  (nortezo.CommonRect*)mp_imp, x, y );
		// Keeps this wrapper reachable until the native call returns, so finalization cannot
		// release mp_imp while RectContains is still reading it.
		GC.KeepAlive(this);
		return   __cs_ret;	}

	public unsafe double x1 
	{
		get 
		{  
			return *(double*)( mp_imp );		}

		set 
		{  
			*(double*)( mp_imp ) = value;		}
	}

	public unsafe double y1 
	{
		get 
		{ 
			return *(double*)( ((byte*)mp_imp + 8) );		}

		set 
		{ 
			*(double*)( ((byte*)mp_imp + 8) ) = value; 		}
	}

	public unsafe double x2 
	{
		get 
		{  
			return *(double*)((  (byte*)mp_imp + 16) );		}

		set 
		{  
			*(double*)((  (byte*)mp_imp + 16) ) = value;		}
	}

	public unsafe double y2 
	{
		get 
		{  
			return *(double*)((  (byte*)mp_imp + 24) );		}

		set 
		{  
			*(double*)((  (byte*)mp_imp + 24) ) = value;		}
	}

	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

#endregion Rect


#pragma warning disable 1591

public partial class Page
{

	
	/// <summary>
	/// Page does not implement IDisposable and never releases this pointer; the native page object
	/// is not owned here.
	/// </summary>
	internal unsafe nortezo.SDF.Obj* mp_imp;
	internal System.Object mp_keep_alive;



	/// <summary>
	/// Stores the pointer and keep-alive object as given, without copying the native object.
	/// </summary>
	internal unsafe Page(nortezo.SDF.Obj* sdf_page, System.Object keep_alive)
	{
		mp_imp = sdf_page;
		this.mp_keep_alive = keep_alive;
	}
	/// <summary>
	/// Shares page_dict's pointer and keep-alive object, so both wrappers refer to the same native
	/// dictionary, and that keep-alive object stays reachable through this Page as well.
	/// </summary>
	public unsafe Page(pdftron.SDF.Obj page_dict)
	{
		mp_imp = page_dict.mp_imp;
		this.mp_keep_alive = page_dict.mp_keep_alive;
	}
	public enum  Box
	{
		e_art = 4 ,
		e_trim = 3 ,
		e_bleed = 2 ,
		e_crop = 1 ,
		e_media = 0 ,
	};
	/// <summary>
	/// The page triggers use 11 and 12, and Field.EventType continues the sequence from 13 to 16.
	/// </summary>
	public enum  EventType
	{
		e_action_trigger_page_close = 12 ,
		e_action_trigger_page_open = 11 ,
	};
	/// <summary>
	/// Each value counts quarter turns: e_90 is 1, e_180 is 2 and e_270 is 3, so the value times 90
	/// gives degrees.
	/// </summary>
	public enum  Rotate
	{
		e_270 = 3 ,
		e_180 = 2 ,
		e_90 = 1 ,
		e_0 = 0 ,
	};
}

#pragma warning restore 1591

#region PageIterator


public partial class PageIterator : IDisposable
{
	/// <summary>
	/// In this native block the current position starts the block and is also seen through an
	/// IteratorBase view at offset 4; the end position sits at offset 32.
	/// </summary>
	internal unsafe WrapPageIterator* mp_imp;
	internal System.Object mp_keep_alive;

	[return: MarshalAs(UnmanagedType.U1)] public unsafe bool HasNext()
	{
		WrapPageIterator* __cs_this__ = mp_imp;
		// __cs_e is the end position.
		nortezo.PDF.PageIterator* __cs_e = (nortezo.PDF.PageIterator*)( ( (byte*)__cs_this__ + 32));
		nortezo.Common.IteratorBase* __cs_c = (nortezo.Common.IteratorBase*)( ( (byte*)__cs_this__ + 4));
		// Subtracting 4 maps the IteratorBase view back to the start of the enclosing page
		// iterator, and a null view maps to address 0. For example, with mp_imp at 0x1000, __cs_c
		// is 0x1004 and __cs_addr comes back to 0x1000, while the end is at 0x1020.
		nint __cs_addr = ((UIntPtr)__cs_c!=UIntPtr.Zero ? (nint)((byte*)__cs_c - 4): (nint)0 );
		// HasNext is true as long as the current and end positions compare unequal.
		bool __cs_ret = !Module1.PageIteratorEquals( (nortezo.PDF.PageIterator *)(__cs_addr), __cs_e );
		return   __cs_ret;	}
	[return: MarshalAs(UnmanagedType.U1)] public static bool operator == (PageIterator l, PageIterator r) 
	{
		// Two null operands are equal and exactly one null makes them unequal; only when both are
		// non-null is l.Equals(r) called.
		if(Object.ReferenceEquals( l, null ) && Object.ReferenceEquals( r, null )) return true; if(Object.ReferenceEquals( l, null ) && !Object.ReferenceEquals( r, null )) return false; if(!Object.ReferenceEquals( l, null ) && Object.ReferenceEquals( r, null )) return false; 
		return l.Equals(r);
	}

	[return: MarshalAs(UnmanagedType.U1)] public static bool operator != (PageIterator l, PageIterator r) 
	{
		// This is the mirror of == case by case, so the two operators always disagree.
		if(Object.ReferenceEquals( l, null ) && Object.ReferenceEquals( r, null )) return false; if(Object.ReferenceEquals( l, null ) && !Object.ReferenceEquals( r, null )) return true; if(!Object.ReferenceEquals( l, null ) && Object.ReferenceEquals( r, null )) return true; 
		return !l.Equals(r);
	}

	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

#endregion PageIterator

#region ActionParameter


public partial class ActionParameter : IDisposable
{
	internal unsafe nortezo.PDF.ActionParameter* mp_imp;
	/// <summary>
	/// Holds the reference the same way as in FDFField, keeping it reachable for as long as this
	/// wrapper lives.
	/// </summary>
	internal System.Object mp_keep_alive;

	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

#endregion ActionParameter

#pragma warning disable 1591
public partial class KeyStrokeEventData : IDisposable
{

	/// <summary>
	/// Unlike most wrappers here, this class has no mp_keep_alive field.
	/// </summary>
	internal unsafe nortezo.PDF.Action.KeyStrokeEventData* mp_imp;

	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
#pragma warning restore 1591

#region KeyStrokeActionResult


public partial class KeyStrokeActionResult : IDisposable
{
	internal unsafe nortezo.PDF.Action.KeyStrokeActionResult* mp_imp;

	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

#endregion KeyStrokeActionResult


#region ViewChangeCollection


public partial class ViewChangeCollection : IDisposable
{
	/// <summary>
	/// Like KeyStrokeEventData, this class holds only the native pointer.
	/// </summary>
	internal unsafe nortezo.PDF.ViewChangeCollection* mp_imp;

	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

#endregion ViewChangeCollection


#pragma warning disable 1591

#region Field


public partial class Field : IDisposable
{
	internal unsafe nortezo.PDF.Field* mp_imp;
	internal System.Object mp_keep_alive;


	




	public enum  EventType
	{
		e_action_trigger_calculate = 16 ,
		e_action_trigger_validate = 15 ,
		e_action_trigger_format = 14 ,
		e_action_trigger_keystroke = 13 ,
	};
	/// <summary>
	/// The flags are consecutive integers from 0 to 18, not distinct bits, so OR-ing them collides:
	/// e_required | e_no_export is 3, which equals e_pushbutton_flag.
	/// </summary>
	public enum  Flag
	{
		e_commit_on_sel_change = 18 ,
		e_multiselect = 17 ,
		e_sort = 16 ,
		e_edit = 15 ,
		e_combo = 14 ,
		e_rich_text = 13 ,
		e_comb = 12 ,
		e_no_scroll = 11 ,
		e_no_spellcheck = 10 ,
		e_file_select = 9 ,
		e_password = 8 ,
		e_multiline = 7 ,
		e_radios_in_unison = 6 ,
		e_toggle_to_off = 5 ,
		e_radio_flag = 4 ,
		e_pushbutton_flag = 3 ,
		e_no_export = 2 ,
		e_required = 1 ,
		e_read_only = 0 ,
	};
	public enum  TextJustification
	{
		e_right_justified = 2 ,
		e_centered = 1 ,
		e_left_justified = 0 ,
	};
	/// <summary>
	/// e_null is 6, one past e_signature, even though it is listed last.
	/// </summary>
	public enum  Type
	{
		e_signature = 5 ,
		e_choice = 4 ,
		e_text = 3 ,
		e_radio = 2 ,
		e_check = 1 ,
		e_button = 0 ,
		e_null = 6 ,
	};

	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

#endregion Field

#pragma warning restore 1591

#region DigitalSignatureFieldIterator


public partial class DigitalSignatureFieldIterator : IDisposable
{
	internal unsafe WrapDigitalSignatureFieldIterator* mp_imp;
	internal System.Object mp_keep_alive;

	/// <summary>
	/// The current position is at the start of the native block and the end is 32 bytes on; unlike
	/// PageIterator, no pointer adjustment is applied.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)] public unsafe bool HasNext()
	{
		WrapDigitalSignatureFieldIterator* __cs_this__ = mp_imp;
		// Returns true while the current and end positions differ.
		bool __cs_ret = Module1.SignatureIteratorDiffers(  (nortezo.PDF.DigitalSignatureFieldIterator *)(__cs_this__), (nortezo.PDF.DigitalSignatureFieldIterator *)( ( (byte*)__cs_this__ + 32) ) );
		return   __cs_ret;	}
	[return: MarshalAs(UnmanagedType.U1)] public static bool operator == (DigitalSignatureFieldIterator l, DigitalSignatureFieldIterator r) 
	{
		// The null cases match PageIterator's ==; only two non-null operands reach Equals.
		if(Object.ReferenceEquals( l, null ) && Object.ReferenceEquals( r, null )) return true; if(Object.ReferenceEquals( l, null ) && !Object.ReferenceEquals( r, null )) return false; if(!Object.ReferenceEquals( l, null ) && Object.ReferenceEquals( r, null )) return false; 
		return l.Equals(r);
	}

	[return: MarshalAs(UnmanagedType.U1)] public static bool operator != (DigitalSignatureFieldIterator l, DigitalSignatureFieldIterator r) 
	{
		if(Object.ReferenceEquals( l, null ) && Object.ReferenceEquals( r, null )) return false; if(Object.ReferenceEquals( l, null ) && !Object.ReferenceEquals( r, null )) return true; if(!Object.ReferenceEquals( l, null ) && Object.ReferenceEquals( r, null )) return true; 
		return !l.Equals(r);
	}

	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

#endregion DigitalSignatureFieldIterator


#region PDFDocInfo


public partial class PDFDocInfo : IDisposable
{
	internal unsafe nortezo.PDF.PDFDocInfo* mp_imp;
	internal System.Object mp_keep_alive;

	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

#endregion PDFDocInfo


#region PageLabel


public partial class PageLabel : IDisposable
{
	internal unsafe nortezo.PDF.PageLabel* mp_imp;
	internal System.Object mp_keep_alive;


	/// <summary>
	/// e_none is 5, one past e_alphabetic_lowercase, even though it is listed last.
	/// </summary>
	public enum  Style
	{
		e_alphabetic_lowercase = 4 ,
		e_alphabetic_uppercase = 3 ,
		e_roman_lowercase = 2 ,
		e_roman_uppercase = 1 ,
		e_decimal = 0 ,
		e_none = 5 ,
	};

	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

#endregion PageLabel


#region PDFDocViewPrefs


public partial class PDFDocViewPrefs : IDisposable
{
	internal unsafe nortezo.PDF.PDFDocViewPrefs* mp_imp;
	internal System.Object mp_keep_alive;




	/// <summary>
	/// e_SinglePage is 1 and e_OneColumn is 2, even though the listing puts e_SinglePage first.
	/// </summary>
	public enum  PageLayout
	{
		e_TwoPageRight = 6 ,
		e_TwoPageLeft = 5 ,
		e_TwoColumnRight = 4 ,
		e_TwoColumnLeft = 3 ,
		e_SinglePage = 1 ,
		e_OneColumn = 2 ,
		e_Default = 0 ,
	};


	/// <summary>
	/// e_UseOC is 4 and e_FullScreen is 3; the listing order does not follow the numbers.
	/// </summary>
	public enum  PageMode
	{
		e_UseAttachments = 5 ,
		e_FullScreen = 3 ,
		e_UseBookmarks = 2 ,
		e_UseOC = 4 ,
		e_UseThumbs = 1 ,
		e_UseNone = 0 ,
	};


	public enum  ViewerPref
	{
		e_DisplayDocTitle = 5 ,
		e_CenterWindow = 4 ,
		e_FitWindow = 3 ,
		e_HideWindowUI = 2 ,
		e_HideMenubar = 1 ,
		e_HideToolbar = 0 ,
	};

	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

#endregion PDFDocViewPrefs

#pragma warning restore 1591

#region DigitalSignatureField


public sealed partial class DigitalSignatureField : IDisposable
{
	
	internal System.Object mp_keep_alive;

	internal unsafe nortezo.PDF.DigitalSignatureField* mp_imp;


	

	/// <summary>
	/// e_unknown (5) and e_absent (6) follow the five named sub-filters, numbered 0 to 4.
	/// </summary>
	public enum  SubFilterType
	{
		e_absent = 6 ,
		e_unknown = 5 ,
		e_ETSI_RFC3161 = 4 ,
		e_ETSI_CAdES_detached = 3 ,
		e_adbe_pkcs7_sha1 = 2 ,
		e_adbe_pkcs7_detached = 1 ,
		e_adbe_x509_rsa_sha1 = 0 ,
	};


	/// <summary>
	/// There is no member with value 0, so default(DocumentPermissions) is a number with no name
	/// here.
	/// </summary>
	public enum  DocumentPermissions
	{
		e_unrestricted = 4 ,
		e_annotating_formfilling_signing_allowed = 3 ,
		e_formfilling_signing_allowed = 2 ,
		e_no_changes_allowed = 1 ,
	};
	public enum  FieldPermissions
	{
		e_exclude = 2 ,
		e_include = 1 ,
		e_lock_all = 0 ,
	};

	private void Destroy()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(disposing) 
		{ 
			Destroy();
		} 
		else 
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

#endregion DigitalSignatureField
}// namespace PDF
}// namespace pdftron
