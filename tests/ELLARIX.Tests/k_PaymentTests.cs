/*
 * Checks note handling through k_Host on ports 2 to 5: direct payment with escrow off, rejection
 * of a disabled value, holding a note in escrow and then stacking or returning it, and an escrow
 * command sent again after a send failure. With escrow off the tests assert right after Insert,
 * while the accept and return paths poll with WaitFor because AcceptAll and RejectAll complete on
 * the worker.
 */
using System.ComponentModel;
using Xunit;

namespace ELLARIX.Tests
{
  /// <summary>
  /// Notes read by the device, with and without escrow.
  /// </summary>
  public class k_PaymentTests
  {
    [Fact]
    public void NoteWithoutEscrowIsStackedAndPaid()
    {
      using (k_Host lk_Host = new k_Host(2, false))
      {
        lk_Host.Activate();
        Assert.True(MPOST.k_Simulator.Insert(lk_Host.ms_Port, 20));
        Assert.Equal(20m, lk_Host.md_Paid);
        Assert.Equal(0m, lk_Host.md_Escrowed);
        // Note numbers in the log are zero-based, so 20, the third table entry, is logged as Note
        // 02.
        Assert.Contains("[20] IXRIFEN EBDS: Note 02: '20 Euro' was accepted", lk_Host.Log);
      }
    }

    [Fact]
    public void NoteNotEnabledIsRejected()
    {
      using (k_Host lk_Host = new k_Host(3, false))
      {
        lk_Host.Activate();
        // 500 is in the device table, but position 7 is disabled in the settings, so the note is
        // refused.
        MPOST.k_Simulator.Insert(lk_Host.ms_Port, 500);
        Assert.Equal(0m, lk_Host.md_Paid);
        Assert.Contains("Bill rejected.", lk_Host.Log);
        // Acceptance is on again after a rejection.
        MPOST.k_Simulator.Insert(lk_Host.ms_Port, 5);
        // After the rejection acceptance is enabled again, so the next note, 5, is paid.
        Assert.Equal(5m, lk_Host.md_Paid);
      }
    }

    [Fact]
    public void EscrowedNoteIsHeldThenAcceptedOrReturned()
    {
      using (k_Host lk_Host = new k_Host(4, true))
      {
        Assert.True(lk_Host.mk_Plugin.EscrowEnabled);
        Assert.False(lk_Host.mk_Plugin.SingleReturn);
        Assert.True(lk_Host.mk_Plugin.SequentialReturn);
        lk_Host.Activate();

        MPOST.k_Simulator.Insert(lk_Host.ms_Port, 50);
        Assert.Equal(50m, lk_Host.md_Escrowed);
        // The held note is listed as the coin at index 0; an index beyond CoinCount throws
        // Win32Exception.
        Assert.Equal(1, lk_Host.mk_Plugin.CoinCount);
        Assert.Equal(50m, lk_Host.mk_Plugin.GetCoinValue(0));
        Assert.Throws<Win32Exception>(() => lk_Host.mk_Plugin.GetCoinValue(1));
        Assert.Equal(0m, lk_Host.md_Paid);

        // A second note is not drawn in while the first is held.
        Assert.False(MPOST.k_Simulator.Insert(lk_Host.ms_Port, 20));
        Assert.Equal(50m, lk_Host.md_Escrowed);
        Assert.Equal(1, lk_Host.mk_Plugin.CoinCount);
        Assert.DoesNotContain("Bill rejected.", lk_Host.Log);

        lk_Host.mk_Plugin.AcceptAll();
        k_Host.WaitFor(() => lk_Host.md_Paid == 50m);
        Assert.Equal(0, lk_Host.mk_Plugin.CoinCount);

        // Insert is retried until the device takes notes again after the stack.
        k_Host.WaitFor(() => MPOST.k_Simulator.Insert(lk_Host.ms_Port, 10));
        Assert.Equal(1, lk_Host.mk_Plugin.CoinCount);
        lk_Host.mk_Plugin.RejectAll();
        // The returned 10 is logged as Note 01 and adds nothing to md_Paid.
        k_Host.WaitFor(() => lk_Host.Log.Contains("Note 01: '10 Euro' was rejected"));
        Assert.Equal(0, lk_Host.mk_Plugin.CoinCount);
        Assert.Equal(50m, lk_Host.md_Paid);
      }
    }

    [Fact]
    public void FailedEscrowCommandIsRepeated()
    {
      using (k_Host lk_Host = new k_Host(5, true))
      {
        lk_Host.Activate();
        MPOST.k_Simulator.Insert(lk_Host.ms_Port, 100);
        // The signal makes a send fail; md_Paid still reaching 100 shows the stack command from
        // AcceptAll was sent again, and the failure is logged with the command's name.
        MPOST.k_Simulator.Signal(lk_Host.ms_Port, "SendMessageFailure");
        lk_Host.mk_Plugin.AcceptAll();
        k_Host.WaitFor(() => lk_Host.md_Paid == 100m);
        Assert.Contains("Event: Error in send message. EscrowStack", lk_Host.Log);
      }
    }
  }
}
