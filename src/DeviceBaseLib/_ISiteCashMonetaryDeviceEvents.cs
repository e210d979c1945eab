/*
 * Declares a dispatch-only COM interface of five calls matched by DispIds 600 to 604. Because
 * binding is by number, neither the order of the members nor the order of the attributes on each
 * one has any effect. Two calls carry an amount as COM CURRENCY scaled by 10,000, and three take
 * no arguments.
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DeviceBaseLib
{
   // IDL interface
   [ComImport]
   [Guid("6A9D6937-DDDD-4F8B-AC48-E58CCF31358A")]
   [TypeLibType(TypeLibTypeFlags.FDispatchable)]
   [TypeIdentifier]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface _ISiteCashMonetaryDeviceEvents
   {
      
      [DispId(600)]
      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
      void OnInpayment([MarshalAs(UnmanagedType.Currency), In]decimal amount);

      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
      [DispId(601)]
      void OnOutpayment([MarshalAs(UnmanagedType.Currency), In]decimal amount);

      [DispId(602)]
      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
      void OnInpaymentFailed();

      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
      [DispId(603)]
      void OnPullMoneyChange();
         
      [DispId(604)]
      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
      void OnBalanceChanged();
   }
}
