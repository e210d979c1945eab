/*
 * Declares a COM interface bound through its vtable, because it is InterfaceIsIUnknown, so the
 * order of members, not their DispIds, fixes each call's slot. Reordering or inserting a member
 * would send later calls to the wrong native method. It offers four read-only properties, Accept
 * and Reject calls for one slot or for all slots, and a value query for one slot.
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DeviceBaseLib
{
   // IDL interface
   [ComImport]
   [Guid("209E3211-954D-4A13-811E-559926121A2D")]
   [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
   [TypeIdentifier]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   public interface ISiteCashEscrowDevice
   {
      [DispId(1610678272)]
      bool EscrowEnabled
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         get;
      }
      
      [DispId(1610678273)]
      bool SingleReturn
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         get;
      }
      
      [DispId(1610678274)]
      bool SequentialReturn
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         get;
      }

      [DispId(1610678275)]
      int CoinCount
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         get;
      }

      [MethodImpl(MethodImplOptions.InternalCall)]
      void Accept([In]int slotNumber);
      
      [MethodImpl(MethodImplOptions.InternalCall)]
      void AcceptAll();

      [MethodImpl(MethodImplOptions.InternalCall)]
      void Reject([In]int slotNumber);

      [MethodImpl(MethodImplOptions.InternalCall)]
      void RejectAll();
      
      /// <summary>
      /// The result arrives as a COM CURRENCY, a 64-bit integer scaled by 10,000, so a native value
      /// of 12500 becomes 1.25m.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Currency)] 
      decimal GetCoinValue([In]int slotNumber);
   }

}
