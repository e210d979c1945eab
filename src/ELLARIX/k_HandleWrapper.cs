/*
 * Presents a raw window handle as an IWin32Window so dialogs can open with it as their owner.
 */
using System;
using System.Windows.Forms;


namespace ELLARIX
{
  internal class k_HandleWrapper : IWin32Window
  {
    private IntPtr mh_Handle;

    public k_HandleWrapper(IntPtr ah_Handle)
    {
      mh_Handle = ah_Handle;
    }

    public IntPtr Handle
    {
      get
      {
        return mh_Handle;
      }
    }
  }
}
