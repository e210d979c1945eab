/*
 * Declares a dispatch-only COM interface, so its two parameterless calls are resolved by DispIds
 * 700 and 701 rather than by declaration order; changing either number detaches it from whatever
 * invokes it by that number.
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DeviceBaseLib
{
   // IDL interface
   [ComImport]
   [Guid("DA63ED7E-9A96-489A-A941-960C0ACB0373")]
   [TypeLibType(TypeLibTypeFlags.FDispatchable)]
   [TypeIdentifier]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface _ISiteCashAccessControlDeviceEvents
   {
      [DispId(700)]
      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
      void OnAccessStatusChange();

      [DispId(701)]
      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
      void OnTimeInfoChange();
   }
}
