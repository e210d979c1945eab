/*
 * Declares a COM interface, called through its vtable, that asks a native access-control device to
 * check access for an integer type and to report a time in seconds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace DeviceBaseLib {
	[ComVisible(true), Guid("756E29E6-A3C3-4F76-83A5-469E72B1D5EF"), ComImport, TypeIdentifier, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISiteCashAccessControlDevice 
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CheckAccess([In] int type);
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool GetTimeInfo(out int seconds);
	}
}
