using System;

using System.Windows.Forms;

namespace DrariNor
{
  /// <summary>
  /// TabControl with no visible headers. Pages change only when code sets SelectedTab.
  /// </summary>
  class TablessControl : TabControl
  {
    protected override void WndProc(ref Message m)
    {
      // Hide the tab headers
      if (m.Msg == 0x1328)
      {
        m.Result = (IntPtr)1;
      }
      else
      {
        base.WndProc(ref m);
      }
    }
  }
}
