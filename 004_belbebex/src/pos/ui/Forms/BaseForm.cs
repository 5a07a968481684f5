using System;
using System.Windows.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosMain;

namespace belbebex.pos.ui.Forms
{
    /// <summary>
    /// 普通界面窗体的基类：无边框、最大化的整屏页面，加载时按收银员的主题取 UCNormalTheme 并调用 SetTheme。
    /// 布局（子窗体的设计器在此基础上调整）：顶部标题栏 posTopView1；其下左右和底部留 8 像素边距，
    /// 上方为 pnlTop（默认高度 70，放按钮；不用它的子窗体把高度设为 0），其余为 pnlBody；
    /// pnlBody 内从左到右为 cbLeft、splitLine_V1（默认宽度 0）和 cbBody
    /// </summary>
    public class BaseForm : Form
    {
        protected UCNormalTheme themeInfo;

        protected NewPosTopView posTopView1;
        protected Panel pnlTop;
        protected Panel pnlBody;
        protected ControlBase cbLeft;
        protected SplitLine_V splitLine_V1;
        protected ControlBase cbBody;

        public BaseForm()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.None;
            this.DoubleBuffered = true;
            this.StartPosition = FormStartPosition.Manual;
            this.WindowState = FormWindowState.Maximized;
            // 先用当前主题，OnLoad 时再按控件所在位置取一次
            themeInfo = new UCNormalTheme(belbebex.pos.ui.Theme.CurrentTheme);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Windows 上最大化的窗体 Load 时已是最大化的大小；Mono 下窗口管理器显示后才最大化，
            // 先取屏幕工作区的大小，让 Load 中按尺寸排版的页面（如打印机设置的卡片）按最大化后的大小排
            if (WindowState == FormWindowState.Maximized && Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Bounds = Screen.FromControl(this).WorkingArea;
            }
            themeInfo = belbebex.pos.ui.Theme.UcNormalThemeInfoOf(this);
            SetTheme();
            base.OnLoad(e);
        }

        /// <summary>
        /// 设置主题：默认主题保持设计器的颜色，其它主题换成主题的背景色
        /// </summary>
        protected virtual void SetTheme()
        {
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                this.BackColor = themeInfo.BackColor;
            }
        }

        private void InitializeComponent()
        {
            this.posTopView1 = new NewPosTopView();
            Panel pnlMain = new Panel();
            this.pnlTop = new Panel();
            this.pnlBody = new Panel();
            this.cbLeft = new ControlBase();
            this.splitLine_V1 = new SplitLine_V();
            this.cbBody = new ControlBase();
            pnlMain.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();

            this.posTopView1.Dock = DockStyle.Top;
            this.posTopView1.Height = 47;
            this.posTopView1.Name = "posTopView1";

            pnlMain.BackColor = System.Drawing.Color.Transparent;
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Padding = new Padding(8, 0, 8, 8);
            pnlMain.Controls.Add(this.pnlBody);
            pnlMain.Controls.Add(this.pnlTop);

            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 70;
            this.pnlTop.Name = "pnlTop";

            this.pnlBody.BackColor = System.Drawing.Color.Transparent;
            this.pnlBody.Dock = DockStyle.Fill;
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Controls.Add(this.cbBody);
            this.pnlBody.Controls.Add(this.splitLine_V1);
            this.pnlBody.Controls.Add(this.cbLeft);

            this.cbLeft.Dock = DockStyle.Left;
            this.cbLeft.Width = 0;
            this.cbLeft.Name = "cbLeft";
            this.splitLine_V1.Dock = DockStyle.Left;
            this.splitLine_V1.Width = 0;
            this.splitLine_V1.Name = "splitLine_V1";
            this.cbBody.Dock = DockStyle.Fill;
            this.cbBody.Name = "cbBody";

            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.BackColor = System.Drawing.Color.FromArgb(33, 38, 44);
            this.Controls.Add(pnlMain);
            this.Controls.Add(this.posTopView1);
            this.pnlBody.ResumeLayout(false);
            pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
