/*
 * Imports the core COM device interface that a host drives through vtable calls: set it up with
 * Init, switch it on and off, poll it with the current time, turn error codes into text, show a
 * configuration dialog and read device state. Because the interface is IUnknown-based, the order
 * in which members are declared fixes each vtable slot. Reordering or inserting members therefore
 * misroutes every call into the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace DeviceBaseLib {
	[ComVisible(true), Guid("CD02F2F5-D343-4984-B399-69A44EF9B19D"), ComImport, TypeIdentifier, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISiteCashDevice 
	{
		/// <summary>
		/// Takes the hosting account and the log file as raw IUnknown pointers, and the main window
		/// handle as a 32-bit int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Init([In, MarshalAs(UnmanagedType.IUnknown)]object pHostingAccount, [In, MarshalAs(UnmanagedType.IUnknown)]object pLogfile, [In]int hMainWnd);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ShutDown();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Activate();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Deactivate();
		/// <summary>
		/// The DateTime is marshalled as an OLE Automation DATE.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Poll([In]DateTime curDateTime);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string StringFromErrorCode([In]int iErrCode);
		/// <summary>
		/// The last argument travels as a VARIANT and is marked Optional, so C# callers may leave
		/// it out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ShowConfigDialog([In]int hParentWnd, [In, MarshalAs(UnmanagedType.BStr)]string sCurrency, [In]int iDigits, [In]int iSymPlacement, [In, Optional, MarshalAs(UnmanagedType.Struct)]object siteCash);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LogoffButtonPressed();
		[DispId(1610678280)]
		string HtmlDialogSnippet
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1610678281)]
		object ExternalDispatch
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		[DispId(1610678282)]
		string ScriptDeviceName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1610678283)]
		string DeviceName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1610678284)]
		int DeviceType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610678285)]
		bool Active
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610678286)]
		int ErrorCode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610678287)]
		int DeviceIcon
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610678288)]
		object SessionSettings
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}
		/// <summary>
		/// MayDisplayUI is the only property here with a setter. Its get and set take two
		/// consecutive vtable slots, in that order.
		/// </summary>
		[DispId(1610678289)]
		bool MayDisplayUI
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
	}
}
