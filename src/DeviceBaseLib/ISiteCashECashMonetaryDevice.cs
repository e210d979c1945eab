/*
 * Imports a COM interface for a device that holds money: trial debits, checking and paying out
 * change, a pull mode entered with an amount and left with a flag, and read-only balances.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace DeviceBaseLib {
	[ComVisible(true), Guid("1C105C52-8B1A-4A8E-9511-9B3FB3B7D20B"), ComImport, TypeIdentifier, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISiteCashECashMonetaryDevice : ISiteCashMonetaryDevice {
		/// <summary>
		/// Every amount crosses as OLE Currency, a 64-bit integer scaled by 10,000, so four decimal
		/// places survive: 12.5 travels as 125000.
		/// </summary>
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
		[DispId(1610678277)]
		decimal MoneyBeingInLimbo
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}
		[DispId(1610678278)]
		decimal AvailablePullMoney
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}
		/// <summary>
		/// Volatile is the only property here that is not a currency value, and it is read-only.
		/// </summary>
		[DispId(1610678279)]
		bool Volatile
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
