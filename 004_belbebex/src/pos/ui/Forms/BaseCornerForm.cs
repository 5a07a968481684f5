using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using belbebex.pos.ui.Helper;

namespace belbebex.pos.ui.Forms
{
    /// <summary>
    /// 圆角窗体：无边框，按 RadiusWidth 把窗体裁成圆角矩形(随大小变化重新裁剪)
    /// </summary>
    public class BaseCornerForm : Form
    {
        private int _radiusWidth = 10;

        public BaseCornerForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.DoubleBuffered = true;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        [Description("圆角直径，0 为直角")]
        [Category("自定义")]
        public int RadiusWidth
        {
            get { return _radiusWidth; }
            set
            {
                _radiusWidth = value;
                SetWindowRegion();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            SetWindowRegion();
            base.OnLoad(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SetWindowRegion();
        }

        /// <summary>
        /// 改变主题或大小后重新布局：按当前大小重新裁剪圆角区域
        /// </summary>
        protected void ResizeForm()
        {
            SetWindowRegion();
        }

        /// <summary>
        /// 按当前大小设置圆角区域
        /// </summary>
        private void SetWindowRegion()
        {
            if (this.Width <= 0 || this.Height <= 0)
            {
                return;
            }
            using (GraphicsPath path = ControlHelper.CreateRoundedRectPath(new Rectangle(0, 0, this.Width, this.Height), _radiusWidth))
            {
                Region old = this.Region;
                this.Region = new Region(path);
                old?.Dispose();
            }
        }
    }
}
