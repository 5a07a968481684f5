/*
 * Shows a borderless two-button prompt with a main message and an optional second line in red, and
 * returns the user's choice as DialogResult. The constructor sets the texts and a theme taken from
 * the current theme. OnLoad replaces that theme with the one resolved for this form, recolors the
 * controls and, for a non-default theme, clips the window to rounded corners. The hover handlers
 * swap button images from whichever theme object is held at that moment.
 */
using log4net;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.POSMain
{
    public partial class FrmCustomDialog : Form
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmCustomDialog));

        private NormalDialogTheme _themeInfo;

        public FrmCustomDialog(string message, string title = "提示", string okText = "确定", string cancelText = "取消", string message2 = "")
        {
            InitializeComponent();
            lblText.Text = message;
            btnCancel.Text = cancelText;
            btnOk.Text = okText;

            // An empty message2 hides the second label, so the filled main label takes the whole
            // content panel.
            if (!string.IsNullOrEmpty(message2))
            {
                lblText2.Text = message2;
            }
            else {
                this.lblText2.Visible = false;
            }

            // This sets an initial theme so that _themeInfo has a value before the form loads;
            // OnLoad overwrites it.
            _themeInfo = new NormalDialogTheme(Theme.CurrentTheme);

            // The handle is normally not yet created during construction. In that case "0" is
            // logged instead of reading Handle, which would force the handle to be created.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, this.IsHandleCreated ? this.Handle.ToString() : "0");
        }

        protected override void OnLoad(EventArgs e)
        {
            _themeInfo = Theme.NormalDialogThemeInfoOf(this);
            SetTheme();

            // The default theme keeps the designer's square window and colors; SetTheme also
            // returns early for it.
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                SetWindowRegion();
            }

            // Lets the title label size itself to its text instead of keeping the designer's fixed
            // 88 by 25.
            this.lblTitile.AutoSize = true;

            base.OnLoad(e);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnLoad, Handle={1}, Owner={2}, Message={3}",
                DateTime.Now, this.Handle, Owner == null ? "NULL" : Owner.GetType().ToString(), lblText.Text);

        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // 没有这个窗体会变得丑陋不堪
                return cp;
            }
        }

        void btnOk_MouseMove(object sender, System.EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = _themeInfo.ImgOk_Move;

        }

        void btnOk_MouseLeave(object sender, System.EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = _themeInfo.ImgOk;
        }

        void btnCancel_MouseMove(object sender, System.EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = _themeInfo.ImgCancel_Move;
        }

        void btnCancel_MouseLeave(object sender, System.EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = _themeInfo.ImgCancel;
        }

        #region 设置主题
        private void SetTheme()
        {
            if ((this._themeInfo == null) ||
                (_themeInfo.IsDefaultTheme))
            {
                return;
            }

            this.BackColor = this._themeInfo.AroundColor;
            this.BackgroundImage = this._themeInfo.BackImg;

            this.lblTitile.ForeColor = this._themeInfo.TxtTitleColor;

            this.newBackGroundPanel1.ForeColor = this.lblText.ForeColor = _themeInfo.ContentColor;
            // lblText2 takes the content back color but keeps its red text color.
            this.newBackGroundPanel1.BackColor = this.lblText.BackColor = this.lblText2.BackColor = _themeInfo.ContentBackColor;
           
            this.btnCancel.BackgroundImage = this._themeInfo.ImgCancel;
            this.btnOk.BackgroundImage = this._themeInfo.ImgOk;
        }

        /// <summary> 设置绘制范围 </summary>
        private void SetWindowRegion()
        {
            // The region is built once from the size at load time and does not follow later
            // resizes.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            GraphicsPath path = GetRoundedRectPath(rect, 10);
            // Need using System.Drawing.Drawing2D;   
            Region region = new Region(path);


            this.Region = region;
        }

        /// <summary>
        /// Because diameter equals radius, a radius of 10 gives 10-by-10 arc boxes and so corners
        /// of radius 5. For a 446 by 352 form, the boxes sit at (0,0), (436,0), (436,342) and
        /// (0,342) and are swept from 180, 270, 0 and 90 degrees in turn. CloseFigure then joins
        /// the last arc back to the first.
        /// </summary>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            path.AddArc(arcRect, 180, 90);
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            path.CloseFigure();

            return path;
        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e) {
            // The button showing cancelText reports Yes, not Cancel, which keeps it distinct from
            // the × button, which reports Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
