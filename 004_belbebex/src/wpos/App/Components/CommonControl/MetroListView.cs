/*
 * A ListView that forces its scroll bars shown or hidden according to SB_HORZ and SB_VERT. It does
 * this on every window message, but only in List and Details views. It calls user32 ShowScrollBar
 * before the default message handling.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.CommonControl
{
    public class MetroListView : ListView
    {
        [DllImport("user32.dll")]
        public static extern int ShowScrollBar(IntPtr hWnd, int iBar, int bShow);
        public bool SB_HORZ { get; set; }
        public bool SB_VERT { get; set; }
        protected override void WndProc(ref Message m)
        {
            // Reapplying the setting on each message keeps the requested state in force whatever
            // the native control did since the last message. Other views are left untouched.
            if (this.View == System.Windows.Forms.View.List)
            {
                // iBar 1 is the Win32 vertical bar and 0 the horizontal. Convert.ToInt32 turns
                // true/false into the 1/0 that bShow expects.
                ShowScrollBar(this.Handle, 1, Convert.ToInt32(SB_VERT));
                ShowScrollBar(this.Handle, 0, Convert.ToInt32(SB_HORZ));
            }

            if (this.View == System.Windows.Forms.View.Details)
            {
                ShowScrollBar(this.Handle, 1, Convert.ToInt32(SB_VERT));
                ShowScrollBar(this.Handle, 0, Convert.ToInt32(SB_HORZ));
            }
            base.WndProc(ref m);
        }
    }
}
