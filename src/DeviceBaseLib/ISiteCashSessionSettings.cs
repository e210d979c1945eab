/*
 * Declares a dual COM interface, since InterfaceIsDual is the default when no InterfaceType
 * attribute is given, so both the vtable order of its ten getters and their DispIds 1 to 10 must
 * match the other side. Every property is read-only and repeats its DispId on the getter. Two
 * getters return IDispatch objects and eight return VARIANTs, so callers receive plain object
 * values and must test the runtime type before use.
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DeviceBaseLib
{
	// IDL interface
	[ComImport]
	[Guid("539CA849-D343-461B-B82E-A456D0D9E229")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[TypeIdentifier]
   public interface ISiteCashSessionSettings
   {
      /// <summary>
      /// Marshaled as IDispatch, the result is a COM object wrapper rather than a managed
      /// collection, so its members are reached by late binding or by a cast to a known interface.
      /// </summary>
      [DispId(1)]
      object AllowedURLs
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1)]
         [return: MarshalAs(UnmanagedType.IDispatch)]
         get;
      }
      
      [DispId(2)]
      object ForbiddenURLs
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(2)]
         [return: MarshalAs(UnmanagedType.IDispatch)]
         get;
      }

      /// <summary>
      /// As a VARIANT, an empty value arrives as null and VT_NULL arrives as DBNull.Value, so a
      /// string check alone misses cases; the same holds for each Struct getter below.
      /// </summary>
      [DispId(3)]
      object Homepage
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(3)]
         [return: MarshalAs(UnmanagedType.Struct)]
         get;
      }

      [DispId(4)]
      object LogoffButton
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(4)]
         [return: MarshalAs(UnmanagedType.Struct)]
         get;
      }

      [DispId(5)]
      object CustomerDateOfBirth
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(5)]
         [return: MarshalAs(UnmanagedType.Struct)]
         get;
      }

      [DispId(6)]
      object Email
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(6)]
         [return: MarshalAs(UnmanagedType.Struct)]
         get;
      }

      [DispId(7)]
      object Firstname
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(7)]
         [return: MarshalAs(UnmanagedType.Struct)]
         get;
      }

      [DispId(8)]
      object Lastname
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(8)]
         [return: MarshalAs(UnmanagedType.Struct)]
         get;
      }

      [DispId(9)]
      object POPServer
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(9)]
         [return: MarshalAs(UnmanagedType.Struct)]
         get;
      }

      [DispId(10)]
      object POPPassword
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(10)]
         [return: MarshalAs(UnmanagedType.Struct)]
         get;
      }
   }
}
