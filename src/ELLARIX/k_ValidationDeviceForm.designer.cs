using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ELLARIX
{
  partial class k_ValidationDeviceForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(k_ValidationDeviceForm));
      this.checkBox_Activate = new System.Windows.Forms.CheckBox();
      this.label_Comport = new System.Windows.Forms.Label();
      this.comboBox_ComPort = new System.Windows.Forms.ComboBox();
      this.button_Test = new System.Windows.Forms.Button();
      this.checkBox_Escrow = new System.Windows.Forms.CheckBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.label_DeviseInfo = new System.Windows.Forms.Label();
      this.label_SerialNo = new System.Windows.Forms.Label();
      this.textBox_SerialNo = new System.Windows.Forms.TextBox();
      this.label_ProdCode = new System.Windows.Forms.Label();
      this.textBox_ProdCode = new System.Windows.Forms.TextBox();
      this.label_Version = new System.Windows.Forms.Label();
      this.textBox_Version = new System.Windows.Forms.TextBox();
      this.label_Config = new System.Windows.Forms.Label();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.label_Predefined = new System.Windows.Forms.Label();
      this.comboBox_Predefined = new System.Windows.Forms.ComboBox();
      this.label_Channel = new System.Windows.Forms.Label();
      this.label_Desc = new System.Windows.Forms.Label();
      this.label_Value = new System.Windows.Forms.Label();
      this.checkBox_Chnl1 = new System.Windows.Forms.CheckBox();
      this.textBox_Desc1 = new System.Windows.Forms.TextBox();
      this.textBox_Val1 = new System.Windows.Forms.TextBox();
      this.label_Symb1 = new System.Windows.Forms.Label();
      this.label_Value2 = new System.Windows.Forms.Label();
      this.label_Desc2 = new System.Windows.Forms.Label();
      this.label_Channel2 = new System.Windows.Forms.Label();
      this.label_Symb2 = new System.Windows.Forms.Label();
      this.textBox_Val2 = new System.Windows.Forms.TextBox();
      this.textBox_Desc2 = new System.Windows.Forms.TextBox();
      this.checkBox_Chnl2 = new System.Windows.Forms.CheckBox();
      this.label_Symb3 = new System.Windows.Forms.Label();
      this.textBox_Val3 = new System.Windows.Forms.TextBox();
      this.textBox_Desc3 = new System.Windows.Forms.TextBox();
      this.checkBox_Chnl3 = new System.Windows.Forms.CheckBox();
      this.label_Symb4 = new System.Windows.Forms.Label();
      this.textBox_Val4 = new System.Windows.Forms.TextBox();
      this.textBox_Desc4 = new System.Windows.Forms.TextBox();
      this.checkBox_Chnl4 = new System.Windows.Forms.CheckBox();
      this.label_Symb5 = new System.Windows.Forms.Label();
      this.textBox_Val5 = new System.Windows.Forms.TextBox();
      this.textBox_Desc5 = new System.Windows.Forms.TextBox();
      this.checkBox_Chnl5 = new System.Windows.Forms.CheckBox();
      this.label_Symb6 = new System.Windows.Forms.Label();
      this.textBox_Val6 = new System.Windows.Forms.TextBox();
      this.textBox_Desc6 = new System.Windows.Forms.TextBox();
      this.checkBox_Chnl6 = new System.Windows.Forms.CheckBox();
      this.label_Symb7 = new System.Windows.Forms.Label();
      this.textBox_Val7 = new System.Windows.Forms.TextBox();
      this.textBox_Desc7 = new System.Windows.Forms.TextBox();
      this.checkBox_Chnl7 = new System.Windows.Forms.CheckBox();
      this.label_Symb8 = new System.Windows.Forms.Label();
      this.textBox_Val8 = new System.Windows.Forms.TextBox();
      this.textBox_Desc8 = new System.Windows.Forms.TextBox();
      this.checkBox_Chnl8 = new System.Windows.Forms.CheckBox();
      this.label_Symb16 = new System.Windows.Forms.Label();
      this.textBox_Val16 = new System.Windows.Forms.TextBox();
      this.textBox_Desc16 = new System.Windows.Forms.TextBox();
      this.checkBox_Chnl16 = new System.Windows.Forms.CheckBox();
      this.label_Symb15 = new System.Windows.Forms.Label();
      this.textBox_Val15 = new System.Windows.Forms.TextBox();
      this.textBox_Desc15 = new System.Windows.Forms.TextBox();
      this.checkBox_Chnl15 = new System.Windows.Forms.CheckBox();
      this.label_Symb14 = new System.Windows.Forms.Label();
      this.textBox_Val14 = new System.Windows.Forms.TextBox();
      this.textBox_Desc14 = new System.Windows.Forms.TextBox();
      this.checkBox_Chnl14 = new System.Windows.Forms.CheckBox();
      this.label_Symb13 = new System.Windows.Forms.Label();
      this.textBox_Val13 = new System.Windows.Forms.TextBox();
      this.textBox_Desc13 = new System.Windows.Forms.TextBox();
      this.checkBox_Chnl13 = new System.Windows.Forms.CheckBox();
      this.label_Symb12 = new System.Windows.Forms.Label();
      this.textBox_Val12 = new System.Windows.Forms.TextBox();
      this.textBox_Desc12 = new System.Windows.Forms.TextBox();
      this.checkBox_Chnl12 = new System.Windows.Forms.CheckBox();
      this.label_Symb11 = new System.Windows.Forms.Label();
      this.textBox_Val11 = new System.Windows.Forms.TextBox();
      this.textBox_Desc11 = new System.Windows.Forms.TextBox();
      this.checkBox_Chnl11 = new System.Windows.Forms.CheckBox();
      this.label_Symb10 = new System.Windows.Forms.Label();
      this.textBox_Val10 = new System.Windows.Forms.TextBox();
      this.textBox_Desc10 = new System.Windows.Forms.TextBox();
      this.checkBox_Chnl10 = new System.Windows.Forms.CheckBox();
      this.label_Symb9 = new System.Windows.Forms.Label();
      this.textBox_Val9 = new System.Windows.Forms.TextBox();
      this.textBox_Desc9 = new System.Windows.Forms.TextBox();
      this.checkBox_Chnl9 = new System.Windows.Forms.CheckBox();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.button_Help = new System.Windows.Forms.Button();
      this.button_Cancel = new System.Windows.Forms.Button();
      this.button_Ok = new System.Windows.Forms.Button();
      this.label_DevStatus = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // checkBox_Activate
      // 
      resources.ApplyResources(this.checkBox_Activate, "checkBox_Activate");
      this.checkBox_Activate.Name = "checkBox_Activate";
      this.checkBox_Activate.UseVisualStyleBackColor = true;
      // 
      // label_Comport
      // 
      resources.ApplyResources(this.label_Comport, "label_Comport");
      this.label_Comport.Name = "label_Comport";
      // 
      // comboBox_ComPort
      // 
      resources.ApplyResources(this.comboBox_ComPort, "comboBox_ComPort");
      this.comboBox_ComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_ComPort.FormattingEnabled = true;
      this.comboBox_ComPort.Name = "comboBox_ComPort";
      // 
      // button_Test
      // 
      resources.ApplyResources(this.button_Test, "button_Test");
      this.button_Test.Name = "button_Test";
      this.button_Test.UseVisualStyleBackColor = true;
      this.button_Test.Click += new System.EventHandler(this.button_Test_Click);
      // 
      // checkBox_Escrow
      // 
      resources.ApplyResources(this.checkBox_Escrow, "checkBox_Escrow");
      this.checkBox_Escrow.Name = "checkBox_Escrow";
      this.checkBox_Escrow.UseVisualStyleBackColor = true;
      // 
      // groupBox1
      // 
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // label_DeviseInfo
      // 
      resources.ApplyResources(this.label_DeviseInfo, "label_DeviseInfo");
      this.label_DeviseInfo.Name = "label_DeviseInfo";
      // 
      // label_SerialNo
      // 
      resources.ApplyResources(this.label_SerialNo, "label_SerialNo");
      this.label_SerialNo.Name = "label_SerialNo";
      // 
      // textBox_SerialNo
      // 
      resources.ApplyResources(this.textBox_SerialNo, "textBox_SerialNo");
      this.textBox_SerialNo.Name = "textBox_SerialNo";
      this.textBox_SerialNo.ReadOnly = true;
      // 
      // label_ProdCode
      // 
      resources.ApplyResources(this.label_ProdCode, "label_ProdCode");
      this.label_ProdCode.Name = "label_ProdCode";
      // 
      // textBox_ProdCode
      // 
      resources.ApplyResources(this.textBox_ProdCode, "textBox_ProdCode");
      this.textBox_ProdCode.Name = "textBox_ProdCode";
      this.textBox_ProdCode.ReadOnly = true;
      // 
      // label_Version
      // 
      resources.ApplyResources(this.label_Version, "label_Version");
      this.label_Version.Name = "label_Version";
      // 
      // textBox_Version
      // 
      resources.ApplyResources(this.textBox_Version, "textBox_Version");
      this.textBox_Version.Name = "textBox_Version";
      this.textBox_Version.ReadOnly = true;
      // 
      // label_Config
      // 
      resources.ApplyResources(this.label_Config, "label_Config");
      this.label_Config.Name = "label_Config";
      // 
      // groupBox2
      // 
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // label_Predefined
      // 
      resources.ApplyResources(this.label_Predefined, "label_Predefined");
      this.label_Predefined.Name = "label_Predefined";
      // 
      // comboBox_Predefined
      // 
      resources.ApplyResources(this.comboBox_Predefined, "comboBox_Predefined");
      this.comboBox_Predefined.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_Predefined.FormattingEnabled = true;
      this.comboBox_Predefined.Name = "comboBox_Predefined";
      this.comboBox_Predefined.SelectedIndexChanged += new System.EventHandler(this.comboBox_Predefined_SelectedIndexChanged);
      // 
      // label_Channel
      // 
      resources.ApplyResources(this.label_Channel, "label_Channel");
      this.label_Channel.Name = "label_Channel";
      // 
      // label_Desc
      // 
      resources.ApplyResources(this.label_Desc, "label_Desc");
      this.label_Desc.Name = "label_Desc";
      // 
      // label_Value
      // 
      resources.ApplyResources(this.label_Value, "label_Value");
      this.label_Value.Name = "label_Value";
      // 
      // checkBox_Chnl1
      // 
      resources.ApplyResources(this.checkBox_Chnl1, "checkBox_Chnl1");
      this.checkBox_Chnl1.Name = "checkBox_Chnl1";
      this.checkBox_Chnl1.UseVisualStyleBackColor = true;
      this.checkBox_Chnl1.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // textBox_Desc1
      // 
      resources.ApplyResources(this.textBox_Desc1, "textBox_Desc1");
      this.textBox_Desc1.Name = "textBox_Desc1";
      // 
      // textBox_Val1
      // 
      resources.ApplyResources(this.textBox_Val1, "textBox_Val1");
      this.textBox_Val1.Name = "textBox_Val1";
      this.textBox_Val1.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // label_Symb1
      // 
      resources.ApplyResources(this.label_Symb1, "label_Symb1");
      this.label_Symb1.Name = "label_Symb1";
      // 
      // label_Value2
      // 
      resources.ApplyResources(this.label_Value2, "label_Value2");
      this.label_Value2.Name = "label_Value2";
      // 
      // label_Desc2
      // 
      resources.ApplyResources(this.label_Desc2, "label_Desc2");
      this.label_Desc2.Name = "label_Desc2";
      // 
      // label_Channel2
      // 
      resources.ApplyResources(this.label_Channel2, "label_Channel2");
      this.label_Channel2.Name = "label_Channel2";
      // 
      // label_Symb2
      // 
      resources.ApplyResources(this.label_Symb2, "label_Symb2");
      this.label_Symb2.Name = "label_Symb2";
      // 
      // textBox_Val2
      // 
      resources.ApplyResources(this.textBox_Val2, "textBox_Val2");
      this.textBox_Val2.Name = "textBox_Val2";
      this.textBox_Val2.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // textBox_Desc2
      // 
      resources.ApplyResources(this.textBox_Desc2, "textBox_Desc2");
      this.textBox_Desc2.Name = "textBox_Desc2";
      // 
      // checkBox_Chnl2
      // 
      resources.ApplyResources(this.checkBox_Chnl2, "checkBox_Chnl2");
      this.checkBox_Chnl2.Name = "checkBox_Chnl2";
      this.checkBox_Chnl2.UseVisualStyleBackColor = true;
      this.checkBox_Chnl2.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // label_Symb3
      // 
      resources.ApplyResources(this.label_Symb3, "label_Symb3");
      this.label_Symb3.Name = "label_Symb3";
      // 
      // textBox_Val3
      // 
      resources.ApplyResources(this.textBox_Val3, "textBox_Val3");
      this.textBox_Val3.Name = "textBox_Val3";
      this.textBox_Val3.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // textBox_Desc3
      // 
      resources.ApplyResources(this.textBox_Desc3, "textBox_Desc3");
      this.textBox_Desc3.Name = "textBox_Desc3";
      // 
      // checkBox_Chnl3
      // 
      resources.ApplyResources(this.checkBox_Chnl3, "checkBox_Chnl3");
      this.checkBox_Chnl3.Name = "checkBox_Chnl3";
      this.checkBox_Chnl3.UseVisualStyleBackColor = true;
      this.checkBox_Chnl3.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // label_Symb4
      // 
      resources.ApplyResources(this.label_Symb4, "label_Symb4");
      this.label_Symb4.Name = "label_Symb4";
      // 
      // textBox_Val4
      // 
      resources.ApplyResources(this.textBox_Val4, "textBox_Val4");
      this.textBox_Val4.Name = "textBox_Val4";
      this.textBox_Val4.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // textBox_Desc4
      // 
      resources.ApplyResources(this.textBox_Desc4, "textBox_Desc4");
      this.textBox_Desc4.Name = "textBox_Desc4";
      // 
      // checkBox_Chnl4
      // 
      resources.ApplyResources(this.checkBox_Chnl4, "checkBox_Chnl4");
      this.checkBox_Chnl4.Name = "checkBox_Chnl4";
      this.checkBox_Chnl4.UseVisualStyleBackColor = true;
      this.checkBox_Chnl4.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // label_Symb5
      // 
      resources.ApplyResources(this.label_Symb5, "label_Symb5");
      this.label_Symb5.Name = "label_Symb5";
      // 
      // textBox_Val5
      // 
      resources.ApplyResources(this.textBox_Val5, "textBox_Val5");
      this.textBox_Val5.Name = "textBox_Val5";
      this.textBox_Val5.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // textBox_Desc5
      // 
      resources.ApplyResources(this.textBox_Desc5, "textBox_Desc5");
      this.textBox_Desc5.Name = "textBox_Desc5";
      // 
      // checkBox_Chnl5
      // 
      resources.ApplyResources(this.checkBox_Chnl5, "checkBox_Chnl5");
      this.checkBox_Chnl5.Name = "checkBox_Chnl5";
      this.checkBox_Chnl5.UseVisualStyleBackColor = true;
      this.checkBox_Chnl5.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // label_Symb6
      // 
      resources.ApplyResources(this.label_Symb6, "label_Symb6");
      this.label_Symb6.Name = "label_Symb6";
      // 
      // textBox_Val6
      // 
      resources.ApplyResources(this.textBox_Val6, "textBox_Val6");
      this.textBox_Val6.Name = "textBox_Val6";
      this.textBox_Val6.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // textBox_Desc6
      // 
      resources.ApplyResources(this.textBox_Desc6, "textBox_Desc6");
      this.textBox_Desc6.Name = "textBox_Desc6";
      // 
      // checkBox_Chnl6
      // 
      resources.ApplyResources(this.checkBox_Chnl6, "checkBox_Chnl6");
      this.checkBox_Chnl6.Name = "checkBox_Chnl6";
      this.checkBox_Chnl6.UseVisualStyleBackColor = true;
      this.checkBox_Chnl6.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // label_Symb7
      // 
      resources.ApplyResources(this.label_Symb7, "label_Symb7");
      this.label_Symb7.Name = "label_Symb7";
      // 
      // textBox_Val7
      // 
      resources.ApplyResources(this.textBox_Val7, "textBox_Val7");
      this.textBox_Val7.Name = "textBox_Val7";
      this.textBox_Val7.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // textBox_Desc7
      // 
      resources.ApplyResources(this.textBox_Desc7, "textBox_Desc7");
      this.textBox_Desc7.Name = "textBox_Desc7";
      // 
      // checkBox_Chnl7
      // 
      resources.ApplyResources(this.checkBox_Chnl7, "checkBox_Chnl7");
      this.checkBox_Chnl7.Name = "checkBox_Chnl7";
      this.checkBox_Chnl7.UseVisualStyleBackColor = true;
      this.checkBox_Chnl7.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // label_Symb8
      // 
      resources.ApplyResources(this.label_Symb8, "label_Symb8");
      this.label_Symb8.Name = "label_Symb8";
      // 
      // textBox_Val8
      // 
      resources.ApplyResources(this.textBox_Val8, "textBox_Val8");
      this.textBox_Val8.Name = "textBox_Val8";
      this.textBox_Val8.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // textBox_Desc8
      // 
      resources.ApplyResources(this.textBox_Desc8, "textBox_Desc8");
      this.textBox_Desc8.Name = "textBox_Desc8";
      // 
      // checkBox_Chnl8
      // 
      resources.ApplyResources(this.checkBox_Chnl8, "checkBox_Chnl8");
      this.checkBox_Chnl8.Name = "checkBox_Chnl8";
      this.checkBox_Chnl8.UseVisualStyleBackColor = true;
      this.checkBox_Chnl8.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // label_Symb16
      // 
      resources.ApplyResources(this.label_Symb16, "label_Symb16");
      this.label_Symb16.Name = "label_Symb16";
      // 
      // textBox_Val16
      // 
      resources.ApplyResources(this.textBox_Val16, "textBox_Val16");
      this.textBox_Val16.Name = "textBox_Val16";
      this.textBox_Val16.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // textBox_Desc16
      // 
      resources.ApplyResources(this.textBox_Desc16, "textBox_Desc16");
      this.textBox_Desc16.Name = "textBox_Desc16";
      // 
      // checkBox_Chnl16
      // 
      resources.ApplyResources(this.checkBox_Chnl16, "checkBox_Chnl16");
      this.checkBox_Chnl16.Name = "checkBox_Chnl16";
      this.checkBox_Chnl16.UseVisualStyleBackColor = true;
      this.checkBox_Chnl16.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // label_Symb15
      // 
      resources.ApplyResources(this.label_Symb15, "label_Symb15");
      this.label_Symb15.Name = "label_Symb15";
      // 
      // textBox_Val15
      // 
      resources.ApplyResources(this.textBox_Val15, "textBox_Val15");
      this.textBox_Val15.Name = "textBox_Val15";
      this.textBox_Val15.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // textBox_Desc15
      // 
      resources.ApplyResources(this.textBox_Desc15, "textBox_Desc15");
      this.textBox_Desc15.Name = "textBox_Desc15";
      // 
      // checkBox_Chnl15
      // 
      resources.ApplyResources(this.checkBox_Chnl15, "checkBox_Chnl15");
      this.checkBox_Chnl15.Name = "checkBox_Chnl15";
      this.checkBox_Chnl15.UseVisualStyleBackColor = true;
      this.checkBox_Chnl15.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // label_Symb14
      // 
      resources.ApplyResources(this.label_Symb14, "label_Symb14");
      this.label_Symb14.Name = "label_Symb14";
      // 
      // textBox_Val14
      // 
      resources.ApplyResources(this.textBox_Val14, "textBox_Val14");
      this.textBox_Val14.Name = "textBox_Val14";
      this.textBox_Val14.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // textBox_Desc14
      // 
      resources.ApplyResources(this.textBox_Desc14, "textBox_Desc14");
      this.textBox_Desc14.Name = "textBox_Desc14";
      // 
      // checkBox_Chnl14
      // 
      resources.ApplyResources(this.checkBox_Chnl14, "checkBox_Chnl14");
      this.checkBox_Chnl14.Name = "checkBox_Chnl14";
      this.checkBox_Chnl14.UseVisualStyleBackColor = true;
      this.checkBox_Chnl14.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // label_Symb13
      // 
      resources.ApplyResources(this.label_Symb13, "label_Symb13");
      this.label_Symb13.Name = "label_Symb13";
      // 
      // textBox_Val13
      // 
      resources.ApplyResources(this.textBox_Val13, "textBox_Val13");
      this.textBox_Val13.Name = "textBox_Val13";
      this.textBox_Val13.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // textBox_Desc13
      // 
      resources.ApplyResources(this.textBox_Desc13, "textBox_Desc13");
      this.textBox_Desc13.Name = "textBox_Desc13";
      // 
      // checkBox_Chnl13
      // 
      resources.ApplyResources(this.checkBox_Chnl13, "checkBox_Chnl13");
      this.checkBox_Chnl13.Name = "checkBox_Chnl13";
      this.checkBox_Chnl13.UseVisualStyleBackColor = true;
      this.checkBox_Chnl13.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // label_Symb12
      // 
      resources.ApplyResources(this.label_Symb12, "label_Symb12");
      this.label_Symb12.Name = "label_Symb12";
      // 
      // textBox_Val12
      // 
      resources.ApplyResources(this.textBox_Val12, "textBox_Val12");
      this.textBox_Val12.Name = "textBox_Val12";
      this.textBox_Val12.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // textBox_Desc12
      // 
      resources.ApplyResources(this.textBox_Desc12, "textBox_Desc12");
      this.textBox_Desc12.Name = "textBox_Desc12";
      // 
      // checkBox_Chnl12
      // 
      resources.ApplyResources(this.checkBox_Chnl12, "checkBox_Chnl12");
      this.checkBox_Chnl12.Name = "checkBox_Chnl12";
      this.checkBox_Chnl12.UseVisualStyleBackColor = true;
      this.checkBox_Chnl12.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // label_Symb11
      // 
      resources.ApplyResources(this.label_Symb11, "label_Symb11");
      this.label_Symb11.Name = "label_Symb11";
      // 
      // textBox_Val11
      // 
      resources.ApplyResources(this.textBox_Val11, "textBox_Val11");
      this.textBox_Val11.Name = "textBox_Val11";
      this.textBox_Val11.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // textBox_Desc11
      // 
      resources.ApplyResources(this.textBox_Desc11, "textBox_Desc11");
      this.textBox_Desc11.Name = "textBox_Desc11";
      // 
      // checkBox_Chnl11
      // 
      resources.ApplyResources(this.checkBox_Chnl11, "checkBox_Chnl11");
      this.checkBox_Chnl11.Name = "checkBox_Chnl11";
      this.checkBox_Chnl11.UseVisualStyleBackColor = true;
      this.checkBox_Chnl11.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // label_Symb10
      // 
      resources.ApplyResources(this.label_Symb10, "label_Symb10");
      this.label_Symb10.Name = "label_Symb10";
      // 
      // textBox_Val10
      // 
      resources.ApplyResources(this.textBox_Val10, "textBox_Val10");
      this.textBox_Val10.Name = "textBox_Val10";
      this.textBox_Val10.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // textBox_Desc10
      // 
      resources.ApplyResources(this.textBox_Desc10, "textBox_Desc10");
      this.textBox_Desc10.Name = "textBox_Desc10";
      // 
      // checkBox_Chnl10
      // 
      resources.ApplyResources(this.checkBox_Chnl10, "checkBox_Chnl10");
      this.checkBox_Chnl10.Name = "checkBox_Chnl10";
      this.checkBox_Chnl10.UseVisualStyleBackColor = true;
      this.checkBox_Chnl10.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // label_Symb9
      // 
      resources.ApplyResources(this.label_Symb9, "label_Symb9");
      this.label_Symb9.Name = "label_Symb9";
      // 
      // textBox_Val9
      // 
      resources.ApplyResources(this.textBox_Val9, "textBox_Val9");
      this.textBox_Val9.Name = "textBox_Val9";
      this.textBox_Val9.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ValueValidating);
      // 
      // textBox_Desc9
      // 
      resources.ApplyResources(this.textBox_Desc9, "textBox_Desc9");
      this.textBox_Desc9.Name = "textBox_Desc9";
      // 
      // checkBox_Chnl9
      // 
      resources.ApplyResources(this.checkBox_Chnl9, "checkBox_Chnl9");
      this.checkBox_Chnl9.Name = "checkBox_Chnl9";
      this.checkBox_Chnl9.UseVisualStyleBackColor = true;
      this.checkBox_Chnl9.CheckedChanged += new System.EventHandler(this.checkBox_Chnl_CheckedChanged);
      // 
      // groupBox3
      // 
      resources.ApplyResources(this.groupBox3, "groupBox3");
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.TabStop = false;
      // 
      // button_Help
      // 
      resources.ApplyResources(this.button_Help, "button_Help");
      this.button_Help.Name = "button_Help";
      this.button_Help.UseVisualStyleBackColor = true;
      this.button_Help.Click += new System.EventHandler(this.button_Help_Click);
      // 
      // button_Cancel
      // 
      resources.ApplyResources(this.button_Cancel, "button_Cancel");
      this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button_Cancel.Name = "button_Cancel";
      this.button_Cancel.UseVisualStyleBackColor = true;
      this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
      // 
      // button_Ok
      // 
      resources.ApplyResources(this.button_Ok, "button_Ok");
      this.button_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.button_Ok.Name = "button_Ok";
      this.button_Ok.UseVisualStyleBackColor = true;
      this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
      // 
      // label_DevStatus
      // 
      resources.ApplyResources(this.label_DevStatus, "label_DevStatus");
      this.label_DevStatus.ForeColor = System.Drawing.Color.Red;
      this.label_DevStatus.Name = "label_DevStatus";
      // 
      // k_ValidationDeviceForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.button_Cancel;
      this.Controls.Add(this.label_DevStatus);
      this.Controls.Add(this.button_Help);
      this.Controls.Add(this.button_Cancel);
      this.Controls.Add(this.button_Ok);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.label_Symb16);
      this.Controls.Add(this.textBox_Val16);
      this.Controls.Add(this.textBox_Desc16);
      this.Controls.Add(this.checkBox_Chnl16);
      this.Controls.Add(this.label_Symb15);
      this.Controls.Add(this.textBox_Val15);
      this.Controls.Add(this.textBox_Desc15);
      this.Controls.Add(this.checkBox_Chnl15);
      this.Controls.Add(this.label_Symb14);
      this.Controls.Add(this.textBox_Val14);
      this.Controls.Add(this.textBox_Desc14);
      this.Controls.Add(this.checkBox_Chnl14);
      this.Controls.Add(this.label_Symb13);
      this.Controls.Add(this.textBox_Val13);
      this.Controls.Add(this.textBox_Desc13);
      this.Controls.Add(this.checkBox_Chnl13);
      this.Controls.Add(this.label_Symb12);
      this.Controls.Add(this.textBox_Val12);
      this.Controls.Add(this.textBox_Desc12);
      this.Controls.Add(this.checkBox_Chnl12);
      this.Controls.Add(this.label_Symb11);
      this.Controls.Add(this.textBox_Val11);
      this.Controls.Add(this.textBox_Desc11);
      this.Controls.Add(this.checkBox_Chnl11);
      this.Controls.Add(this.label_Symb10);
      this.Controls.Add(this.textBox_Val10);
      this.Controls.Add(this.textBox_Desc10);
      this.Controls.Add(this.checkBox_Chnl10);
      this.Controls.Add(this.label_Symb9);
      this.Controls.Add(this.textBox_Val9);
      this.Controls.Add(this.textBox_Desc9);
      this.Controls.Add(this.checkBox_Chnl9);
      this.Controls.Add(this.label_Symb8);
      this.Controls.Add(this.textBox_Val8);
      this.Controls.Add(this.textBox_Desc8);
      this.Controls.Add(this.checkBox_Chnl8);
      this.Controls.Add(this.label_Symb7);
      this.Controls.Add(this.textBox_Val7);
      this.Controls.Add(this.textBox_Desc7);
      this.Controls.Add(this.checkBox_Chnl7);
      this.Controls.Add(this.label_Symb6);
      this.Controls.Add(this.textBox_Val6);
      this.Controls.Add(this.textBox_Desc6);
      this.Controls.Add(this.checkBox_Chnl6);
      this.Controls.Add(this.label_Symb5);
      this.Controls.Add(this.textBox_Val5);
      this.Controls.Add(this.textBox_Desc5);
      this.Controls.Add(this.checkBox_Chnl5);
      this.Controls.Add(this.label_Symb4);
      this.Controls.Add(this.textBox_Val4);
      this.Controls.Add(this.textBox_Desc4);
      this.Controls.Add(this.checkBox_Chnl4);
      this.Controls.Add(this.label_Symb3);
      this.Controls.Add(this.textBox_Val3);
      this.Controls.Add(this.textBox_Desc3);
      this.Controls.Add(this.checkBox_Chnl3);
      this.Controls.Add(this.label_Symb2);
      this.Controls.Add(this.textBox_Val2);
      this.Controls.Add(this.textBox_Desc2);
      this.Controls.Add(this.checkBox_Chnl2);
      this.Controls.Add(this.label_Value2);
      this.Controls.Add(this.label_Desc2);
      this.Controls.Add(this.label_Channel2);
      this.Controls.Add(this.label_Symb1);
      this.Controls.Add(this.textBox_Val1);
      this.Controls.Add(this.textBox_Desc1);
      this.Controls.Add(this.checkBox_Chnl1);
      this.Controls.Add(this.label_Value);
      this.Controls.Add(this.label_Desc);
      this.Controls.Add(this.label_Channel);
      this.Controls.Add(this.comboBox_Predefined);
      this.Controls.Add(this.label_Predefined);
      this.Controls.Add(this.label_Config);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.textBox_Version);
      this.Controls.Add(this.label_Version);
      this.Controls.Add(this.textBox_ProdCode);
      this.Controls.Add(this.label_ProdCode);
      this.Controls.Add(this.textBox_SerialNo);
      this.Controls.Add(this.label_SerialNo);
      this.Controls.Add(this.label_DeviseInfo);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.checkBox_Escrow);
      this.Controls.Add(this.button_Test);
      this.Controls.Add(this.comboBox_ComPort);
      this.Controls.Add(this.label_Comport);
      this.Controls.Add(this.checkBox_Activate);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "k_ValidationDeviceForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.TopMost = true;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.k_ValidationDeviceForm_FormClosing);
      this.Load += new System.EventHandler(this.k_ValidationDeviceForm_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private CheckBox checkBox_Activate;
    private Label label_Comport;
    private ComboBox comboBox_ComPort;
    private Button button_Test;
    private CheckBox checkBox_Escrow;
    private GroupBox groupBox1;
    private Label label_DeviseInfo;
    private Label label_SerialNo;
    private TextBox textBox_SerialNo;
    private Label label_ProdCode;
    private TextBox textBox_ProdCode;
    private Label label_Version;
    private TextBox textBox_Version;
    private Label label_Config;
    private GroupBox groupBox2;
    private Label label_Predefined;
    private ComboBox comboBox_Predefined;
    private Label label_Channel;
    private Label label_Desc;
    private Label label_Value;
    private CheckBox checkBox_Chnl1;
    private TextBox textBox_Desc1;
    private TextBox textBox_Val1;
    private Label label_Symb1;
    private Label label_Value2;
    private Label label_Desc2;
    private Label label_Channel2;
    private Label label_Symb2;
    private TextBox textBox_Val2;
    private TextBox textBox_Desc2;
    private CheckBox checkBox_Chnl2;
    private Label label_Symb3;
    private TextBox textBox_Val3;
    private TextBox textBox_Desc3;
    private CheckBox checkBox_Chnl3;
    private Label label_Symb4;
    private TextBox textBox_Val4;
    private TextBox textBox_Desc4;
    private CheckBox checkBox_Chnl4;
    private Label label_Symb5;
    private TextBox textBox_Val5;
    private TextBox textBox_Desc5;
    private CheckBox checkBox_Chnl5;
    private Label label_Symb6;
    private TextBox textBox_Val6;
    private TextBox textBox_Desc6;
    private CheckBox checkBox_Chnl6;
    private Label label_Symb7;
    private TextBox textBox_Val7;
    private TextBox textBox_Desc7;
    private CheckBox checkBox_Chnl7;
    private Label label_Symb8;
    private TextBox textBox_Val8;
    private TextBox textBox_Desc8;
    private CheckBox checkBox_Chnl8;
    private Label label_Symb16;
    private TextBox textBox_Val16;
    private TextBox textBox_Desc16;
    private CheckBox checkBox_Chnl16;
    private Label label_Symb15;
    private TextBox textBox_Val15;
    private TextBox textBox_Desc15;
    private CheckBox checkBox_Chnl15;
    private Label label_Symb14;
    private TextBox textBox_Val14;
    private TextBox textBox_Desc14;
    private CheckBox checkBox_Chnl14;
    private Label label_Symb13;
    private TextBox textBox_Val13;
    private TextBox textBox_Desc13;
    private CheckBox checkBox_Chnl13;
    private Label label_Symb12;
    private TextBox textBox_Val12;
    private TextBox textBox_Desc12;
    private CheckBox checkBox_Chnl12;
    private Label label_Symb11;
    private TextBox textBox_Val11;
    private TextBox textBox_Desc11;
    private CheckBox checkBox_Chnl11;
    private Label label_Symb10;
    private TextBox textBox_Val10;
    private TextBox textBox_Desc10;
    private CheckBox checkBox_Chnl10;
    private Label label_Symb9;
    private TextBox textBox_Val9;
    private TextBox textBox_Desc9;
    private CheckBox checkBox_Chnl9;
    private GroupBox groupBox3;
    private Button button_Help;
    private Button button_Cancel;
    private Button button_Ok;
    private Label label_DevStatus;
  }
}
