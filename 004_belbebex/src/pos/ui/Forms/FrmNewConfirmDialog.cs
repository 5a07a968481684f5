/*
 * Shows a borderless, themed confirmation box with a title, a message, and OK and Cancel buttons,
 * and can close itself after a countdown. The caller builds it with flags that decide which keys
 * close it. It then fills it through SetInit, SetSelectInit or ShowCancelAndOk before showing it,
 * and OnLoad applies the theme and the rounded window shape. A timer created in SetInit starts on
 * Shown, rewrites the label each second through Timer_Tick, and is disposed in FormClosing. The
 * buttons carry designer-set DialogResult values, and Enter and Escape close the dialog with OK or
 * Abort results in the same way.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;
using log4net;

namespace belbebex.pos.ui.Forms
{
    public partial class FrmNewConfirmDialog : Form
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewConfirmDialog));
        /// <summary>
        /// Set once in the constructor: Enter closes with OK, Escape closes, and Enter/Escape close
        /// with OK/Abort when the close button is shown.
        /// </summary>
        private readonly bool _isDealEnter;
        private readonly bool _isDealCancel;
        private readonly bool _isShowBtnClose;
        private belbebex.pos.ui.themes.NormalDialogTheme _themeInfo;
        /// <summary>
        /// Created only when SetInit is called with needTimer; stays null otherwise, so Shown and
        /// FormClosing skip it.
        /// </summary>
        private Timer _Timer;
        private int _timerSeconds = 10;
        /// <summary>
        /// Raw message without the countdown suffix, kept so Timer_Tick can rebuild the label text.
        /// </summary>
        private string _lblTextMsg = "";

        public FrmNewConfirmDialog(bool isDealEnter = true, bool isDealCancel = true, bool isShowBtnClose = false)
        {
            // This is a static switch, so it affects every control in the process, not just this
            // dialog.
            Control.CheckForIllegalCrossThreadCalls = true;
            InitializeComponent();
            FormClosing += new FormClosingEventHandler(FrmNewConfirmDialog_FormClosing);
            Shown += new EventHandler(FrmNewConfirmDialog_Shown);
            _isDealEnter = isDealEnter;
            _isDealCancel = isDealCancel;
            _isShowBtnClose = isShowBtnClose;
            // Provisional theme; OnLoad replaces it with the theme looked up for this form.
            _themeInfo = new themes.NormalDialogTheme(belbebex.pos.ui.Theme.CurrentTheme);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, this.IsHandleCreated ? this.Handle.ToString() : "0");
        }

        protected override void OnLoad(EventArgs e)
        {
            if (_isShowBtnClose)
            {
                this.btnClose.Visible = true;
            }

            _themeInfo = belbebex.pos.ui.Theme.NormalDialogThemeInfoOf(this);
            SetTheme();
            // The rounded region is applied only for non-default themes; the default theme keeps
            // the plain rectangular borderless window.
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                SetWindowRegion();
            }

            this.lblTitile.AutoSize = true;

            base.OnLoad(e);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnLoad, Handle={1}, Owner={2}, Message={3}", DateTime.Now, this.Handle, this.Owner == null ? "NULL" : this.Owner.GetType().ToString(), this.lblText.Text);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            var cea = e as FormClosingEventArgs;
            if (cea != null)
            {
                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosing，reason={1}, handle={2}", DateTime.Now, cea.CloseReason, this.Handle);
            }
            else
            {
                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosing，cancel_event={1}, handle={2}", DateTime.Now, e.Cancel, this.Handle);
            }

            base.OnClosing(e);
            return;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosed, Handle={1}, Owner={2}", DateTime.Now, this.IsHandleCreated ? this.Handle.ToInt32() : 0, this.Owner == null ? "NULL" : this.Owner.GetType().ToString());
        }

        private void SetTheme()
        {
            // With no theme or the default theme, the designer colours and images stay as they
            // are.
            if (_themeInfo == null || _themeInfo.IsDefaultTheme)
            {
                return;
            }

            this.BackColor = _themeInfo.AroundColor;
            this.BackgroundImage = _themeInfo.BackImg;
            this.lblTitile.ForeColor = _themeInfo.TxtTitleColor;
            this.richTextBox1.ForeColor = this.lblText.ForeColor = _themeInfo.ContentColor;
            this.richTextBox1.BackColor = this.lblText.BackColor = _themeInfo.ContentBackColor;
            this.btnCancel.BackgroundImage = _themeInfo.ImgCancel;
            this.btnOk.BackgroundImage = _themeInfo.ImgOk;
        }

        internal void ShowCancelAndOk(string cancelText, string okText)
        {
            // Places both buttons around the form's midline with a 10px gap; with Width 446 and
            // Cancel width 119, Cancel.Left = 223 - 119 - 5 = 99 and Ok.Left = 228.
            this.btnOk.Visible = this.btnCancel.Visible = true;
            btnCancel.Left = this.Width / 2 - btnCancel.Width - 5;
            btnOk.Left = (this.Width / 2) + 5;
            btnCancel.Text = cancelText;
            btnOk.Text = okText;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds one extended window style bit to whatever the base form requests, each time
                // the window parameters are built.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        public void SetInit(string message, bool cancelBtn, bool autoScroll = false)
        {
            // Forwards to the full overload with default texts and no countdown timer.
            this.SetInit(message, "提示", "确定", "取消", cancelBtn, autoScroll, false, false, 10);
        }

        public void SetInit(string message, string title = "提示", string okText = "确定", string cancelText = "取消", bool cancelBtn = true, bool autoScroll = false, bool btnOkAutoSize = false, bool needTimer = false, int timerSeconds = 10)
        {
            if (autoScroll)
            {
                // In scroll mode the label is 10px narrower than in the fixed layout, inside the
                // auto-scrolling messagePanel (408 wide).
                lblText.MinimumSize = new System.Drawing.Size(395, 161);
                lblText.Size = new System.Drawing.Size(395, 161);
            }
            else
            {
                this.lblText.MinimumSize = new System.Drawing.Size(405, 161);
                this.lblText.Size = new Size(405, 161);
                this.lblText.Width = 405;
                this.lblText.Height = 161;
            }
            this.lblText.Location = new Point(0, 0);
            // With a timer, the label shows the starting count, for example "Saved(10s)".
            this.lblText.Text = needTimer ? string.Format("{0}({1}s)", message, timerSeconds.ToString()) : message;
            _lblTextMsg = message;
            this.lblTitile.Text = title;

            this._timerSeconds = timerSeconds;

            if (true == btnOkAutoSize)
            {
                btnOk.Size = new Size(160, 62);
            }
            else
            {
                btnOk.Size = new Size(117, 62);
            }

            this.btnOk.Text = okText;
            this.btnCancel.Text = cancelText;
            this.btnCancel.Visible = cancelBtn;
            // Without Cancel, OK is centred alone: (446 - 117) / 2 = 164.
            if (!cancelBtn)
            {
                btnOk.Dock = DockStyle.None;
                btnOk.Left = (this.Width - btnOk.Width) / 2;
            }
            if (autoScroll)
            {
                // Estimates label height at 20px per row, counting each line plus one extra row
                // per 23 characters. For example, a 50-character line adds 1 + 2 rows. The
                // MinimumSize set above keeps the height at 161 or more, so only long text grows
                // the label and makes the panel scroll.
                var array = message.Split('\n');
                int row = array.Length;
                foreach (var item in array)
                {
                    if (item.Length > 23)
                    {
                        row += item.Length / 23;
                    }
                }
                this.lblText.Height = row * 20;
            }

            if (needTimer)
            {
                // The timer is created disabled; the Shown handler starts it, so the countdown
                // begins only once the dialog is visible.
                _Timer = new Timer();
                _Timer.Interval = 1000;
                _Timer.Enabled = false;
                // Removing before adding keeps Timer_Tick subscribed exactly once.
                _Timer.Tick -= new EventHandler(Timer_Tick);
                _Timer.Tick += new EventHandler(Timer_Tick);
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // The count stops at zero. If timerSeconds was 0, the first tick shows "(0s)" and
            // closes at once.
            if (_timerSeconds > 0)
            {
                _timerSeconds--;
            }
            this.lblText.Text = string.Format("{0}({1}s)", _lblTextMsg, _timerSeconds.ToString());

            if (_timerSeconds == 0)
            {
                this.Close();
            }
        }

        public void SetSelectInit(string message, string okText, int i, int j)
        {
            // Swaps the label for the read-only rich text box so that part of the message can be
            // coloured: characters from index i, j long, turn red.
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Text = message;
            this.richTextBox1.Visible = true;
            this.lblText.Visible = false;
            this.richTextBox1.Select(i, j);
            this.richTextBox1.SelectionColor = Color.Red;

            this.lblTitile.Text = "提示";
            this.btnOk.Text = okText;
            // Centres OK alone and hides Cancel.
            this.btnOk.Left = this.Width / 2 - this.btnOk.Width / 2;
            this.btnCancel.Visible = false;
        }

        private void FrmConfirmDialog_KeyDown(object sender, KeyEventArgs e)
        {
            ImageButton btn = new ImageButton();

            // KeyPreview is on, so these keys are seen even when a button has focus.
            if (_isDealCancel && Keys.Escape == e.KeyCode)
            {
                this.Close();
            }

            if (_isDealEnter && Keys.Return == e.KeyCode)
            {
                btn.Text = "确定";
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

            // These checks are independent of the ones above, so with several flags set one key
            // press can call Close more than once. Abort here matches btnClose's designer
            // DialogResult.
            if (_isShowBtnClose)
            {
                if (Keys.Escape == e.KeyCode)
                {
                    this.DialogResult = DialogResult.Abort;
                    this.Close();
                }

                if (Keys.Return == e.KeyCode)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Hover swaps to the theme's "move" image and MouseLeave restores the normal one; both
        /// read _themeInfo as set in OnLoad.
        /// </summary>
        private void btnOk_MouseMove(object sender, EventArgs e)
        {
            ((ImageButton)sender).BackgroundImage = _themeInfo.ImgOk_Move;
        }

        private void btnOk_MouseLeave(object sender, EventArgs e)
        {
            ((ImageButton)sender).BackgroundImage = _themeInfo.ImgOk;
        }

        private void btnCancel_MouseMove(object sender, EventArgs e)
        {
            ((ImageButton)sender).BackgroundImage = _themeInfo.ImgCancel_Move;
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            ((ImageButton)sender).BackgroundImage = _themeInfo.ImgCancel;
        }

        private void SetWindowRegion()
        {
            // Uses the size at load time; the region does not follow later resizes.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            GraphicsPath tmpPath = this.GetRoundedRectPath(rect, 10);
            this.Region = new Region(tmpPath);
        }

        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The radius is used as the diameter of each corner arc's box, so a value of 10 gives
            // arcs 10px across. On a 446x311 form, the right arcs sit at X=436 and the bottom arcs
            // at Y=301.
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            // left top
            path.AddArc(arcRect, 180, 90);

            // right top
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);

            // right bottom
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // left bottom
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            // CloseFigure joins the four arcs with straight edges into one closed outline.
            path.CloseFigure();
            return path;
        }

        private void FrmNewConfirmDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping and releasing the timer here ensures no tick fires on a closing form;
            // setting it to null also makes Shown skip it.
            if (_Timer != null)
            {
                _Timer.Stop();
                _Timer.Dispose();
                _Timer = null;
            }
        }

        private void FrmNewConfirmDialog_Shown(object sender, EventArgs e)
        {
            if (_Timer != null)
            {
                _Timer.Start();
            }
        }
    }
}
