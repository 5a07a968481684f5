/*
 * A borderless modal dialog for picking areas from the current login's table info. The constructor
 * deep-copies the caller's area ids, then builds a header row and one checkbox row per area that
 * matches the search. Ticking a row adds or removes its id in that copy. Each edit in the search
 * box rebuilds the rows and keeps ticks from the copy. OK closes with DialogResult.OK so callers
 * can read BillArea, while the second button, the close icon and Escape close with Cancel. OnLoad
 * applies the theme and clips the window to rounded corners.
 */
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public class NewChuDaAreaChoose : Form
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewChuDaAreaChoose));

        private List<ChuDaAreaCheckBox> _lstArea = new List<ChuDaAreaCheckBox>();

        /// <summary>
        /// Working set of selected area ids, with at most one copy of each. AfterClick keeps it in
        /// sync with the checkboxes.
        /// </summary>
        private List<int> _billArea = new List<int>();

        private ThemeColorEnum _themeColor;

        private NormalDialogTheme _themeInfo;

        private IContainer components;

        private NewBackGroundPanel newBackGroundPanel1;

        private Panel pnlMain;

        private Panel pnl;

        public BtnEx btnTest;

        public BtnEx btnOK;

        private PictureBox picClose;

        public MetroLabel lbltitile;
        private NewBackGroundPanel pnlBtm;
        public RadiusTextBoxEx edtQry;
        private MoveFormLabel moveFormLabel1;

        /// <summary>
        /// Returns the working list itself, which also holds ticks made before a Cancel, so callers
        /// should read it only after DialogResult.OK.
        /// </summary>
        public List<int> BillArea => this._billArea;

        protected override CreateParams CreateParams
        {
            get
            {
                var createParams = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which paints the form and its children
                // double-buffered and reduces flicker while rows are rebuilt.
                createParams.ExStyle = (createParams.ExStyle | 0x02000000);
                return createParams;
            }
        }

        public NormalDialogTheme ThemeInfo
        {
            get
            {
                return this._themeInfo;
            }
            set
            {
                this._themeInfo = value;
            }
        }

        public ThemeColorEnum ThemeColor
        {
            get
            {
                return this._themeColor;
            }
            set
            {
                this._themeColor = value;
            }
        }

        public NewChuDaAreaChoose(List<int> billArea)
        {
            this.InitializeComponent();
            // The deep copy keeps the caller's list unchanged by ticking, so a cancelled dialog
            // leaves it intact.
            this._billArea = JsonUtil.DeepCopy(billArea);
            // If this is null the theme stays at its default, and AddArea then throws inside its
            // try, logs, and shows only the header row.
            if (CurrUserLogin.CurrReadAllOpt != null)
            {
                this.ThemeColor = ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
            }
            this.CreateAreaGrid();
        }

        protected override void OnLoad(EventArgs e)
        {
            this.ThemeInfo = belbebex.pos.ui.Theme.NormalDialogThemeInfoOf(this);
            this.SetTheme();
            // The region is built from the size at load and is not rebuilt if the form is resized
            // later.
            this.SetWindowRegion();
            base.OnLoad(e);
        }

        private void CreateAreaGrid()
        {
            // The header row is not added to _lstArea, so the clearing in AddArea keeps it across
            // searches.
            ChuDaAreaCheckBox chuDaAreaCheckBox = new ChuDaAreaCheckBox();
            chuDaAreaCheckBox.IsTitle = true;
            this.pnl.Controls.Add(chuDaAreaCheckBox);
            chuDaAreaCheckBox.Location = new Point(0, 0);
            this.AddArea();
        }

        private void AddArea()
        {
            try
            {
                // Names are upper-cased before matching, but codes are compared as stored, so code
                // letters match only in upper case.
                string q = this.edtQry.Text.Trim().ToUpper();
                // Earlier rows are removed from the panel and disposed before the filtered set is
                // rebuilt.
                this._lstArea.ForEach(delegate (ChuDaAreaCheckBox x)
                {
                    this.pnl.Controls.Remove(x);
                    x.Dispose();
                    x = null;
                });
                if (CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList != null && CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.Count > 0)
                {
                    List<PosArea> list = null;
                    // Deleted areas and id 0 are always excluded. An empty query keeps every other
                    // area.
                    list = ((!string.IsNullOrEmpty(q)) ? CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.FindAll((PosArea x) => !x.isdeleted.GetValueOrDefault() && x.id != 0 && (x.code.Contains(q) || x.name.ToUpper().Contains(q))) : CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.FindAll((PosArea x) => !x.isdeleted.GetValueOrDefault() && x.id != 0));
                    int num = 1;
                    foreach (PosArea item in list)
                    {
                        ChuDaAreaCheckBox chuDaAreaCheckBox = new ChuDaAreaCheckBox();
                        chuDaAreaCheckBox.IsTitle = false;
                        // Rows overlap by one pixel so their borders merge. If a row is 40 high,
                        // row 1 sits at 39 and row 2 at 78, below the header at 0.
                        chuDaAreaCheckBox.Location = new Point(0, num * (chuDaAreaCheckBox.Height - 1));
                        chuDaAreaCheckBox.AreaCode = item.code;
                        chuDaAreaCheckBox.AreaName = item.name;
                        // AfterClick reads the id back from this Tag as a boxed int. A null id
                        // becomes 0.
                        chuDaAreaCheckBox.Tag = item.id.GetValueOrDefault();
                        // Removing the handler before adding it leaves exactly one AfterClick
                        // subscription per checkbox.
                        chuDaAreaCheckBox.chkBox.AfterClick -= this.AfterClick;
                        chuDaAreaCheckBox.chkBox.AfterClick += this.AfterClick;
                        // Rows are pre-ticked from the working set, so selections survive changes
                        // to the filter.
                        if (this._billArea.Contains(item.id.GetValueOrDefault()))
                        {
                            chuDaAreaCheckBox.IsChecked = true;
                        }
                        this.pnl.Controls.Add(chuDaAreaCheckBox);
                        this._lstArea.Add(chuDaAreaCheckBox);
                        num++;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("添加打印区域选择控件出现错误。", ex);
            }
        }

        private void AfterClick(object sender, EventArgs e)
        {
            BtnEx btnEx = (BtnEx)sender;
            if ((object)btnEx == null)
            {
                return;
            }
            try
            {
                // This expects the button to sit two levels below the row that carries the id in
                // its Tag. Any other nesting throws, and the empty catch ignores it.
                int num = (int)btnEx.Parent.Parent.Tag;
                if (btnEx.IsChecked)
                {
                    // The Contains checks keep each id in the list only once.
                    if (!this._billArea.Contains(num))
                    {
                        this._billArea.Add(num);
                    }
                }
                else if (this._billArea.Contains(num))
                {
                    this._billArea.Remove(num);
                }
            }
            catch
            {
            }
        }

        private void SetWindowRegion()
        {
            Rectangle rect = new Rectangle(0, 0, base.Width, base.Height);
            // The 10 sets the size of each corner arc's bounding square, so each corner curves
            // over 10 pixels.
            GraphicsPath roundedRectPath = this.GetRoundedRectPath(rect, 10);
            base.Region = new Region(roundedRectPath);
        }

        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int num = radius;
            Rectangle rect2 = new Rectangle(rect.Location, new Size(num, num));
            GraphicsPath graphicsPath = new GraphicsPath();
            // The arcs run clockwise: top-left from 180°, then top-right, bottom-right and
            // bottom-left. CloseFigure joins them with straight edges.
            graphicsPath.AddArc(rect2, 180f, 90f);
            rect2.X = rect.Right - num;
            graphicsPath.AddArc(rect2, 270f, 90f);
            rect2.Y = rect.Bottom - num;
            graphicsPath.AddArc(rect2, 0f, 90f);
            rect2.X = rect.Left;
            graphicsPath.AddArc(rect2, 90f, 90f);
            graphicsPath.CloseFigure();
            return graphicsPath;
        }

        private void SetTheme()
        {
            // Non-blue themes recolour only the OK button. The blue theme recolours only the
            // search icon.
            if (this._themeColor != ThemeColorEnum.Blue)
            {
                this.btnOK.FillColor = Color.FromArgb(0, 192, 188);
            }
            else
            {
                this.edtQry.IconForeColor = Color.FromArgb(24, 144, 255);
            }
            // A non-default theme takes over the outer background and makes the inner panel white.
            if (this.ThemeInfo != null && !this.ThemeInfo.IsDefaultTheme)
            {
                this.BackColor = this.ThemeInfo.AroundColor;
                this.BackgroundImage = this.ThemeInfo.BackImg;
                this.pnlMain.BackColor = Color.White;
            }
        }

        private void CloseFormCancel()
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void CloseFormOK()
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// KeyPreview is true, so Escape cancels even while the search box has focus.
        /// </summary>
        private void PrintTypeChoose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.CloseFormCancel();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.CloseFormOK();
        }

        private void PicClose_Click(object sender, EventArgs e)
        {
            this.CloseFormCancel();
        }

        /// <summary>
        /// btnTest is the left bottom button and closes the dialog as Cancel.
        /// </summary>
        private void btnTest_BtnClick(object sender, EventArgs e)
        {
            this.CloseFormCancel();
        }

        /// <summary>
        /// Every text change rebuilds all rows from CurrReadAllOpt.
        /// </summary>
        private void edtQry_TextBoxExChanged(object sender, EventArgs e)
        {
            this.AddArea();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnl sits below the search box inside pnlMain. The rows are placed at absolute offsets,
        /// so pnl's AutoScroll shows rows beyond its 280-pixel height.
        /// </summary>
        private void InitializeComponent()
        {
            newBackGroundPanel1 = new NewBackGroundPanel();
            picClose = new PictureBox();
            lbltitile = new MetroLabel();
            moveFormLabel1 = new MoveFormLabel();
            pnlBtm = new NewBackGroundPanel();
            btnOK = new BtnEx();
            btnTest = new BtnEx();
            pnlMain = new Panel();
            pnl = new Panel();
            edtQry = new RadiusTextBoxEx();
            newBackGroundPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picClose).BeginInit();
            pnlBtm.SuspendLayout();
            pnlMain.SuspendLayout();
            SuspendLayout();
            // 
            // newBackGroundPanel1
            // 
            newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            newBackGroundPanel1.BackgroundImageLayout = ImageLayout.Stretch;
            newBackGroundPanel1.Controls.Add(picClose);
            newBackGroundPanel1.Controls.Add(lbltitile);
            newBackGroundPanel1.Controls.Add(moveFormLabel1);
            newBackGroundPanel1.Dock = DockStyle.Top;
            newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            newBackGroundPanel1.Name = "newBackGroundPanel1";
            newBackGroundPanel1.Size = new System.Drawing.Size(680, 52);
            newBackGroundPanel1.TabIndex = 53;
            // 
            // picClose
            // 
            picClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picClose.Image = Resources.新版结账信息删除;
            picClose.Location = new System.Drawing.Point(626, 15);
            picClose.Name = "picClose";
            picClose.Size = new System.Drawing.Size(30, 30);
            picClose.SizeMode = PictureBoxSizeMode.AutoSize;
            picClose.TabIndex = 57;
            picClose.TabStop = false;
            picClose.Click += new System.EventHandler(PicClose_Click);
            // 
            // lbltitile
            // 
            lbltitile.AutoSize = true;
            lbltitile.BackColor = System.Drawing.Color.Transparent;
            lbltitile.BorderColor = Color.FromArgb(224, 224, 224);
            lbltitile.FontShape = LabelFontShape.Square;
            lbltitile.ForeColor = System.Drawing.Color.White;
            lbltitile.Location = new System.Drawing.Point(25, 17);
            lbltitile.Name = "lbltitile";
            lbltitile.Size = new System.Drawing.Size(126, 25);
            lbltitile.TabIndex = 11;
            lbltitile.Text = "选择打印区域";
            lbltitile.UseCustomBackColor = true;
            lbltitile.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
            moveFormLabel1.Dock = DockStyle.Fill;
            moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            moveFormLabel1.ForeColor = System.Drawing.Color.White;
            moveFormLabel1.Location = new System.Drawing.Point(0, 0);
            moveFormLabel1.Name = "moveFormLabel1";
            moveFormLabel1.Size = new System.Drawing.Size(680, 52);
            moveFormLabel1.TabIndex = 10;
            moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBtm
            // 
            pnlBtm.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlBtm.BackColor = System.Drawing.Color.Transparent;
            pnlBtm.BackgroundImageLayout = ImageLayout.Stretch;
            pnlBtm.Controls.Add(btnOK);
            pnlBtm.Controls.Add(btnTest);
            pnlBtm.Location = new System.Drawing.Point(0, 446);
            pnlBtm.Name = "pnlBtm";
            pnlBtm.Size = new System.Drawing.Size(680, 74);
            pnlBtm.TabIndex = 54;
            // 
            // btnOK
            // 
            btnOK.BackColor = System.Drawing.Color.Transparent;
            btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            btnOK.BtnBackColor = System.Drawing.Color.Transparent;
            btnOK.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnOK.BtnForeColor = System.Drawing.Color.White;
            btnOK.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            btnOK.BtnText = "确定";
            btnOK.BtnType = BtnType.Normal;
            btnOK.ConerRadius = 10;
            btnOK.CtlName = null;
            btnOK.Cursor = Cursors.Hand;
            btnOK.FillColor = System.Drawing.Color.FromArgb(24, 144, 255);
            btnOK.ImgBtn_TransFillColor = true;
            btnOK.ImgLayout = ImageLayout.Stretch;
            btnOK.IsAllowCheckd = false;
            btnOK.IsAllowShowRect = false;
            btnOK.IsChecked = false;
            btnOK.IsChecked_Tips = false;
            btnOK.IsClickCancel = false;
            btnOK.IsRadioButton = false;
            btnOK.IsRadius = true;
            btnOK.IsShowRect = false;
            btnOK.IsShowTips = false;
            btnOK.IsThemeButton = false;
            btnOK.Location = new System.Drawing.Point(360, 3);
            btnOK.Margin = new Padding(0);
            btnOK.Name = "btnOK";
            btnOK.RadioButtonGroup = "";
            btnOK.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            btnOK.RectWidth = 1;
            btnOK.Size = new System.Drawing.Size(180, 52);
            btnOK.TabIndex = 37;
            btnOK.TabStop = false;
            btnOK.ThemeColor = default(ThemeColorEnum);
            btnOK.TipsBackColor = System.Drawing.Color.Transparent;
            btnOK.TipsForeColor = System.Drawing.Color.White;
            btnOK.TipsText = "";
            btnOK.BtnClick += new System.EventHandler(btnOk_Click);
            // 
            // btnTest
            // 
            btnTest.BackColor = System.Drawing.Color.Transparent;
            btnTest.BackgroundImageLayout = ImageLayout.Stretch;
            btnTest.BtnBackColor = System.Drawing.Color.Transparent;
            btnTest.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnTest.BtnForeColor = Color.FromArgb(64, 64, 64);
            btnTest.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            btnTest.BtnText = "取消";
            btnTest.BtnType = BtnType.Normal;
            btnTest.ConerRadius = 10;
            btnTest.CtlName = null;
            btnTest.Cursor = Cursors.Hand;
            btnTest.FillColor = System.Drawing.Color.White;
            btnTest.ImgBtn_TransFillColor = true;
            btnTest.ImgLayout = ImageLayout.Stretch;
            btnTest.IsAllowCheckd = false;
            btnTest.IsAllowShowRect = false;
            btnTest.IsChecked = false;
            btnTest.IsChecked_Tips = false;
            btnTest.IsClickCancel = false;
            btnTest.IsRadioButton = false;
            btnTest.IsRadius = true;
            btnTest.IsShowRect = false;
            btnTest.IsShowTips = false;
            btnTest.IsThemeButton = false;
            btnTest.Location = new System.Drawing.Point(140, 3);
            btnTest.Margin = new Padding(0);
            btnTest.Name = "btnTest";
            btnTest.RadioButtonGroup = "";
            btnTest.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            btnTest.RectWidth = 1;
            btnTest.Size = new System.Drawing.Size(180, 52);
            btnTest.TabIndex = 36;
            btnTest.TabStop = false;
            btnTest.ThemeColor = default(ThemeColorEnum);
            btnTest.TipsBackColor = System.Drawing.Color.Transparent;
            btnTest.TipsForeColor = System.Drawing.Color.White;
            btnTest.TipsText = "";
            btnTest.BtnClick += new System.EventHandler(btnTest_BtnClick);
            // 
            // pnlMain
            // 
            pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlMain.AutoScroll = true;
            pnlMain.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            pnlMain.Controls.Add(pnl);
            pnlMain.Controls.Add(edtQry);
            pnlMain.Location = new System.Drawing.Point(20, 58);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new System.Drawing.Size(640, 383);
            pnlMain.TabIndex = 55;
            // 
            // pnl
            // 
            pnl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnl.AutoScroll = true;
            pnl.BackColor = System.Drawing.Color.Transparent;
            pnl.Location = new System.Drawing.Point(18, 86);
            pnl.Name = "pnl";
            pnl.Size = new System.Drawing.Size(605, 280);
            pnl.TabIndex = 35;
            // 
            // edtQry
            // 
            edtQry.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            edtQry.BackColor = System.Drawing.Color.Transparent;
            edtQry.ConerRadius = 10;
            edtQry.DecimalPlaces = 2;
            edtQry.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            edtQry.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            edtQry.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            edtQry.IconText = null;
            edtQry.IsAllowShowRect = true;
            edtQry.IsGoodSearch = false;
            edtQry.IsNegatice = false;
            edtQry.IsRadius = true;
            edtQry.IsShowIcon = false;
            edtQry.IsShowRect = true;
            edtQry.IsThemeTxt = true;
            edtQry.Location = new System.Drawing.Point(25, 22);
            edtQry.MaxLength = 32767;
            edtQry.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            edtQry.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            edtQry.Name = "edtQry";
            edtQry.Padding = new Padding(5);
            edtQry.PasswordChar = '\0';
            edtQry.PromptColor = System.Drawing.Color.FromArgb(200, 200, 200);
            edtQry.PromptFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            edtQry.PromptText = "请输入区域编码或区域名称关键词搜索";
            edtQry.ReadOnly = false;
            edtQry.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            edtQry.RectWidth = 1;
            edtQry.SelectionStart = 0;
            edtQry.Size = new System.Drawing.Size(587, 44);
            edtQry.TabIndex = 34;
            edtQry.ThemeColor = default(ThemeColorEnum);
            edtQry.TxtContent = "";
            edtQry.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            edtQry.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            edtQry.TxtType = TxtInputType.Normal;
            edtQry.TextBoxExChanged += new System.EventHandler(edtQry_TextBoxExChanged);
            // 
            // NewChuDaAreaChoose
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(35, 41, 57);
            BackgroundImage = Resources.新版系统弹窗背景图;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(680, 520);
            ControlBox = false;
            Controls.Add(pnlMain);
            Controls.Add(pnlBtm);
            Controls.Add(newBackGroundPanel1);
            DoubleBuffered = true;
            ForeColor = System.Drawing.Color.White;
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NewChuDaAreaChoose";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "添加打印机";
            KeyDown += new KeyEventHandler(PrintTypeChoose_KeyDown);
            newBackGroundPanel1.ResumeLayout(false);
            newBackGroundPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picClose).EndInit();
            pnlBtm.ResumeLayout(false);
            pnlMain.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
