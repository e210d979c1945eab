using Xunit;

namespace ELLARIX.Tests
{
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
        Assert.Contains("Note 02: '20 Euro' was accepted", lk_Host.Log);
      }
    }
  }
}
