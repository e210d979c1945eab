// Stand-in for the bill acceptor vendor's MPOST library: the enums, records, event arguments and
// event handler delegates that the plug-in uses. No registry serves the real library.
using System;

namespace MPOST
{
  /// <summary>
  /// The acceptor's state; Idling is the resting state of a connected device.
  /// </summary>
  public enum State
  {
    Disconnected,
    Connecting,
    Idling,
    Accepting,
    Escrow,
    Stacking,
    Returning,
    Rejected,
    PupEscrow,
    Stalled,
    Failed,
    CalibrateStart,
    Calibrating,
    DownloadStart,
    DownloadRestart,
    Downloading,
  }

  /// <summary>
  /// How the device treats a note found in its path at power up.
  /// </summary>
  public enum PowerUp
  {
    A,
  }

  public enum DocumentType
  {
    None,
    Bill,
  }

  /// <summary>
  /// One entry of the device's bill value table.
  /// </summary>
  public class Bill
  {
    public Bill(string as_Country, double ad_Value)
    {
      Country = as_Country;
      Value = ad_Value;
    }

    public string Country { get; private set; }
    public double Value { get; private set; }
  }

  /// <summary>
  /// The serial transport; the simulated device needs no port, so it is never open.
  /// </summary>
  public class EBDS_SerialPort
  {
    public bool IsOpen
    {
      get { return false; }
    }
  }

  public class CashBoxCleanlinessEventArgs : EventArgs
  {
    public CashBoxCleanlinessEventArgs(int ai_Value)
    {
      Value = ai_Value;
    }

    public int Value { get; private set; }
  }

  /// <summary>
  /// A command sent to the device.
  /// </summary>
  public class AcceptorMessage
  {
    public AcceptorMessage(string as_Description, byte[] ar_Payload, bool ab_IsNoReplyExpected)
    {
      Description = as_Description;
      Payload = ar_Payload;
      IsNoReplyExpected = ab_IsNoReplyExpected;
    }

    public string Description { get; private set; }
    public byte[] Payload { get; private set; }
    public bool IsNoReplyExpected { get; private set; }
  }

  public class AcceptorMessageEventArgs : EventArgs
  {
    public AcceptorMessageEventArgs(AcceptorMessage ak_Msg)
    {
      Msg = ak_Msg;
    }

    public AcceptorMessage Msg { get; private set; }
  }

  public delegate void CashBoxCleanlinessEventHandler(object sender, CashBoxCleanlinessEventArgs e);
  public delegate void CashBoxRemovedEventHandler(object sender, EventArgs e);
  public delegate void CashBoxAttachedEventHandler(object sender, EventArgs e);
  public delegate void CheatedEventHandler(object sender, EventArgs e);
  public delegate void ConnectedEventHandler(object sender, EventArgs e);
  public delegate void DisconnectedEventHandler(object sender, EventArgs e);
  public delegate void ErrorOnSendMessageEventHandler(object sender, AcceptorMessageEventArgs e);
  public delegate void EscrowEventHandler(object sender, EventArgs e);
  public delegate void FailureDetectedEventHandler(object sender, EventArgs e);
  public delegate void InvalidCommandEventHandler(object sender, EventArgs e);
  public delegate void JamDetectedEventHandler(object sender, EventArgs e);
  public delegate void PUPEscrowEventHandler(object sender, EventArgs e);
  public delegate void RejectedEventHandler(object sender, EventArgs e);
  public delegate void ReturnedEventHandler(object sender, EventArgs e);
  public delegate void StackedEventHandler(object sender, EventArgs e);
  public delegate void StackerFullEventHandler(object sender, EventArgs e);
  public delegate void StallDetectedEventHandler(object sender, EventArgs e);
}
