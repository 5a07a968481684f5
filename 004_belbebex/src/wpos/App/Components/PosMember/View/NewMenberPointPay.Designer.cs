namespace belbebex.wpos.App.Components.PosMember.View
{
    partial class NewMenberPointPay
    {
        private System.ComponentModel.IContainer components = null;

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
            this.metroPanel2 = new belbebex.ui.metro.Controls.MetroPanel();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lblTips = new belbebex.ui.metro.Controls.MetroLabel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.newKeyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.NewKeyCodeSaleNewView();
            this.pnlPayWay = new belbebex.ui.metro.Controls.MetroPanel();
            this.lblPointProportion = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblCanUsePoint = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel8 = new belbebex.ui.metro.Controls.MetroLabel();
            this.labScorePayMin = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel6 = new belbebex.ui.metro.Controls.MetroLabel();
            this.labScorePayMax = new belbebex.ui.metro.Controls.MetroLabel();
            this.txtCode = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel5 = new belbebex.ui.metro.Controls.MetroLabel();
            this.labCanUseMoney = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.metroPanel2.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.pnlPayWay.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel2.Controls.Add(this.newBackGroundPanel1);
            this.metroPanel2.Controls.Add(this.newKeyCodeSaleNewView1);
            this.metroPanel2.Controls.Add(this.pnlPayWay);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.metroPanel2.Size = new System.Drawing.Size(402, 698);
            this.metroPanel2.TabIndex = 25;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lblTips);
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(402, 52);
            this.newBackGroundPanel1.TabIndex = 94;
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblTips.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblTips.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.lblTips.ForeColor = System.Drawing.Color.White;
            this.lblTips.Location = new System.Drawing.Point(94, 18);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(186, 21);
            this.lblTips.TabIndex = 21;
            this.lblTips.Text = "（仅支持刷卡录入会员）";
            this.lblTips.UseCustomBackColor = true;
            this.lblTips.UseCustomForeColor = true;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(88, 25);
            this.lbltitile.TabIndex = 20;
            this.lbltitile.Text = "积分支付";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            this.moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
            this.moveFormLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.moveFormLabel1.ForeColor = System.Drawing.Color.White;
            this.moveFormLabel1.Location = new System.Drawing.Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new System.Drawing.Size(402, 52);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // newKeyCodeSaleNewView1
            // 
            this.newKeyCodeSaleNewView1.BackColor = System.Drawing.Color.Transparent;
            this.newKeyCodeSaleNewView1.Location = new System.Drawing.Point(21, 412);
            this.newKeyCodeSaleNewView1.Name = "newKeyCodeSaleNewView1";
            this.newKeyCodeSaleNewView1.Size = new System.Drawing.Size(368, 266);
            this.newKeyCodeSaleNewView1.TabIndex = 2;
            this.newKeyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.newKeyCodeSaleNewView1.ClearButtonClicked += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.newKeyCodeSaleNewView1.CancelButtonClicked += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.newKeyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
            // 
            // pnlPayWay
            // 
            this.pnlPayWay.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.pnlPayWay.Controls.Add(this.lblPointProportion);
            this.pnlPayWay.Controls.Add(this.lblCanUsePoint);
            this.pnlPayWay.Controls.Add(this.metroLabel8);
            this.pnlPayWay.Controls.Add(this.labScorePayMin);
            this.pnlPayWay.Controls.Add(this.metroLabel6);
            this.pnlPayWay.Controls.Add(this.labScorePayMax);
            this.pnlPayWay.Controls.Add(this.txtCode);
            this.pnlPayWay.Controls.Add(this.labCanUseMoney);
            this.pnlPayWay.Controls.Add(this.metroLabel5);
            this.pnlPayWay.Controls.Add(this.metroLabel3);
            this.pnlPayWay.Controls.Add(this.metroLabel2);
            this.pnlPayWay.Controls.Add(this.metroLabel1);
            this.pnlPayWay.HorizontalScrollbarBarColor = true;
            this.pnlPayWay.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlPayWay.HorizontalScrollbarSize = 10;
            this.pnlPayWay.Location = new System.Drawing.Point(23, 55);
            this.pnlPayWay.Name = "pnlPayWay";
            this.pnlPayWay.Size = new System.Drawing.Size(355, 351);
            this.pnlPayWay.TabIndex = 3;
            this.pnlPayWay.UseCustomBackColor = true;
            this.pnlPayWay.VerticalScrollbarBarColor = true;
            this.pnlPayWay.VerticalScrollbarHighlightOnWheel = false;
            this.pnlPayWay.VerticalScrollbarSize = 10;
            // 
            // lblPointProportion
            // 
            this.lblPointProportion.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblPointProportion.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblPointProportion.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.lblPointProportion.ForeColor = System.Drawing.Color.White;
            this.lblPointProportion.Location = new System.Drawing.Point(98, 76);
            this.lblPointProportion.Name = "lblPointProportion";
            this.lblPointProportion.Size = new System.Drawing.Size(238, 25);
            this.lblPointProportion.TabIndex = 128;
            this.lblPointProportion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPointProportion.UseCustomBackColor = true;
            this.lblPointProportion.UseCustomForeColor = true;
            // 
            // lblCanUsePoint
            // 
            this.lblCanUsePoint.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblCanUsePoint.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblCanUsePoint.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.lblCanUsePoint.ForeColor = System.Drawing.Color.White;
            this.lblCanUsePoint.Location = new System.Drawing.Point(98, 134);
            this.lblCanUsePoint.Name = "lblCanUsePoint";
            this.lblCanUsePoint.Size = new System.Drawing.Size(238, 25);
            this.lblCanUsePoint.TabIndex = 127;
            this.lblCanUsePoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCanUsePoint.UseCustomBackColor = true;
            this.lblCanUsePoint.UseCustomForeColor = true;
            // 
            // metroLabel8
            // 
            this.metroLabel8.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel8.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel8.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel8.ForeColor = System.Drawing.Color.White;
            this.metroLabel8.Location = new System.Drawing.Point(3, 304);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(133, 25);
            this.metroLabel8.TabIndex = 126;
            this.metroLabel8.Text = "积分支付下限：";
            this.metroLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel8.UseCustomBackColor = true;
            this.metroLabel8.UseCustomForeColor = true;
            // 
            // labScorePayMin
            // 
            this.labScorePayMin.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labScorePayMin.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labScorePayMin.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.labScorePayMin.ForeColor = System.Drawing.Color.White;
            this.labScorePayMin.Location = new System.Drawing.Point(142, 306);
            this.labScorePayMin.Name = "labScorePayMin";
            this.labScorePayMin.Size = new System.Drawing.Size(194, 25);
            this.labScorePayMin.TabIndex = 125;
            this.labScorePayMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labScorePayMin.UseCustomBackColor = true;
            this.labScorePayMin.UseCustomForeColor = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel6.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel6.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.Location = new System.Drawing.Point(3, 247);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(133, 25);
            this.metroLabel6.TabIndex = 124;
            this.metroLabel6.Text = "积分支付上限：";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel6.UseCustomBackColor = true;
            this.metroLabel6.UseCustomForeColor = true;
            // 
            // labScorePayMax
            // 
            this.labScorePayMax.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labScorePayMax.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labScorePayMax.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.labScorePayMax.ForeColor = System.Drawing.Color.White;
            this.labScorePayMax.Location = new System.Drawing.Point(142, 249);
            this.labScorePayMax.Name = "labScorePayMax";
            this.labScorePayMax.Size = new System.Drawing.Size(194, 25);
            this.labScorePayMax.TabIndex = 123;
            this.labScorePayMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labScorePayMax.UseCustomBackColor = true;
            this.labScorePayMax.UseCustomForeColor = true;
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.Transparent;
            this.txtCode.ConerRadius = 10;
            this.txtCode.DecimalPlaces = 2;
            this.txtCode.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCode.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCode.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtCode.IconText = null;
            this.txtCode.IsAllowShowRect = true;
            this.txtCode.IsGoodSearch = false;
            this.txtCode.IsNegatice = false;
            this.txtCode.IsRadius = true;
            this.txtCode.IsShowIcon = false;
            this.txtCode.IsShowRect = true;
            this.txtCode.IsThemeTxt = true;
            this.txtCode.Location = new System.Drawing.Point(98, 16);
            this.txtCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtCode.MaxLength = 32767;
            this.txtCode.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCode.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtCode.Name = "txtCode";
            this.txtCode.Padding = new System.Windows.Forms.Padding(7);
            this.txtCode.PasswordChar = '\0';
            this.txtCode.PromptColor = System.Drawing.Color.Gray;
            this.txtCode.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCode.PromptText = "";
            this.txtCode.ReadOnly = false;
            this.txtCode.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtCode.RectWidth = 1;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(238, 35);
            this.txtCode.TabIndex = 95;
            this.txtCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtCode.TxtContent = "";
            this.txtCode.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtCode.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCode.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.txtCode.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            // 
            // metroLabel5
            // 
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel5.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.Location = new System.Drawing.Point(1, 190);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(102, 25);
            this.metroLabel5.TabIndex = 122;
            this.metroLabel5.Text = "兑换金额：";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            // 
            // labCanUseMoney
            // 
            this.labCanUseMoney.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labCanUseMoney.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labCanUseMoney.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.labCanUseMoney.ForeColor = System.Drawing.Color.White;
            this.labCanUseMoney.Location = new System.Drawing.Point(98, 191);
            this.labCanUseMoney.Name = "labCanUseMoney";
            this.labCanUseMoney.Size = new System.Drawing.Size(238, 25);
            this.labCanUseMoney.TabIndex = 121;
            this.labCanUseMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labCanUseMoney.UseCustomBackColor = true;
            this.labCanUseMoney.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel3.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(1, 133);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(102, 25);
            this.metroLabel3.TabIndex = 9;
            this.metroLabel3.Text = "可用积分：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(-2, 76);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(102, 25);
            this.metroLabel2.TabIndex = 8;
            this.metroLabel2.Text = "兑换比例：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(-2, 19);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(102, 25);
            this.metroLabel1.TabIndex = 7;
            this.metroLabel1.Text = "会员卡号：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // NewMenberPointPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(402, 698);
            this.Controls.Add(this.metroPanel2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "NewMenberPointPay";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NewMenberPointPay";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewMenberPointPay_FormClosing);
            this.Load += new System.EventHandler(this.NewMenberPointPay_Load);
            this.Shown += new System.EventHandler(this.NewMenberPointPay_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NewMenberPointPay_KeyDown);
            this.metroPanel2.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.pnlPayWay.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private belbebex.ui.metro.Controls.MetroPanel metroPanel2;
        private belbebex.ui.metro.Controls.MetroPanel pnlPayWay;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel3;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel2;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
        private belbebex.wpos.App.Components.PosKeyBoard.NewKeyCodeSaleNewView newKeyCodeSaleNewView1;
        private System.Windows.Forms.Timer timer1;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        public belbebex.ui.metro.Controls.MetroLabel metroLabel5;
        private belbebex.ui.metro.Controls.MetroLabel labCanUseMoney;
        public belbebex.ui.metro.Controls.MetroLabel lblTips;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtCode;
        public belbebex.ui.metro.Controls.MetroLabel metroLabel6;
        private belbebex.ui.metro.Controls.MetroLabel labScorePayMax;
        public belbebex.ui.metro.Controls.MetroLabel metroLabel8;
        private belbebex.ui.metro.Controls.MetroLabel labScorePayMin;
        private belbebex.ui.metro.Controls.MetroLabel lblCanUsePoint;
        private belbebex.ui.metro.Controls.MetroLabel lblPointProportion;
    }
}
