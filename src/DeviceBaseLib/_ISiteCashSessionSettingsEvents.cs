/*
 * Declares a dispatch-only COM interface with two calls bound by DispIds 10000 and 10001. The
 * second passes an int and a name marshaled as a BSTR, which arrives as a managed string, and a
 * null BSTR arrives as null.
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DeviceBaseLib
{
   // IDL interface
   [ComImport]
   [Guid("99CE8E0C-9EB7-422A-A836-3E66A2203060")]
   [TypeLibType(TypeLibTypeFlags.FDispatchable)]
   [TypeIdentifier]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _ISiteCashSessionSettingsEvents
	{
      [DispId(10000)]
      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
      void OnSettingsChanged();

      [DispId(10001)]
      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
      void OnFieldChanged(int id, [MarshalAs(UnmanagedType.BStr)]string sName);
   }
}
