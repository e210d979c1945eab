/*
 * Prepares one plug-in per test on a plugged port, with the settings the tests share, a log
 * written into a StringWriter, and the paid and escrowed amounts summed from its events. Dispose
 * deactivates the plug-in and unplugs the port. Tests read Log and poll with WaitFor because the
 * plug-in's worker reports on its own thread. Parallel runs are turned off for the assembly, so
 * tests that reuse a port number, such as 14, never overlap.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ELLARIX.Tests
{
  /// <summary>
  /// Does the host's part for one test: loads the settings through the DOM stand-in, gives the
  /// plug-in the log stand-in and counts what it pays.
  /// </summary>
  internal class k_Host : IDisposable
  {
    internal readonly k_ELLARIX mk_Plugin = new k_ELLARIX();
    /// <summary>
    /// The writer is also the lock that Log takes and that the worker-abort test holds to keep the
    /// log busy.
    /// </summary>
    internal readonly StringWriter mk_Log = new StringWriter();
    /// <summary>
    /// Amounts add up across events, so a second payment increases the total.
    /// </summary>
    internal decimal md_Paid;
    internal decimal md_Escrowed;
    internal readonly string ms_Port;

    /// <summary>
    /// The device's table holds EUR 5 to 500; the settings enable channels 1 to 6 (5 to 200) and
    /// leave channel 7 (500) off.
    /// </summary>
    internal static readonly double[] mr_Table = { 5, 10, 20, 50, 100, 200, 500 };

    internal k_Host(int ai_Port, bool ab_Escrow)
    {
      ms_Port = "COM" + ai_Port;
      // The port is plugged before Load and Init so the device is present when a test activates.
      MPOST.k_Simulator.Plug(ms_Port, "EBDS-TEST", "SN-1", 123, "EUR", mr_Table);
      mk_Plugin.BasePath = AppDomain.CurrentDomain.BaseDirectory + "/";
      mk_Plugin.Load(Host.k_XmlDom.Wrap(Settings(ai_Port, ab_Escrow)));
      // Init hands the plug-in a log that writes into mk_Log; the events are subscribed before any
      // Activate, so no payment is missed.
      mk_Plugin.Init(null, Host.k_LogFile.Create(mk_Log), 0);
      mk_Plugin.OnInpayment += ad_Amount => md_Paid += ad_Amount;
      mk_Plugin.OnEscrowed += ad_Amount => md_Escrowed += ad_Amount;
    }

    internal static XmlElement Settings(int ai_Port, bool ab_Escrow)
    {
      XmlDocument lk_Doc = new XmlDocument();
      XmlElement lk_Device = lk_Doc.CreateElement("device");
      lk_Doc.AppendChild(lk_Device);
      lk_Device.SetAttribute("enabled", "true");
      Add(lk_Device, "escrow-enabled", ab_Escrow ? "true" : "false");
      Add(lk_Device, "product-code", "EBDS-TEST");
      Add(lk_Device, "comport", ai_Port.ToString());
      // All 16 positions are always written, with positions 1 to 6 enabled; positions beyond the
      // 7-entry table get an empty desc and value 0. The value is the note times 10000, so 20 is
      // stored as 200000.
      for (int li = 0; li < 16; li++)
      {
        XmlElement lk_Bill = Add(lk_Device, "coin-bill", null);
        lk_Bill.SetAttribute("position", (li + 1).ToString());
        lk_Bill.SetAttribute("enabled", (li < 6) ? "true" : "false");
        lk_Bill.SetAttribute("desc", (li < mr_Table.Length) ? mr_Table[li] + " Euro" : "");
        lk_Bill.SetAttribute("value", (li < mr_Table.Length) ? (mr_Table[li] * 10000).ToString() : "0");
        // Only position 1 carries an image, which NoteInfoForThePage expects as an img tag.
        lk_Bill.SetAttribute("image", (li == 0) ? "eur5.png" : "");
      }
      return lk_Device;
    }

    private static XmlElement Add(XmlElement ak_Parent, string as_Name, string as_Text)
    {
      XmlElement lk_Node = ak_Parent.OwnerDocument.CreateElement(as_Name);
      if (as_Text != null) lk_Node.InnerText = as_Text;
      ak_Parent.AppendChild(lk_Node);
      return lk_Node;
    }

    internal string Log
    {
      // Reads are locked so they never overlap the plug-in's writes to the same writer.
      get { lock (mk_Log) return mk_Log.ToString(); }
    }

    /// <summary>
    /// Activates the plug-in and waits until the device is initialized.
    /// </summary>
    internal void Activate()
    {
      mk_Plugin.Activate();
      // The product code matches the one in the settings and on the plugged device; DeviceTests
      // counts "successfully initialized" to detect a re-init.
      WaitFor(() => Log.Contains("EBDS-TEST successfully initialized."));
    }

    internal static void WaitFor(Func<bool> ak_Condition, int ai_Milliseconds = 10000)
    {
      Stopwatch lk_Watch = Stopwatch.StartNew();
      while (!ak_Condition())
      {
        // The condition is checked before the first sleep, so one that is already true returns at
        // once; otherwise the assert fails the test once the limit passes.
        Assert.True(lk_Watch.ElapsedMilliseconds < ai_Milliseconds, "timed out");
        Thread.Sleep(20);
      }
    }

    public void Dispose()
    {
      // Deactivating before unplugging stops the worker first, so it does not go on to report a
      // lost connection.
      mk_Plugin.Deactivate();
      MPOST.k_Simulator.Unplug(ms_Port);
    }
  }
}
