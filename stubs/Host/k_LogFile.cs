// Stand-in for the kiosk host's log file object (SiteKioskRuntimeLib.ILogfile2). There is no COM
// here and no other assembly can name the plug-in's interop interfaces, so the object handed to the
// plug-in is a proxy: casts are answered by the interface's GUID, calls by the member's name.
using System;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Host
{
  public class k_LogFile : RealProxy, IRemotingTypeInfo
  {
    /// <summary>
    /// ILogfile and ILogfile2.
    /// </summary>
    private static readonly Guid[] mr_Interfaces =
    {
      new Guid("2C28D27F-1E63-4395-B362-8FC89AEE88EA"),
      new Guid("499132BE-9C11-4BFA-AFF1-7020189416C1"),
    };

    private readonly TextWriter mk_Writer;

    private k_LogFile(TextWriter ak_Writer) : base(typeof(MarshalByRefObject))
    {
      mk_Writer = ak_Writer;
    }

    /// <summary>
    /// The log file object for the plug-in's Init; every entry becomes one line of the writer,
    /// which is locked while a line is written.
    /// </summary>
    public static object Create(TextWriter ak_Writer)
    {
      return new k_LogFile(ak_Writer).GetTransparentProxy();
    }

    public string TypeName { get; set; }

    public bool CanCastTo(Type fromType, object o)
    {
      return Array.IndexOf(mr_Interfaces, fromType.GUID) >= 0;
    }

    public override IMessage Invoke(IMessage ak_Msg)
    {
      IMethodCallMessage lk_Call = (IMethodCallMessage)ak_Msg;
      if (lk_Call.MethodName != "Write")
      {
        return new ReturnMessage(new NotSupportedException(lk_Call.MethodName), lk_Call);
      }
      // Write(type, level, facility, text, ref parameters)
      lock (mk_Writer)
      {
        mk_Writer.WriteLine("[{0}] {1}: {2}", lk_Call.Args[1], lk_Call.Args[2], lk_Call.Args[3]);
      }
      return new ReturnMessage(null, lk_Call.Args, lk_Call.ArgCount, lk_Call.LogicalCallContext, lk_Call);
    }
  }
}
