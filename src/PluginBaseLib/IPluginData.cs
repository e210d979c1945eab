/*
 * Declares a COM interface for resetting an object to standard values or loading and saving it
 * through an XML DOM node passed as IDispatch.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PluginBaseLib
{
    [TypeIdentifier]
    [Guid("2FE7BD92-F4C0-43EE-A0DF-FE13BB916748")]
    [TypeLibType(4160)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    public interface IPluginData
    {
        [DispId(1)]
        void LoadStandardValues();

        [DispId(2)]
        void Load([In][MarshalAs(UnmanagedType.IDispatch)] object ak_XMLDOMNode_);

        [DispId(3)]
        void Save([In][MarshalAs(UnmanagedType.IDispatch)] object ak_XMLDOMNode_);
    }
}
