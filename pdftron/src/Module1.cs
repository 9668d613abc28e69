/*
 * Keeps two native lists of exit callbacks, one of them tagged app_domain, plus a count of module
 * instances; RunExitCallbacks is called when that count reaches zero. Each list starts empty, with
 * its begin and end pointers equal, in a 128-byte native block with a recorded capacity of 32.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using Microsoft.VisualC;
internal partial class Module1
{
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	[FixedAddressValueType]
	internal static int __module_count;

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* EncodePointer(void* Ptr);

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void ReleaseModule()
	{
		// For example, a count of 2 drops to 1 and nothing runs; a count of 1 reaches 0 and the
		// exit callbacks run.
		__module_count--;
		if (__module_count == 0)
		{
			RunExitCallbacks();
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		int num = 0;
		bool flag = true;
		// The list is allocated only when the lock initializes; otherwise nothing is allocated and
		// 0 is returned. The app_domain variant below returns 1 either way.
		if (InitializeAtExitLock() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			num = 1;
		}
		return num;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		int result = 1;
		bool flag = true;
		if (InitializeAtExitLock() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return result;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
	{
		// The numeric value of the pointer is used as a metadata token, resolved in this module
		// and turned into a callable function pointer.
		return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer()
			.ToPointer();
	}
}
