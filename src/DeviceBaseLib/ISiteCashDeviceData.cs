/*
 * Imports a COM interface for a device's stored settings: restoring defaults, an enabled flag and
 * a base path string, each reached by vtable slot in the order declared.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace DeviceBaseLib {
	[ComVisible(true), Guid("1B78EDA0-06BC-4209-A5E4-685A4F5B9078"), ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISiteCashDeviceData 
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadDefaultSettings();
		[DispId(1610678273)]
		bool Enabled
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		/// <summary>
		/// BasePath crosses the boundary as a BSTR in both directions.
		/// </summary>
		[DispId(1610678275)]
		string BasePath
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
}
