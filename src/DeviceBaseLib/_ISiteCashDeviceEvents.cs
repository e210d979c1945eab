/*
 * Declares a dispatch-only COM interface whose two parameterless calls are bound by DispIds 500
 * and 501 rather than by declaration order, so only renumbering, not reordering, changes which
 * member an incoming call reaches.
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DeviceBaseLib
{
   // IDL interface
   [ComImport]
   [Guid("9FE71B1D-C7E7-4D7E-8901-E22A9A3A7D45")]
   [TypeLibType(TypeLibTypeFlags.FDispatchable)]
   [TypeIdentifier]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface _ISiteCashDeviceEvents
   {
      [DispId(500)]
      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
      void OnStatusChange();

      [DispId(501)]
      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
      void OnNewSessionSettingsAvailable();
   }
}
