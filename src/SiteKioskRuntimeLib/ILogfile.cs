/*
 * Declares three COM log interfaces, each one extending the last. ILogfile writes notifications,
 * warnings and errors and takes an email recipient. ILogfile2 adds a typed write with level,
 * facility and optional parameters, plus enabled, debug-window and last-messages properties.
 * ILogfile3 adds the file name. A managed interface that derives from another does not repeat the
 * base members in its own COM vtable. The derived interfaces therefore redeclare every inherited
 * member with new, in the same order and with the same DispIds, so their slot layout matches the
 * native one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SiteKioskRuntimeLib
{
    [TypeIdentifier]
    [Guid("2C28D27F-1E63-4395-B362-8FC89AEE88EA")]
    [TypeLibType(4160)]
    [ComImport]
    public interface ILogfile
    {
        [DispId(1)]
        void Notification([In][MarshalAs(UnmanagedType.BStr)] string abs_Message);

        [DispId(2)]
        void Warning([In][MarshalAs(UnmanagedType.BStr)] string abs_Message);

        [DispId(3)]
        void Error([In][MarshalAs(UnmanagedType.BStr)] string abs_Message);

        [DispId(4)]
        void Email([In][MarshalAs(UnmanagedType.BStr)] string abs_Recipient);
    }

    /// <summary>
    /// The Notification to Email declarations below copy ILogfile's with new so that they fill the
    /// first four vtable slots. Reordering or dropping them would shift every later slot.
    /// </summary>
    [TypeIdentifier]
    [Guid("499132BE-9C11-4BFA-AFF1-7020189416C1")]
    [TypeLibType(4160)]
    [ComImport]
    public interface ILogfile2 : ILogfile
    {
        [DispId(1)]
        new void Notification([In][MarshalAs(UnmanagedType.BStr)] string abs_Message);

        [DispId(2)]
        new void Warning([In][MarshalAs(UnmanagedType.BStr)] string abs_Message);

        [DispId(3)]
        new void Error([In][MarshalAs(UnmanagedType.BStr)] string abs_Message);

        [DispId(4)]
        new void Email([In][MarshalAs(UnmanagedType.BStr)] string abs_Recipient);

        /// <summary>
        /// The last argument is marshalled as a VARIANT by reference. Optional with
        /// DefaultParameterValue lets callers leave it out, in which case an empty string is
        /// passed.
        /// </summary>
        [DispId(5)]
        void Write([In] short aw_Type, [In] short aw_Level, [In][MarshalAs(UnmanagedType.BStr)] string abs_Facility, [In][MarshalAs(UnmanagedType.BStr)] string abs_Text, [In][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.Struct)] ref object ak_Parameters_);

        [DispId(6)]
        bool Enabled { get; }

        [DispId(7)]
        bool DebugWindowVisible { get; [param: In] set; }

        [DispId(8)]
        object LastMessages { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

    /// <summary>
    /// Lists both ILogfile2 and ILogfile as bases and again redeclares all eight inherited members
    /// before adding FileName at DispId 9.
    /// </summary>
    [TypeIdentifier]
    [Guid("BFAC3457-0C59-4832-BEDE-DF2D63C45084")]
    [TypeLibType(4160)]
    [ComImport]
    public interface ILogfile3 : ILogfile2, ILogfile
    {
        [DispId(1)]
        new void Notification([In][MarshalAs(UnmanagedType.BStr)] string abs_Message);

        [DispId(2)]
        new void Warning([In][MarshalAs(UnmanagedType.BStr)] string abs_Message);

        [DispId(3)]
        new void Error([In][MarshalAs(UnmanagedType.BStr)] string abs_Message);

        [DispId(4)]
        new void Email([In][MarshalAs(UnmanagedType.BStr)] string abs_Recipient);

        [DispId(5)]
        new void Write([In] short aw_Type, [In] short aw_Level, [In][MarshalAs(UnmanagedType.BStr)] string abs_Facility, [In][MarshalAs(UnmanagedType.BStr)] string abs_Text, [In][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.Struct)] ref object ak_Parameters_);

        [DispId(6)]
        new bool Enabled { get; }

        [DispId(7)]
        new bool DebugWindowVisible { get; [param: In] set; }

        [DispId(8)]
        new object LastMessages { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(9)]
        string FileName { [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
