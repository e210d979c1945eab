// Stand-in for the bill acceptor vendor's MPOST library: the Acceptor class with the members that
// the plug-in uses. It talks to the simulated device that k_Simulator plugged into the opened port;
// connecting runs on a thread of its own, the other events come on the thread that caused them.
using System;
using System.Threading;

namespace MPOST
{
  public class Acceptor
  {
    private readonly object mk_Lock = new object();
    private k_Simulator.r_Device mr_Device;
    private string ms_PortName = "";
    private State me_State = State.Disconnected;
    private bool mb_EnableAcceptance;
    private bool mb_CleanlinessReporting;
    private bool[] mr_Enables = new bool[0];
    private DocumentType me_DocType = DocumentType.None;
    private Bill mk_Bill;

    public event CashBoxCleanlinessEventHandler OnCashBoxCleanlinessDetected;
    public event CashBoxRemovedEventHandler OnCashBoxRemoved;
    public event CashBoxAttachedEventHandler OnCashBoxAttached;
    public event CheatedEventHandler OnCheated;
    public event ConnectedEventHandler OnConnected;
    public event DisconnectedEventHandler OnDisconnected;
    public event ErrorOnSendMessageEventHandler OnSendMessageFailure;
    public event EscrowEventHandler OnEscrow;
    public event FailureDetectedEventHandler OnFailureDetected;
    public event InvalidCommandEventHandler OnInvalidCommand;
    public event JamDetectedEventHandler OnJamDetected;
    public event PUPEscrowEventHandler OnPUPEscrow;
    public event RejectedEventHandler OnRejected;
    public event ReturnedEventHandler OnReturned;
    public event StackedEventHandler OnStacked;
    public event StackerFullEventHandler OnStackerFull;
    public event StallDetectedEventHandler OnStallDetected;

    /// <summary>
    /// Starts connecting to the device on the port and returns at once; OnConnected or
    /// OnDisconnected tells the result.
    /// </summary>
    public void Open(string as_PortName, PowerUp ae_PowerUp)
    {
      lock (mk_Lock)
      {
        ms_PortName = as_PortName;
        me_State = State.Connecting;
      }
      Thread lk_Thread = new Thread(Connect);
      lk_Thread.IsBackground = true;
      lk_Thread.Start();
    }

    private void Connect()
    {
      k_Simulator.r_Device lr_Device = k_Simulator.Connect(ms_PortName, this);
      lock (mk_Lock)
      {
        // Closed while connecting: the port is given back and nothing is reported.
        if (me_State != State.Connecting)
        {
          if (lr_Device != null) k_Simulator.Release(lr_Device, this);
          return;
        }
        mr_Device = lr_Device;
        me_State = (lr_Device != null) ? State.Idling : State.Disconnected;
        if (lr_Device != null)
        {
          mr_Enables = new bool[lr_Device.mr_BillValues.Length];
          for (int li = 0; li < mr_Enables.Length; li++) mr_Enables[li] = true;
        }
      }
      if (lr_Device != null)
      {
        if (OnConnected != null) OnConnected(this, EventArgs.Empty);
      }
      else if (OnDisconnected != null) OnDisconnected(this, EventArgs.Empty);
    }

    /// <summary>
    /// Ends the connection without raising an event.
    /// </summary>
    public void Close()
    {
      lock (mk_Lock)
      {
        if (mr_Device != null) k_Simulator.Release(mr_Device, this);
        mr_Device = null;
        me_State = State.Disconnected;
        mb_EnableAcceptance = false;
      }
    }

    /// <summary>
    /// The device was pulled out of the port.
    /// </summary>
    internal void Drop(k_Simulator.r_Device ar_Device)
    {
      lock (mk_Lock)
      {
        if (mr_Device != ar_Device) return;
        mr_Device = null;
        me_State = State.Disconnected;
      }
      if (OnDisconnected != null) OnDisconnected(this, EventArgs.Empty);
    }

    public bool Connected
    {
      get { return mr_Device != null; }
    }

    public State DeviceState
    {
      get { return me_State; }
    }

    public string DevicePortName
    {
      get { return ms_PortName; }
    }

    /// <summary>
    /// The CRC-16 (CCITT) of the device's firmware identity; 0 while not connected.
    /// </summary>
    public long DeviceCRC
    {
      get
      {
        k_Simulator.r_Device lr_Device = mr_Device;
        if (lr_Device == null) return 0;
        int li_Crc = 0xFFFF;
        foreach (char lc in lr_Device.ms_DeviceType + lr_Device.ms_SerialNumber + lr_Device.mi_Revision)
        {
          li_Crc ^= (lc & 0xFF) << 8;
          for (int li = 0; li < 8; li++) li_Crc = ((li_Crc & 0x8000) != 0) ? ((li_Crc << 1) ^ 0x1021) & 0xFFFF : (li_Crc << 1) & 0xFFFF;
        }
        return li_Crc;
      }
    }

    /// <summary>
    /// Milliseconds without an answer before the device counts as gone.
    /// </summary>
    public int DisconnectTimeout
    {
      get { return 1000; }
    }

    public bool EnableAcceptance
    {
      get { return mb_EnableAcceptance; }
      set { mb_EnableAcceptance = value; }
    }

    public bool CapBarCodes { get { return false; } }
    public bool CapBookmark { get { return false; } }
    public bool CapCouponExt { get { return false; } }
    public bool CapNoPush { get { return false; } }
    public bool CapEscrowTimeout { get { return false; } }
    public bool CapDevicePaused { get { return false; } }
    public bool CapDeviceType { get { return true; } }
    public bool CapDeviceSerialNumber { get { return true; } }
    public bool CapVariantPN { get { return false; } }

    public bool EnableBarCodes { get; set; }
    public bool EnableBookmarks { get; set; }
    public bool EnableCouponExt { get; set; }
    public bool EnableNoPush { get; set; }
    public bool DevicePaused { get { return false; } }

    public void EnableCashboxCleanlinessReporting()
    {
      mb_CleanlinessReporting = true;
    }

    /// <summary>
    /// Only offered by devices with CapEscrowTimeout, which the simulated one lacks.
    /// </summary>
    public void SpecifyEscrowTimeout(int ai_BillTimeout, int ai_BarcodeTimeout)
    {
      throw new InvalidOperationException("The device has no escrow timeout.");
    }

    public Bill[] BillValues
    {
      get
      {
        k_Simulator.r_Device lr_Device = mr_Device;
        return lr_Device == null ? new Bill[0] : (Bill[])lr_Device.mr_BillValues.Clone();
      }
    }

    public bool[] GetBillValueEnables()
    {
      lock (mk_Lock)
      {
        return (bool[])mr_Enables.Clone();
      }
    }

    public void SetBillValueEnables(ref bool[] ar_Enables)
    {
      lock (mk_Lock)
      {
        for (int li = 0; li < mr_Enables.Length && li < ar_Enables.Length; li++) mr_Enables[li] = ar_Enables[li];
      }
    }

    public DocumentType DocType
    {
      get { return me_DocType; }
    }

    public Bill Bill
    {
      get { return mk_Bill; }
    }

    public string DeviceType
    {
      get { k_Simulator.r_Device lr_Device = mr_Device; return lr_Device == null ? "" : lr_Device.ms_DeviceType; }
    }

    public string DeviceSerialNumber
    {
      get { k_Simulator.r_Device lr_Device = mr_Device; return lr_Device == null ? "" : lr_Device.ms_SerialNumber; }
    }

    public int DeviceRevision
    {
      get { k_Simulator.r_Device lr_Device = mr_Device; return lr_Device == null ? 0 : lr_Device.mi_Revision; }
    }

    public string[] VariantNames
    {
      get { return new string[0]; }
    }

    /// <summary>
    /// Stacks the note held in escrow; OnStacked comes while Bill still tells the note.
    /// </summary>
    public void EscrowStack()
    {
      Route(true);
    }

    /// <summary>
    /// Gives the note held in escrow back; OnReturned follows.
    /// </summary>
    public void EscrowReturn()
    {
      Route(false);
    }

    private void Route(bool ab_Stack)
    {
      k_Simulator.r_Device lr_Device = mr_Device;
      if (lr_Device != null && lr_Device.mb_FailNextCommand)
      {
        // The device did not answer: the note stays in escrow and the command is reported.
        lr_Device.mb_FailNextCommand = false;
        AcceptorMessage lk_Msg = new AcceptorMessage(ab_Stack ? "EscrowStack" : "EscrowReturn", Omnibus(ab_Stack ? (byte)0x20 : (byte)0x40), false);
        if (OnSendMessageFailure != null) OnSendMessageFailure(this, new AcceptorMessageEventArgs(lk_Msg));
        return;
      }
      lock (mk_Lock)
      {
        if (lr_Device == null || (me_State != State.Escrow && me_State != State.PupEscrow)) return;
        me_State = ab_Stack ? State.Stacking : State.Returning;
      }
      if (ab_Stack && OnStacked != null) OnStacked(this, EventArgs.Empty);
      if (!ab_Stack && OnReturned != null) OnReturned(this, EventArgs.Empty);
      lock (mk_Lock)
      {
        me_DocType = DocumentType.None;
        mk_Bill = null;
        if (me_State == State.Stacking || me_State == State.Returning) me_State = State.Idling;
      }
    }

    /// <summary>
    /// An EBDS omnibus command (STX, length, control, three data bytes, ETX, checksum) with the
    /// escrow operation bit in the second data byte.
    /// </summary>
    private static byte[] Omnibus(byte ab_Operation)
    {
      byte[] lr_Msg = { 0x02, 0x08, 0x10, 0x7F, (byte)(0x10 | ab_Operation), 0x10, 0x03, 0x00 };
      for (int li = 1; li < 6; li++) lr_Msg[7] ^= lr_Msg[li];
      return lr_Msg;
    }

    /// <summary>
    /// The device read a note: a value of its table that is enabled is held in escrow while
    /// acceptance is on, any other note is rejected. While the device is not idle (a note held,
    /// stacking or returning) it draws no note in; false then.
    /// </summary>
    internal bool ReadNote(double ad_Value)
    {
      bool lb_Escrow = false;
      lock (mk_Lock)
      {
        if (me_State != State.Idling) return false;
        Bill[] lr_Values = mr_Device == null ? new Bill[0] : mr_Device.mr_BillValues;
        for (int li = 0; li < lr_Values.Length && !lb_Escrow; li++)
        {
          if (lr_Values[li].Value == ad_Value && mr_Enables[li] && mb_EnableAcceptance)
          {
            lb_Escrow = true;
            me_DocType = DocumentType.Bill;
            mk_Bill = lr_Values[li];
          }
        }
        me_State = lb_Escrow ? State.Escrow : State.Rejected;
      }
      if (lb_Escrow)
      {
        if (OnEscrow != null) OnEscrow(this, EventArgs.Empty);
        return true;
      }
      if (OnRejected != null) OnRejected(this, EventArgs.Empty);
      lock (mk_Lock)
      {
        if (me_State == State.Rejected) me_State = State.Idling;
      }
      return true;
    }

    internal void RaiseCondition(string as_Condition, double ad_Value)
    {
      switch (as_Condition)
      {
        case "JamDetected": if (OnJamDetected != null) OnJamDetected(this, EventArgs.Empty); break;
        case "Cheated": if (OnCheated != null) OnCheated(this, EventArgs.Empty); break;
        case "CashBoxRemoved": if (OnCashBoxRemoved != null) OnCashBoxRemoved(this, EventArgs.Empty); break;
        case "CashBoxAttached": if (OnCashBoxAttached != null) OnCashBoxAttached(this, EventArgs.Empty); break;
        case "StackerFull": if (OnStackerFull != null) OnStackerFull(this, EventArgs.Empty); break;
        case "StallDetected": if (OnStallDetected != null) OnStallDetected(this, EventArgs.Empty); break;
        case "FailureDetected": if (OnFailureDetected != null) OnFailureDetected(this, EventArgs.Empty); break;
        case "InvalidCommand": if (OnInvalidCommand != null) OnInvalidCommand(this, EventArgs.Empty); break;
        case "CashBoxCleanliness":
          if (mb_CleanlinessReporting && OnCashBoxCleanlinessDetected != null) OnCashBoxCleanlinessDetected(this, new CashBoxCleanlinessEventArgs((int)ad_Value));
          break;
        case "PUPEscrow":
          lock (mk_Lock)
          {
            me_DocType = DocumentType.Bill;
            mk_Bill = new Bill(mr_Device.mr_BillValues.Length > 0 ? mr_Device.mr_BillValues[0].Country : "", ad_Value);
            me_State = State.PupEscrow;
          }
          if (OnPUPEscrow != null) OnPUPEscrow(this, EventArgs.Empty);
          break;
        default:
          throw new ArgumentException("Unknown device condition: " + as_Condition);
      }
    }
  }
}
