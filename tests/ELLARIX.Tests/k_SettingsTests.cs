/*
 * Checks settings round trips through Host.k_XmlDom: Load from k_Host's XML, Save into an empty
 * device node and reload, partial settings saved out to all positions, and LoadDefaultSettings.
 * NoteInfoForThePage reads note data through the IELLARIXDevice interface from ExternalDispatch.
 * It covers an image tag, plain descriptions, errors for out-of-range indices and what a disabled
 * device shows.
 */
using System.ComponentModel;
using System.Xml;
using Xunit;

namespace ELLARIX.Tests
{
  /// <summary>
  /// Settings through the host's DOM, and the note info the kiosk page reads from them.
  /// </summary>
  public class k_SettingsTests
  {
    [Fact]
    public void LoadSaveAndDefaults()
    {
      k_ELLARIX lk_Plugin = new k_ELLARIX();
      lk_Plugin.BasePath = "/kiosk/";
      lk_Plugin.Load(Host.k_XmlDom.Wrap(k_Host.Settings(12, true)));
      Assert.True(lk_Plugin.Enabled);

      XmlDocument lk_Doc = new XmlDocument();
      lk_Doc.AppendChild(lk_Doc.CreateElement("device"));
      lk_Plugin.Save(Host.k_XmlDom.Wrap(lk_Doc.DocumentElement));
      // Save writes booleans as "True" and "False", while the loaded settings used "true".
      Assert.Equal("True", lk_Doc.SelectSingleNode("device/escrow-enabled").InnerText);
      Assert.Equal("EBDS-TEST", lk_Doc.SelectSingleNode("device/product-code").InnerText);
      Assert.Equal("12", lk_Doc.SelectSingleNode("device/comport").InnerText);
      Assert.Equal(16, lk_Doc.SelectNodes("device/coin-bill").Count);
      XmlElement lk_Bill = (XmlElement)lk_Doc.SelectSingleNode("device/coin-bill[@position='3']");
      Assert.Equal("True", lk_Bill.GetAttribute("enabled"));
      Assert.Equal("20 Euro", lk_Bill.GetAttribute("desc"));
      // Position 3 holds 20, stored as 20 × 10000 = 200000.
      Assert.Equal("200000", lk_Bill.GetAttribute("value"));

      // The saved node loads back into the same settings.
      lk_Doc.DocumentElement.SetAttribute("enabled", "true");
      k_ELLARIX lk_Reloaded = new k_ELLARIX();
      lk_Reloaded.Load(Host.k_XmlDom.Wrap(lk_Doc.DocumentElement));
      Assert.True(lk_Reloaded.EscrowEnabled);
      Assert.Equal("20 Euro", lk_Reloaded.GetNoteDescription(2));
      // Index 6 is position 7, the disabled 500.
      Assert.False(lk_Reloaded.IsNoteEnabled(6));

      // Settings that hold only some positions are saved whole, with the others off.
      XmlElement lk_Partial = k_Host.Settings(12, true);
      // The XPath selects every note node except position 3, so after the loop only that one node
      // remains.
      foreach (XmlNode lk_Node in lk_Partial.SelectNodes("coin-bill[@position!='3']"))
        lk_Partial.RemoveChild(lk_Node);
      lk_Plugin.Load(Host.k_XmlDom.Wrap(lk_Partial));
      XmlDocument lk_Saved = new XmlDocument();
      lk_Saved.AppendChild(lk_Saved.CreateElement("device"));
      lk_Plugin.Save(Host.k_XmlDom.Wrap(lk_Saved.DocumentElement));
      Assert.Equal(16, lk_Saved.SelectNodes("device/coin-bill").Count);
      Assert.Equal("20 Euro", ((XmlElement)lk_Saved.SelectSingleNode("device/coin-bill[@position='3']")).GetAttribute("desc"));
      // Position 1 was absent from the partial settings, so it is saved as disabled.
      Assert.Equal("False", ((XmlElement)lk_Saved.SelectSingleNode("device/coin-bill[@position='1']")).GetAttribute("enabled"));

      // The defaults turn the device and escrow off, reset the port to 1 and clear all note
      // positions, but BasePath is kept.
      lk_Plugin.LoadDefaultSettings();
      Assert.False(lk_Plugin.Enabled);
      Assert.False(lk_Plugin.EscrowEnabled);
      Assert.Equal("/kiosk/", lk_Plugin.BasePath);
      XmlDocument lk_Defaults = new XmlDocument();
      lk_Defaults.AppendChild(lk_Defaults.CreateElement("device"));
      lk_Plugin.Save(Host.k_XmlDom.Wrap(lk_Defaults.DocumentElement));
      Assert.Equal("1", lk_Defaults.SelectSingleNode("device/comport").InnerText);
      // With no positions left, Save writes no coin-bill nodes at all, unlike the 16 it writes
      // after a Load.
      Assert.Empty(lk_Defaults.SelectNodes("device/coin-bill"));
    }

    [Fact]
    public void NoteInfoForThePage()
    {
      k_ELLARIX lk_Plugin = new k_ELLARIX();
      lk_Plugin.Load(Host.k_XmlDom.Wrap(k_Host.Settings(1, false)));
      // The page's object is the plug-in's ExternalDispatch; its methods read the same loaded
      // settings as the plug-in.
      IELLARIXDevice lk_Page = (IELLARIXDevice)lk_Plugin.ExternalDispatch;
      // Index 0 has an image, so its HTML is an img tag with the description as the alt text;
      // index 1 has none and gets its plain description.
      Assert.Equal("<img src=\"eur5.png\" alt=\"5 Euro\">", lk_Page.GetNoteHtmlString(0));
      Assert.Equal("10 Euro", lk_Page.GetNoteHtmlString(1));
      Assert.True(lk_Page.IsImageTagAvailable(0));
      Assert.False(lk_Page.IsImageTagAvailable(1));
      Assert.True(lk_Page.IsNoteEnabled(5));
      Assert.False(lk_Page.IsNoteEnabled(6));
      Assert.Equal("500 Euro", lk_Page.GetNoteDescription(6));

      // Valid indices run from 0 to 15, so 16 and -1 throw Win32Exception carrying the native code
      // checked here.
      Win32Exception lk_Error = Assert.Throws<Win32Exception>(() => lk_Page.GetNoteHtmlString(16));
      Assert.Equal(unchecked((int)0x80070057), lk_Error.NativeErrorCode);
      Assert.Throws<Win32Exception>(() => lk_Page.IsImageTagAvailable(-1));
      Assert.Throws<Win32Exception>(() => lk_Page.IsNoteEnabled(16));
      Assert.Throws<Win32Exception>(() => lk_Page.GetNoteDescription(16));

      // A disabled device shows no notes.
      lk_Plugin.Enabled = false;
      // Enabled is read on every call, so the change shows without a reload.
      Assert.Equal("", lk_Page.GetNoteHtmlString(0));
      Assert.False(lk_Page.IsNoteEnabled(0));
      Assert.Equal("", lk_Page.GetNoteDescription(0));
    }
  }
}
