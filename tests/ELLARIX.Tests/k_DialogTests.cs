/*
 * Opens the configuration dialog through the plug-in's three ShowConfigDialog variants and works
 * it with k_Dialog. The tests check what the form shows, what OK and Cancel leave in the plug-in,
 * the help button, the device description and the German UI texts. Plugin builds a loaded plug-in
 * with escrow on and BasePath set to the test output folder. Assertions placed after k_Dialog.Run
 * see the settings as the dialog left them when it closed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ELLARIX.Tests
{
  /// <summary>
  /// The configuration dialog, the device description and the localization.
  /// </summary>
  public class k_DialogTests
  {
    private static k_ELLARIX Plugin(int ai_Port)
    {
      k_ELLARIX lk_Plugin = new k_ELLARIX();
      // The trailing slash matters because the plug-in appends its relative path directly to
      // BasePath, as the not-found message in DeviceDescription shows.
      lk_Plugin.BasePath = AppDomain.CurrentDomain.BaseDirectory + "/";
      lk_Plugin.Load(Host.k_XmlDom.Wrap(k_Host.Settings(ai_Port, true)));
      return lk_Plugin;
    }

    [Fact]
    public void TestReadsTheDeviceAndOkWritesTheSettings()
    {
      k_ELLARIX lk_Plugin = Plugin(13);
      // This device reports its own product code, serial number and version, and the four note
      // values 20, 50, 1000 and 0. The plug-in's settings still hold k_Host's table until Test
      // reads the device.
      MPOST.k_Simulator.Plug("COM13", "EBDS-2", "SN-77", 123, "EUR", 20, 50, 1000, 0);
      k_Dialog.Run(() => lk_Plugin.ShowConfigDialog3(0, "EUR", "EUR", 2, 0, null), ak_Form =>
      {
        // Before Test the form shows the loaded settings: port 13, escrow on, the saved product
        // code and position 3's "20 Euro".
        Assert.Equal("COM13", k_Dialog.Find<ComboBox>(ak_Form, "comboBox_ComPort").SelectedItem);
        Assert.True(k_Dialog.Find<CheckBox>(ak_Form, "checkBox_Escrow").Checked);
        Assert.Equal("EBDS-TEST", k_Dialog.Find<TextBox>(ak_Form, "textBox_ProdCode").Text);
        Assert.Equal("20 Euro", k_Dialog.Find<TextBox>(ak_Form, "textBox_Desc3").Text);

        k_Dialog.Click(ak_Form, "button_Test");
        // Test finishes in the background, so the fields are polled, with messages pumped, until
        // the device's serial number appears.
        k_Dialog.WaitFor(() => k_Dialog.Find<TextBox>(ak_Form, "textBox_SerialNo").Text == "SN-77");
        Assert.Equal("EBDS-2", k_Dialog.Find<TextBox>(ak_Form, "textBox_ProdCode").Text);
        // The version 123 passed to Plug is shown as 12.3.
        Assert.Equal("12.3", k_Dialog.Find<TextBox>(ak_Form, "textBox_Version").Text);
        Assert.Equal("50 Euro", k_Dialog.Find<TextBox>(ak_Form, "textBox_Desc2").Text);
        Assert.Equal("1000 EUR", k_Dialog.Find<TextBox>(ak_Form, "textBox_Desc3").Text);
        // Channel 4 was read as value 0, so its box cannot be ticked.
        Assert.False(k_Dialog.Find<CheckBox>(ak_Form, "checkBox_Chnl4").Enabled);
        Assert.True(k_Dialog.Find<Button>(ak_Form, "button_Test").Enabled);
        // A test resets activation.
        CheckBox lk_Activate = k_Dialog.Find<CheckBox>(ak_Form, "checkBox_Activate");
        // Running Test clears the activation box, so it is ticked again before OK writes the form
        // back.
        Assert.False(lk_Activate.Checked);
        lk_Activate.Checked = true;
        k_Dialog.Click(ak_Form, "button_Ok");
      });
      MPOST.k_Simulator.Unplug("COM13");

      Assert.True(lk_Plugin.Enabled);
      Assert.Equal("20 Euro", lk_Plugin.GetNoteDescription(0));
      // Note indices are zero-based: index 2 is channel 3, read as 1000, and index 3 is channel 4,
      // whose 0 value leaves it off.
      Assert.Equal("1000 EUR", lk_Plugin.GetNoteDescription(2));
      Assert.True(lk_Plugin.IsNoteEnabled(2));
      Assert.False(lk_Plugin.IsNoteEnabled(3));
    }

    [Fact]
    public void PresetFillsTheTableAndCancelLeavesTheSettings()
    {
      k_ELLARIX lk_Plugin = Plugin(14);
      k_Dialog.Run(() => lk_Plugin.ShowConfigDialog(0, "EUR", 2, 0, null), ak_Form =>
      {
        ComboBox lk_Presets = k_Dialog.Find<ComboBox>(ak_Form, "comboBox_Predefined");
        // Two presets are offered, and picking the second refills the note table.
        Assert.Equal(2, lk_Presets.Items.Count);
        lk_Presets.SelectedIndex = 1;
        Assert.Equal("Euro, 5 to 50", lk_Presets.SelectedItem.ToString());
        // The preset enables channels 1 to 4 (5 to 50), still describes channel 7 as "500 Euro"
        // while it is off, and leaves the product code empty.
        Assert.True(k_Dialog.Find<CheckBox>(ak_Form, "checkBox_Chnl4").Checked);
        Assert.False(k_Dialog.Find<CheckBox>(ak_Form, "checkBox_Chnl5").Checked);
        Assert.Equal("500 Euro", k_Dialog.Find<TextBox>(ak_Form, "textBox_Desc7").Text);
        Assert.Equal("", k_Dialog.Find<TextBox>(ak_Form, "textBox_ProdCode").Text);

        // A value that is not a number is refused.
        TextBox lk_Value = k_Dialog.Find<TextBox>(ak_Form, "textBox_Val1");
        lk_Value.Text = "five";
        Assert.False(ak_Form.ValidateChildren());
        // The valid value is formatted in the current culture so that its decimal separator
        // matches the culture the field is validated under, for example "7,5" under a comma
        // culture.
        lk_Value.Text = (7.5).ToString(CultureInfo.CurrentCulture);
        Assert.True(ak_Form.ValidateChildren());

        k_Dialog.Click(ak_Form, "button_Cancel");
      });

      // Cancel discards the preset: index 4 (100, channel 5) stays enabled and index 0 keeps "5
      // Euro".
      Assert.True(lk_Plugin.IsNoteEnabled(4));
      Assert.Equal("5 Euro", lk_Plugin.GetNoteDescription(0));
    }

    [Fact]
    public void HelpOpensTheHelpPageInTheBrowser()
    {
      string ls_Received = Path.GetTempFileName();
      string ls_Path = Environment.GetEnvironmentVariable("PATH");
      // The stubs folder is put at the front of PATH so the browser started by Help is the program
      // found there, which writes its argument into the file named by IEXPLORE_LOG.
      Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "/../../../../../stubs") + ":" + ls_Path);
      Environment.SetEnvironmentVariable("IEXPLORE_LOG", ls_Received);
      try
      {
        k_ELLARIX lk_Plugin = Plugin(16);
        k_Dialog.Run(() => lk_Plugin.ShowConfigDialog2(0, null, null), ak_Form =>
        {
          k_Dialog.Click(ak_Form, "button_Help");
          // The browser runs as a separate process, so the file is polled until it has content
          // before the dialog is closed.
          k_Dialog.WaitFor(() => File.ReadAllText(ls_Received).Length > 0);
          k_Dialog.Click(ak_Form, "button_Cancel");
        });
        // Trim drops the line end written after the address.
        Assert.Equal("http://localhost:8889/Help/en-US/default.htm?bill_acceptor_ellarix.htm", File.ReadAllText(ls_Received).Trim());
      }
      finally
      {
        // Environment variables are process-wide, so PATH and IEXPLORE_LOG are restored and the
        // file deleted even when the dialog steps fail.
        Environment.SetEnvironmentVariable("PATH", ls_Path);
        Environment.SetEnvironmentVariable("IEXPLORE_LOG", null);
        File.Delete(ls_Received);
      }
    }

    [Fact]
    public void DeviceDescription()
    {
      k_ELLARIX lk_Plugin = Plugin(1);
      Assert.Equal("IXRIFEN EBDS bill acceptor", lk_Plugin.DeviceName);
      Assert.NotEqual(0, lk_Plugin.DeviceIcon);
      Assert.Contains("please insert your notes", lk_Plugin.HtmlDialogSnippet);
      lk_Plugin.BasePath = "/nowhere/";
      // When the snippet file is missing, the snippet is an error message naming the path:
      // BasePath with the relative part appended as is, backslashes included.
      Assert.Equal("<b>config error: file '/nowhere/SiteCash\\html\\IXRIFEN_EBDSdlg.hsn' not found!</b>", lk_Plugin.HtmlDialogSnippet);
    }

    [Fact]
    public void GermanDeviceNameAndDialog()
    {
      CultureInfo lk_Culture = Thread.CurrentThread.CurrentUICulture;
      // Only the UI culture changes, and it selects the German name and dialog texts; finally
      // restores it so later tests on this thread see the original culture.
      Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
      try
      {
        k_ELLARIX lk_Plugin = Plugin(15);
        Assert.Equal("IXRIFEN EBDS Banknotenprüfer", lk_Plugin.DeviceName);
        k_Dialog.Run(() => lk_Plugin.ShowConfigDialog(0, "EUR", 2, 0, null), ak_Form =>
        {
          Assert.Equal("Einstellungen Banknotenprüfer", ak_Form.Text);
          Assert.Equal("Testen", k_Dialog.Find<Button>(ak_Form, "button_Test").Text);
          k_Dialog.Click(ak_Form, "button_Cancel");
        });
      }
      finally
      {
        Thread.CurrentThread.CurrentUICulture = lk_Culture;
      }
    }
  }
}
