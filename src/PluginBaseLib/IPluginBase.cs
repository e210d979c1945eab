/*
 * Declares a dual COM interface, so both the vtable order and the DispIds must stay as declared.
 * DispIds 1 to 5 are the five calls and 50 to 55 are the properties, of which only Enabled can be
 * set. Initialize takes a BSTR, an IDispatch object and an int, and VerifyLicense takes one int.
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace PluginBaseLib
{
   /// <summary>
   /// The short cast selects the TypeLibTypeAttribute constructor that takes a short; FDual |
   /// FDispatchable yields the same flag set either way.
   /// </summary>
   [ComImport]
   [Guid("6101D7F2-3F84-4011-B3F2-542153D2F34E")]
   [TypeLibType((short)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   [TypeIdentifier]
   public interface IPluginBase
   {
      [DispId(1)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Initialize([In, MarshalAs(UnmanagedType.BStr)]string abs_Val, [In, MarshalAs(UnmanagedType.IDispatch)]object ak_SiteKiosk, [In]int ai_LangCode);

      [DispId(2)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Uninitialize();

      [DispId(3)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void VerifyLicense([In]int ai_LicKey);

      [DispId(4)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Run();

      [DispId(5)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Stop();


      [DispId(50)]
      int Type
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(50)]
         get;
      }
      
      [DispId(51)]
      string Name
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(51)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
      }
      
      [DispId(52)]
      bool Enabled 
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(52)]
         get;
         
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(52)]
         [param: In]
         set;  
      }
      
      [DispId(53)]
      string TabTitle 
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(53)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
      }
      
      [DispId(54)]
      object PluginData
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(54)]
         [return: MarshalAs(UnmanagedType.IDispatch)]
         get;
      }
      
      /// <summary>
      /// Unlike PluginData, this returns a bare IUnknown, so the object offers no late binding and
      /// must be cast to a known COM interface before use.
      /// </summary>
      [DispId(55)]
      object WizardPage
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(55)]
         [return: MarshalAs(UnmanagedType.IUnknown)]
         get;
      }
   }
}
