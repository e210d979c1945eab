/*
 * Exposes a bill validator to a kiosk host as a COM cash device. The host configures settings,
 * wires the device up with Init, starts a polling worker with Activate and stops it with
 * Deactivate or ShutDown. The worker in RunProc sleeps for the poll interval, reinitializes
 * k_Device when needed and forwards queued escrow commands to it. Device callbacks run through
 * NotifyAction, which keeps the list of escrowed notes, converts stored values to amounts and
 * raises OnEscrowed or OnInpayment. The command queue, the escrow list and the last error code are
 * shared between host calls, the worker and callbacks, and they are guarded by lock(this).
 */
using System;
using System.Runtime.InteropServices;
using MSXML2;
using DeviceBaseLib;
using System.Globalization;
using System.ComponentModel;
using System.Threading;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;
using ELLARIX.Interop;

namespace ELLARIX
{
  /// <summary>
  /// COM clients receive the OnInpayment and OnEscrowed events through the listed event interfaces,
  /// which are matched to the events by name.
  /// </summary>
  [ComSourceInterfaces(typeof(_ISiteCashMonetaryDeviceEvents), typeof(_ISiteCashEscrowDeviceEvents))]
  [ComVisible(true),Guid("84014E94-4AFF-4E6D-99FA-F8A076799876")]
  // 'ClassInterface(AutoDual)' lets VB6 users see the public/protected interface.
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public class k_ELLARIX : ISiteCashDevice3, ISiteCashDevice2, ISiteCashDevice, ISiteCashMonetaryDevice, ISiteCashEscrowDevice, ISiteCashDeviceDataXML, ISiteCashDeviceData, IELLARIXDevice
  {
    #region Escrow items
    /// <summary>
    /// One escrowed note. mi_Index selects its entry in mk_CoinOrBillSettings, and GetCoinValue and
    /// NotifyAction re-read the value from there.
    /// </summary>
    internal class k_EscrowItem
    {
      internal int mi_Index;
      internal decimal md_Value;

      internal k_EscrowItem(int ai_Indx, decimal ad_Value)
      {
        mi_Index = ai_Indx;
        md_Value = ad_Value;
      }
    }

    /// <summary>
    /// The numeric values double as indexes into the action-name array in NotifyAction (0 Accepted,
    /// 1 Rejected, 2 Escrowed). In RunProc, Escrow also means that no command is pending.
    /// </summary>
    public enum e_EscrowAction : int
    {
      Accept = 0,
      Reject = 1,
      Escrow = 2,
    }
    #endregion


    #region Event Handling
    /// <summary>
    /// Raised from NotifyAction with amounts already divided by 10000, so a stored value of 50000
    /// arrives as 5.
    /// </summary>
    public delegate void OnInpaymentHandler(decimal amount);
    public event OnInpaymentHandler OnInpayment;

    public delegate void OnEscrowedHandler(decimal amount);
    public event OnEscrowedHandler OnEscrowed;
    #endregion

    // CATID_SiteCashDevice needs to be defined for use when registering/unregistering componente
    const string CATID_SiteCashDevice = "{58235a6e-3564-11d4-2293-00a0cc20d58c}";

    private k_Settings mk_Settings;
    private Icon mk_DeviceIcon;
    private k_SiteCashErrors.e_Error me_LastErrorCode;
    private SiteKioskRuntimeLib.ILogfile2 mk_LogFile;
    /// <summary>
    /// Non-null from Activate until Abort clears it, and Active reports exactly that.
    /// </summary>
    private Thread mk_Thread;
    /// <summary>
    /// Set by Abort and cleared by the worker when it sees the flag and leaves its loop.
    /// </summary>
    private bool mb_StoppingEvent;
    private List<k_EscrowItem> mk_EscrowList;
    /// <summary>
    /// Commands queued by AcceptAll, RejectAll and NotifyRepeatCommand. RunProc takes only the
    /// first entry per poll and discards the rest.
    /// </summary>
    private List<e_EscrowAction> mk_EscrowCommanList;
    private k_Device mk_Device;
    /// <summary>
    /// Sleep time in milliseconds between worker iterations.
    /// </summary>
    private int mi_PollInterval = 200;

    [DllImport("kernel32.dll")]
    private static extern Int32 GetThreadLocale();

    /// <summary>
    /// Adding the Implemented Categories key under the class's CLSID during COM registration lists
    /// the class in the site cash device category. UnregisterFunction removes the same key.
    /// </summary>
    [ComRegisterFunction]
    public static void RegisterFunction(Type t)
    {
      // register component
      Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"CLSID\{" + t.GUID.ToString().ToUpper() + @"}\Implemented Categories\" + CATID_SiteCashDevice);
    }

    [ComUnregisterFunction]
    public static void UnregisterFunction(Type t)
    {
      // unregister component
      Microsoft.Win32.Registry.ClassesRoot.DeleteSubKey(@"CLSID\{" + t.GUID.ToString().ToUpper() + @"}\Implemented Categories\" + CATID_SiteCashDevice);
    }

    /// <summary>
    /// On Windows versions whose major number is below 6, the UI culture is taken from the thread
    /// locale LCID. Any failure leaves the culture unchanged. Settings start with an empty base
    /// path until BasePath is assigned.
    /// </summary>
    public k_ELLARIX()
    {
      try
      {
        Version ok_OSVersion = Environment.OSVersion.Version;
        if (ok_OSVersion.Major < 6)
        {
          System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(GetThreadLocale());
        }
      }
      catch (Exception)
      {
      }

      mk_Settings = new k_Settings("");
      mk_EscrowList = new List<k_EscrowItem>();
      mk_EscrowCommanList = new List<e_EscrowAction>();
		}

    #region ISiteCashDevice

    /// <summary>
    /// The base path lives inside the settings object, so LoadDefaultSettings and Load carry it
    /// over when they replace that object.
    /// </summary>
    public string BasePath
    {
      set
      {
        mk_Settings.ms_BasePath = value;
      }
      get
      {
        return mk_Settings.ms_BasePath;
      }
    }

    public bool Enabled
    {
      get
      {
        return mk_Settings.mb_Enabled;
      }
      set
      {
        mk_Settings.mb_Enabled = value;
      }
    }

    // Load default settings
    public void LoadDefaultSettings()
    {
      mk_Settings = new k_Settings(mk_Settings.ms_BasePath);
    }

    // Load from File
    public void Load(object ak_XMLDOMNode_)
    {
      // The host passes the node as a plain object. Anything that is not an IXMLDOMNode fails this
      // cast with InvalidCastException.
      MSXML2.IXMLDOMNode lk_XMLDOMNode = (MSXML2.IXMLDOMNode)ak_XMLDOMNode_;
      mk_Settings = new k_Settings(lk_XMLDOMNode, mk_Settings.ms_BasePath);
    }

    // Save to File
    public void Save(object ak_XMLDOMNode_)
    {
      MSXML2.IXMLDOMNode lk_XMLDOMNode = (MSXML2.IXMLDOMNode)ak_XMLDOMNode_;
      mk_Settings.Save(lk_XMLDOMNode);
    }

    public bool Active
    {
      get
      {
        return (mk_Thread != null);
      }
    }

    /// <summary>
    /// The icon is loaded lazily on first access and cached. The property returns its handle as an
    /// int, or 0 when the resource is missing.
    /// </summary>
    public int DeviceIcon
    {
      get
      {
        if (mk_DeviceIcon == null)
        {
          mk_DeviceIcon = k_ResourceManager.RetriveIcon("Ixrifen");
        }

        if (mk_DeviceIcon != null)
        {
          return mk_DeviceIcon.Handle.ToInt32();
        }

        return 0;
      }
    }

    public string DeviceName
    {
      get
      {
        return k_ResourceManager.RetriveString("IDS_DEVICENAME");
      }
    }

    public int DeviceType
    {
      get
      {
        return 18;
      }
    }

    public int ErrorCode
    {
      get
      {
        return (int)me_LastErrorCode;
      }
    }

    public object ExternalDispatch
    {
      get
      {
        return this;
      }
    }

    public string HtmlDialogSnippet
    {
      get
      {
        // BasePath is concatenated directly, so it must end with a backslash for this path to
        // resolve.
        string ls_Filename = mk_Settings.ms_BasePath + "SiteCash\\html\\IXRIFEN_EBDSdlg.hsn";
        string ls_Html = "<b>config error: file '" + ls_Filename + "' not found!</b>";

        // Any read failure leaves the error markup naming the file in place.
        try
        {
          using (System.IO.StreamReader lk_Reader = new System.IO.StreamReader(ls_Filename))
          {
            ls_Html = lk_Reader.ReadToEnd();
            lk_Reader.Close();
          }
        }
        catch (Exception)
        {
        }
        return ls_Html;
      }
    }

    public bool MayDisplayUI
    {
      get
      {
        return false;
      }
      set
      {
      }
    }

    public string ScriptDeviceName
    {
      get
      {
        return "IXRIFEN_EDBS";
      }
    }

    public object SessionSettings
    {
      get
      {
        // not implemented
        throw new Win32Exception(k_Win32Api.E_NOTIMPL, string.Empty);
      }
    }

    /// <summary>
    /// Does nothing while a worker exists. Init must have run first, because RunProc uses mk_Device
    /// immediately.
    /// </summary>
    public void Activate()
    {
      if (mk_Thread != null)
      {
        return;
      }

      if (mk_Thread == null)
      {
        mk_Thread = new Thread(new ThreadStart(RunProc));
        mk_Thread.Name = "IXRIFEN Thread";
        mk_Thread.Start();
      }
    }

    /// <summary>
    /// Gives the worker up to 500 ms to finish before it is aborted.
    /// </summary>
    public void Deactivate()
    {
      Abort(500);
    }

    public void Init(object pHostingAccount, object pLogfile, int hMainWnd)
    {
      // If the host's log object does not implement ILogfile2, this is null and Report silently
      // drops every message.
      mk_LogFile = pLogfile as SiteKioskRuntimeLib.ILogfile2;
      mk_Device = new k_Device(mk_Settings);

      mk_Device.NotifyNoteAccepted += NotifyNoteAccepted;
      mk_Device.NotifyNoteRejected += NotifyNoteRejected;

      // The escrow callback is subscribed only when escrow is enabled at this moment. ShutDown
      // checks the same flag to unsubscribe.
      if (mk_Settings.mb_EscrowEnabled)
      {
        mk_Device.NotifyNoteEscrowed += NotifyNoteEscrowed;
      }

      mk_Device.NotifyMessage += Report;

      mk_Device.NotifyRepeatCommand += NotifyRepeatCommand;

     }

    public void LogoffButtonPressed()
    {
    }

    public void Poll(DateTime CurDateTime)
    {
      throw new Win32Exception(k_Win32Api.E_NOTIMPL, string.Empty); // not implemented
    }

    public void ShowConfigDialog(int ah_ParentWnd, string as_Currency, int ai_Digits, int ai_SymPlacement, object av_SiteCash_)
    {
      PluginBaseLib.IPluginBase2 lk_PluginInf = av_SiteCash_ as PluginBaseLib.IPluginBase2;

      if (lk_PluginInf != null)
      {
        try
        {
          // The help path is requested for the en-US LCID; if the host call fails, HelpPath keeps
          // its previous value.
          mk_Settings.HelpPath = lk_PluginInf.GetUIResource("Help", CultureInfo.GetCultureInfo("en-US").LCID);
        }
        catch (Exception)
        {
        }
      }
      k_ValidationDeviceForm lk_Dlg = new k_ValidationDeviceForm(mk_Settings, as_Currency);
      // Wrapping the host's raw HWND lets the dialog open modal to the host window.
      k_HandleWrapper lk_Window = new k_HandleWrapper(new IntPtr(ah_ParentWnd));
      lk_Dlg.ShowDialog(lk_Window);
      lk_Dlg.Dispose();
    }

    public void ShowConfigDialog2(int hParentWnd, object ak_CurrencyFormatter_, object ak_SiteCash_)
    {
      // Passes fixed currency arguments ("Eur", 2 digits, placement 0), and the formatter object
      // is not consulted.
      ShowConfigDialog(hParentWnd, "Eur", 2, 0, ak_SiteCash_);
    }

    public void ShowConfigDialog3(int hParentWnd, string sISOcode, string sCurrency, int iDigits, int iSymPlacement, object av_SiteCash_)
    {
      ShowConfigDialog(hParentWnd, sCurrency, iDigits, iSymPlacement, av_SiteCash_);
    }

    /// <summary>
    /// The worker is stopped first so it no longer touches the device. Then the device is closed,
    /// the callbacks that Init subscribed are removed and the COM log object is released.
    /// </summary>
    public void ShutDown()
    {
      Deactivate();

      mk_Device.Exit();

      mk_Device.NotifyNoteAccepted -= NotifyNoteAccepted;
      mk_Device.NotifyNoteRejected -= NotifyNoteRejected;

      if (mk_Settings.mb_EscrowEnabled)
      {
        mk_Device.NotifyNoteEscrowed -= NotifyNoteEscrowed;
      }

      mk_Device.NotifyMessage -= Report;

      mk_Device.NotifyRepeatCommand -= NotifyRepeatCommand;

      if (mk_LogFile != null)
      {
        Marshal.ReleaseComObject(mk_LogFile);
        mk_LogFile = null;
      }
    }

    /// <summary>
    /// The integer is cast to the error enum without a range check before the text lookup.
    /// </summary>
    public string StringFromErrorCode(int iErrCode)
    {
      return k_SiteCashErrors.GetErrorString((k_SiteCashErrors.e_Error)iErrCode);
    }

    #endregion


    #region ISiteCashMonetaryDevice

    public decimal AvailablePullMoney
    {
      get
      {
				// not implemented
				throw new Win32Exception(k_Win32Api.E_NOTIMPL, string.Empty);
      }
    }

    public decimal MoneyBeingInLimbo
    {
      get
      {
				// not implemented
				throw new Win32Exception(k_Win32Api.E_NOTIMPL, string.Empty);
      }
    }

    public bool Volatile
    {
      get
      {
				// not implemented
				throw new Win32Exception(k_Win32Api.E_NOTIMPL, string.Empty);
      }
    }

    public decimal CheckChange(decimal amount)
    {
			// not implemented
			throw new Win32Exception(k_Win32Api.E_NOTIMPL, string.Empty);
		}

    public void DebitTrial(decimal amount)
    {
			// not implemented
			throw new Win32Exception(k_Win32Api.E_NOTIMPL, string.Empty);
		}

    public void EnterPullMode(decimal amount)
    {
			// not implemented
			throw new Win32Exception(k_Win32Api.E_NOTIMPL, string.Empty);
		}

    public void ExitPullMode(bool avb_EatMoney)
    {
			// not implemented
			throw new Win32Exception(k_Win32Api.E_NOTIMPL, string.Empty);
		}

    public void PayOutChange(decimal amount)
    {
			// not implemented
			throw new Win32Exception(k_Win32Api.E_NOTIMPL, string.Empty);
		}

    #endregion


    #region ISiteCashEscrowDevice

    public int CoinCount
    {
      get
      {
        return mk_EscrowList.Count;
      }
    }

    public bool EscrowEnabled
    {
      get
      {
        // Escrow counts as enabled only when both the device and escrow are enabled in settings.
        return (mk_Settings.mb_Enabled && mk_Settings.mb_EscrowEnabled);
      }
    }

    public bool SequentialReturn
    {
      get
      {
        return true;
      }
    }

    public bool SingleReturn
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Single slots cannot be accepted; only AcceptAll routes notes.
    /// </summary>
    public void Accept(int al_SlotNumber)
    {
			// not implemented
			throw new Win32Exception(k_Win32Api.E_FAIL, string.Empty);
		}

    /// <summary>
    /// Only queues the command. The worker passes it to the device on its next poll, about one poll
    /// interval later.
    /// </summary>
    public void AcceptAll()
    {
      lock (this)
      {
        mk_EscrowCommanList.Add(e_EscrowAction.Accept);
      }
    }

    public decimal GetCoinValue(int al_SlotNumber)
    {
      // A slot number equal to or above the number of escrowed notes yields E_INVALIDARG.
      if (mk_EscrowList.Count <= al_SlotNumber)
      {
        throw new Win32Exception(k_Win32Api.E_INVALIDARG, string.Empty);
      }

      // Stored values are in ten-thousandths, so for example 50000 becomes 5.
      return (mk_Settings.mk_CoinOrBillSettings[mk_EscrowList[al_SlotNumber].mi_Index].mr_Value / 10000m);
    }

    public void Reject(int al_SlotNumber)
    {
			// not implemented
			throw new Win32Exception(k_Win32Api.E_FAIL, string.Empty);
		}

    public void RejectAll()
    {
      lock (this)
      {
        mk_EscrowCommanList.Add(e_EscrowAction.Reject);
      }
    }

    // ISiteCashEscrowDevice2
    public string GetNoteHtmlString(int ai_Index)
    {
      // Note indices run from 0 to 15, matching the 16 entries assumed in the settings array.
      if (ai_Index < 0 || ai_Index > 15)
      {
        throw new Win32Exception(k_Win32Api.E_INVALIDARG, string.Empty);
      }

      // Returns an img tag when an image file is configured and the bare description otherwise.
      // Returns an empty string when the device is disabled or has no note settings.
      if (mk_Settings.mb_Enabled && mk_Settings.mk_CoinOrBillSettings != null)
      {
        k_Settings.k_CoinOrBill lk_EcashSetting = mk_Settings.mk_CoinOrBillSettings[ai_Index];

        if (lk_EcashSetting.ms_ImageFilename.Length > 0)
          return String.Format("<img src=\"{0}\" alt=\"{1}\">", lk_EcashSetting.ms_ImageFilename, lk_EcashSetting.ms_Description);
        else
          return lk_EcashSetting.ms_Description;
      }
      return "";
    }

    public bool IsImageTagAvailable(int ai_Index)
    {
      if (ai_Index < 0 || ai_Index > 15)
      {
        throw new Win32Exception(k_Win32Api.E_INVALIDARG, string.Empty);
      }

      if (!mk_Settings.mb_Enabled || mk_Settings.mk_CoinOrBillSettings == null)
      {
        return false;
      }

      return (mk_Settings.mk_CoinOrBillSettings[ai_Index].ms_ImageFilename.Length > 0);
    }

    public bool IsNoteEnabled(int ai_Index)
    {
      if (ai_Index < 0 || ai_Index > 15)
      {
        throw new Win32Exception(k_Win32Api.E_INVALIDARG, string.Empty);
      }

      if (!mk_Settings.mb_Enabled || mk_Settings.mk_CoinOrBillSettings == null)
      {
        return false;
      }

      // A note counts as enabled only if it is both enabled and available in its settings entry.
      return (mk_Settings.mk_CoinOrBillSettings[ai_Index].mb_Enabled && mk_Settings.mk_CoinOrBillSettings[ai_Index].mb_Available);
    }

    public string GetNoteDescription(int ai_Index)
    {
      if (ai_Index < 0 || ai_Index > 15)
      {
        throw new Win32Exception(k_Win32Api.E_INVALIDARG, string.Empty);
      }

      if (!mk_Settings.mb_Enabled || mk_Settings.mk_CoinOrBillSettings == null)
      {
        return "";
      }
      return mk_Settings.mk_CoinOrBillSettings[ai_Index].ms_Description;
    }
    #endregion

    #region Helpers

    private void SetErrorCode(k_SiteCashErrors.e_Error ae_ErrorCode)
    {
      lock (this)
      {
        me_LastErrorCode = ae_ErrorCode;
      }
    }

    /// <summary>
    /// Waits up to ai_Timeout milliseconds for the worker to see the stop flag. Only if it has not
    /// finished is it aborted. The thread reference is cleared in both cases, so Activate can start
    /// a new worker.
    /// </summary>
    private void Abort(Int32 ai_Timeout)
    {
      if (mk_Thread != null)
      {
        mb_StoppingEvent = true;
        // Give it some time to gracefully exit, hard breakup after timeout
        if (!mk_Thread.Join(ai_Timeout))
        {
          mk_Thread.Abort();
          // The aborted worker never resets the flag, so it is reset here for the next Activate.
          mb_StoppingEvent = false;
        }
        mk_Thread = null;
      }
    }

    protected void RunProc()
    {
      bool lb_WasOpen = false;
      bool lb_DoLoop = true;
      e_EscrowAction le_EscrowAction;

      // Zero is passed before the first iteration, whereas a lost connection later passes 1.
      mk_Device.SetRetryTime(0);

      while (lb_DoLoop)
      {
        try
        {
          // The flag is cleared here so that a later Activate starts with a fresh worker loop.
          if (mb_StoppingEvent) 
          {
            mb_StoppingEvent = false;
            lb_DoLoop = false;
            break;
          }
					Thread.Sleep(mi_PollInterval);
				}
        catch (Exception ex)
        {
          // An exception during the sleep ends the worker. mk_Thread stays set, so Active keeps
          // reporting true until Abort runs.
          this.ReportNotification(ex.Message);
          lb_DoLoop = false;
          break;
        }

        try
        {
          // While the device reports a pause, the whole iteration is skipped, including error
          // reset and command routing.
          if (mk_Device.CheckPaused())
          {
            continue;
          }

          // The error code is reset on every unpaused poll. ErrorCode therefore shows only the
          // outcome of the latest iteration.
          SetErrorCode(k_SiteCashErrors.e_Error.NoError);

          if (!mk_Device.IsInitialized)
          {
            // Currently not initialised
            if (!mk_Device.IsRetryTime(true))
            {
              continue;
            }

            // The open state is recorded before Init so that an init failure on an already open
            // device can be reported and cleaned up.
            lb_WasOpen = mk_Device.IsOpen;
            if (mk_Device.Init())
            {
              ReportNotification((mk_Device.CapDeviceType ? mk_Device.DeviceType : "Device")
                                  + " successfully initialized.");
            }
            else
            {
              // The first failed attempt does not set an error code; only later failures report
              // CannotInitDevice to the host.
              if (mk_Device.InitRetryCount > 1)
              {
                SetErrorCode(k_SiteCashErrors.e_Error.CannotInitDevice);
              }

              if (lb_WasOpen)
              {
                ReportError(k_SiteCashErrors.GetErrorString(k_SiteCashErrors.e_Error.CannotInitDevice));

                // The device is closed here only when no port name is known.
                if (String.IsNullOrEmpty(mk_Device.DevicePortName))
                {
                  mk_Device.Close();
                }
              }
              continue;
            }
          }
          else if (!mk_Device.IsAlive)
          {
            // error case, device initialized but not responding
            SetErrorCode(k_SiteCashErrors.e_Error.DeviceNotConnected);
            // After a lost connection, the port is discarded and the device is closed. Pending
            // commands and escrowed notes are dropped, and SetRetryTime(1) schedules a
            // reinitialization through the not-initialized branch.
            ReportError("Connection lost when reading credit events");

            // discard serial port
            mk_Device.DiscardSerialPort();
            mk_Device.Exit();

            // device not responding -> should be reset
            lock (this)
            {
              mk_EscrowCommanList.Clear();
              mk_EscrowList.Clear();
              mk_Device.SetRetryTime(1);
            }
            continue;
          }

          // Escrow stands for no command. Only the first queued command is used; for example,
          // AcceptAll followed by RejectAll within one poll routes only Accept.
          le_EscrowAction = e_EscrowAction.Escrow;
          lock (this)
          {
            if (mk_EscrowCommanList.Count > 0)
            {
              le_EscrowAction = mk_EscrowCommanList[0];
              mk_EscrowCommanList.Clear();
            }
          }

          if (le_EscrowAction != e_EscrowAction.Escrow)
          {
            // Route receives true for Accept and false for Reject.
            mk_Device.Route((e_EscrowAction.Accept == le_EscrowAction));
          }
        }
        catch (Exception ex)
        {
          // Other exceptions are only logged, and the loop keeps polling.
          this.ReportError("Exception: " + ex.Message);
        }
      }

      // The device is closed whenever the loop ends, whether on a stop request or after a sleep
      // failure.
      mk_Device.Exit();
    }

    /// <summary>
    /// e_LogLevel is cast to short as the log's severity argument.
    /// </summary>
    private void Report(string as_Message, e_LogLevel ae_Level)
    {
      object lk_Parameters = null;
      if (mk_LogFile != null)
      {
        // Messages are logged with the fixed id 2107 and the source name "IXRIFEN EBDS".
        mk_LogFile.Write(2107, (short)ae_Level, "IXRIFEN EBDS", as_Message, ref lk_Parameters);
      }
    }

    void ReportWarning(string as_Msg)
    {
      Report(as_Msg, e_LogLevel.Warning);
    }

    void ReportError(string as_Msg)
    {
      Report(as_Msg, e_LogLevel.Error);
    }

    void ReportNotification(string as_Msg)
    {
      Report(as_Msg, e_LogLevel.Info);
    }

    private void NotifyAction(int ai_Index, e_EscrowAction ae_Action, string as_Item)
    {
      // The order of this array must match the e_EscrowAction values, because it is indexed by
      // them.
      string[] lo_Action = { "Accepted", "Rejected", "Escrowed" };

      // The 0 to 15 range check stops only Escrow notifications. For Accept and Reject, a negative
      // index means all escrowed notes.
      if (ai_Index > 15 || ai_Index < 0)
      {
        if (ae_Action == e_EscrowAction.Escrow)
        {
          string ls_Msg = String.Format("Notify{0}{1}: Invalid {0}-Index: {2}, valid: 0-15", as_Item, lo_Action[(int)ae_Action], ai_Index);
          ReportError(ls_Msg);
          return;
        }
      }

      decimal ld_Value = 0;
      switch (ae_Action)
      {
        case e_EscrowAction.Accept:
          lock (this)
          {
            // With a negative index, the total of all escrowed notes is credited. For example,
            // escrowed entries of 50000 and 100000 give 5 + 10 = 15.
            if (ai_Index < 0)
            {
              foreach (k_EscrowItem loItem in mk_EscrowList)
              {
                ld_Value += mk_Settings.mk_CoinOrBillSettings[loItem.mi_Index].mr_Value / 10000m;
              }
            }
            else
            {
              ld_Value = mk_Settings.mk_CoinOrBillSettings[ai_Index].mr_Value / 10000m;
            }
            // Accepting always empties the escrow list, so CoinCount drops to 0.
            mk_EscrowList.Clear();
          }
          if (OnInpayment != null)
          {
            OnInpayment(ld_Value);
          }
          break;

        // The note is added to the escrow list before OnEscrowed fires, so handlers already see it
        // in CoinCount and GetCoinValue.
        case e_EscrowAction.Escrow:
          ld_Value = mk_Settings.mk_CoinOrBillSettings[ai_Index].mr_Value / 10000m;
          lock (this)
          {
            mk_EscrowList.Add(new k_EscrowItem(ai_Index, ld_Value));
          }
          if (OnEscrowed != null)
          {
            OnEscrowed(ld_Value);
          }
          else
          {
            // Without an OnEscrowed subscriber, nothing is kept in escrow.
            mk_EscrowList.Clear();
          }
          break;

        case e_EscrowAction.Reject:
          lock (this)
          {
            // Rejecting all with an empty escrow list returns before any log message. A
            // negative-index reject also totals the escrowed values, which are used only for the
            // log text.
            if (mk_EscrowList.Count == 0 && ai_Index < 0)
            {
              return;
            }

            if (ai_Index < 0)
            {
              foreach (k_EscrowItem item in mk_EscrowList)
              {
                ld_Value += mk_Settings.mk_CoinOrBillSettings[item.mi_Index].mr_Value / 10000m;
              }
            }
            mk_EscrowList.Clear();
          }
          break;
      }
      {
        string ls_Msg = "";
        if (ai_Index < 0)
        {
          // Invariant culture with an empty currency symbol makes {1:C} print a bare amount with
          // two decimals. The result reads, for example, "Note(s) of total value 15.00 was
          // accepted".
          System.Globalization.CultureInfo loCurCult = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.InvariantCulture.Clone();
          loCurCult.NumberFormat.CurrencySymbol = "";
          ls_Msg = String.Format(loCurCult, "{0}(s) of total value {1:C} was {2}", as_Item, ld_Value, lo_Action[(int)ae_Action].ToLower());
        }
        else
        {
          // d2 pads the index to two digits, giving for example "Note 03: '<description>' was
          // escrowed".
          ls_Msg = String.Format("{0} {1:d2}: '{2}' was {3}", 
                               as_Item,
                               ai_Index,
                               mk_Settings.mk_CoinOrBillSettings[ai_Index].ms_Description, 
                               lo_Action[(int)ae_Action].ToLower());
        }
        ReportNotification(ls_Msg);
      }

    }

    private void NotifyNoteEscrowed(int ai_NoteIndex)
    {
      NotifyAction(ai_NoteIndex, e_EscrowAction.Escrow, "Note");
    }

    private void NotifyNoteAccepted(int ai_NoteIndex)
    {
      NotifyAction(ai_NoteIndex, e_EscrowAction.Accept, "Note");
    }

    private void NotifyNoteRejected(int ai_NoteIndex)
    {
      NotifyAction(ai_NoteIndex, e_EscrowAction.Reject, "Note");
    }

    /// <summary>
    /// Commands the device asks to repeat join the same queue as AcceptAll and RejectAll and are
    /// routed on the next poll.
    /// </summary>
    private void NotifyRepeatCommand(e_EscrowAction ae_Action)
    {
      lock (this)
      {
        mk_EscrowCommanList.Add(ae_Action);
      }
    }
    #endregion
  }
}
