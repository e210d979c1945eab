/*
 * Runs the kiosk host's side of the plug-in from a console. Main loads the settings file named by
 * its only argument and passes its root element to the plug-in. It then initialises and activates
 * the plug-in, prints its escrow and inpayment events, and reads whitespace-separated commands
 * until quit or the end of input. Run sends each command either to the plug-in or to the simulated
 * device, and the plug-in is always shut down before the program exits.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace ELLARIX.Example
{
  /// <summary>
  /// Does the kiosk host's part, and no more: loads the settings, starts the plug-in, then takes one
  /// command a line from standard input, for the host (accept, reject, status, notes, note N, info,
  /// config [CURRENCY], save, defaults, register, unregister, quit) and for the simulated device
  /// (plug PORT TYPE SERIAL REVISION COUNTRY VALUE..., unplug PORT, insert PORT VALUE,
  /// signal PORT CONDITION [VALUE]).
  /// </summary>
  internal static class k_Example
  {
    /// <summary>
    /// The one plug-in instance used by Run and Note; it is set before the command loop starts, so
    /// neither may be called earlier.
    /// </summary>
    private static k_ELLARIX mk_Plugin;

    private static int Main(string[] ar_Args)
    {
      // With any argument count other than one, the program prints usage and exits with 2. A
      // settings file that is missing or malformed throws from Load before the plug-in is created.
      if (ar_Args.Length != 1)
      {
        Console.WriteLine("usage: ELLARIX.Example.exe SETTINGS.xml");
        return 2;
      }
      XmlDocument lk_Settings = new XmlDocument();
      lk_Settings.Load(ar_Args[0]);

      mk_Plugin = new k_ELLARIX();
      mk_Plugin.BasePath = AppDomain.CurrentDomain.BaseDirectory;
      mk_Plugin.Load(Host.k_XmlDom.Wrap(lk_Settings.DocumentElement));
      mk_Plugin.Init(null, Host.k_LogFile.Create(Console.Out), 0);
      // The handlers are attached before Activate, so events raised from that point on reach the
      // console.
      mk_Plugin.OnEscrowed += ad_Amount => Console.WriteLine("OnEscrowed: " + ad_Amount);
      mk_Plugin.OnInpayment += ad_Amount => Console.WriteLine("OnInpayment: " + ad_Amount);
      mk_Plugin.Activate();

      string ls_Line;
      while ((ls_Line = Console.ReadLine()) != null)
      {
        // A null separator array splits on any whitespace, and RemoveEmptyEntries drops the gaps,
        // so a blank or all-space line gives zero words and is skipped.
        string[] lr_Words = ls_Line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (lr_Words.Length == 0) continue;
        try
        {
          // Quit is handled here rather than in Run, so leaving the loop still reaches ShutDown
          // below.
          if (lr_Words[0] == "quit") break;
          Run(lr_Words);
        }
        catch (System.ComponentModel.Win32Exception ex)
        {
          // This catch must stay before the general one. It prints the native error code as 8 hex
          // digits, so code 5 shows as 0x00000005.
          Console.WriteLine("Win32Exception: 0x{0:X8}", ex.NativeErrorCode);
        }
        catch (Exception ex)
        {
          // Too few words (IndexOutOfRangeException) or a malformed number (FormatException) are
          // reported here, and the loop reads the next line.
          Console.WriteLine(ex.GetType().Name + ": " + ex.Message);
        }
      }

      try
      {
        // This is reached on quit or when ReadLine returns null at the end of input.
        mk_Plugin.ShutDown();
      }
      catch (Exception ex)
      {
        Console.WriteLine("ShutDown: " + ex.GetType().Name + ": " + ex.Message);
      }
      return 0;
    }

    private static void Run(string[] ar_Words)
    {
      switch (ar_Words[0])
      {
        case "accept": mk_Plugin.AcceptAll(); break;
        case "reject": mk_Plugin.RejectAll(); break;
        case "status":
          Console.WriteLine("Active: {0}, EscrowEnabled: {1}, ErrorCode: {2} ({3}), CoinCount: {4}", mk_Plugin.Active, mk_Plugin.EscrowEnabled,
                            mk_Plugin.ErrorCode, mk_Plugin.StringFromErrorCode(mk_Plugin.ErrorCode), mk_Plugin.CoinCount);
          for (int li = 0; li < mk_Plugin.CoinCount; li++) Console.WriteLine("  held {0}: {1}", li, mk_Plugin.GetCoinValue(li));
          break;
        case "notes":
          // Lists the fixed note indexes 0 to 15.
          for (int li = 0; li < 16; li++) Note(li);
          break;
        case "note": Note(int.Parse(ar_Words[1])); break;
        case "info":
          Console.WriteLine("DeviceName: {0}\nDeviceIcon: {1}\nDeviceType: {2}\nScriptDeviceName: {3}\nHtmlDialogSnippet: {4}",
                            mk_Plugin.DeviceName, mk_Plugin.DeviceIcon, mk_Plugin.DeviceType, mk_Plugin.ScriptDeviceName, mk_Plugin.HtmlDialogSnippet);
          break;
        case "config":
          // The currency defaults to EUR when no word follows config.
          mk_Plugin.ShowConfigDialog3(0, "", ar_Words.Length > 1 ? ar_Words[1] : "EUR", 2, 0, null);
          break;
        case "save":
          XmlDocument lk_Doc = new XmlDocument();
          XmlElement lk_Device = lk_Doc.CreateElement("device");
          // Boolean.ToString gives "True" or "False", which is lowercased to "true" or "false".
          lk_Device.SetAttribute("enabled", mk_Plugin.Enabled.ToString().ToLower());
          lk_Doc.AppendChild(lk_Device);
          mk_Plugin.Save(Host.k_XmlDom.Wrap(lk_Device));
          Console.WriteLine(lk_Doc.OuterXml);
          break;
        case "defaults": mk_Plugin.LoadDefaultSettings(); break;
        case "register": k_ELLARIX.RegisterFunction(typeof(k_ELLARIX)); break;
        case "unregister": k_ELLARIX.UnregisterFunction(typeof(k_ELLARIX)); break;
        case "plug":
          // Every word after the country is a bill value parsed with the invariant culture, so a
          // dot is always the decimal point. For example, "plug COM1 T S 123 EUR 5 10 20" gives
          // three values.
          MPOST.k_Simulator.Plug(ar_Words[1], ar_Words[2], ar_Words[3], int.Parse(ar_Words[4]), ar_Words[5],
                                 ar_Words.Skip(6).Select(as_Value => double.Parse(as_Value, CultureInfo.InvariantCulture)).ToArray());
          break;
        case "unplug": MPOST.k_Simulator.Unplug(ar_Words[1]); break;
        case "insert":
          if (!MPOST.k_Simulator.Insert(ar_Words[1], double.Parse(ar_Words[2], CultureInfo.InvariantCulture))) Console.WriteLine("note not taken: no acceptor has " + ar_Words[1] + " open, or the device is busy with another note");
          break;
        case "signal":
          // The value is optional and is 0 when not given.
          if (!MPOST.k_Simulator.Signal(ar_Words[1], ar_Words[2], ar_Words.Length > 3 ? double.Parse(ar_Words[3], CultureInfo.InvariantCulture) : 0)) Console.WriteLine("no acceptor has " + ar_Words[1] + " open");
          break;
        default:
          Console.WriteLine("unknown command: " + ar_Words[0]);
          break;
      }
    }

    private static void Note(int ai_Index)
    {
      Console.WriteLine("note {0}: enabled {1}, '{2}', html '{3}', image {4}", ai_Index, mk_Plugin.IsNoteEnabled(ai_Index),
                        mk_Plugin.GetNoteDescription(ai_Index), mk_Plugin.GetNoteHtmlString(ai_Index), mk_Plugin.IsImageTagAvailable(ai_Index));
    }
  }
}
