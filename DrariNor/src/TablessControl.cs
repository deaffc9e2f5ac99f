using System;
using System.Drawing;

using System.Windows.Forms;

namespace DrariNor
{
  /// <summary>
  /// TabControl with no visible headers. Pages change only when code sets SelectedTab.
  /// </summary>
  class TablessControl : TabControl
  {
    /// <summary>
    /// The pages fill the control. Mono lays pages out by this rectangle and never sends the
    /// message answered below; on Windows that message already gives this rectangle.
    /// </summary>
    public override Rectangle DisplayRectangle
    {
      get { return ClientRectangle; }
    }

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
