/*
 * Extends the core device interface with ShowConfigDialog2. COM interop does not lay out inherited
 * members for a derived imported interface. Every base member is therefore declared again here, in
 * the same order, so the slots stay identical, and the new method comes after them so it takes the
 * next slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace DeviceBaseLib {
	/// <summary>
	/// A separate GUID means QueryInterface for this interface succeeds only on objects that
	/// implement the extended version.
	/// </summary>
	[ComVisible(true), Guid("4C3662F2-E692-427F-B751-0CFFE93441A6"), ComImport, TypeIdentifier, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISiteCashDevice2 : ISiteCashDevice {
		/// <summary>
		/// Each redeclared signature, parameter marshalling included, must match its counterpart in
		/// ISiteCashDevice exactly, because both describe the same slots.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Init([In, MarshalAs(UnmanagedType.IUnknown)]object pHostingAccount, [In, MarshalAs(UnmanagedType.IUnknown)]object pLogfile, [In]int hMainWnd);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ShutDown();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Activate();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Deactivate();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Poll([In]DateTime curDateTime);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string StringFromErrorCode([In]int iErrCode);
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
		[DispId(1610678289)]
		bool MayDisplayUI
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		/// <summary>
		/// Replaces the currency string, digit count and symbol placement with a single IDispatch
		/// formatter object. The site-cash object becomes a required IUnknown here rather than an
		/// optional VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ShowConfigDialog2([In]int hParentWnd, [In, MarshalAs(UnmanagedType.IDispatch)]object currencyFormatter, [In, MarshalAs(UnmanagedType.IUnknown)]object siteCash);
	}
}
