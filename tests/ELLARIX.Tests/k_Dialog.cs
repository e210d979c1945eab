using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ELLARIX.Tests
{
  /// <summary>
  /// Works the modal configuration dialog as a user would: the steps run on the dialog's own thread
  /// once it is shown, and must end by clicking OK or Cancel.
  /// </summary>
  internal static class k_Dialog
  {
    internal static void Run(Action ak_Show, Action<Form> ak_Steps)
    {
      Exception lk_Failure = null;
      System.Windows.Forms.Timer lk_Timer = new System.Windows.Forms.Timer();
      lk_Timer.Interval = 100;
      lk_Timer.Tick += (sender, e) =>
      {
        Form lk_Form = null;
        foreach (Form lk_Open in Application.OpenForms)
        {
          if (lk_Open.GetType().Name == "k_ValidationDeviceForm") lk_Form = lk_Open;
        }
        if (lk_Form == null || !lk_Form.Visible) return;
        lk_Timer.Stop();
        try
        {
          ak_Steps(lk_Form);
        }
        catch (Exception ex)
        {
          lk_Failure = ex;
          lk_Form.Close();
        }
      };
      lk_Timer.Start();
      ak_Show();
      lk_Timer.Dispose();
      if (lk_Failure != null) throw lk_Failure;
    }

    internal static T Find<T>(Form ak_Form, string as_Name) where T : Control
    {
      return (T)ak_Form.Controls.Find(as_Name, true)[0];
    }

    internal static void Click(Form ak_Form, string as_Button)
    {
      Find<Button>(ak_Form, as_Button).PerformClick();
    }

    /// <summary>
    /// Keeps the dialog's messages flowing until the condition holds.
    /// </summary>
    internal static void WaitFor(Func<bool> ak_Condition)
    {
      Stopwatch lk_Watch = Stopwatch.StartNew();
      while (!ak_Condition())
      {
        Assert.True(lk_Watch.ElapsedMilliseconds < 10000, "timed out");
        Application.DoEvents();
        Thread.Sleep(20);
      }
    }
  }
}
