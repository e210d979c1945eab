/*
 * Extends the settings interface with Load and Save against an XML DOM node. The three inherited
 * members are declared again first, so the new methods follow them in the vtable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace DeviceBaseLib {
	[ComVisible(true), Guid("1317B559-337E-4DFF-999A-4EF72CD2F816"), ComImport, TypeIdentifier, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISiteCashDeviceDataXML : ISiteCashDeviceData 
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
		/// <summary>
		/// Both methods take the node as an IDispatch pointer, so the managed side needs no typed
		/// wrapper for an XML library.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Load([In, MarshalAs(UnmanagedType.IDispatch)]object xmlDomNode);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Save([In, MarshalAs(UnmanagedType.IDispatch)]object xmlDomNode);
	}
}
