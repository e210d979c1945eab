/*
 * Declares a second vtable-bound COM interface in which every money amount travels as COM
 * CURRENCY, a 64-bit integer scaled by 10,000 that keeps four decimal places, so 2.5m crosses as
 * 25000. Declaration order defines the slots: the five methods come before the three properties,
 * and moving any member would shift every call after it.
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DeviceBaseLib
{
   // IDL interface
   [ComImport]
   [Guid("E87B3AEF-D8E6-4F63-99F9-EF91C1DDBBF7")]
   [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
   [TypeIdentifier]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   public interface ISiteCashMonetaryDevice
   {
      
      [MethodImpl(MethodImplOptions.InternalCall)]
      void DebitTrial([In, MarshalAs(UnmanagedType.Currency)]decimal amount);

      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Currency)]
      decimal CheckChange([In, MarshalAs(UnmanagedType.Currency)]decimal amount);
      
      [MethodImpl(MethodImplOptions.InternalCall)]
      void PayOutChange([In, MarshalAs(UnmanagedType.Currency)]decimal amount);
         
      [MethodImpl(MethodImplOptions.InternalCall)]   
      void EnterPullMode([In, MarshalAs(UnmanagedType.Currency)]decimal amount);

      [MethodImpl(MethodImplOptions.InternalCall)]
      void ExitPullMode([In]bool eatMoney);

      /// <summary>
      /// The Currency attribute sits on the getter's return value, because marshaling applies to
      /// the accessor, not to the property.
      /// </summary>
      [DispId(1610678277)]
      decimal MoneyBeingInLimbo
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.Currency)] get;
      }
    
      [DispId(1610678278)]
      decimal AvailablePullMoney
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.Currency)] get;
      }
   
      [DispId(1610678279)]
      bool Volatile
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         get;
      }
   }
}
