// Stand-in for the kiosk host's MSXML DOM objects (MSXML2.IXMLDOMNode, IXMLDOMDocument and
// IXMLDOMNamedNodeMap) over System.Xml. There is no COM here and no other assembly can name the
// plug-in's interop interfaces, so each object handed to the plug-in is a proxy: casts are answered
// by the interface's GUID, calls by the member's name.
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Xml;

namespace Host
{
  public class k_XmlDom : RealProxy, IRemotingTypeInfo
  {
    private static readonly Guid mr_Node = new Guid("2933BF80-7B36-11D2-B20E-00C04F983E60");
    private static readonly Guid mr_Document = new Guid("2933BF81-7B36-11D2-B20E-00C04F983E60");
    private static readonly Guid mr_NamedNodeMap = new Guid("2933BF83-7B36-11D2-B20E-00C04F983E60");

    /// <summary>
    /// An XmlNode, or the XmlAttributeCollection of an element.
    /// </summary>
    private readonly object mk_Target;

    private k_XmlDom(object ak_Target) : base(typeof(MarshalByRefObject))
    {
      mk_Target = ak_Target;
    }

    /// <summary>
    /// The DOM object for a node (null for null), as the host hands it to the plug-in.
    /// </summary>
    public static object Wrap(XmlNode ak_Node)
    {
      return ak_Node == null ? null : new k_XmlDom(ak_Node).GetTransparentProxy();
    }

    /// <summary>
    /// The node behind a DOM object of this stand-in.
    /// </summary>
    public static XmlNode Unwrap(object ak_Dom)
    {
      return ((k_XmlDom)RemotingServices.GetRealProxy(ak_Dom)).mk_Target as XmlNode;
    }

    public string TypeName { get; set; }

    public bool CanCastTo(Type fromType, object o)
    {
      if (mk_Target is XmlAttributeCollection)
      {
        return fromType.GUID == mr_NamedNodeMap || fromType == typeof(IEnumerable);
      }
      return fromType.GUID == mr_Node || (fromType.GUID == mr_Document && mk_Target is XmlDocument);
    }

    public override IMessage Invoke(IMessage ak_Msg)
    {
      IMethodCallMessage lk_Call = (IMethodCallMessage)ak_Msg;
      try
      {
        object lk_Result = Call(lk_Call.MethodName, lk_Call.Args);
        return new ReturnMessage(lk_Result, null, 0, lk_Call.LogicalCallContext, lk_Call);
      }
      catch (Exception ex)
      {
        return new ReturnMessage(ex, lk_Call);
      }
    }

    private object Call(string as_Member, object[] ar_Args)
    {
      XmlNode lk_Node = mk_Target as XmlNode;
      XmlAttributeCollection lk_Map = mk_Target as XmlAttributeCollection;
      switch (as_Member)
      {
        case "get_nodeName": return lk_Node.Name;
        case "get_firstChild": return Wrap(lk_Node.FirstChild);
        case "get_nextSibling": return Wrap(lk_Node.NextSibling);
        case "get_attributes": return lk_Node.Attributes == null ? null : new k_XmlDom(lk_Node.Attributes).GetTransparentProxy();
        case "appendChild": return Wrap(lk_Node.AppendChild(Unwrap(ar_Args[0])));
        case "get_ownerDocument": return Wrap(lk_Node.OwnerDocument);
        case "get_namespaceURI": return lk_Node.NamespaceURI;
        // The text of an element, the value of an attribute or a text node.
        case "get_nodeTypedValue": return lk_Node is XmlElement ? lk_Node.InnerText : lk_Node.Value;
        case "set_nodeTypedValue":
          if (lk_Node is XmlElement) lk_Node.InnerText = Convert.ToString(ar_Args[0]);
          else lk_Node.Value = Convert.ToString(ar_Args[0]);
          return null;
        // DOMNodeType numbers are those of XmlNodeType.
        case "createNode": return Wrap(((XmlDocument)lk_Node).CreateNode((XmlNodeType)Convert.ToInt32(ar_Args[0]), (string)ar_Args[1], (string)ar_Args[2]));
        case "get_item": return Wrap(lk_Map.Item((int)ar_Args[0]));
        case "get_length": return lk_Map.Count;
        case "setNamedItem":
          XmlNode lk_Attribute = Unwrap(ar_Args[0]);
          lk_Map.SetNamedItem(lk_Attribute);
          return Wrap(lk_Attribute);
        default: throw new NotSupportedException(as_Member);
      }
    }
  }
}
