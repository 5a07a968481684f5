using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.pos.ui.UserControls
{
    /// <summary>
    /// 翻页按钮：左半边“上一页”，右半边“下一页”，点击时分别触发 PrePageClick / NextPageClick
    /// </summary>
    public class UCTurnPage : ControlBase
    {
        [Description("上一页")]
        [Category("自定义")]
        public event EventHandler PrePageClick;

        [Description("下一页")]
        [Category("自定义")]
        public event EventHandler NextPageClick;

        public UCTurnPage()
        {
            this.ForeColor = Color.White;
            this.Cursor = Cursors.Hand;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle client = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            int half = client.Width / 2;
            Rectangle pre = new Rectangle(client.Left, client.Top, half, client.Height);
            Rectangle next = new Rectangle(client.Left + half, client.Top, client.Width - half, client.Height);
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
            TextRenderer.DrawText(e.Graphics, "∧", Font, pre, ForeColor, flags);
            TextRenderer.DrawText(e.Graphics, "∨", Font, next, ForeColor, flags);
            using (Pen pen = new Pen(Color.FromArgb(120, ForeColor)))
            {
                e.Graphics.DrawLine(pen, next.Left, client.Top + client.Height / 4, next.Left, client.Bottom - client.Height / 4);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (e.X < Width / 2)
            {
                PrePageClick?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                NextPageClick?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
