// Stand-in for the bill acceptor itself, part of the MPOST stand-in: no acceptor is wired to this
// machine, so the example and the tests plug simulated devices into port names, insert notes into
// them and signal device conditions. An Acceptor opened on a port talks to the device plugged there.
using System;
using System.Collections.Generic;

namespace MPOST
{
  /// <summary>
  /// The device side: the simulated acceptors plugged into this machine's ports.
  /// </summary>
  public static class k_Simulator
  {
    /// <summary>
    /// One plugged device and the acceptor that has its port open, if any.
    /// </summary>
    internal class r_Device
    {
      internal string ms_DeviceType;
      internal string ms_SerialNumber;
      internal int mi_Revision;
      internal Bill[] mr_BillValues;
      internal bool mb_FailNextCommand;
      internal Acceptor mk_Acceptor;
    }

    private static readonly Dictionary<string, r_Device> mk_Devices = new Dictionary<string, r_Device>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Plugs a device into a port: its product code, serial number, revision (123 reads as 12.3)
    /// and the bill values of one country, in the order of the device's value table.
    /// </summary>
    public static void Plug(string as_Port, string as_DeviceType, string as_SerialNumber, int ai_Revision, string as_Country, params double[] ad_Values)
    {
      Unplug(as_Port);
      r_Device lr_Device = new r_Device();
      lr_Device.ms_DeviceType = as_DeviceType;
      lr_Device.ms_SerialNumber = as_SerialNumber;
      lr_Device.mi_Revision = ai_Revision;
      lr_Device.mr_BillValues = new Bill[ad_Values.Length];
      for (int li = 0; li < ad_Values.Length; li++)
      {
        lr_Device.mr_BillValues[li] = new Bill(as_Country, ad_Values[li]);
      }
      lock (mk_Devices)
      {
        mk_Devices[as_Port] = lr_Device;
      }
    }

    /// <summary>
    /// Pulls the device out of its port; the acceptor that had it open loses the connection.
    /// </summary>
    public static void Unplug(string as_Port)
    {
      r_Device lr_Device;
      lock (mk_Devices)
      {
        if (!mk_Devices.TryGetValue(as_Port, out lr_Device)) return;
        mk_Devices.Remove(as_Port);
      }
      Acceptor lk_Acceptor = lr_Device.mk_Acceptor;
      if (lk_Acceptor != null) lk_Acceptor.Drop(lr_Device);
    }

    /// <summary>
    /// Feeds a note of the given value into the device. False when the note is not taken: no
    /// acceptor has the device open, or the device is busy with another note.
    /// </summary>
    public static bool Insert(string as_Port, double ad_Value)
    {
      Acceptor lk_Acceptor = OpenedBy(as_Port);
      return lk_Acceptor != null && lk_Acceptor.ReadNote(ad_Value);
    }

    /// <summary>
    /// Signals a device condition: JamDetected, Cheated, CashBoxRemoved, CashBoxAttached,
    /// StackerFull, StallDetected, FailureDetected, InvalidCommand, CashBoxCleanliness (the value is
    /// the cleanliness level), PUPEscrow (the value is the note held at power up) or
    /// SendMessageFailure (the next escrow command gets no reply). False when no acceptor has the
    /// device open.
    /// </summary>
    public static bool Signal(string as_Port, string as_Condition, double ad_Value = 0)
    {
      Acceptor lk_Acceptor = OpenedBy(as_Port);
      if (lk_Acceptor == null) return false;
      if (as_Condition == "SendMessageFailure")
      {
        Find(as_Port).mb_FailNextCommand = true;
        return true;
      }
      lk_Acceptor.RaiseCondition(as_Condition, ad_Value);
      return true;
    }

    internal static r_Device Find(string as_Port)
    {
      lock (mk_Devices)
      {
        r_Device lr_Device;
        return mk_Devices.TryGetValue(as_Port, out lr_Device) ? lr_Device : null;
      }
    }

    private static Acceptor OpenedBy(string as_Port)
    {
      r_Device lr_Device = Find(as_Port);
      return lr_Device == null ? null : lr_Device.mk_Acceptor;
    }

    /// <summary>
    /// Gives the device plugged into the port to the acceptor, unless none is plugged there or
    /// another acceptor holds the port.
    /// </summary>
    internal static r_Device Connect(string as_Port, Acceptor ak_Acceptor)
    {
      lock (mk_Devices)
      {
        r_Device lr_Device;
        if (!mk_Devices.TryGetValue(as_Port, out lr_Device)) return null;
        if (lr_Device.mk_Acceptor != null && lr_Device.mk_Acceptor != ak_Acceptor) return null;
        lr_Device.mk_Acceptor = ak_Acceptor;
        return lr_Device;
      }
    }

    internal static void Release(r_Device ar_Device, Acceptor ak_Acceptor)
    {
      lock (mk_Devices)
      {
        if (ar_Device.mk_Acceptor == ak_Acceptor) ar_Device.mk_Acceptor = null;
      }
    }
  }
}
