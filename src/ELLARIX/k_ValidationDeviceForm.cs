/*
 * Edits the settings of a bill-acceptor device held in a k_Settings object: the enable and escrow
 * flags, product code, COM port and sixteen channel entries with a value, a description and an
 * enable flag. Presets and currency descriptions come from an XML file under the configured base
 * path. The Test button opens an MPOST.Acceptor on the chosen port, and the connect callback reads
 * the device's identity and bill table into the grid. The form then closes the device again. Edits
 * go into the mk_CoinOrBillSettings working array and reach the k_Settings object only when OK is
 * clicked. mb_SuspendEvents stops the control handlers from reacting while the code itself is
 * changing controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

using MPOST;


namespace ELLARIX
{
  internal partial class k_ValidationDeviceForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Each of these four control arrays is indexed by channel, so channel n sits at index n-1 and
    /// index 0 to 15 is the only valid range.
    /// </summary>
    private TextBox[] mr_Values;
    private TextBox[] mr_Descriptions;
    private CheckBox[] mr_Channels;
    private Label[] mr_Symbols;

    /// <summary>
    /// Presets in XML order; each mi_Index holds its position in comboBox_Predefined, or -1 when
    /// InitConfigPresetsComboBox did not list it.
    /// </summary>
    private List<r_ConfigSet> mk_ConfigPreSets;
    /// <summary>
    /// Keyed by the id attribute of each unit element and looked up by AutoConfigBillValues.
    /// </summary>
    private Dictionary<string, r_CurrencyDescription> mk_CurrencyDescriptionMap;
    /// <summary>
    /// Working entries for the sixteen channels, edited by the form and handed to mk_DeviceConfig
    /// only in button_Ok_Click.
    /// </summary>
    private k_Settings.k_CoinOrBill[] mk_CoinOrBillSettings;

    private k_Settings mk_DeviceConfig;
    private MPOST.Acceptor mk_Device;
    /// <summary>
    /// While true, the preset, channel and value handlers return at once, so changing controls from
    /// code does not toggle entries or reapply a preset.
    /// </summary>
    private bool mb_SuspendEvents;

    /// <summary>
    /// Kept in fields so CloseDevice removes the same delegate instances it added, and so the
    /// callbacks can re-post themselves through BeginInvoke.
    /// </summary>
    private ConnectedEventHandler mf_ConnectedDelegate;
    private DisconnectedEventHandler mf_DisconnectedDelegate;

    
    internal k_ValidationDeviceForm(k_Settings ak_DeviceConfig, string as_Currency)
    {
      InitializeComponent();

      NonSatteliteResourceManager lk_ResourceManager = new NonSatteliteResourceManager(typeof(k_ValidationDeviceForm));

      lk_ResourceManager.ApplyResources(this, "$this");
      lk_ResourceManager.ApplyResoursesRecursive(this);

      mr_Channels = new CheckBox[16];
      mr_Channels[ 0] = checkBox_Chnl1;
      mr_Channels[ 1] = checkBox_Chnl2;
      mr_Channels[ 2] = checkBox_Chnl3;
      mr_Channels[ 3] = checkBox_Chnl4;
      mr_Channels[ 4] = checkBox_Chnl5;
      mr_Channels[ 5] = checkBox_Chnl6;
      mr_Channels[ 6] = checkBox_Chnl7;
      mr_Channels[ 7] = checkBox_Chnl8;
      mr_Channels[ 8] = checkBox_Chnl9;
      mr_Channels[ 9] = checkBox_Chnl10;
      mr_Channels[10] = checkBox_Chnl11;
      mr_Channels[11] = checkBox_Chnl12;
      mr_Channels[12] = checkBox_Chnl13;
      mr_Channels[13] = checkBox_Chnl14;
      mr_Channels[14] = checkBox_Chnl15;
      mr_Channels[15] = checkBox_Chnl16;

      mr_Descriptions = new TextBox[16];
      mr_Descriptions[ 0] = textBox_Desc1;
      mr_Descriptions[ 1] = textBox_Desc2;
      mr_Descriptions[ 2] = textBox_Desc3;
      mr_Descriptions[ 3] = textBox_Desc4;
      mr_Descriptions[ 4] = textBox_Desc5;
      mr_Descriptions[ 5] = textBox_Desc6;
      mr_Descriptions[ 6] = textBox_Desc7;
      mr_Descriptions[ 7] = textBox_Desc8;
      mr_Descriptions[ 8] = textBox_Desc9;
      mr_Descriptions[ 9] = textBox_Desc10;
      mr_Descriptions[10] = textBox_Desc11;
      mr_Descriptions[11] = textBox_Desc12;
      mr_Descriptions[12] = textBox_Desc13;
      mr_Descriptions[13] = textBox_Desc14;
      mr_Descriptions[14] = textBox_Desc15;
      mr_Descriptions[15] = textBox_Desc16;

      mr_Values = new TextBox[16];
      mr_Values[ 0] = textBox_Val1;
      mr_Values[ 1] = textBox_Val2;
      mr_Values[ 2] = textBox_Val3;
      mr_Values[ 3] = textBox_Val4;
      mr_Values[ 4] = textBox_Val5;
      mr_Values[ 5] = textBox_Val6;
      mr_Values[ 6] = textBox_Val7;
      mr_Values[ 7] = textBox_Val8;
      mr_Values[ 8] = textBox_Val9;
      mr_Values[ 9] = textBox_Val10;
      mr_Values[10] = textBox_Val11;
      mr_Values[11] = textBox_Val12;
      mr_Values[12] = textBox_Val13;
      mr_Values[13] = textBox_Val14;
      mr_Values[14] = textBox_Val15;
      mr_Values[15] = textBox_Val16;

      mr_Symbols = new Label[16];
      mr_Symbols[ 0] = label_Symb1;
      mr_Symbols[ 1] = label_Symb2;
      mr_Symbols[ 2] = label_Symb3;
      mr_Symbols[ 3] = label_Symb4;
      mr_Symbols[ 4] = label_Symb5;
      mr_Symbols[ 5] = label_Symb6;
      mr_Symbols[ 6] = label_Symb7;
      mr_Symbols[ 7] = label_Symb8;
      mr_Symbols[ 8] = label_Symb9;
      mr_Symbols[ 9] = label_Symb10;
      mr_Symbols[10] = label_Symb11;
      mr_Symbols[11] = label_Symb12;
      mr_Symbols[12] = label_Symb13;
      mr_Symbols[13] = label_Symb14;
      mr_Symbols[14] = label_Symb15;
      mr_Symbols[15] = label_Symb16;

      for (int li = 0; li < mr_Symbols.Length; li++) {
        mr_Symbols[li].Text = as_Currency;
      }

      mk_DeviceConfig = ak_DeviceConfig;
      string ls_Path = mk_DeviceConfig.ms_BasePath + "SiteCash\\ELLARIX.xml";
      // Each loader creates its collection before parsing and returns false on any exception, so a
      // missing or broken file leaves the collections empty or partly filled rather than null.
      LoadCurrencyDescriptions(ls_Path);
      LoadConfigPresets(ls_Path);
      // A null product code lists every preset.
      InitConfigPresetsComboBox(null);
      if (mk_DeviceConfig == null) { return; }

      mf_ConnectedDelegate = new ConnectedEventHandler(OnDeviceConnected);
      mf_DisconnectedDelegate = new DisconnectedEventHandler(OnDeviceDisconnected);

      List<string> lk_PortNames = new List<string>();
      // Offers COM1 through COM32 whether or not those ports exist.
      for (int li = 0; li < 32; li++) {
        lk_PortNames.Add(string.Format("COM{0}", li+1));
      }
      comboBox_ComPort.DataSource = lk_PortNames;

      // Held until the end of the constructor, so the selection and check-state changes below fire
      // no handler logic.
      mb_SuspendEvents = true;

      // A stored port of 3 selects "COM3"; zero or a negative port leaves nothing selected, which
      // also keeps Test disabled.
      if (mk_DeviceConfig.mi_Port > 0) comboBox_ComPort.SelectedItem = "COM" + mk_DeviceConfig.mi_Port.ToString();
      else comboBox_ComPort.SelectedIndex = -1;

      checkBox_Activate.Checked = mk_DeviceConfig.mb_Enabled;
      checkBox_Escrow.Checked = mk_DeviceConfig.mb_EscrowEnabled;
      textBox_ProdCode.Text = mk_DeviceConfig.ms_ProductCode;

      mk_CoinOrBillSettings = new k_Settings.k_CoinOrBill[16];
      // With no saved entries, blank ones are created and CheckConfigPreset(null) selects and
      // applies the preset whose product code is empty, if one exists.
      if (mk_DeviceConfig.mk_CoinOrBillSettings == null) {
        for (int li = 0; li < 16; li++) {
          mk_CoinOrBillSettings[li] = new k_Settings.k_CoinOrBill();
        }
        CheckConfigPreset(null);
      }
      else {
        // Saved entries are duplicated through Copy(), and CheckConfigPreset gets a non-null code,
        // so it only selects the matching preset and does not overwrite the saved values.
        for (int li = 0; li < 16; li++) {
          mk_CoinOrBillSettings[li] = mk_DeviceConfig.mk_CoinOrBillSettings[li].Copy();
        }
        CheckConfigPreset(mk_DeviceConfig.ms_ProductCode);
        UpdateCurrencyTable();
      }

      UpdateCtrlStatus();
      mb_SuspendEvents = false;
    }

    
    internal k_Settings DeviceConfig
    {
      get
      {
        return mk_DeviceConfig;
      }
      set
      {
        mk_DeviceConfig = value;
      }
    }

    
    /// <summary>
    /// Fills mk_CurrencyDescriptionMap from configs/descriptions/unit elements, reading only the
    /// id, desc and image attributes. A unit without an id is skipped, and a repeated id replaces
    /// the earlier one.
    /// </summary>
    private bool LoadCurrencyDescriptions(string as_Path)
    {
      mk_CurrencyDescriptionMap = new Dictionary<string, r_CurrencyDescription>();

      try
      {
        XmlDocument lk_Config = new XmlDocument();
        lk_Config.Load(as_Path);
        XmlNodeList lk_Nodes = lk_Config.SelectNodes("configs/descriptions/unit");

        foreach (XmlNode lk_Node in lk_Nodes)
        {
          r_CurrencyDescription lr_CurrencyDesc = new r_CurrencyDescription();
          string ls_Key = null;

          foreach (XmlAttribute lk_Attribute in lk_Node.Attributes)
          {
            switch (lk_Attribute.Name)
            {
              case "id":
                ls_Key = lk_Attribute.Value;
                break;
              case "desc":
                lr_CurrencyDesc.ms_Description = lk_Attribute.Value;
                break;
              case "image":
                lr_CurrencyDesc.ms_ImageFilename = lk_Attribute.Value;
                break;
            }
          }

          if (ls_Key != null)
          {
            mk_CurrencyDescriptionMap[ls_Key] = lr_CurrencyDesc;
          }
        }

      }
      catch (Exception) { return false; }
      return true;
    }

    
    /// <summary>
    /// Builds one r_ConfigSet per configs/config element and one channel entry per bill child. A
    /// bad bool, int or number stops the whole load, keeping the presets already added.
    /// </summary>
    private bool LoadConfigPresets(string as_Path)
    {
      mk_ConfigPreSets = new List<r_ConfigSet>();

      try
      {
        XmlDocument lk_Config = new XmlDocument();
        lk_Config.Load(as_Path);
        XmlNodeList lk_Configs = lk_Config.SelectNodes("configs/config");

        foreach (XmlNode lk_ConfigNode in lk_Configs)
        {
          string ls_Value;
          r_ConfigSet lr_Config = new r_ConfigSet();
          foreach (XmlNode lr_Attribute in lk_ConfigNode.Attributes)
          {
            ls_Value = lr_Attribute.Value;
            switch (lr_Attribute.Name)
            {
              case "productcode" : lr_Config.ms_ProductCode = ls_Value; break;
              case "configtype"  : lr_Config.ms_ConfigType = ls_Value; break;
              case "standard"    : lr_Config.mb_Standard = bool.Parse(ls_Value); break;
              default: break;
            }
          }

          XmlNodeList lk_Bills = lk_ConfigNode.SelectNodes("bill");

          foreach (XmlNode lk_BillNode in lk_Bills)
          {
            int li_Pos = -1;
            k_Settings.k_CoinOrBill lr_CoinOrBill = new k_Settings.k_CoinOrBill();
            foreach (XmlNode lr_Attribute in lk_BillNode.Attributes)
            {
              ls_Value = lr_Attribute.Value;
              switch (lr_Attribute.Name) {
                case "position" : li_Pos = int.Parse(ls_Value); break;
                case "enabled"  : lr_CoinOrBill.mb_Enabled = bool.Parse(ls_Value); break;
                case "available": lr_CoinOrBill.mb_Available = bool.Parse(ls_Value); break;
                case "desc"     : lr_CoinOrBill.ms_Description = ls_Value; break;
                case "value"    : lr_CoinOrBill.mr_Value = k_Settings.Double2Currency(double.Parse(ls_Value, NumberStyles.Float, CultureInfo.InvariantCulture)); break;
                case "image"    : lr_CoinOrBill.ms_ImageFilename = ls_Value; break;
              }
            }

            // Positions are 1-based in the file: position="3" goes into mr_CoinSettings[2]. A
            // missing position stays -1, and it is dropped along with any position outside 1 to
            // 16. A repeated position replaces the earlier entry.
            if ((li_Pos > 0) && (li_Pos <= 16))
            {
              li_Pos--;
              lr_Config.mr_CoinSettings[li_Pos] = lr_CoinOrBill;
            }
          }

          // Unfilled positions get a default entry, so SetConfigPreset can read all sixteen
          // without a null check.
          for (int li_Pos = 0; li_Pos < 16; li_Pos++)
          {
            if (lr_Config.mr_CoinSettings[li_Pos] == null) {
              lr_Config.mr_CoinSettings[li_Pos] = new k_Settings.k_CoinOrBill();
            }
          }

          mk_ConfigPreSets.Add(lr_Config);
        }
      }
      catch (Exception) { return false; }
      return true;
    }

    
    /// <summary>
    /// With a null or empty code every preset is listed. Otherwise only the presets whose product
    /// code is empty or equal to the given code are listed. mi_Index is reset first, so an unlisted
    /// preset keeps -1.
    /// </summary>
    private void InitConfigPresetsComboBox(string as_ProductCode)
    {
      comboBox_Predefined.Items.Clear();
      foreach (r_ConfigSet lr_ConfigSet in mk_ConfigPreSets) {
        lr_ConfigSet.mi_Index = -1;
        bool lb_Found = false;
        if ((as_ProductCode == null) || (as_ProductCode.Length == 0)) {
          lb_Found = true;
        }
        else if (lr_ConfigSet.ms_ProductCode.Length == 0) {
          lb_Found = true;
        }
        else if (lr_ConfigSet.ms_ProductCode == as_ProductCode) {
          lb_Found = true;
        }

        if (lb_Found)
        {
          lr_ConfigSet.mi_Index = comboBox_Predefined.Items.Add(lr_ConfigSet);
        }
      }
    }

    
    /// <summary>
    /// Selects the first preset whose product code equals the argument, treating null as "" so it
    /// matches a preset with an empty code. Only the null case, used on first load, also copies
    /// that preset into the grid. If nothing matches, the selection stays as it was. The
    /// SelectedIndex change fires comboBox_Predefined_SelectedIndexChanged, which is ignored only
    /// because both callers have set mb_SuspendEvents.
    /// </summary>
    private void CheckConfigPreset(string as_ProductCode)
    {
      bool lb_OnLoad = (as_ProductCode == null);
      if (string.IsNullOrEmpty(as_ProductCode)) as_ProductCode = "";
      foreach (r_ConfigSet lr_ConfigSet in mk_ConfigPreSets)
      {
        if (lr_ConfigSet.ms_ProductCode == as_ProductCode) {
          comboBox_Predefined.SelectedIndex = lr_ConfigSet.mi_Index;
          if (lb_OnLoad) SetConfigPreset(lr_ConfigSet);
          break;
        }
      }
    }

    
    /// <summary>
    /// Copies field by field into the existing working entries instead of storing the preset's
    /// objects, so later edits in the grid do not change the preset. Serial number and version are
    /// cleared because they only describe a device that was read.
    /// </summary>
    private void SetConfigPreset(r_ConfigSet ar_ConfigSet)
    {
      for (int li = 0; li < 16; li++) {
        mk_CoinOrBillSettings[li].mb_Available = ar_ConfigSet.mr_CoinSettings[li].mb_Available;
        mk_CoinOrBillSettings[li].mb_Enabled = ar_ConfigSet.mr_CoinSettings[li].mb_Enabled;
        mk_CoinOrBillSettings[li].mr_Value = ar_ConfigSet.mr_CoinSettings[li].mr_Value;
        mk_CoinOrBillSettings[li].ms_Description = ar_ConfigSet.mr_CoinSettings[li].ms_Description;
        mk_CoinOrBillSettings[li].ms_ImageFilename = ar_ConfigSet.mr_CoinSettings[li].ms_ImageFilename;
      }
      textBox_ProdCode.Text = ar_ConfigSet.ms_ProductCode;
      textBox_SerialNo.Text = "";
      textBox_Version.Text = "";
      UpdateCurrencyTable();
      UpdateCtrlStatus();
    }

    
    /// <summary>
    /// Values are kept in ten-thousandths: an mr_Value of 50000 is shown as 5 in the current
    /// culture's currency format with the symbol blanked, because the symbol labels already show
    /// the currency. The culture is cloned so the shared CurrentCulture is not modified.
    /// </summary>
    private void UpdateCurrencyTable() {
      for (int li = 0; li < 16; li++) {
        mr_Descriptions[li].Text = mk_CoinOrBillSettings[li].ms_Description;
        CultureInfo lk_CultureInfo = (CultureInfo)CultureInfo.CurrentCulture.Clone();
        lk_CultureInfo.NumberFormat.CurrencySymbol = "";
        mr_Values[li].Text = (mk_CoinOrBillSettings[li].mr_Value / 10000m).ToString("C", lk_CultureInfo);

        // A channel that is not available can never stay enabled, and its checkbox is disabled.
        mk_CoinOrBillSettings[li].mb_Enabled = mk_CoinOrBillSettings[li].mb_Enabled && mk_CoinOrBillSettings[li].mb_Available;
        mr_Channels[li].Checked = mk_CoinOrBillSettings[li].mb_Enabled;
        mr_Descriptions[li].Enabled = mk_CoinOrBillSettings[li].mb_Enabled;
        mr_Values[li].Enabled = mk_CoinOrBillSettings[li].mb_Enabled;
        mr_Channels[li].Enabled = mk_CoinOrBillSettings[li].mb_Available;
      }
    }

    
    /// <summary>
    /// Refreshes the channel controls, the Activate box and the Test button from the working
    /// entries. mb_SuspendEvents is saved and restored instead of cleared, so setting Checked here
    /// does not toggle entries through checkBox_Chnl_CheckedChanged, and a caller that already
    /// suspended events keeps that state.
    /// </summary>
    private void UpdateCtrlStatus() {
      bool lb_SuspendEvents = mb_SuspendEvents;
      mb_SuspendEvents = true;

      label_DevStatus.Text = "";
      bool lb_AnyChannelEnabled = false;
      for (int li = 0; li < 16; li++) {
        mk_CoinOrBillSettings[li].mb_Enabled = mk_CoinOrBillSettings[li].mb_Enabled && mk_CoinOrBillSettings[li].mb_Available;
        mr_Channels[li].Checked = mk_CoinOrBillSettings[li].mb_Enabled;
        mr_Descriptions[li].Enabled = mk_CoinOrBillSettings[li].mb_Enabled;
        mr_Values[li].Enabled = mk_CoinOrBillSettings[li].mb_Enabled;
        mr_Channels[li].Enabled = mk_CoinOrBillSettings[li].mb_Available;

        lb_AnyChannelEnabled = lb_AnyChannelEnabled || mr_Channels[li].Checked;
      }
      // With no channel enabled, Activate is forced off and locked; it can only go from checked to
      // unchecked here, never the other way.
      if (checkBox_Activate.Checked) checkBox_Activate.Checked = lb_AnyChannelEnabled;
      checkBox_Activate.Enabled = lb_AnyChannelEnabled;

      int li_Port = -1;
      if (comboBox_ComPort.SelectedIndex >= 0) {
        // Drops the "COM" prefix, so "COM12" gives 12; a parse failure sets 0, which keeps Test
        // disabled.
        int.TryParse(comboBox_ComPort.SelectedValue.ToString().Substring(3), out li_Port);
      }
      button_Test.Enabled = (li_Port > 0);

      mb_SuspendEvents = lb_SuspendEvents;
    }

    
    /// <summary>
    /// Overwrites up to sixteen working entries from the connected device's bill enables and bill
    /// values, stopping at whichever is shorter. A value above 0.0001 marks the channel available.
    /// Any lower value clears the description, value and availability, but keeps the enable flag
    /// the device reported.
    /// </summary>
    private void AutoConfigBillValues()
    {
      // read installed bill values from device
      bool[] lr_BillValueEnables = mk_Device.GetBillValueEnables();
      MPOST.Bill[] lr_BillValues = mk_Device.BillValues;
      for (int li_Idx = 0; (li_Idx < lr_BillValueEnables.Length) && (li_Idx < 16); li_Idx++)
      {
        mk_CoinOrBillSettings[li_Idx].mb_Enabled = lr_BillValueEnables[li_Idx];
        if (lr_BillValues[li_Idx].Value > 0.0001)
        {
          mk_CoinOrBillSettings[li_Idx].mb_Available = true;
          mk_CoinOrBillSettings[li_Idx].mr_Value = k_Settings.Double2Currency(lr_BillValues[li_Idx].Value);
          // The key is the bill's Country followed by the whole-number value padded to four
          // digits: a value of 20 yields Country + "0020", and 5.5 is truncated to "0005".
          string ls_Key = string.Format("{0}{1:d4}", lr_BillValues[li_Idx].Country, (int)lr_BillValues[li_Idx].Value);
          if (mk_CurrencyDescriptionMap.TryGetValue(ls_Key, out r_CurrencyDescription lr_CurrencyDesc))
          {
            mk_CoinOrBillSettings[li_Idx].ms_Description = lr_CurrencyDesc.ms_Description;
            mk_CoinOrBillSettings[li_Idx].ms_ImageFilename = lr_CurrencyDesc.ms_ImageFilename;
          }
          else
          {
            // Without a map entry the description is built from the raw value and country, for
            // example "20" plus a space plus the country.
            mk_CoinOrBillSettings[li_Idx].ms_Description = string.Format("{0} {1}", lr_BillValues[li_Idx].Value, lr_BillValues[li_Idx].Country);
            mk_CoinOrBillSettings[li_Idx].ms_ImageFilename = "";
          }
        }
        else
        {
          mk_CoinOrBillSettings[li_Idx].ms_Description = "";
          mk_CoinOrBillSettings[li_Idx].mr_Value = 0;
          mk_CoinOrBillSettings[li_Idx].mb_Available = false;
        }
      }
    }

    
    private void k_ValidationDeviceForm_Load(object sender, EventArgs e)
    {
    }

    
    /// <summary>
    /// Every close path, OK, Cancel or the window button, releases an open device.
    /// </summary>
    private void k_ValidationDeviceForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      CloseDevice();
    }

    
    private void button_Ok_Click(object sender, EventArgs e)
    {
      mk_DeviceConfig.mb_Enabled = checkBox_Activate.Checked;
      mk_DeviceConfig.mb_EscrowEnabled = checkBox_Escrow.Checked;
      mk_DeviceConfig.ms_ProductCode = textBox_ProdCode.Text;
      // Defaults to port 1 when no port is selected; a failed parse of the selected name stores 0.
      mk_DeviceConfig.mi_Port = 1;
      if (comboBox_ComPort.SelectedIndex >= 0) { 
        int.TryParse(comboBox_ComPort.SelectedValue.ToString().Substring(3), out mk_DeviceConfig.mi_Port);
      }

      if (mk_DeviceConfig.mk_CoinOrBillSettings == null) {
        mk_DeviceConfig.mk_CoinOrBillSettings = new k_Settings.k_CoinOrBill[16];
      }

      for (int li = 0; li < 16; li++) {
        mk_CoinOrBillSettings[li].ms_Description = mr_Descriptions[li].Text;
        // Parses with the current culture's currency style. When the text cannot be parsed, the
        // exception is swallowed and the channel keeps its previous value.
        try { mk_CoinOrBillSettings[li].mr_Value = k_Settings.Double2Currency(double.Parse(mr_Values[li].Text, NumberStyles.Currency, CultureInfo.CurrentCulture)); } catch (Exception) { }
        // Stores the form's working objects themselves in the config array.
        mk_DeviceConfig.mk_CoinOrBillSettings[li] = mk_CoinOrBillSettings[li];
      }

      Close();
    }

    
    private void button_Cancel_Click(object sender, EventArgs e)
    {
      Close();
    }

    
    /// <summary>
    /// Applies the preset whose mi_Index matches the new selection. The flag is set during the
    /// update so that SetConfigPreset's control changes do not re-enter this or the channel
    /// handler.
    /// </summary>
    private void comboBox_Predefined_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (mb_SuspendEvents) return;
      mb_SuspendEvents = true;
      foreach (r_ConfigSet lr_ConfigSet in mk_ConfigPreSets) {
        if (lr_ConfigSet.mi_Index == comboBox_Predefined.SelectedIndex) {
          SetConfigPreset(lr_ConfigSet);
          break;
        }
      }
      mb_SuspendEvents = false;
    }

    
    /// <summary>
    /// Starts an asynchronous device check: the result arrives later through OnDeviceConnected or
    /// OnDeviceDisconnected, and Test stays disabled until one of them runs. Any earlier device is
    /// closed first so only one is open.
    /// </summary>
    private void button_Test_Click(object sender, EventArgs e)
    {
      CloseDevice();

      UseWaitCursor = true;
      System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
      label_DevStatus.Text = "...";

      try
      {
        // With no port selected, this exception sends control to the catch below, which reports
        // that the COM port cannot be opened.
        if (comboBox_ComPort.SelectedIndex < 0) throw new Exception("?");
        mk_Device = new MPOST.Acceptor();
        mk_Device.OnConnected += mf_ConnectedDelegate;
        mk_Device.OnDisconnected += mf_DisconnectedDelegate;
        // The port name is the selected item text, such as "COM3".
        mk_Device.Open(comboBox_ComPort.SelectedValue.ToString(), MPOST.PowerUp.A);
        button_Test.Enabled = false;
      }
      catch(Exception ex)
      {
        UseWaitCursor = false;
        System.Windows.Forms.Cursor.Current = Cursors.Arrow;
        label_DevStatus.Text = k_SiteCashErrors.GetErrorString(k_SiteCashErrors.e_Error.CannotOpenCOMPort) + ": " + ex.Message;
      }
    }

    
    /// <summary>
    /// Removes both handlers before Close so the old device raises no further callbacks into the
    /// form, then drops the reference. It resets the wait cursor even when no device is open, and
    /// the lock keeps concurrent calls from closing the same device twice.
    /// </summary>
    private void CloseDevice()
    {
      lock (this)
      {
        UseWaitCursor = false;
        if (mk_Device == null) return;
        mk_Device.OnConnected -= mf_ConnectedDelegate;
        mk_Device.OnDisconnected -= mf_DisconnectedDelegate;
        mk_Device.Close();
        mk_Device = null;
      }
    }

    
    /// <summary>
    /// The device can raise this off the UI thread. In that case the call is re-posted through
    /// BeginInvoke with the same delegate, and the second run finds InvokeRequired false. It
    /// reports that the device could not be initialised and releases it.
    /// </summary>
    private void OnDeviceDisconnected(object sender, EventArgs args)
    {
      if (this.InvokeRequired)
      {
        this.BeginInvoke(mf_DisconnectedDelegate, new object[] { sender, args });
        return;
      }

      button_Test.Enabled = true;
      UseWaitCursor = false;
      System.Windows.Forms.Cursor.Current = Cursors.Arrow;
      label_DevStatus.Text = k_SiteCashErrors.GetErrorString(k_SiteCashErrors.e_Error.CannotInitDevice);
      CloseDevice();
    }

    
    /// <summary>
    /// Also re-posted to the UI thread when needed. It reads the device type, variant names, serial
    /// number, revision and bill table, then closes the device. Activate is unchecked so it must be
    /// chosen again after the table changes. An exception while reading is swallowed, so fields
    /// read before it keep their values.
    /// </summary>
    private void OnDeviceConnected(object sender, EventArgs args)
    {
      if (this.InvokeRequired)
      {
        this.BeginInvoke(mf_ConnectedDelegate, new object[] { sender, args });
        return;
      }

      mb_SuspendEvents = true;
      checkBox_Activate.Checked = false;

      if (mk_Device != null)
      {
        try {
          if (mk_Device.CapDeviceType) textBox_ProdCode.Text = mk_Device.DeviceType; else textBox_ProdCode.Text = "";
          if (mk_Device.CapVariantPN) {
            foreach (string ls_VariantName in mk_Device.VariantNames) { 
              textBox_ProdCode.Text += "/" + ls_VariantName;
            }
          }
          if (mk_Device.CapDeviceSerialNumber) textBox_SerialNo.Text = mk_Device.DeviceSerialNumber; else textBox_SerialNo.Text = "";
          // The revision is split into major and minor digits: 23 is shown as "2.3".
          textBox_Version.Text = ((int)(mk_Device.DeviceRevision/10)).ToString() + "." + ((int)(mk_Device.DeviceRevision%10)).ToString();
          AutoConfigBillValues();
        }
        catch (Exception) { }
      }

      // Passes the device's product code, which is never null, so a matching preset is only
      // selected and the values just read from the device are kept.
      CheckConfigPreset(textBox_ProdCode.Text);

      button_Test.Enabled = true;
      UseWaitCursor = false;
      System.Windows.Forms.Cursor.Current = Cursors.Arrow;
      label_DevStatus.Text = "";
      CloseDevice();

      UpdateCurrencyTable();
      UpdateCtrlStatus();

      mb_SuspendEvents = false;
    }

    
    /// <summary>
    /// Flips the stored flag instead of reading Checked; this works because UpdateCtrlStatus keeps
    /// each box in step with its entry and undoes a toggle on a channel that is not available.
    /// </summary>
    private void checkBox_Chnl_CheckedChanged(object sender, EventArgs e)
    {
      if (mb_SuspendEvents) return;
      for (int li = 0; li < 16; li++) {
        if (mr_Channels[li] == (sender as CheckBox)) {
          mk_CoinOrBillSettings[li].mb_Enabled = !mk_CoinOrBillSettings[li].mb_Enabled;
          break;
        }
      }
      UpdateCtrlStatus();
    }

    
    /// <summary>
    /// Cancelling keeps focus in a value box whose text does not parse as a currency amount in the
    /// current culture, and a valid value re-enables the Activate box.
    /// </summary>
    private void textBox_ValueValidating(object sender, CancelEventArgs e)
    {
      if (mb_SuspendEvents) return;
      try 
      {
        double.Parse((sender as TextBox).Text, NumberStyles.Currency);
        checkBox_Activate.Enabled = true;
      } 
      catch (Exception) { e.Cancel = true; }
    }

    
    private void button_Help_Click(object sender, EventArgs e)
    {
      // The help topic is appended as the query string of the help path, and the page is opened
      // with iexplore.exe.
      string ls_HelpPath = mk_DeviceConfig.HelpPath + "?" + "bill_acceptor_ellarix.htm";
      Process.Start("iexplore.exe", ls_HelpPath);
    }
  }
}
