#pragma warning disable 108
#pragma warning disable 114

using System;

using PluginBaseLib;
using System.Runtime.InteropServices; 
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using MSXML2; 
using DeviceBaseLib; 

using Microsoft.Win32;

namespace ELLARIX
{
   /// <summary>
   /// Values rise with severity in steps of 10, so a threshold test such as level &gt;=
   /// e_LogLevel.Warning admits Warning, Error and FatalError but not Info.
   /// </summary>
   public enum e_LogLevel
   {
      Noise = 0,
      Debug = 10,
      Info = 20,
      Warning = 30,
      Error = 40,
      FatalError = 50
   };

   [ComVisible(true)]
   [Guid("996AEDA5-4A4E-4222-B658-6F3DAC442AAA")]
   [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IELLARIXDevice
   {
      [DispId(1)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      string GetNoteHtmlString([In]int Index);

      [DispId(2)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      bool IsImageTagAvailable([In]int Index);

      [DispId(3)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      bool IsNoteEnabled([In]int Index);

      [DispId(4)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      string GetNoteDescription([In]int Index);
   }

   /// <summary>
   /// Declared at namespace level without an access modifier, these delegates are internal to this
   /// assembly.
   /// </summary>
   delegate void NotifyMessageDelegate(String as_Message, e_LogLevel ae_Level); 
   delegate void NotifyNoteAcceptedDelegate(int ai_NoteIndex);
   delegate void NotifyNoteEscrowedDelegate(int ai_NoteIndex);
   delegate void NotifyNoteRejectedDelegate(int ai_NoteIndex);
   delegate void NotifyRepeatCommandDelegate(k_ELLARIX.e_EscrowAction ae_Action);
}
