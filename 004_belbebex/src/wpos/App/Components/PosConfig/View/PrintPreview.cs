/*
 * Draws a list of text lines as a preview. Assigning ps stores the list and invalidates the
 * control, and OnPaint then draws each entry's str at its own fontsize, in CurrColor, offset by
 * LeftMargin. Changing CurrColor or LeftMargin does not repaint by itself.
 */
using log4net;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace belbebex.wpos.App.Components.PosConfig.View
{
    public class PrintPreview : UserControl
    {
        private List<PosPrintSize> _ps;
        public List<PosPrintSize> ps
        {
            get { return _ps; }
            set { _ps = value; this.Invalidate(); }
        }
        public Color CurrColor = Color.Black;
        /// <summary>
        /// This is doubled before use: 5 puts the text at x = 10 + 10 = 20.
        /// </summary>
        public int LeftMargin;
        public PrintPreview()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = true;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                if (_ps != null)
                {
                    for (int i = 0; i < _ps.Count; i++)
                    {
                        Font ft = new Font("宋体", _ps[i].fontsize, FontStyle.Regular);
                        int left = 10;
                        // Rows use a fixed 15-pixel step whatever the font size, so row 3 is drawn
                        // at y = 45.
                        Point p = new Point(left + LeftMargin * 2, i * 15);
                        g.DrawString(ps[i].str, ft, new SolidBrush(CurrColor), p);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while drawing, such as an invalid font size, are logged here instead of
                // leaving OnPaint.
                _log.Error("绘制异常。", ex);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        private static readonly ILog _log = LogManager.GetLogger(typeof(PrintPreview));
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PrintPreview";
            this.Size = new System.Drawing.Size(150, 261);
            this.ResumeLayout(false);
        }
#endregion
    }
}
