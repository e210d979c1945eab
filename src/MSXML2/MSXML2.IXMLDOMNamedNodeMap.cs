/*
 * Declares a COM node map: IndexerName exposes the indexer as item with DispId 0, the default
 * member, and IEnumerable lets foreach walk the entries; valid indexes run from 0 to length - 1.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MSXML2
{
  [ComImport]
  [TypeIdentifier]
  [Guid("2933BF83-7B36-11D2-B20E-00C04F983E60")]
  public interface IXMLDOMNamedNodeMap : IEnumerable
  {
    [IndexerName("item")]
    IXMLDOMNode this[[In] int index] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    int length { [DispId(74)] get; }

    [DispId(84)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IXMLDOMNode setNamedItem([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newItem);
  }
}
