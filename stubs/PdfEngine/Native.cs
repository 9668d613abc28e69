// Stand-in for the native engine's memory and helper functions (the Module1 functions the wrapper
// calls, NativeModule and the Win32 GDI calls of the WinForms view). An engine object is a small
// unmanaged block whose address stands for one managed object; the table below maps the two.
// Compiled into the pdftron assembly.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace nortezo
{
    internal static unsafe class Native
    {
        private sealed class RefEq : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }
        private static readonly Dictionary<object, IntPtr> s_ptrs = new Dictionary<object, IntPtr>(new RefEq());
        private static readonly Dictionary<IntPtr, object> s_objs = new Dictionary<IntPtr, object>();

        /// <summary>The one engine address of o (the same object always gives the same address).</summary>
        public static T* Of<T>(object o) where T : unmanaged
        {
            if (o == null) return null;
            lock (s_ptrs)
            {
                IntPtr p;
                if (!s_ptrs.TryGetValue(o, out p))
                {
                    p = Marshal.AllocHGlobal(64);
                    for (int i = 0; i < 64; i++) ((byte*)p)[i] = 0;
                    *(IntPtr*)p = p;
                    s_ptrs[o] = p;
                    s_objs[p] = o;
                }
                return (T*)p;
            }
        }

        public static object Get(void* p)
        {
            if (p == null) return null;
            lock (s_ptrs)
            {
                object o;
                return s_objs.TryGetValue((IntPtr)p, out o) ? o : null;
            }
        }

        public static T Get<T>(void* p) where T : class { return Get(p) as T; }

        /// <summary>Frees p; false when p is not an object address.</summary>
        public static bool Free(void* p)
        {
            lock (s_ptrs)
            {
                object o;
                if (p == null || !s_objs.TryGetValue((IntPtr)p, out o)) return false;
                s_objs.Remove((IntPtr)p);
                s_ptrs.Remove(o);
            }
            Marshal.FreeHGlobal((IntPtr)p);
            return true;
        }
    }
}

/// <summary>Names this module for Module1.GetThisModuleHandle.</summary>
internal sealed class ThisModule { }

internal static unsafe class NativeModule
{
    internal static void RefCountedObject_RemoveRef(nortezo.RefCountedObject* obj)
    {
        nortezo.Native.Free(obj);
    }
}

internal unsafe partial class Module1
{
    // The per-module exit list of the C runtime: begin (encoded with EncodePointer), end and capacity.
    internal static delegate*<void>* __onexitbegin_m;
    internal static delegate*<void>* __onexitend_m;
    internal static uint __exit_list_size;
    private static bool s_exit_lock;

    internal static bool InitializeAtExitLock()
    {
        s_exit_lock = true;
        return true;
    }

    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    private static extern void* DecodePointer(void* ptr);

    /// <summary>Runs the registered exit callbacks, last registered first.</summary>
    internal static void RunExitCallbacks()
    {
        if (!s_exit_lock || __onexitbegin_m == null) return;
        var begin = (delegate*<void>*)DecodePointer(__onexitbegin_m);
        var end = (delegate*<void>*)DecodePointer(__onexitend_m);
        while (--end >= begin)
            if (*end != null) (*end)();
    }

    internal static void* @new(uint size)
    {
        IntPtr p = Marshal.AllocHGlobal((int)size);
        for (uint i = 0; i < size; i++) ((byte*)p)[i] = 0;
        return (void*)p;
    }

    internal static void delete(void* p)
    {
        if (p != null && !nortezo.Native.Free(p)) Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>Constructs a PDF drawing context in mem.</summary>
    internal static nortezo.PDF.PDFDC* bjv(nortezo.PDF.PDFDC* mem) { return mem; }

    internal static nortezo.PDF.Rect* ConstructRect(nortezo.PDF.Rect* mem)
    {
        *mem = default(nortezo.PDF.Rect);
        return mem;
    }

    internal static nortezo.PDF.Rect* ConstructRect(nortezo.PDF.Rect* mem, nortezo.PDF.Rect* src)
    {
        *mem = *src;
        return mem;
    }

    internal static nortezo.PDF.QuadPoint* ConstructQuadPoint(nortezo.PDF.QuadPoint* mem)
    {
        *mem = default(nortezo.PDF.QuadPoint);
        return mem;
    }

    internal static nortezo.PDF.QuadPoint* ConstructQuadPoint(nortezo.PDF.QuadPoint* mem, nortezo.PDF.Point p1,
        nortezo.PDF.Point p2, nortezo.PDF.Point p3, nortezo.PDF.Point p4)
    {
        mem->p1 = p1; mem->p2 = p2; mem->p3 = p3; mem->p4 = p4;
        return mem;
    }

    internal static bool RectContains(nortezo.CommonRect* r, double x, double y)
    {
        return x >= Math.Min(r->x1, r->x2) && x <= Math.Max(r->x1, r->x2)
            && y >= Math.Min(r->y1, r->y2) && y <= Math.Max(r->y1, r->y2);
    }

    internal static bool PageIteratorEquals(nortezo.PDF.PageIterator* a, nortezo.PDF.PageIterator* b)
    {
        return a->index == b->index && a->doc == b->doc;
    }

    internal static bool SignatureIteratorDiffers(nortezo.PDF.DigitalSignatureFieldIterator* a, nortezo.PDF.DigitalSignatureFieldIterator* b)
    {
        return a->index != b->index || a->doc != b->doc;
    }

    /// <summary>CharIterator equality.</summary>
    internal static bool dkz(nortezo.PDF.CharIterator* a, nortezo.PDF.CharIterator* b)
    {
        return a->index == b->index && a->owner == b->owner;
    }

    /// <summary>GSChangesIterator equality.</summary>
    internal static bool crh(nortezo.PDF.GSChangesIterator* a, nortezo.PDF.GSChangesIterator* b)
    {
        return a->index == b->index;
    }

    /// <summary>FontCharCodeIterator equality.</summary>
    internal static bool dhn(nortezo.PDF.FontCharCodeIterator* a, nortezo.PDF.FontCharCodeIterator* b)
    {
        return a->index == b->index;
    }

    internal static bool NodeEquals(nortezo.SDF.NTreeNode* a, nortezo.SDF.NTreeNode* b)
    {
        return a->index == b->index && a->tree == b->tree;
    }
}

/// <summary>The Win32 GDI calls the WinForms view draws its selection rectangle with (Windows only).</summary>
internal static unsafe class Module
{
    [DllImport("gdi32.dll")] internal static extern HPEN__* CreatePen(int style, int width, int color);
    [DllImport("gdi32.dll")] internal static extern int SetROP2(HDC__* hdc, int rop);
    [DllImport("gdi32.dll")] internal static extern void* SelectObject(HDC__* hdc, void* obj);
    [DllImport("gdi32.dll")] internal static extern void* GetStockObject(int index);
    [DllImport("gdi32.dll")] internal static extern int Rectangle(HDC__* hdc, int x1, int y1, int x2, int y2);
    [DllImport("gdi32.dll")] internal static extern int DeleteObject(void* obj);
}
