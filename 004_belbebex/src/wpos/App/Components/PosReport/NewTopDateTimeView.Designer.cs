using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using System;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosReport
{
    public class NewTopDateTimeView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 必要的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MetroLabel labtotal;     

        public BtnEx btnRePrint;
        public BtnEx btnCorrect;
        public BtnEx btnPrint;
        public BtnEx btnSearch;
        
        public RadiusTextBoxEx txtnum;

        public System.Windows.Forms.Button metroBtnSearch;

        public System.Windows.Forms.Panel metroPnlSearch;
        public RadiusTextBoxEx metroTbText;

        private System.Windows.Forms.Panel panel1;
        private MetroLabel metroLabel1;
        public BtnEx endtime;
        public BtnEx starttime;

        public NewTopDateTimeView()
        {
            InitializeComponent();

            Control.CheckForIllegalCrossThreadCalls = true;
        }
        protected override void OnLoad(EventArgs e)
        {
            SetTheme();
            base.OnLoad(e);
        }

        private void SetTheme()
        {
            if(Theme.IsDesignMode(this))
            {
                return;
            }

            if(!Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDefaultTheme && Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
            {
                this.BackColor = System.Drawing.Color.Transparent;
                this.Controls.OfType<BtnEx>().ToList().ForEach(x => {
                    x.Width -= 10;
                    x.Height -= 10;
                    x.Top += 5;
                });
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewTopDateTimeView));
            this.metroBtnSearch = new System.Windows.Forms.Button();
            this.metroPnlSearch = new System.Windows.Forms.Panel();
            this.metroTbText = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.endtime = new belbebex.pos.ui.UserControls.BtnEx();
            this.starttime = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPrint = new belbebex.pos.ui.UserControls.BtnEx();
            this.txtnum = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.btnSearch = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnCorrect = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnRePrint = new belbebex.pos.ui.UserControls.BtnEx();
            this.labtotal = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroPnlSearch.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroBtnSearch
            // 
            this.metroBtnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroBtnSearch.BackColor = System.Drawing.Color.Transparent;
            this.metroBtnSearch.BackgroundImage = Properties.Resources.搜索1;
            this.metroBtnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroBtnSearch.FlatAppearance.BorderSize = 0;
            this.metroBtnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.metroBtnSearch.Location = new System.Drawing.Point(159, 0);
            this.metroBtnSearch.Name = "metroBtnSearch";
            this.metroBtnSearch.Size = new System.Drawing.Size(45, 45);
            this.metroBtnSearch.TabIndex = 3;
            this.metroBtnSearch.UseVisualStyleBackColor = false;
            // 
            // metroPnlSearch
            // 
            this.metroPnlSearch.Controls.Add(this.metroTbText);
            this.metroPnlSearch.Controls.Add(this.metroBtnSearch);
            this.metroPnlSearch.Location = new System.Drawing.Point(917, 13);
            this.metroPnlSearch.Name = "metroPnlSearch";
            this.metroPnlSearch.Size = new System.Drawing.Size(204, 45);
            this.metroPnlSearch.TabIndex = 12;
            this.metroPnlSearch.Visible = false;
            // 
            // metroTbText
            // 
            this.metroTbText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroTbText.BackColor = System.Drawing.Color.Transparent;
            this.metroTbText.ConerRadius = 15;
            this.metroTbText.DecimalPlaces = 2;
            this.metroTbText.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.metroTbText.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroTbText.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.metroTbText.IconText = null;
            this.metroTbText.IsAllowShowRect = true;
            this.metroTbText.IsNegatice = false;
            this.metroTbText.IsRadius = true;
            this.metroTbText.IsShowIcon = false;
            this.metroTbText.IsShowRect = true;
            this.metroTbText.IsThemeTxt = true;
            this.metroTbText.Location = new System.Drawing.Point(0, 0);
            this.metroTbText.MaxLength = 32767;
            this.metroTbText.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.metroTbText.Name = "metroTbText";
            this.metroTbText.Padding = new System.Windows.Forms.Padding(5);
            this.metroTbText.PasswordChar = '\0';
            this.metroTbText.PromptColor = System.Drawing.Color.Gray;
            this.metroTbText.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroTbText.PromptText = "收银员姓名、工号";
            this.metroTbText.ReadOnly = false;
            this.metroTbText.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.metroTbText.RectWidth = 1;
            this.metroTbText.SelectionStart = 0;
            this.metroTbText.Size = new System.Drawing.Size(159, 45);
            this.metroTbText.TabIndex = 12;
            this.metroTbText.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Orange;
            this.metroTbText.TxtContent = "";
            this.metroTbText.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.metroTbText.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroTbText.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.metroLabel1);
            this.panel1.Controls.Add(this.endtime);
            this.panel1.Controls.Add(this.starttime);
            this.panel1.Location = new System.Drawing.Point(684, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(271, 42);
            this.panel1.TabIndex = 13;
            // 
            // metroLabel1
            // 
            this.metroLabel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Default;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(115, 7);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(41, 28);
            this.metroLabel1.TabIndex = 6;
            this.metroLabel1.Text = "至";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // endtime
            // 
            this.endtime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.endtime.BackColor = System.Drawing.Color.Transparent;
            this.endtime.BtnBackColor = System.Drawing.Color.Transparent;
            this.endtime.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.endtime.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.endtime.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.endtime.BtnText = "2015-08-10";
            this.endtime.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.endtime.ConerRadius = 10;
            this.endtime.CtlName = null;
            this.endtime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.endtime.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.endtime.ImgBtn_TransFillColor = true;
            this.endtime.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.endtime.IsAllowCheckd = false;
            this.endtime.IsAllowShowRect = true;
            this.endtime.IsChecked = false;
            this.endtime.IsChecked_Tips = false;
            this.endtime.IsClickCancel = true;
            this.endtime.IsRadioButton = false;
            this.endtime.IsRadius = false;
            this.endtime.IsShowRect = false;
            this.endtime.IsShowTips = false;
            this.endtime.IsThemeButton = true;
            this.endtime.Location = new System.Drawing.Point(162, 7);
            this.endtime.Name = "endtime";
            this.endtime.RadioButtonGroup = "";
            this.endtime.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.endtime.RectWidth = 1;
            this.endtime.Size = new System.Drawing.Size(100, 28);
            this.endtime.TabIndex = 5;
            this.endtime.TabStop = false;
            this.endtime.Tag = "1";
            this.endtime.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Orange;
            this.endtime.TipsBackColor = System.Drawing.Color.Transparent;
            this.endtime.TipsForeColor = System.Drawing.Color.White;
            this.endtime.TipsText = "";
            // 
            // starttime
            // 
            this.starttime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.starttime.BackColor = System.Drawing.Color.Transparent;
            this.starttime.BtnBackColor = System.Drawing.Color.Transparent;
            this.starttime.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.starttime.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.starttime.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.starttime.BtnText = "2015-08-09";
            this.starttime.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.starttime.ConerRadius = 10;
            this.starttime.CtlName = null;
            this.starttime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.starttime.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.starttime.ImgBtn_TransFillColor = true;
            this.starttime.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.starttime.IsAllowCheckd = false;
            this.starttime.IsAllowShowRect = true;
            this.starttime.IsChecked = false;
            this.starttime.IsChecked_Tips = false;
            this.starttime.IsClickCancel = true;
            this.starttime.IsRadioButton = false;
            this.starttime.IsRadius = false;
            this.starttime.IsShowRect = false;
            this.starttime.IsShowTips = false;
            this.starttime.IsThemeButton = true;
            this.starttime.Location = new System.Drawing.Point(7, 7);
            this.starttime.Name = "starttime";
            this.starttime.RadioButtonGroup = "";
            this.starttime.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.starttime.RectWidth = 1;
            this.starttime.Size = new System.Drawing.Size(100, 28);
            this.starttime.TabIndex = 4;
            this.starttime.TabStop = false;
            this.starttime.Tag = "0";
            this.starttime.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Orange;
            this.starttime.TipsBackColor = System.Drawing.Color.Transparent;
            this.starttime.TipsForeColor = System.Drawing.Color.White;
            this.starttime.TipsText = "";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnPrint.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPrint.BtnText = "打印";
            this.btnPrint.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPrint.ConerRadius = 15;
            this.btnPrint.CtlName = null;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.FillColor = System.Drawing.Color.Transparent;
            this.btnPrint.ImgBtn_TransFillColor = true;
            this.btnPrint.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.IsAllowCheckd = false;
            this.btnPrint.IsAllowShowRect = true;
            this.btnPrint.IsChecked = false;
            this.btnPrint.IsChecked_Tips = false;
            this.btnPrint.IsClickCancel = true;
            this.btnPrint.IsRadioButton = false;
            this.btnPrint.IsRadius = true;
            this.btnPrint.IsShowRect = false;
            this.btnPrint.IsShowTips = false;
            this.btnPrint.IsThemeButton = true;
            this.btnPrint.Location = new System.Drawing.Point(413, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.RadioButtonGroup = "";
            this.btnPrint.RectColor = System.Drawing.Color.Transparent;
            this.btnPrint.RectWidth = 1;
            this.btnPrint.Size = new System.Drawing.Size(90, 60);
            this.btnPrint.TabIndex = 9;
            this.btnPrint.TabStop = false;
            this.btnPrint.Tag = "0";
            this.btnPrint.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Orange;
            this.btnPrint.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.TipsForeColor = System.Drawing.Color.White;
            this.btnPrint.TipsText = "";
            this.btnPrint.Visible = false;
            // 
            // txtnum
            // 
            this.txtnum.BackColor = System.Drawing.Color.Transparent;
            this.txtnum.ConerRadius = 15;
            this.txtnum.DecimalPlaces = 2;
            this.txtnum.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtnum.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtnum.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtnum.IconText = null;
            this.txtnum.IsAllowShowRect = true;
            this.txtnum.IsNegatice = false;
            this.txtnum.IsRadius = true;
            this.txtnum.IsShowIcon = false;
            this.txtnum.IsShowRect = true;
            this.txtnum.IsThemeTxt = true;
            this.txtnum.Location = new System.Drawing.Point(10, 13);
            this.txtnum.MaxLength = 32767;
            this.txtnum.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtnum.Name = "txtnum";
            this.txtnum.Padding = new System.Windows.Forms.Padding(5);
            this.txtnum.PasswordChar = '\0';
            this.txtnum.PromptColor = System.Drawing.Color.Gray;
            this.txtnum.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtnum.PromptText = "手机号/卡号/会员编号";
            this.txtnum.ReadOnly = false;
            this.txtnum.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtnum.RectWidth = 1;
            this.txtnum.SelectionStart = 0;
            this.txtnum.Size = new System.Drawing.Size(241, 42);
            this.txtnum.TabIndex = 11;
            this.txtnum.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Orange;
            this.txtnum.TxtContent = "";
            this.txtnum.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtnum.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtnum.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.txtnum.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSearch.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSearch.BtnText = "搜索";
            this.btnSearch.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSearch.ConerRadius = 15;
            this.btnSearch.CtlName = null;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FillColor = System.Drawing.Color.Transparent;
            this.btnSearch.ImgBtn_TransFillColor = true;
            this.btnSearch.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.IsAllowCheckd = false;
            this.btnSearch.IsAllowShowRect = true;
            this.btnSearch.IsChecked = false;
            this.btnSearch.IsChecked_Tips = false;
            this.btnSearch.IsClickCancel = true;
            this.btnSearch.IsRadioButton = false;
            this.btnSearch.IsRadius = true;
            this.btnSearch.IsShowRect = false;
            this.btnSearch.IsShowTips = false;
            this.btnSearch.IsThemeButton = true;
            this.btnSearch.Location = new System.Drawing.Point(257, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RadioButtonGroup = "";
            this.btnSearch.RectColor = System.Drawing.Color.Transparent;
            this.btnSearch.RectWidth = 1;
            this.btnSearch.Size = new System.Drawing.Size(90, 60);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.TabStop = false;
            this.btnSearch.Tag = "0";
            this.btnSearch.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Orange;
            this.btnSearch.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSearch.TipsForeColor = System.Drawing.Color.White;
            this.btnSearch.TipsText = "";
            this.btnSearch.Visible = false;
            // 
            // btnCorrect
            // 
            this.btnCorrect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCorrect.BackColor = System.Drawing.Color.Transparent;
            this.btnCorrect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCorrect.BackgroundImage")));
            this.btnCorrect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCorrect.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCorrect.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCorrect.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnCorrect.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCorrect.BtnText = "冲正";
            this.btnCorrect.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnCorrect.ConerRadius = 15;
            this.btnCorrect.CtlName = null;
            this.btnCorrect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCorrect.FillColor = System.Drawing.Color.Transparent;
            this.btnCorrect.ImgBtn_TransFillColor = true;
            this.btnCorrect.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCorrect.IsAllowCheckd = false;
            this.btnCorrect.IsAllowShowRect = true;
            this.btnCorrect.IsChecked = false;
            this.btnCorrect.IsChecked_Tips = false;
            this.btnCorrect.IsClickCancel = true;
            this.btnCorrect.IsRadioButton = false;
            this.btnCorrect.IsRadius = true;
            this.btnCorrect.IsShowRect = false;
            this.btnCorrect.IsShowTips = false;
            this.btnCorrect.IsThemeButton = true;
            this.btnCorrect.Location = new System.Drawing.Point(595, 3);
            this.btnCorrect.Name = "btnCorrect";
            this.btnCorrect.RadioButtonGroup = "";
            this.btnCorrect.RectColor = System.Drawing.Color.Transparent;
            this.btnCorrect.RectWidth = 1;
            this.btnCorrect.Size = new System.Drawing.Size(90, 60);
            this.btnCorrect.TabIndex = 8;
            this.btnCorrect.TabStop = false;
            this.btnCorrect.Tag = "0";
            this.btnCorrect.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Orange;
            this.btnCorrect.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCorrect.TipsForeColor = System.Drawing.Color.White;
            this.btnCorrect.TipsText = "";
            this.btnCorrect.Visible = false;
            // 
            // btnRePrint
            // 
            this.btnRePrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRePrint.BackColor = System.Drawing.Color.Transparent;
            this.btnRePrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRePrint.BackgroundImage")));
            this.btnRePrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRePrint.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRePrint.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRePrint.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnRePrint.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnRePrint.BtnText = "重打";
            this.btnRePrint.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnRePrint.ConerRadius = 15;
            this.btnRePrint.CtlName = null;
            this.btnRePrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRePrint.FillColor = System.Drawing.Color.Transparent;
            this.btnRePrint.ImgBtn_TransFillColor = true;
            this.btnRePrint.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRePrint.IsAllowCheckd = false;
            this.btnRePrint.IsAllowShowRect = true;
            this.btnRePrint.IsChecked = false;
            this.btnRePrint.IsChecked_Tips = false;
            this.btnRePrint.IsClickCancel = true;
            this.btnRePrint.IsRadioButton = false;
            this.btnRePrint.IsRadius = true;
            this.btnRePrint.IsShowRect = false;
            this.btnRePrint.IsShowTips = false;
            this.btnRePrint.IsThemeButton = true;
            this.btnRePrint.Location = new System.Drawing.Point(506, 3);
            this.btnRePrint.Name = "btnRePrint";
            this.btnRePrint.RadioButtonGroup = "";
            this.btnRePrint.RectColor = System.Drawing.Color.Transparent;
            this.btnRePrint.RectWidth = 1;
            this.btnRePrint.Size = new System.Drawing.Size(90, 60);
            this.btnRePrint.TabIndex = 7;
            this.btnRePrint.TabStop = false;
            this.btnRePrint.Tag = "0";
            this.btnRePrint.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Orange;
            this.btnRePrint.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRePrint.TipsForeColor = System.Drawing.Color.White;
            this.btnRePrint.TipsText = "";
            // 
            // labtotal
            // 
            this.labtotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labtotal.BackColor = System.Drawing.Color.Transparent;
            this.labtotal.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labtotal.FontSize = belbebex.ui.metro.LabelFontSize.Large;
            this.labtotal.FontShape = belbebex.ui.metro.LabelFontShape.Default;
            this.labtotal.ForeColor = System.Drawing.Color.White;
            this.labtotal.Location = new System.Drawing.Point(1012, 10);
            this.labtotal.Name = "labtotal";
            this.labtotal.Size = new System.Drawing.Size(150, 50);
            this.labtotal.TabIndex = 2;
            this.labtotal.Text = "共有信息0条";
            this.labtotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labtotal.UseCustomBackColor = true;
            this.labtotal.UseCustomForeColor = true;
            // 
            // NewTopDateTimeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.metroPnlSearch);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.txtnum);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnCorrect);
            this.Controls.Add(this.btnRePrint);
            this.Controls.Add(this.labtotal);
            this.Name = "NewTopDateTimeView";
            this.Size = new System.Drawing.Size(1165, 70);
            this.metroPnlSearch.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
