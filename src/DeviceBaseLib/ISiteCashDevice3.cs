/*
 * Adds ShowConfigDialog3 on top of ISiteCashDevice2. As in the earlier interfaces, every inherited
 * member is redeclared in base order, ShowConfigDialog2 included, so the vtable matches the native
 * layout and the new method lands in the final slot. Listing both bases does not change the
 * layout, because ISiteCashDevice is already reached through ISiteCashDevice2.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace DeviceBaseLib {
	/// <summary>
	/// The attribute order differs from the sibling interfaces but has no effect; only the GUID
	/// sets this interface apart.
	/// </summary>
	[ComVisible(true), Guid("B17F3CC5-66B5-4456-8B85-A1C642F5941A"), ComImport, TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ISiteCashDevice3 : ISiteCashDevice2, ISiteCashDevice {
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Init([In, MarshalAs(UnmanagedType.IUnknown)]object pHostingAccount, [In, MarshalAs(UnmanagedType.IUnknown)]object pLogfile, [In]int hMainWnd);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ShutDown();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Activate();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Deactivate();
		/// <summary>
		/// Parameter names such as CurDateTime and av_SiteCash_ differ from the other declarations.
		/// This does no harm, because COM binds by slot and not by name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Poll([In]DateTime CurDateTime);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string StringFromErrorCode([In]int iErrCode);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ShowConfigDialog([In]int hParentWnd, [In, MarshalAs(UnmanagedType.BStr)]string sCurrency, [In]int iDigits, [In]int iSymPlacement, [In, Optional, MarshalAs(UnmanagedType.Struct)]object av_SiteCash_);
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
		/// Must stay directly after MayDisplayUI and before ShowConfigDialog3 to keep the slot
		/// order of ISiteCashDevice2.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ShowConfigDialog2([In]int hParentWnd, [In, MarshalAs(UnmanagedType.IDispatch)]object CurrencyFormatter, [In, MarshalAs(UnmanagedType.IUnknown)]object SiteCash);
		/// <summary>
		/// Works like ShowConfigDialog but inserts an extra ISO currency code string before the
		/// currency text. The site-cash argument is again an optional VARIANT, unlike the required
		/// IUnknown of ShowConfigDialog2.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ShowConfigDialog3([In]int hParentWnd, [In, MarshalAs(UnmanagedType.BStr)]string sISOcode, [In, MarshalAs(UnmanagedType.BStr)]string sCurrency, [In]int iDigits, [In]int iSymPlacement, [In, Optional, MarshalAs(UnmanagedType.Struct)]object av_SiteCash_);
	}
}
