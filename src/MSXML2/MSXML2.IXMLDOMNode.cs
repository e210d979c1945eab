/*
 * Declares the DOM node interface used to walk and edit a tree. A loop that starts at firstChild
 * and follows nextSibling until null visits every child in order. ownerDocument reaches the
 * document that creates new nodes for appendChild, and nodeTypedValue reads and writes the value
 * as a VARIANT.
 */
using System.Runtime.InteropServices;

namespace MSXML2
{
  [ComImport]
  [Guid("2933BF80-7B36-11D2-B20E-00C04F983E60")]
  [TypeIdentifier]
  public interface IXMLDOMNode
  {
    string nodeName { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    IXMLDOMNode firstChild { [DispId(8)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    IXMLDOMNode nextSibling { [DispId(11)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    IXMLDOMNamedNodeMap attributes { [DispId(12)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(16)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IXMLDOMNode appendChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild);

    IXMLDOMDocument ownerDocument { [DispId(18)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    object nodeTypedValue { [DispId(25)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(25)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }

    string namespaceURI { [DispId(32)] [return: MarshalAs(UnmanagedType.BStr)] get; }
  }
}
