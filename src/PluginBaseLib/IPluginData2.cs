/*
 * Adds LoadLocal and SaveLocal, which take the same kind of IDispatch node. Their DispIds 4 and 5
 * follow the base interface's 1 to 3, so the numbers never clash.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PluginBaseLib
{
    [TypeIdentifier]
    [Guid("7EB95434-018B-4D06-B7DD-F175562B63F0")]
    [TypeLibType(4160)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    public interface IPluginData2 : IPluginData
    {
        [DispId(4)]
        void LoadLocal([In][MarshalAs(UnmanagedType.IDispatch)] object ak_XMLDOMNode_);

        [DispId(5)]
        void SaveLocal([In][MarshalAs(UnmanagedType.IDispatch)] object ak_XMLDOMNode_);
    }
}
