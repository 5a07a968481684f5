/*
 * Shows a borderless popup for choosing how the cashier page searches for goods, and on load it
 * marks the choice held in the current login's options. In the default mode it shows five buttons
 * whose Tag strings 0 to 4 stand for the search types. Setting IsGoodSearch to true turns it into
 * a two-button choice between exact and fuzzy search. It closes when it loses activation, and the
 * code that opens it handles clicks through the public buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosMain
{
    public class NewTopButtonViewMoreFunc : BaseCornerForm
    {
        bool isGoodSearch;
        [Description("是否是显示模糊或精确查询"), Category("自定义")]
        public bool IsGoodSearch
        {
            get { return isGoodSearch; }
            set
            {
                isGoodSearch = value;
                // This mode keeps only btnAll and btnName and hides and disables the other three.
                // A height of 106 fits them: each is 50 high, at y 2 and y 54, so the second ends
                // at 104.
                if (isGoodSearch)
                {
                    this.btnAll.Text = "精准查询";
                    this.btnName.Text = "模糊查询";
                    this.btnBarcode.Visible = this.btnBarcode.Enabled = false;
                    this.btnZJM.Visible = this.btnZJM.Enabled = false;
                    this.btnZJMW.Visible = this.btnZJMW.Enabled = false;
                   
                    this.ClientSize = new Size(138, 106);
                }
                else
                {
                    this.ClientSize = new Size(138, 463);
                }
            }
        }

        /// <summary>
        /// Null is handled like the default theme, which keeps the background image.
        /// </summary>
        ComplexDialogTheme1 themeInfo;

        private IContainer components = null;
        public BtnEx btnAll;
        public BtnEx btnName;
        public BtnEx btnBarcode;
        public BtnEx btnZJMW;
        public BtnEx btnZJM;

        public NewTopButtonViewMoreFunc()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            themeInfo = Theme.ComplexDialogTheme1InfoOf(this);
            this.SetTheme();
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                this.ResizeForm();
            }
            base.OnLoad(e);
        }

        private void SetTheme()
        {
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                this.BackgroundImage = null;
            }
        }

        private void NewTopButtonView_Deactivate(object sender, EventArgs e)
        {
            this.Close(); 
        }

        private void NewTopButtonView_Load(object sender, EventArgs e)
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            // In two-button mode CashierPageGoodsSearch picks the button: 0 checks fuzzy search on
            // btnName, and any other value checks btnAll.
            if (isGoodSearch)
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch == 0)
                {
                    this.btnName.IsChecked = true;  // 模糊查询
                }
                else
                {
                    this.btnAll.IsChecked = true;
                }
            }
            else
            {
                // Checks the button whose Tag equals CashierPageGoodsSearchType as text. For
                // example, a type of 3 matches btnZJM's Tag "3", and a type with no matching Tag
                // leaves every button unchecked.
                foreach (Control btn in Controls)
                {
                    if (btn is BtnEx)
                    {
                        if ((btn as BtnEx).Tag.ToString() == CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType.ToString())
                        {
                            (btn as BtnEx).IsChecked = true;
                        }
                    }
                }
            }

        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewTopButtonViewMoreFunc));
            this.btnAll = new BtnEx();
            this.btnName = new BtnEx();
            this.btnBarcode = new BtnEx();
            this.btnZJMW = new BtnEx();
            this.btnZJM = new BtnEx();
            this.SuspendLayout();
            // 
            // btnAll
            // 
            this.btnAll.BackColor = Color.Transparent;
            this.btnAll.BackgroundImage = (Image)resources.GetObject("btnAll.BackgroundImage");
            this.btnAll.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAll.BtnBackColor = Color.Transparent;
            this.btnAll.BtnFont = new Font("微软雅黑", 15F, FontStyle.Bold);
            this.btnAll.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.btnAll.BtnImgType = BtnImgType.Default;
            this.btnAll.BtnText = "综合检索";
            this.btnAll.BtnType = BtnType.Img;
            this.btnAll.ConerRadius = 15;
            this.btnAll.CtlName = null;
            this.btnAll.Cursor = Cursors.Hand;
            this.btnAll.FillColor = Color.Transparent;
            this.btnAll.ImgBtn_TransFillColor = true;
            this.btnAll.ImgLayout = ImageLayout.Stretch;
            this.btnAll.IsAllowCheckd = true;
            this.btnAll.IsAllowShowRect = true;
            this.btnAll.IsChecked = false;
            this.btnAll.IsChecked_Tips = false;
            this.btnAll.IsClickCancel = true;
            this.btnAll.IsRadioButton = false;
            this.btnAll.IsRadius = true;
            this.btnAll.IsShowRect = false;
            this.btnAll.IsShowTips = false;
            this.btnAll.IsThemeButton = true;
            this.btnAll.Location = new Point(1, 2);
            this.btnAll.Margin = new Padding(0);
            this.btnAll.Name = "btnAll";
            this.btnAll.RadioButtonGroup = "";
            this.btnAll.RectColor = Color.Transparent;
            this.btnAll.RectWidth = 1;
            this.btnAll.Size = new Size(136, 50);
            this.btnAll.TabIndex = 33;
            this.btnAll.TabStop = false;
            this.btnAll.Tag = "0";
            this.btnAll.ThemeColor = default(ThemeColorEnum);
            this.btnAll.TipsBackColor = Color.Transparent;
            this.btnAll.TipsForeColor = Color.White;
            this.btnAll.TipsText = "";
            // 
            // btnName
            // 
            this.btnName.BackColor = Color.Transparent;
            this.btnName.BackgroundImage = (Image)resources.GetObject("btnName.BackgroundImage");
            this.btnName.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnName.BtnBackColor = Color.Transparent;
            this.btnName.BtnFont = new Font("微软雅黑", 15F, FontStyle.Bold);
            this.btnName.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.btnName.BtnImgType = BtnImgType.Default;
            this.btnName.BtnText = "名称";
            this.btnName.BtnType = BtnType.Img;
            this.btnName.ConerRadius = 15;
            this.btnName.CtlName = null;
            this.btnName.Cursor = Cursors.Hand;
            this.btnName.FillColor = Color.Transparent;
            this.btnName.ImgBtn_TransFillColor = true;
            this.btnName.ImgLayout = ImageLayout.Stretch;
            this.btnName.IsAllowCheckd = true;
            this.btnName.IsAllowShowRect = true;
            this.btnName.IsChecked = false;
            this.btnName.IsChecked_Tips = false;
            this.btnName.IsClickCancel = true;
            this.btnName.IsRadioButton = false;
            this.btnName.IsRadius = true;
            this.btnName.IsShowRect = false;
            this.btnName.IsShowTips = false;
            this.btnName.IsThemeButton = true;
            this.btnName.Location = new Point(1, 54);
            this.btnName.Margin = new Padding(0);
            this.btnName.Name = "btnName";
            this.btnName.RadioButtonGroup = "";
            this.btnName.RectColor = Color.Transparent;
            this.btnName.RectWidth = 1;
            this.btnName.Size = new Size(136, 50);
            this.btnName.TabIndex = 34;
            this.btnName.TabStop = false;
            this.btnName.Tag = "1";
            this.btnName.ThemeColor = default(ThemeColorEnum);
            this.btnName.TipsBackColor = Color.Transparent;
            this.btnName.TipsForeColor = Color.White;
            this.btnName.TipsText = "";
            // 
            // btnBarcode
            // 
            this.btnBarcode.BackColor = Color.Transparent;
            this.btnBarcode.BackgroundImage = (Image)resources.GetObject("btnBarcode.BackgroundImage");
            this.btnBarcode.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnBarcode.BtnBackColor = Color.Transparent;
            this.btnBarcode.BtnFont = new Font("微软雅黑", 15F, FontStyle.Bold);
            this.btnBarcode.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.btnBarcode.BtnImgType = BtnImgType.Default;
            this.btnBarcode.BtnText = "条码";
            this.btnBarcode.BtnType = BtnType.Img;
            this.btnBarcode.ConerRadius = 15;
            this.btnBarcode.CtlName = null;
            this.btnBarcode.Cursor = Cursors.Hand;
            this.btnBarcode.FillColor = Color.Transparent;
            this.btnBarcode.ImgBtn_TransFillColor = true;
            this.btnBarcode.ImgLayout = ImageLayout.Stretch;
            this.btnBarcode.IsAllowCheckd = true;
            this.btnBarcode.IsAllowShowRect = true;
            this.btnBarcode.IsChecked = false;
            this.btnBarcode.IsChecked_Tips = false;
            this.btnBarcode.IsClickCancel = true;
            this.btnBarcode.IsRadioButton = false;
            this.btnBarcode.IsRadius = true;
            this.btnBarcode.IsShowRect = false;
            this.btnBarcode.IsShowTips = false;
            this.btnBarcode.IsThemeButton = true;
            this.btnBarcode.Location = new Point(1, 106);
            this.btnBarcode.Margin = new Padding(0);
            this.btnBarcode.Name = "btnBarcode";
            this.btnBarcode.RadioButtonGroup = "";
            this.btnBarcode.RectColor = Color.Transparent;
            this.btnBarcode.RectWidth = 1;
            this.btnBarcode.Size = new Size(135, 50);
            this.btnBarcode.TabIndex = 35;
            this.btnBarcode.TabStop = false;
            this.btnBarcode.Tag = "2";
            this.btnBarcode.ThemeColor = default(ThemeColorEnum);
            this.btnBarcode.TipsBackColor = Color.Transparent;
            this.btnBarcode.TipsForeColor = Color.White;
            this.btnBarcode.TipsText = "";
            // 
            // btnZJMW
            // 
            this.btnZJMW.BackColor = Color.Transparent;
            this.btnZJMW.BackgroundImage = (Image)resources.GetObject("btnZJMW.BackgroundImage");
            this.btnZJMW.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnZJMW.BtnBackColor = Color.Transparent;
            this.btnZJMW.BtnFont = new Font("微软雅黑", 15F, FontStyle.Bold);
            this.btnZJMW.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.btnZJMW.BtnImgType = BtnImgType.Default;
            this.btnZJMW.BtnText = "助记码-称重";
            this.btnZJMW.BtnType = BtnType.Img;
            this.btnZJMW.ConerRadius = 15;
            this.btnZJMW.CtlName = null;
            this.btnZJMW.Cursor = Cursors.Hand;
            this.btnZJMW.FillColor = Color.Transparent;
            this.btnZJMW.ImgBtn_TransFillColor = true;
            this.btnZJMW.ImgLayout = ImageLayout.Stretch;
            this.btnZJMW.IsAllowCheckd = true;
            this.btnZJMW.IsAllowShowRect = true;
            this.btnZJMW.IsChecked = false;
            this.btnZJMW.IsChecked_Tips = false;
            this.btnZJMW.IsClickCancel = true;
            this.btnZJMW.IsRadioButton = false;
            this.btnZJMW.IsRadius = true;
            this.btnZJMW.IsShowRect = false;
            this.btnZJMW.IsShowTips = false;
            this.btnZJMW.IsThemeButton = true;
            this.btnZJMW.Location = new Point(1, 210);
            this.btnZJMW.Margin = new Padding(0);
            this.btnZJMW.Name = "btnZJMW";
            this.btnZJMW.RadioButtonGroup = "";
            this.btnZJMW.RectColor = Color.Transparent;
            this.btnZJMW.RectWidth = 1;
            this.btnZJMW.Size = new Size(135, 50);
            this.btnZJMW.TabIndex = 37;
            this.btnZJMW.TabStop = false;
            this.btnZJMW.Tag = "4";
            this.btnZJMW.ThemeColor = default(ThemeColorEnum);
            this.btnZJMW.TipsBackColor = Color.Transparent;
            this.btnZJMW.TipsForeColor = Color.White;
            this.btnZJMW.TipsText = "";
            // 
            // btnZJM
            // 
            this.btnZJM.BackColor = Color.Transparent;
            this.btnZJM.BackgroundImage = (Image)resources.GetObject("btnZJM.BackgroundImage");
            this.btnZJM.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnZJM.BtnBackColor = Color.Transparent;
            this.btnZJM.BtnFont = new Font("微软雅黑", 15F, FontStyle.Bold);
            this.btnZJM.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.btnZJM.BtnImgType = BtnImgType.Default;
            this.btnZJM.BtnText = "助记码";
            this.btnZJM.BtnType = BtnType.Img;
            this.btnZJM.ConerRadius = 15;
            this.btnZJM.CtlName = null;
            this.btnZJM.Cursor = Cursors.Hand;
            this.btnZJM.FillColor = Color.Transparent;
            this.btnZJM.ImgBtn_TransFillColor = true;
            this.btnZJM.ImgLayout = ImageLayout.Stretch;
            this.btnZJM.IsAllowCheckd = true;
            this.btnZJM.IsAllowShowRect = true;
            this.btnZJM.IsChecked = false;
            this.btnZJM.IsChecked_Tips = false;
            this.btnZJM.IsClickCancel = true;
            this.btnZJM.IsRadioButton = false;
            this.btnZJM.IsRadius = true;
            this.btnZJM.IsShowRect = false;
            this.btnZJM.IsShowTips = false;
            this.btnZJM.IsThemeButton = true;
            this.btnZJM.Location = new Point(1, 158);
            this.btnZJM.Margin = new Padding(0);
            this.btnZJM.Name = "btnZJM";
            this.btnZJM.RadioButtonGroup = "";
            this.btnZJM.RectColor = Color.Transparent;
            this.btnZJM.RectWidth = 1;
            this.btnZJM.Size = new Size(135, 50);
            this.btnZJM.TabIndex = 36;
            this.btnZJM.TabStop = false;
            this.btnZJM.Tag = "3";
            this.btnZJM.ThemeColor = default(ThemeColorEnum);
            this.btnZJM.TipsBackColor = Color.Transparent;
            this.btnZJM.TipsForeColor = Color.White;
            this.btnZJM.TipsText = "";
            // 
            // NewTopButtonViewMoreFunc
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(33, 38, 44);
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(138, 263);
            this.Controls.Add(this.btnZJMW);
            this.Controls.Add(this.btnBarcode);
            this.Controls.Add(this.btnZJM);
            this.Controls.Add(this.btnName);
            this.Controls.Add(this.btnAll);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "NewTopButtonViewMoreFunc";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "NewTopButtonView";
            this.Deactivate += new EventHandler(this.NewTopButtonView_Deactivate);
            this.Load += new EventHandler(this.NewTopButtonView_Load);
            this.ResumeLayout(false);
        }
    }
}
