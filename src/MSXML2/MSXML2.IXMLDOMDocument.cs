/*
 * Extends the node interface with createNode, whose type argument goes as a VARIANT, so a boxed
 * DOMNodeType such as NODE_ELEMENT can be passed.
 */
using System.Runtime.InteropServices;

namespace MSXML2
{
  [ComImport]
  [Guid("2933BF81-7B36-11D2-B20E-00C04F983E60")]
  [TypeIdentifier]
  public interface IXMLDOMDocument : IXMLDOMNode
  {
    [DispId(54)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IXMLDOMNode createNode([In, MarshalAs(UnmanagedType.Struct)] object type, [In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string namespaceURI);
  }
}
