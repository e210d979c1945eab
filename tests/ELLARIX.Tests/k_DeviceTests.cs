/*
 * Exercises the plug-in's device lifecycle on MPOST.k_Simulator ports: losing and regaining the
 * connection, a worker aborted by Deactivate and started again, ShutDown, the condition messages,
 * a note held at power-up, COM category registration and the error texts. Most tests build a
 * k_Host, which plugs the port, loads the shared settings and collects the log and payments, and
 * dispose it to deactivate and unplug. ShutDownClosesTheDevice and the registry and error-text
 * tests use k_ELLARIX directly. Waits poll with k_Host.WaitFor because the worker reports on its
 * own thread.
 */
using System;
using System.Threading;
using Xunit;

namespace ELLARIX.Tests
{
  /// <summary>
  /// The device's lifecycle and the conditions it reports to the host's log.
  /// </summary>
  public class k_DeviceTests
  {
    [Fact]
    public void LostConnectionIsFoundAndDeviceInitializedAgain()
    {
      // Escrow is off, so any note inserted here is paid at once rather than held.
      using (k_Host lk_Host = new k_Host(6, false))
      {
        Assert.False(lk_Host.mk_Plugin.Active);
        lk_Host.Activate();
        Assert.True(lk_Host.mk_Plugin.Active);

        // Unplugging while active makes the worker report DeviceNotConnected first and
        // CannotInitDevice afterward, and the two waits require that order.
        MPOST.k_Simulator.Unplug(lk_Host.ms_Port);
        k_Host.WaitFor(() => lk_Host.mk_Plugin.ErrorCode == (int)k_SiteCashErrors.e_Error.DeviceNotConnected);
        k_Host.WaitFor(() => lk_Host.mk_Plugin.ErrorCode == (int)k_SiteCashErrors.e_Error.CannotInitDevice);
        Assert.Contains("[40] IXRIFEN EBDS: Connection lost when reading credit events", lk_Host.Log);
        Assert.Contains("Connection lost.", lk_Host.Log);
        // With the port unplugged no note can be drawn in, so Insert returns false.
        Assert.False(MPOST.k_Simulator.Insert(lk_Host.ms_Port, 5));

        MPOST.k_Simulator.Plug(lk_Host.ms_Port, "EBDS-TEST", "SN-1", 123, "EUR", k_Host.mr_Table);
        // Splitting gives one more piece than there are matches, so a length of 3 means a second
        // successful init after Activate's first; the longer 20 s limit leaves time for the worker
        // to try again.
        k_Host.WaitFor(() => lk_Host.Log.Split(new[] { "successfully initialized" }, StringSplitOptions.None).Length == 3, 20000);
        MPOST.k_Simulator.Insert(lk_Host.ms_Port, 10);
        // Asserted right after Insert with no wait, so the payment event has already fired when
        // Insert returns.
        Assert.Equal(10m, lk_Host.md_Paid);

        lk_Host.mk_Plugin.Deactivate();
        Assert.False(lk_Host.mk_Plugin.Active);
      }
    }

    [Fact]
    public void WorkerAbortedByDeactivateIsStartedAgainByActivate()
    {
      // Escrow is on, so the later note is held in md_Escrowed until AcceptAll.
      using (k_Host lk_Host = new k_Host(14, true))
      {
        // The host's log stays busy while the worker reports the init, so Deactivate waits its
        // 500 ms and aborts the worker.
        lock (lk_Host.mk_Log)
        {
          lk_Host.mk_Plugin.Activate();
          // The 3 s sleep lets the worker reach its init report and block on the locked log before
          // Deactivate is called.
          Thread.Sleep(3000);
          lk_Host.mk_Plugin.Deactivate();
        }
        Assert.False(lk_Host.mk_Plugin.Active);

        // The new worker polls again, so the escrowed note is stacked.
        lk_Host.mk_Plugin.Activate();
        // Insert is retried until the new worker has the device taking notes again.
        k_Host.WaitFor(() => MPOST.k_Simulator.Insert(lk_Host.ms_Port, 50));
        k_Host.WaitFor(() => lk_Host.md_Escrowed == 50m);
        lk_Host.mk_Plugin.AcceptAll();
        k_Host.WaitFor(() => lk_Host.md_Paid == 50m);
      }
    }

    [Fact]
    public void ShutDownClosesTheDevice()
    {
      // No k_Host here: Init gets no log, and the test plugs and unplugs COM7 itself.
      MPOST.k_Simulator.Plug("COM7", "EBDS-TEST", "SN-1", 123, "EUR", k_Host.mr_Table);
      k_ELLARIX lk_Plugin = new k_ELLARIX();
      lk_Plugin.Load(Host.k_XmlDom.Wrap(k_Host.Settings(7, false)));
      lk_Plugin.Init(null, null, 0);
      lk_Plugin.Activate();
      // Insert returns true once the activated device takes notes; the same call returning false
      // after ShutDown shows the port was closed.
      k_Host.WaitFor(() => MPOST.k_Simulator.Insert("COM7", 500));
      lk_Plugin.ShutDown();
      Assert.False(lk_Plugin.Active);
      Assert.False(MPOST.k_Simulator.Insert("COM7", 5));
      MPOST.k_Simulator.Unplug("COM7");
    }

    [Fact]
    public void DeviceConditionsAreLogged()
    {
      using (k_Host lk_Host = new k_Host(8, false))
      {
        lk_Host.Activate();
        // Each row pairs a condition the device signals with the text logged for it at level 20.
        string[,] lr_Conditions =
        {
          { "JamDetected", "Bill jammed." },
          { "Cheated", "Cheat activity detected." },
          { "CashBoxRemoved", "Stacker removed." },
          { "CashBoxAttached", "Stacker inserted." },
          { "StackerFull", "Stacker full." },
          { "StallDetected", "Stall detected." },
          { "FailureDetected", "Device failure detected." },
          { "InvalidCommand", "Invalid command detected." },
          { "CashBoxCleanliness", "Cashbox Cleanliness - 2" },
        };
        for (int li = 0; li < lr_Conditions.GetLength(0); li++)
        {
          // Every signal carries 2, and only the cleanliness row puts that value into its text.
          MPOST.k_Simulator.Signal(lk_Host.ms_Port, lr_Conditions[li, 0], 2);
          Assert.Contains("[20] IXRIFEN EBDS: " + lr_Conditions[li, 1], lk_Host.Log);
        }
      }
    }

    [Fact]
    public void NoteHeldAtPowerUpIsReturned()
    {
      using (k_Host lk_Host = new k_Host(9, false))
      {
        lk_Host.Activate();
        // A note held at power-up is logged but not paid, and acceptance goes on: the next 20 is
        // paid.
        MPOST.k_Simulator.Signal(lk_Host.ms_Port, "PUPEscrow", 20);
        Assert.Contains("Power Up with bill in escrow: Bill value= 20", lk_Host.Log);
        Assert.Equal(0m, lk_Host.md_Paid);
        MPOST.k_Simulator.Insert(lk_Host.ms_Port, 20);
        Assert.Equal(20m, lk_Host.md_Paid);
      }
    }

    [Fact]
    public void RegistrationAddsAndRemovesTheDeviceCategory()
    {
      // Registration creates this category subkey under the class's CLSID in HKEY_CLASSES_ROOT and
      // unregistration deletes it, so the test needs write access there.
      string ls_Key = @"CLSID\{84014E94-4AFF-4E6D-99FA-F8A076799876}\Implemented Categories\{58235a6e-3564-11d4-2293-00a0cc20d58c}";
      k_ELLARIX.RegisterFunction(typeof(k_ELLARIX));
      Assert.NotNull(Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(ls_Key));
      k_ELLARIX.UnregisterFunction(typeof(k_ELLARIX));
      Assert.Null(Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(ls_Key));
    }

    [Fact]
    public void ErrorCodesHaveTheirTexts()
    {
      k_ELLARIX lk_Plugin = new k_ELLARIX();
      // Code 11 has its own text, 9 gives the fatal-error text, and a code with no entry, such as
      // 7, is reported with its number.
      Assert.Equal("Cannot initialize Device", lk_Plugin.StringFromErrorCode(11));
      Assert.Equal("unknown fatal error", lk_Plugin.StringFromErrorCode(9));
      Assert.Equal("Unknown Errorcode: 7", lk_Plugin.StringFromErrorCode(7));
    }
  }
}
