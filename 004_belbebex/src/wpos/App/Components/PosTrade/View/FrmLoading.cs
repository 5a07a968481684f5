/*
 * Shows a borderless, 90%-opaque black window, maximized on construction, with a centred panel
 * holding an image, a message label and a cancel button, to cover the screen while other work
 * runs. The public constructors chain into one private constructor that builds the controls, hides
 * the cancel button and stores the message and an optional thread. Show then decides whether the
 * button appears and which callback it runs. OnActivated starts a stored thread that is not alive
 * and logs the call stack when the window has no owner.
 */
using log4net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FontStyle = System.Drawing.FontStyle;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public class FrmLoading : Form
    {
        /// <summary>
        /// Shared by all instances; records activations without an owner and Alt+F4 presses.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmLoading));
        /// <summary>
        /// Set by Show and run by the cancel button; when null, a click does nothing.
        /// </summary>
        Action _cancelAction = null;
        /// <summary>
        /// Set only through the private constructor; when null, OnActivated starts nothing.
        /// </summary>
        private readonly Thread _loadingThread;

        private System.ComponentModel.IContainer components = null;
        private belbebex.pos.ui.Controls.PanelEx panelEx1;
        private belbebex.pos.ui.UserControls.ControlBase pnlCenter;
        private belbebex.pos.ui.UserControls.BtnEx CancelButton;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLoading;

        /// <summary>
        /// 显示加载界面
        /// </summary>
        public FrmLoading()
            : this(null, "正在加载中...")
        {
        }

        /// <summary>
        /// 显示自定义提示的加载界面
        /// </summary>
        /// <param name="content">提示文字</param>
        public FrmLoading(string content)
            : this(null, content)
        {
        }

        /// <summary>
        /// 显示自定义提示的加载界面
        /// </summary>
        /// <param name="loadingThread">等待时执行的线程</param>
        /// <param name="content">提示文字</param>
        FrmLoading(Thread loadingThread, string content = "正在加载中...")
        {
            InitializeComponent();
            //跨线程访问控件异常
            Control.CheckForIllegalCrossThreadCalls = true;
            
            // Hidden here; only Show can make it visible.
            this.CancelButton.Visible = false;
            // init window
            WindowState = FormWindowState.Maximized;

            _loadingThread = loadingThread;
            LoadingText = content;
        }

        /// <summary>
        /// 加载界面的文字
        /// </summary>
        public string LoadingText
        {
            get
            {
                // Reads and writes the label directly, so callers must be on the thread that
                // created the form, because cross-thread checks are switched on in the
                // constructor.
                return this.lblLoading.Text;
            }
            set
            {
                this.lblLoading.Text = value;
            }
        }

        /// <summary>
        /// 主线程显示窗口
        /// </summary>
        public void Show(bool showCancelButton = true, Action cancelAction = null)
        {
            this.BringToFront();
            // Replaces any earlier callback, so a later Show with no action clears it.
            this._cancelAction = cancelAction;
            this.CancelButton.Visible = showCancelButton;
            // Modeless: returns at once while the overlay stays up.
            base.Show();
        }

        private void CloseDialog()
        {
            this.DialogResult = DialogResult.OK;
            // Disposing destroys the window and its child controls, so this instance cannot be
            // shown again.
            this.Dispose();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Activated can fire many times; the IsAlive check keeps a running thread from being
            // started a second time.
            if (_loadingThread != null)
            {
                if (!_loadingThread.IsAlive)
                {
                    _loadingThread.Start();
                }
            }
            // The full stack trace is logged so the caller that showed the overlay without an
            // owner can be found.
            if (this.Owner == null)
            {
                var st = new System.Diagnostics.StackTrace();
                _log.Error("FrmLoading 没有 owner, StackTrace=" + st?.ToString());
            }
        }

        private void FrmLoading_Load(object sender, EventArgs e)
        {

        }

        private void FrmLoading_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            _cancelAction?.Invoke();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.ExStyle &= ~0x00040000; // turn off WS_EX_APPWINDOW to stop taskbar button from appearing
                param.ExStyle |= 0x00000080; // this is WS_EX_TOOLWINDOW
                return param;
            }
        }

        private void FrmLoading_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Alt+F4 combination is logged and marked handled; other keys pass through
            // untouched.
            if (e.KeyCode == Keys.F4 && e.Alt)
            {
                _log.Info("【ALT】+【F4】 pressed");
                e.Handled = true;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.pnlCenter = new belbebex.pos.ui.UserControls.ControlBase();
            this.CancelButton = new belbebex.pos.ui.UserControls.BtnEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.Transparent;
            this.panelEx1.Controls.Add(this.pnlCenter);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(2);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(874, 730);
            this.panelEx1.TabIndex = 4;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlCenter.BackColor = System.Drawing.Color.Transparent;
            this.pnlCenter.ConerRadius = 8;
            this.pnlCenter.Controls.Add(this.CancelButton);
            this.pnlCenter.Controls.Add(this.pictureBox1);
            this.pnlCenter.Controls.Add(this.lblLoading);
            this.pnlCenter.FillColor = System.Drawing.Color.Transparent;
            this.pnlCenter.IsAllowShowRect = true;
            this.pnlCenter.IsRadius = true;
            this.pnlCenter.IsShowRect = false;
            this.pnlCenter.Location = new System.Drawing.Point(178, 149);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.pnlCenter.RectWidth = 1;
            this.pnlCenter.Size = new System.Drawing.Size(518, 397);
            this.pnlCenter.TabIndex = 4;
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CancelButton.BackColor = System.Drawing.Color.Transparent;
            this.CancelButton.BtnBackColor = System.Drawing.Color.Transparent;
            this.CancelButton.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CancelButton.BtnForeColor = System.Drawing.Color.White;
            this.CancelButton.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.CancelButton.BtnText = "取消";
            this.CancelButton.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.CancelButton.ConerRadius = 10;
            this.CancelButton.CtlName = null;
            this.CancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelButton.FillColor = System.Drawing.Color.Transparent;
            this.CancelButton.ImgBtn_TransFillColor = true;
            this.CancelButton.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton.IsAllowCheckd = false;
            this.CancelButton.IsAllowShowRect = true;
            this.CancelButton.IsChecked = false;
            this.CancelButton.IsChecked_Tips = false;
            this.CancelButton.IsClickCancel = true;
            this.CancelButton.IsRadioButton = false;
            this.CancelButton.IsRadius = true;
            this.CancelButton.IsShowRect = true;
            this.CancelButton.IsShowTips = false;
            this.CancelButton.IsThemeButton = false;
            this.CancelButton.Location = new System.Drawing.Point(178, 300);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.RadioButtonGroup = "";
            this.CancelButton.RectColor = System.Drawing.Color.Silver;
            this.CancelButton.RectWidth = 1;
            this.CancelButton.Size = new System.Drawing.Size(169, 48);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.TabStop = false;
            this.CancelButton.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.CancelButton.TipsBackColor = System.Drawing.Color.Transparent;
            this.CancelButton.TipsForeColor = System.Drawing.Color.White;
            this.CancelButton.TipsText = "";
            this.CancelButton.BtnClick += new System.EventHandler(this.CancelButton_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Image = global::belbebex.wpos.Properties.Resources.新版下发刷新中2;
            this.pictureBox1.Location = new System.Drawing.Point(216, 85);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(91, 93);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(-89, 213);
            this.lblLoading.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(702, 31);
            this.lblLoading.TabIndex = 2;
            this.lblLoading.Text = "加载中......";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(874, 730);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLoading";
            this.Opacity = 0.9D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更新程序";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmLoading_FormClosed);
            this.Load += new System.EventHandler(this.FrmLoading_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmLoading_KeyDown);
            this.panelEx1.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
