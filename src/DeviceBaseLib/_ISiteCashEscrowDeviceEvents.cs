/*
 * Declares a dispatch-only COM interface with one call, DispId 2100, whose amount arrives as COM
 * CURRENCY scaled by 10,000, so a raw 50000 becomes 5m.
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DeviceBaseLib
{
   // IDL interface
   [ComImport]
   [Guid("6F36165F-8FD4-4AA5-9281-46EB3D522541")]
   [TypeLibType(TypeLibTypeFlags.FDispatchable)]
   [TypeIdentifier]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface _ISiteCashEscrowDeviceEvents
   {
      
      [DispId(2100)]
      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
      void OnEscrowed([MarshalAs(UnmanagedType.Currency), In]decimal amount);
   }
}
