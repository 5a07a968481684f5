namespace belbebex.wpos.App.Components.PosMain
{
    partial class NewFreshPosBottomFunction
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFreshPosBottomFunction));
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.pnlCenter = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEmpty = new belbebex.pos.ui.UserControls.BtnEx();
            this.btndelete = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChangeNumber = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlPay = new System.Windows.Forms.Panel();
            this.btnExpressPaymentOne = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnExpressPaymentTwo = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPayMoney = new belbebex.pos.ui.UserControls.BtnEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.metroPanel2 = new belbebex.ui.metro.Controls.MetroPanel();
            this.btnMore = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroPanel1.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.pnlPay.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(38)))), ((int)(((byte)(44)))));
            this.metroPanel1.Controls.Add(this.pnlCenter);
            this.metroPanel1.Controls.Add(this.pnlPay);
            this.metroPanel1.Controls.Add(this.panel1);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(754, 78);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.UseCustomForeColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Controls.Add(this.btnEmpty);
            this.pnlCenter.Controls.Add(this.btndelete);
            this.pnlCenter.Controls.Add(this.btnChangeNumber);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(110, 0);
            this.pnlCenter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.pnlCenter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pnlCenter.Size = new System.Drawing.Size(309, 78);
            this.pnlCenter.TabIndex = 60;
            // 
            // btnEmpty
            // 
            this.btnEmpty.BackColor = System.Drawing.Color.Transparent;
            this.btnEmpty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEmpty.BackgroundImage")));
            this.btnEmpty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEmpty.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnEmpty.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnEmpty.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnEmpty.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnEmpty.BtnText = "清空";
            this.btnEmpty.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnEmpty.ConerRadius = 15;
            this.btnEmpty.CtlName = "qingkong";
            this.btnEmpty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmpty.FillColor = System.Drawing.Color.Transparent;
            this.btnEmpty.ImgBtn_TransFillColor = true;
            this.btnEmpty.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEmpty.IsAllowCheckd = false;
            this.btnEmpty.IsAllowShowRect = true;
            this.btnEmpty.IsChecked = false;
            this.btnEmpty.IsChecked_Tips = false;
            this.btnEmpty.IsClickCancel = true;
            this.btnEmpty.IsRadioButton = false;
            this.btnEmpty.IsRadius = true;
            this.btnEmpty.IsShowRect = false;
            this.btnEmpty.IsShowTips = false;
            this.btnEmpty.IsThemeButton = true;
            this.btnEmpty.Location = new System.Drawing.Point(214, 8);
            this.btnEmpty.Margin = new System.Windows.Forms.Padding(0);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.RadioButtonGroup = "";
            this.btnEmpty.RectColor = System.Drawing.Color.Transparent;
            this.btnEmpty.RectWidth = 1;
            this.btnEmpty.Size = new System.Drawing.Size(95, 60);
            this.btnEmpty.TabIndex = 51;
            this.btnEmpty.TabStop = false;
            this.btnEmpty.Tag = " ";
            this.btnEmpty.ThemeColor = belbebex.pos.ui.ThemeColorEnum.BlueDark;
            this.btnEmpty.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnEmpty.TipsForeColor = System.Drawing.Color.White;
            this.btnEmpty.TipsText = "";
            // 
            // btndelete
            // 
            this.btndelete.BackColor = System.Drawing.Color.Transparent;
            this.btndelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btndelete.BackgroundImage")));
            this.btndelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btndelete.BtnBackColor = System.Drawing.Color.Transparent;
            this.btndelete.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btndelete.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btndelete.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btndelete.BtnText = "删除";
            this.btndelete.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btndelete.ConerRadius = 15;
            this.btndelete.CtlName = "caipinshanchu";
            this.btndelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btndelete.FillColor = System.Drawing.Color.Transparent;
            this.btndelete.ImgBtn_TransFillColor = true;
            this.btndelete.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btndelete.IsAllowCheckd = false;
            this.btndelete.IsAllowShowRect = true;
            this.btndelete.IsChecked = false;
            this.btndelete.IsChecked_Tips = false;
            this.btndelete.IsClickCancel = true;
            this.btndelete.IsRadioButton = false;
            this.btndelete.IsRadius = true;
            this.btndelete.IsShowRect = false;
            this.btndelete.IsShowTips = false;
            this.btndelete.IsThemeButton = true;
            this.btndelete.Location = new System.Drawing.Point(119, 8);
            this.btndelete.Margin = new System.Windows.Forms.Padding(0);
            this.btndelete.Name = "btndelete";
            this.btndelete.RadioButtonGroup = "";
            this.btndelete.RectColor = System.Drawing.Color.Transparent;
            this.btndelete.RectWidth = 1;
            this.btndelete.Size = new System.Drawing.Size(95, 60);
            this.btndelete.TabIndex = 50;
            this.btndelete.TabStop = false;
            this.btndelete.Tag = " ";
            this.btndelete.ThemeColor = belbebex.pos.ui.ThemeColorEnum.BlueDark;
            this.btndelete.TipsBackColor = System.Drawing.Color.Transparent;
            this.btndelete.TipsForeColor = System.Drawing.Color.White;
            this.btndelete.TipsText = "";
            // 
            // btnChangeNumber
            // 
            this.btnChangeNumber.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangeNumber.BackgroundImage")));
            this.btnChangeNumber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeNumber.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnChangeNumber.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnChangeNumber.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChangeNumber.BtnText = "改数";
            this.btnChangeNumber.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnChangeNumber.ConerRadius = 15;
            this.btnChangeNumber.CtlName = "luruxiugaishuliang";
            this.btnChangeNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangeNumber.FillColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.ImgBtn_TransFillColor = true;
            this.btnChangeNumber.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeNumber.IsAllowCheckd = false;
            this.btnChangeNumber.IsAllowShowRect = true;
            this.btnChangeNumber.IsChecked = false;
            this.btnChangeNumber.IsChecked_Tips = false;
            this.btnChangeNumber.IsClickCancel = true;
            this.btnChangeNumber.IsRadioButton = false;
            this.btnChangeNumber.IsRadius = true;
            this.btnChangeNumber.IsShowRect = false;
            this.btnChangeNumber.IsShowTips = false;
            this.btnChangeNumber.IsThemeButton = true;
            this.btnChangeNumber.Location = new System.Drawing.Point(24, 8);
            this.btnChangeNumber.Margin = new System.Windows.Forms.Padding(0);
            this.btnChangeNumber.Name = "btnChangeNumber";
            this.btnChangeNumber.RadioButtonGroup = "";
            this.btnChangeNumber.RectColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.RectWidth = 1;
            this.btnChangeNumber.Size = new System.Drawing.Size(95, 60);
            this.btnChangeNumber.TabIndex = 46;
            this.btnChangeNumber.TabStop = false;
            this.btnChangeNumber.Tag = " ";
            this.btnChangeNumber.ThemeColor = belbebex.pos.ui.ThemeColorEnum.BlueDark;
            this.btnChangeNumber.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.TipsForeColor = System.Drawing.Color.White;
            this.btnChangeNumber.TipsText = "";
            // 
            // pnlPay
            // 
            this.pnlPay.Controls.Add(this.btnExpressPaymentOne);
            this.pnlPay.Controls.Add(this.btnExpressPaymentTwo);
            this.pnlPay.Controls.Add(this.btnPayMoney);
            this.pnlPay.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPay.Location = new System.Drawing.Point(419, 0);
            this.pnlPay.Name = "pnlPay";
            this.pnlPay.Size = new System.Drawing.Size(335, 78);
            this.pnlPay.TabIndex = 59;
            // 
            // btnExpressPaymentOne
            // 
            this.btnExpressPaymentOne.BackColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymentOne.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExpressPaymentOne.BackgroundImage")));
            this.btnExpressPaymentOne.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExpressPaymentOne.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymentOne.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnExpressPaymentOne.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(196)))), ((int)(((byte)(39)))));
            this.btnExpressPaymentOne.BtnImgType = belbebex.pos.ui.themes.BtnImgType.ShortPay;
            this.btnExpressPaymentOne.BtnText = "现金";
            this.btnExpressPaymentOne.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnExpressPaymentOne.ConerRadius = 15;
            this.btnExpressPaymentOne.CtlName = "kuaijiezhifu1";
            this.btnExpressPaymentOne.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExpressPaymentOne.FillColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymentOne.ImgBtn_TransFillColor = true;
            this.btnExpressPaymentOne.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExpressPaymentOne.IsAllowCheckd = false;
            this.btnExpressPaymentOne.IsAllowShowRect = true;
            this.btnExpressPaymentOne.IsChecked = false;
            this.btnExpressPaymentOne.IsChecked_Tips = false;
            this.btnExpressPaymentOne.IsClickCancel = true;
            this.btnExpressPaymentOne.IsRadioButton = false;
            this.btnExpressPaymentOne.IsRadius = true;
            this.btnExpressPaymentOne.IsShowRect = false;
            this.btnExpressPaymentOne.IsShowTips = false;
            this.btnExpressPaymentOne.IsThemeButton = true;
            this.btnExpressPaymentOne.Location = new System.Drawing.Point(95, 8);
            this.btnExpressPaymentOne.Margin = new System.Windows.Forms.Padding(0);
            this.btnExpressPaymentOne.Name = "btnExpressPaymentOne";
            this.btnExpressPaymentOne.RadioButtonGroup = "";
            this.btnExpressPaymentOne.RectColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymentOne.RectWidth = 1;
            this.btnExpressPaymentOne.Size = new System.Drawing.Size(95, 60);
            this.btnExpressPaymentOne.TabIndex = 58;
            this.btnExpressPaymentOne.TabStop = false;
            this.btnExpressPaymentOne.Tag = " ";
            this.btnExpressPaymentOne.ThemeColor = belbebex.pos.ui.ThemeColorEnum.BlueDark;
            this.btnExpressPaymentOne.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymentOne.TipsForeColor = System.Drawing.Color.White;
            this.btnExpressPaymentOne.TipsText = "";
            // 
            // btnExpressPaymentTwo
            // 
            this.btnExpressPaymentTwo.BackColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymentTwo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExpressPaymentTwo.BackgroundImage")));
            this.btnExpressPaymentTwo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExpressPaymentTwo.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymentTwo.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnExpressPaymentTwo.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(196)))), ((int)(((byte)(39)))));
            this.btnExpressPaymentTwo.BtnImgType = belbebex.pos.ui.themes.BtnImgType.ShortPay;
            this.btnExpressPaymentTwo.BtnText = "惠支付";
            this.btnExpressPaymentTwo.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnExpressPaymentTwo.ConerRadius = 15;
            this.btnExpressPaymentTwo.CtlName = "kuaijiezhifu2";
            this.btnExpressPaymentTwo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExpressPaymentTwo.FillColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymentTwo.ImgBtn_TransFillColor = true;
            this.btnExpressPaymentTwo.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExpressPaymentTwo.IsAllowCheckd = false;
            this.btnExpressPaymentTwo.IsAllowShowRect = true;
            this.btnExpressPaymentTwo.IsChecked = false;
            this.btnExpressPaymentTwo.IsChecked_Tips = false;
            this.btnExpressPaymentTwo.IsClickCancel = true;
            this.btnExpressPaymentTwo.IsRadioButton = false;
            this.btnExpressPaymentTwo.IsRadius = true;
            this.btnExpressPaymentTwo.IsShowRect = false;
            this.btnExpressPaymentTwo.IsShowTips = false;
            this.btnExpressPaymentTwo.IsThemeButton = true;
            this.btnExpressPaymentTwo.Location = new System.Drawing.Point(0, 8);
            this.btnExpressPaymentTwo.Margin = new System.Windows.Forms.Padding(0);
            this.btnExpressPaymentTwo.Name = "btnExpressPaymentTwo";
            this.btnExpressPaymentTwo.RadioButtonGroup = "";
            this.btnExpressPaymentTwo.RectColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymentTwo.RectWidth = 1;
            this.btnExpressPaymentTwo.Size = new System.Drawing.Size(95, 60);
            this.btnExpressPaymentTwo.TabIndex = 59;
            this.btnExpressPaymentTwo.TabStop = false;
            this.btnExpressPaymentTwo.Tag = " ";
            this.btnExpressPaymentTwo.ThemeColor = belbebex.pos.ui.ThemeColorEnum.BlueDark;
            this.btnExpressPaymentTwo.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymentTwo.TipsForeColor = System.Drawing.Color.White;
            this.btnExpressPaymentTwo.TipsText = "";
            // 
            // btnPayMoney
            // 
            this.btnPayMoney.BackColor = System.Drawing.Color.Transparent;
            this.btnPayMoney.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPayMoney.BackgroundImage")));
            this.btnPayMoney.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPayMoney.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPayMoney.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnPayMoney.BtnForeColor = System.Drawing.Color.White;
            this.btnPayMoney.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Ok;
            this.btnPayMoney.BtnText = "结账";
            this.btnPayMoney.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPayMoney.ConerRadius = 15;
            this.btnPayMoney.CtlName = "jiezhang";
            this.btnPayMoney.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPayMoney.FillColor = System.Drawing.Color.Transparent;
            this.btnPayMoney.ImgBtn_TransFillColor = true;
            this.btnPayMoney.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPayMoney.IsAllowCheckd = false;
            this.btnPayMoney.IsAllowShowRect = true;
            this.btnPayMoney.IsChecked = false;
            this.btnPayMoney.IsChecked_Tips = false;
            this.btnPayMoney.IsClickCancel = true;
            this.btnPayMoney.IsRadioButton = false;
            this.btnPayMoney.IsRadius = true;
            this.btnPayMoney.IsShowRect = false;
            this.btnPayMoney.IsShowTips = false;
            this.btnPayMoney.IsThemeButton = true;
            this.btnPayMoney.Location = new System.Drawing.Point(195, 8);
            this.btnPayMoney.Name = "btnPayMoney";
            this.btnPayMoney.RadioButtonGroup = "";
            this.btnPayMoney.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPayMoney.RectWidth = 1;
            this.btnPayMoney.Size = new System.Drawing.Size(140, 60);
            this.btnPayMoney.TabIndex = 57;
            this.btnPayMoney.TabStop = false;
            this.btnPayMoney.Tag = " ";
            this.btnPayMoney.ThemeColor = belbebex.pos.ui.ThemeColorEnum.BlueDark;
            this.btnPayMoney.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPayMoney.TipsForeColor = System.Drawing.Color.White;
            this.btnPayMoney.TipsText = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.metroPanel2);
            this.panel1.Controls.Add(this.btnMore);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(110, 78);
            this.panel1.TabIndex = 58;
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel2.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版搜索商品左侧分割线;
            this.metroPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(100, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(10, 78);
            this.metroPanel2.TabIndex = 53;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // btnMore
            // 
            this.btnMore.BackColor = System.Drawing.Color.Transparent;
            this.btnMore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMore.BackgroundImage")));
            this.btnMore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMore.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMore.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnMore.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnMore.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnMore.BtnText = "更多";
            this.btnMore.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnMore.ConerRadius = 15;
            this.btnMore.CtlName = null;
            this.btnMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMore.FillColor = System.Drawing.Color.Transparent;
            this.btnMore.ImgBtn_TransFillColor = true;
            this.btnMore.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMore.IsAllowCheckd = false;
            this.btnMore.IsAllowShowRect = true;
            this.btnMore.IsChecked = false;
            this.btnMore.IsChecked_Tips = false;
            this.btnMore.IsClickCancel = true;
            this.btnMore.IsRadioButton = false;
            this.btnMore.IsRadius = true;
            this.btnMore.IsShowRect = false;
            this.btnMore.IsShowTips = false;
            this.btnMore.IsThemeButton = true;
            this.btnMore.Location = new System.Drawing.Point(10, 8);
            this.btnMore.Margin = new System.Windows.Forms.Padding(0);
            this.btnMore.Name = "btnMore";
            this.btnMore.RadioButtonGroup = "";
            this.btnMore.RectColor = System.Drawing.Color.Transparent;
            this.btnMore.RectWidth = 1;
            this.btnMore.Size = new System.Drawing.Size(80, 60);
            this.btnMore.TabIndex = 52;
            this.btnMore.TabStop = false;
            this.btnMore.Tag = " ";
            this.btnMore.ThemeColor = belbebex.pos.ui.ThemeColorEnum.BlueDark;
            this.btnMore.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMore.TipsForeColor = System.Drawing.Color.White;
            this.btnMore.TipsText = "";
            // 
            // NewFreshPosBottomFunction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(246)))));
            this.Controls.Add(this.metroPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "NewFreshPosBottomFunction";
            this.Size = new System.Drawing.Size(754, 78);
            this.metroPanel1.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.pnlPay.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ui.metro.Controls.MetroPanel metroPanel1;
        public pos.ui.UserControls.BtnEx btnPayMoney;
        private ui.metro.Controls.MetroPanel metroPanel2;
        public pos.ui.UserControls.BtnEx btnChangeNumber;
        public pos.ui.UserControls.BtnEx btnMore;
        public pos.ui.UserControls.BtnEx btnEmpty;
        public pos.ui.UserControls.BtnEx btndelete;
        public System.Windows.Forms.FlowLayoutPanel pnlCenter;
        private System.Windows.Forms.Panel pnlPay;
        private System.Windows.Forms.Panel panel1;
        public pos.ui.UserControls.BtnEx btnExpressPaymentOne;
        public pos.ui.UserControls.BtnEx btnExpressPaymentTwo;
    }
}
