namespace belbebex.wpos.App.Components.PosMember.View
{
    partial class FrmNewMemberRefundCard
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private belbebex.ui.metro.Controls.MetroPanel pnlBodyBody;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBodyBody = new belbebex.ui.metro.Controls.MetroPanel();
            this.keyBoardWidget1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget();
            this.lblRefundCardTip = new belbebex.ui.metro.Controls.MetroLabel();
            this.pnlRefundType = new System.Windows.Forms.Panel();
            this.btnLastPayment = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnMoney = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroLabel10 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.BtnARefund = new belbebex.pos.ui.UserControls.BtnEx();
            this.BtnRefundCard = new belbebex.pos.ui.UserControls.BtnEx();
            this.txtRefundAmount = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labcardnum = new belbebex.ui.metro.Controls.MetroLabel();
            this.labfacename = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel5 = new belbebex.ui.metro.Controls.MetroLabel();
            this.mtbMemLastWay = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel4 = new belbebex.ui.metro.Controls.MetroLabel();
            this.mtbMemCurrentBalance = new belbebex.ui.metro.Controls.MetroLabel();
            this.mtbMemAllGive = new belbebex.ui.metro.Controls.MetroLabel();
            this.mtbMemTel = new belbebex.ui.metro.Controls.MetroLabel();
            this.mtbMemUserPoint = new belbebex.ui.metro.Controls.MetroLabel();
            this.mtbMemAllPoint = new belbebex.ui.metro.Controls.MetroLabel();
            this.mtbMemAllRecharge = new belbebex.ui.metro.Controls.MetroLabel();
            this.mtbMemName = new belbebex.ui.metro.Controls.MetroLabel();
            this.metrotbNum = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblRefundAmount = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel12 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel13 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel11 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel8 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel9 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel6 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel7 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlBodyBody.SuspendLayout();
            this.pnlRefundType.SuspendLayout();
            this.SuspendLayout();
            // 
            // moveLbl
            // 
            this.moveLbl.Text = "会员退卡";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 630);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlBodyBody);
            this.pnlBody.Size = new System.Drawing.Size(984, 580);
            // 
            // pnlBodyBody
            // 
            this.pnlBodyBody.BackColor = System.Drawing.Color.Transparent;
            this.pnlBodyBody.Controls.Add(this.keyBoardWidget1);
            this.pnlBodyBody.Controls.Add(this.lblRefundCardTip);
            this.pnlBodyBody.Controls.Add(this.pnlRefundType);
            this.pnlBodyBody.Controls.Add(this.metroLabel3);
            this.pnlBodyBody.Controls.Add(this.BtnARefund);
            this.pnlBodyBody.Controls.Add(this.BtnRefundCard);
            this.pnlBodyBody.Controls.Add(this.txtRefundAmount);
            this.pnlBodyBody.Controls.Add(this.labcardnum);
            this.pnlBodyBody.Controls.Add(this.labfacename);
            this.pnlBodyBody.Controls.Add(this.metroLabel5);
            this.pnlBodyBody.Controls.Add(this.mtbMemLastWay);
            this.pnlBodyBody.Controls.Add(this.metroLabel4);
            this.pnlBodyBody.Controls.Add(this.mtbMemCurrentBalance);
            this.pnlBodyBody.Controls.Add(this.mtbMemAllGive);
            this.pnlBodyBody.Controls.Add(this.mtbMemTel);
            this.pnlBodyBody.Controls.Add(this.mtbMemUserPoint);
            this.pnlBodyBody.Controls.Add(this.mtbMemAllPoint);
            this.pnlBodyBody.Controls.Add(this.mtbMemAllRecharge);
            this.pnlBodyBody.Controls.Add(this.mtbMemName);
            this.pnlBodyBody.Controls.Add(this.metrotbNum);
            this.pnlBodyBody.Controls.Add(this.lblRefundAmount);
            this.pnlBodyBody.Controls.Add(this.metroLabel12);
            this.pnlBodyBody.Controls.Add(this.metroLabel13);
            this.pnlBodyBody.Controls.Add(this.metroLabel11);
            this.pnlBodyBody.Controls.Add(this.metroLabel8);
            this.pnlBodyBody.Controls.Add(this.metroLabel9);
            this.pnlBodyBody.Controls.Add(this.metroLabel6);
            this.pnlBodyBody.Controls.Add(this.metroLabel7);
            this.pnlBodyBody.Controls.Add(this.metroLabel1);
            this.pnlBodyBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBodyBody.HorizontalScrollbarBarColor = true;
            this.pnlBodyBody.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlBodyBody.HorizontalScrollbarSize = 10;
            this.pnlBodyBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBodyBody.Name = "pnlBodyBody";
            this.pnlBodyBody.Size = new System.Drawing.Size(984, 580);
            this.pnlBodyBody.TabIndex = 113;
            this.pnlBodyBody.UseCustomBackColor = true;
            this.pnlBodyBody.VerticalScrollbarBarColor = true;
            this.pnlBodyBody.VerticalScrollbarHighlightOnWheel = false;
            this.pnlBodyBody.VerticalScrollbarSize = 10;
            // 
            // keyBoardWidget1
            // 
            this.keyBoardWidget1.BackColor = System.Drawing.Color.Transparent;
            this.keyBoardWidget1.EnabledCancelAndOKButton = false;
            this.keyBoardWidget1.EnabledDecimalPoint = true;
            this.keyBoardWidget1.EnterButtonText = "确定";
            this.keyBoardWidget1.Location = new System.Drawing.Point(610, 62);
            this.keyBoardWidget1.Name = "keyBoardWidget1";
            this.keyBoardWidget1.Size = new System.Drawing.Size(352, 329);
            this.keyBoardWidget1.TabIndex = 147;
            this.keyBoardWidget1.TabStop = false;
            // 
            // lblRefundCardTip
            // 
            this.lblRefundCardTip.BackColor = System.Drawing.Color.Transparent;
            this.lblRefundCardTip.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.lblRefundCardTip.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.lblRefundCardTip.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.lblRefundCardTip.ForeColor = System.Drawing.Color.Red;
            this.lblRefundCardTip.Location = new System.Drawing.Point(27, 479);
            this.lblRefundCardTip.Name = "lblRefundCardTip";
            this.lblRefundCardTip.Size = new System.Drawing.Size(420, 53);
            this.lblRefundCardTip.TabIndex = 146;
            this.lblRefundCardTip.Text = "*退卡操作将删除会员，请谨慎操作！\r\n退卡操作余额无法原路退回，请线下与顾客结清";
            this.lblRefundCardTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefundCardTip.UseCustomBackColor = true;
            this.lblRefundCardTip.UseCustomForeColor = true;
            this.lblRefundCardTip.Visible = false;
            // 
            // pnlRefundType
            // 
            this.pnlRefundType.Controls.Add(this.btnLastPayment);
            this.pnlRefundType.Controls.Add(this.btnMoney);
            this.pnlRefundType.Controls.Add(this.metroLabel10);
            this.pnlRefundType.Location = new System.Drawing.Point(27, 376);
            this.pnlRefundType.Name = "pnlRefundType";
            this.pnlRefundType.Size = new System.Drawing.Size(420, 100);
            this.pnlRefundType.TabIndex = 145;
            this.pnlRefundType.Visible = false;
            // 
            // btnLastPayment
            // 
            this.btnLastPayment.BackColor = System.Drawing.Color.Transparent;
            this.btnLastPayment.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnLastPayment.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLastPayment.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnLastPayment.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnLastPayment.BtnText = "上次支付方式";
            this.btnLastPayment.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnLastPayment.ConerRadius = 10;
            this.btnLastPayment.CtlName = null;
            this.btnLastPayment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLastPayment.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnLastPayment.ImgBtn_TransFillColor = true;
            this.btnLastPayment.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLastPayment.IsAllowCheckd = true;
            this.btnLastPayment.IsAllowShowRect = true;
            this.btnLastPayment.IsChecked = false;
            this.btnLastPayment.IsChecked_Tips = false;
            this.btnLastPayment.IsClickCancel = false;
            this.btnLastPayment.IsRadioButton = true;
            this.btnLastPayment.IsRadius = false;
            this.btnLastPayment.IsShowRect = false;
            this.btnLastPayment.IsShowTips = false;
            this.btnLastPayment.IsThemeButton = true;
            this.btnLastPayment.Location = new System.Drawing.Point(225, 35);
            this.btnLastPayment.Name = "btnLastPayment";
            this.btnLastPayment.RadioButtonGroup = "RefundPaymentType";
            this.btnLastPayment.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnLastPayment.RectWidth = 1;
            this.btnLastPayment.Size = new System.Drawing.Size(186, 43);
            this.btnLastPayment.TabIndex = 146;
            this.btnLastPayment.TabStop = false;
            this.btnLastPayment.Tag = "上次支付方式";
            this.btnLastPayment.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnLastPayment.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnLastPayment.TipsForeColor = System.Drawing.Color.White;
            this.btnLastPayment.TipsText = "";
            this.btnLastPayment.BtnClick += new System.EventHandler(this.RefundTypeChanged);
            // 
            // btnMoney
            // 
            this.btnMoney.BackColor = System.Drawing.Color.Transparent;
            this.btnMoney.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMoney.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMoney.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnMoney.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnMoney.BtnText = "现金";
            this.btnMoney.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnMoney.ConerRadius = 10;
            this.btnMoney.CtlName = null;
            this.btnMoney.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMoney.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnMoney.ImgBtn_TransFillColor = true;
            this.btnMoney.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoney.IsAllowCheckd = true;
            this.btnMoney.IsAllowShowRect = true;
            this.btnMoney.IsChecked = false;
            this.btnMoney.IsChecked_Tips = false;
            this.btnMoney.IsClickCancel = false;
            this.btnMoney.IsRadioButton = true;
            this.btnMoney.IsRadius = false;
            this.btnMoney.IsShowRect = false;
            this.btnMoney.IsShowTips = false;
            this.btnMoney.IsThemeButton = true;
            this.btnMoney.Location = new System.Drawing.Point(16, 35);
            this.btnMoney.Name = "btnMoney";
            this.btnMoney.RadioButtonGroup = "RefundPaymentType";
            this.btnMoney.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnMoney.RectWidth = 1;
            this.btnMoney.Size = new System.Drawing.Size(186, 43);
            this.btnMoney.TabIndex = 141;
            this.btnMoney.TabStop = false;
            this.btnMoney.Tag = "现金";
            this.btnMoney.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnMoney.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMoney.TipsForeColor = System.Drawing.Color.White;
            this.btnMoney.TipsText = "";
            this.btnMoney.BtnClick += new System.EventHandler(this.RefundTypeChanged);
            // 
            // metroLabel10
            // 
            this.metroLabel10.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel10.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.metroLabel10.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel10.ForeColor = System.Drawing.Color.White;
            this.metroLabel10.Location = new System.Drawing.Point(0, 0);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(128, 32);
            this.metroLabel10.TabIndex = 145;
            this.metroLabel10.Text = "退款支付方式：";
            this.metroLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel10.UseCustomBackColor = true;
            this.metroLabel10.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.metroLabel3.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(27, 254);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(90, 32);
            this.metroLabel3.TabIndex = 142;
            this.metroLabel3.Text = "业务操作：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // BtnARefund
            // 
            this.BtnARefund.BackColor = System.Drawing.Color.Transparent;
            this.BtnARefund.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnARefund.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnARefund.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.BtnARefund.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.BtnARefund.BtnText = "退款";
            this.BtnARefund.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.BtnARefund.ConerRadius = 10;
            this.BtnARefund.CtlName = null;
            this.BtnARefund.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnARefund.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.BtnARefund.ImgBtn_TransFillColor = true;
            this.BtnARefund.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnARefund.IsAllowCheckd = true;
            this.BtnARefund.IsAllowShowRect = true;
            this.BtnARefund.IsChecked = false;
            this.BtnARefund.IsChecked_Tips = false;
            this.BtnARefund.IsClickCancel = false;
            this.BtnARefund.IsRadioButton = false;
            this.BtnARefund.IsRadius = false;
            this.BtnARefund.IsShowRect = false;
            this.BtnARefund.IsShowTips = false;
            this.BtnARefund.IsThemeButton = true;
            this.BtnARefund.Location = new System.Drawing.Point(123, 250);
            this.BtnARefund.Name = "BtnARefund";
            this.BtnARefund.RadioButtonGroup = "";
            this.BtnARefund.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.BtnARefund.RectWidth = 1;
            this.BtnARefund.Size = new System.Drawing.Size(135, 43);
            this.BtnARefund.TabIndex = 140;
            this.BtnARefund.TabStop = false;
            this.BtnARefund.Tag = "退款";
            this.BtnARefund.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.BtnARefund.TipsBackColor = System.Drawing.Color.Transparent;
            this.BtnARefund.TipsForeColor = System.Drawing.Color.White;
            this.BtnARefund.TipsText = "";
            this.BtnARefund.BtnClick += new System.EventHandler(this.RadioButtonClicked);
            // 
            // BtnRefundCard
            // 
            this.BtnRefundCard.BackColor = System.Drawing.Color.Transparent;
            this.BtnRefundCard.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnRefundCard.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRefundCard.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.BtnRefundCard.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.BtnRefundCard.BtnText = "退卡";
            this.BtnRefundCard.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.BtnRefundCard.ConerRadius = 10;
            this.BtnRefundCard.CtlName = null;
            this.BtnRefundCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnRefundCard.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.BtnRefundCard.ImgBtn_TransFillColor = true;
            this.BtnRefundCard.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnRefundCard.IsAllowCheckd = true;
            this.BtnRefundCard.IsAllowShowRect = true;
            this.BtnRefundCard.IsChecked = false;
            this.BtnRefundCard.IsChecked_Tips = false;
            this.BtnRefundCard.IsClickCancel = false;
            this.BtnRefundCard.IsRadioButton = false;
            this.BtnRefundCard.IsRadius = false;
            this.BtnRefundCard.IsShowRect = false;
            this.BtnRefundCard.IsShowTips = false;
            this.BtnRefundCard.IsThemeButton = true;
            this.BtnRefundCard.Location = new System.Drawing.Point(303, 250);
            this.BtnRefundCard.Name = "BtnRefundCard";
            this.BtnRefundCard.RadioButtonGroup = "";
            this.BtnRefundCard.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.BtnRefundCard.RectWidth = 1;
            this.BtnRefundCard.Size = new System.Drawing.Size(135, 43);
            this.BtnRefundCard.TabIndex = 141;
            this.BtnRefundCard.TabStop = false;
            this.BtnRefundCard.Tag = "退卡";
            this.BtnRefundCard.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.BtnRefundCard.TipsBackColor = System.Drawing.Color.Transparent;
            this.BtnRefundCard.TipsForeColor = System.Drawing.Color.White;
            this.BtnRefundCard.TipsText = "";
            this.BtnRefundCard.BtnClick += new System.EventHandler(this.RadioButtonClicked);
            // 
            // txtRefundAmount
            // 
            this.txtRefundAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtRefundAmount.ConerRadius = 15;
            this.txtRefundAmount.DecimalPlaces = 2;
            this.txtRefundAmount.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtRefundAmount.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtRefundAmount.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtRefundAmount.IconText = null;
            this.txtRefundAmount.IsAllowShowRect = true;
            this.txtRefundAmount.IsGoodSearch = false;
            this.txtRefundAmount.IsNegatice = false;
            this.txtRefundAmount.IsRadius = true;
            this.txtRefundAmount.IsShowIcon = false;
            this.txtRefundAmount.IsShowRect = true;
            this.txtRefundAmount.IsThemeTxt = true;
            this.txtRefundAmount.Location = new System.Drawing.Point(123, 312);
            this.txtRefundAmount.MaxLength = 10;
            this.txtRefundAmount.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRefundAmount.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtRefundAmount.Name = "txtRefundAmount";
            this.txtRefundAmount.Padding = new System.Windows.Forms.Padding(5);
            this.txtRefundAmount.PasswordChar = '\0';
            this.txtRefundAmount.PromptColor = System.Drawing.Color.Gray;
            this.txtRefundAmount.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtRefundAmount.PromptText = "";
            this.txtRefundAmount.ReadOnly = false;
            this.txtRefundAmount.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtRefundAmount.RectWidth = 1;
            this.txtRefundAmount.SelectionStart = 0;
            this.txtRefundAmount.Size = new System.Drawing.Size(324, 42);
            this.txtRefundAmount.TabIndex = 135;
            this.txtRefundAmount.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.txtRefundAmount.TxtContent = "";
            this.txtRefundAmount.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtRefundAmount.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtRefundAmount.TxtType = belbebex.pos.ui.Controls.TxtInputType.Decimal;
            this.txtRefundAmount.TextBoxExChanged += new System.EventHandler(this.txtRefundAmount_TextBoxExChanged);
            this.txtRefundAmount.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRefundAmount_TextBoxKeyPress);
            // 
            // labcardnum
            // 
            this.labcardnum.BackColor = System.Drawing.Color.Transparent;
            this.labcardnum.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labcardnum.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.labcardnum.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.labcardnum.ForeColor = System.Drawing.Color.White;
            this.labcardnum.Location = new System.Drawing.Point(123, 17);
            this.labcardnum.Name = "labcardnum";
            this.labcardnum.Size = new System.Drawing.Size(163, 32);
            this.labcardnum.TabIndex = 134;
            this.labcardnum.Text = "编号";
            this.labcardnum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labcardnum.UseCustomBackColor = true;
            this.labcardnum.UseCustomForeColor = true;
            // 
            // labfacename
            // 
            this.labfacename.BackColor = System.Drawing.Color.Transparent;
            this.labfacename.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labfacename.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.labfacename.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.labfacename.ForeColor = System.Drawing.Color.White;
            this.labfacename.Location = new System.Drawing.Point(99, 62);
            this.labfacename.Name = "labfacename";
            this.labfacename.Size = new System.Drawing.Size(213, 32);
            this.labfacename.TabIndex = 132;
            this.labfacename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labfacename.UseCustomBackColor = true;
            this.labfacename.UseCustomForeColor = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel5.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.metroLabel5.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.Location = new System.Drawing.Point(27, 62);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(128, 32);
            this.metroLabel5.TabIndex = 133;
            this.metroLabel5.Text = "卡面号：";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            // 
            // mtbMemLastWay
            // 
            this.mtbMemLastWay.BackColor = System.Drawing.Color.Transparent;
            this.mtbMemLastWay.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.mtbMemLastWay.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.mtbMemLastWay.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.mtbMemLastWay.ForeColor = System.Drawing.Color.White;
            this.mtbMemLastWay.Location = new System.Drawing.Point(456, 155);
            this.mtbMemLastWay.Name = "mtbMemLastWay";
            this.mtbMemLastWay.Size = new System.Drawing.Size(139, 32);
            this.mtbMemLastWay.TabIndex = 4;
            this.mtbMemLastWay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mtbMemLastWay.UseCustomBackColor = true;
            this.mtbMemLastWay.UseCustomForeColor = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel4.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.metroLabel4.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel4.ForeColor = System.Drawing.Color.White;
            this.metroLabel4.Location = new System.Drawing.Point(337, 151);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(128, 32);
            this.metroLabel4.TabIndex = 128;
            this.metroLabel4.Text = "上次支付方式：";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel4.UseCustomBackColor = true;
            this.metroLabel4.UseCustomForeColor = true;
            // 
            // mtbMemCurrentBalance
            // 
            this.mtbMemCurrentBalance.BackColor = System.Drawing.Color.Transparent;
            this.mtbMemCurrentBalance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.mtbMemCurrentBalance.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.mtbMemCurrentBalance.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.mtbMemCurrentBalance.ForeColor = System.Drawing.Color.White;
            this.mtbMemCurrentBalance.Location = new System.Drawing.Point(427, 197);
            this.mtbMemCurrentBalance.Name = "mtbMemCurrentBalance";
            this.mtbMemCurrentBalance.Size = new System.Drawing.Size(139, 32);
            this.mtbMemCurrentBalance.TabIndex = 127;
            this.mtbMemCurrentBalance.Tag = "2";
            this.mtbMemCurrentBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mtbMemCurrentBalance.UseCustomBackColor = true;
            this.mtbMemCurrentBalance.UseCustomForeColor = true;
            // 
            // mtbMemAllGive
            // 
            this.mtbMemAllGive.BackColor = System.Drawing.Color.Transparent;
            this.mtbMemAllGive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.mtbMemAllGive.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.mtbMemAllGive.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.mtbMemAllGive.ForeColor = System.Drawing.Color.White;
            this.mtbMemAllGive.Location = new System.Drawing.Point(425, 103);
            this.mtbMemAllGive.Name = "mtbMemAllGive";
            this.mtbMemAllGive.Size = new System.Drawing.Size(139, 32);
            this.mtbMemAllGive.TabIndex = 5;
            this.mtbMemAllGive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mtbMemAllGive.UseCustomBackColor = true;
            this.mtbMemAllGive.UseCustomForeColor = true;
            // 
            // mtbMemTel
            // 
            this.mtbMemTel.BackColor = System.Drawing.Color.Transparent;
            this.mtbMemTel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.mtbMemTel.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.mtbMemTel.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.mtbMemTel.ForeColor = System.Drawing.Color.White;
            this.mtbMemTel.Location = new System.Drawing.Point(115, 103);
            this.mtbMemTel.Name = "mtbMemTel";
            this.mtbMemTel.Size = new System.Drawing.Size(197, 32);
            this.mtbMemTel.TabIndex = 9;
            this.mtbMemTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mtbMemTel.UseCustomBackColor = true;
            this.mtbMemTel.UseCustomForeColor = true;
            // 
            // mtbMemUserPoint
            // 
            this.mtbMemUserPoint.BackColor = System.Drawing.Color.Transparent;
            this.mtbMemUserPoint.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.mtbMemUserPoint.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.mtbMemUserPoint.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.mtbMemUserPoint.ForeColor = System.Drawing.Color.White;
            this.mtbMemUserPoint.Location = new System.Drawing.Point(115, 197);
            this.mtbMemUserPoint.Name = "mtbMemUserPoint";
            this.mtbMemUserPoint.Size = new System.Drawing.Size(197, 32);
            this.mtbMemUserPoint.TabIndex = 3;
            this.mtbMemUserPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mtbMemUserPoint.UseCustomBackColor = true;
            this.mtbMemUserPoint.UseCustomForeColor = true;
            // 
            // mtbMemAllPoint
            // 
            this.mtbMemAllPoint.BackColor = System.Drawing.Color.Transparent;
            this.mtbMemAllPoint.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.mtbMemAllPoint.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.mtbMemAllPoint.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.mtbMemAllPoint.ForeColor = System.Drawing.Color.White;
            this.mtbMemAllPoint.Location = new System.Drawing.Point(425, 62);
            this.mtbMemAllPoint.Name = "mtbMemAllPoint";
            this.mtbMemAllPoint.Size = new System.Drawing.Size(139, 32);
            this.mtbMemAllPoint.TabIndex = 6;
            this.mtbMemAllPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mtbMemAllPoint.UseCustomBackColor = true;
            this.mtbMemAllPoint.UseCustomForeColor = true;
            // 
            // mtbMemAllRecharge
            // 
            this.mtbMemAllRecharge.BackColor = System.Drawing.Color.Transparent;
            this.mtbMemAllRecharge.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.mtbMemAllRecharge.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.mtbMemAllRecharge.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.mtbMemAllRecharge.ForeColor = System.Drawing.Color.White;
            this.mtbMemAllRecharge.Location = new System.Drawing.Point(425, 18);
            this.mtbMemAllRecharge.Name = "mtbMemAllRecharge";
            this.mtbMemAllRecharge.Size = new System.Drawing.Size(139, 32);
            this.mtbMemAllRecharge.TabIndex = 7;
            this.mtbMemAllRecharge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mtbMemAllRecharge.UseCustomBackColor = true;
            this.mtbMemAllRecharge.UseCustomForeColor = true;
            // 
            // mtbMemName
            // 
            this.mtbMemName.BackColor = System.Drawing.Color.Transparent;
            this.mtbMemName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.mtbMemName.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.mtbMemName.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.mtbMemName.ForeColor = System.Drawing.Color.White;
            this.mtbMemName.Location = new System.Drawing.Point(115, 151);
            this.mtbMemName.Name = "mtbMemName";
            this.mtbMemName.Size = new System.Drawing.Size(197, 32);
            this.mtbMemName.TabIndex = 8;
            this.mtbMemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mtbMemName.UseCustomBackColor = true;
            this.mtbMemName.UseCustomForeColor = true;
            // 
            // metrotbNum
            // 
            this.metrotbNum.BackColor = System.Drawing.Color.Transparent;
            this.metrotbNum.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metrotbNum.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.metrotbNum.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metrotbNum.ForeColor = System.Drawing.Color.White;
            this.metrotbNum.Location = new System.Drawing.Point(292, 17);
            this.metrotbNum.Name = "metrotbNum";
            this.metrotbNum.Size = new System.Drawing.Size(73, 32);
            this.metrotbNum.TabIndex = 10;
            this.metrotbNum.Text = "编号";
            this.metrotbNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metrotbNum.UseCustomBackColor = true;
            this.metrotbNum.UseCustomForeColor = true;
            this.metrotbNum.Visible = false;
            // 
            // lblRefundAmount
            // 
            this.lblRefundAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblRefundAmount.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.lblRefundAmount.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.lblRefundAmount.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.lblRefundAmount.ForeColor = System.Drawing.Color.White;
            this.lblRefundAmount.Location = new System.Drawing.Point(27, 315);
            this.lblRefundAmount.Name = "lblRefundAmount";
            this.lblRefundAmount.Size = new System.Drawing.Size(90, 32);
            this.lblRefundAmount.TabIndex = 119;
            this.lblRefundAmount.Text = "退款金额：";
            this.lblRefundAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefundAmount.UseCustomBackColor = true;
            this.lblRefundAmount.UseCustomForeColor = true;
            // 
            // metroLabel12
            // 
            this.metroLabel12.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel12.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.metroLabel12.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel12.ForeColor = System.Drawing.Color.White;
            this.metroLabel12.Location = new System.Drawing.Point(337, 197);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(128, 32);
            this.metroLabel12.TabIndex = 118;
            this.metroLabel12.Text = "当前余额：";
            this.metroLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel12.UseCustomBackColor = true;
            this.metroLabel12.UseCustomForeColor = true;
            // 
            // metroLabel13
            // 
            this.metroLabel13.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel13.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel13.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.metroLabel13.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel13.ForeColor = System.Drawing.Color.White;
            this.metroLabel13.Location = new System.Drawing.Point(27, 197);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new System.Drawing.Size(128, 32);
            this.metroLabel13.TabIndex = 117;
            this.metroLabel13.Text = "可用积分：";
            this.metroLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel13.UseCustomBackColor = true;
            this.metroLabel13.UseCustomForeColor = true;
            // 
            // metroLabel11
            // 
            this.metroLabel11.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel11.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.metroLabel11.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel11.ForeColor = System.Drawing.Color.White;
            this.metroLabel11.Location = new System.Drawing.Point(337, 62);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(128, 32);
            this.metroLabel11.TabIndex = 116;
            this.metroLabel11.Text = "累计积分：";
            this.metroLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel11.UseCustomBackColor = true;
            this.metroLabel11.UseCustomForeColor = true;
            // 
            // metroLabel8
            // 
            this.metroLabel8.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel8.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.metroLabel8.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel8.ForeColor = System.Drawing.Color.White;
            this.metroLabel8.Location = new System.Drawing.Point(337, 103);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(128, 32);
            this.metroLabel8.TabIndex = 115;
            this.metroLabel8.Text = "累计赠送：";
            this.metroLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel8.UseCustomBackColor = true;
            this.metroLabel8.UseCustomForeColor = true;
            // 
            // metroLabel9
            // 
            this.metroLabel9.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel9.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.metroLabel9.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel9.ForeColor = System.Drawing.Color.White;
            this.metroLabel9.Location = new System.Drawing.Point(337, 18);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(128, 32);
            this.metroLabel9.TabIndex = 114;
            this.metroLabel9.Text = "累计充值：";
            this.metroLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel9.UseCustomBackColor = true;
            this.metroLabel9.UseCustomForeColor = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel6.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.metroLabel6.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.Location = new System.Drawing.Point(27, 103);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(128, 32);
            this.metroLabel6.TabIndex = 113;
            this.metroLabel6.Text = "会员电话：";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel6.UseCustomBackColor = true;
            this.metroLabel6.UseCustomForeColor = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel7.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.metroLabel7.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel7.ForeColor = System.Drawing.Color.White;
            this.metroLabel7.Location = new System.Drawing.Point(27, 18);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(128, 32);
            this.metroLabel7.TabIndex = 112;
            this.metroLabel7.Text = "会员卡号：";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel7.UseCustomBackColor = true;
            this.metroLabel7.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Font13;
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(27, 151);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(128, 32);
            this.metroLabel1.TabIndex = 111;
            this.metroLabel1.Text = "会员姓名：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // FrmNewMemberRefundCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 710);
            this.Name = "FrmNewMemberRefundCard";
            this.ShowInTaskbar = false;
            this.Text = "FrmNewMemberRefundCard";
            this.Load += new System.EventHandler(this.FrmNewMemberRefundCard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMemberRefundCard_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBodyBody.ResumeLayout(false);
            this.pnlRefundType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private belbebex.ui.metro.Controls.MetroLabel lblRefundAmount;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel12;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel13;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel11;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel8;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel9;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel6;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel7;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
        private belbebex.ui.metro.Controls.MetroLabel metrotbNum;
        private belbebex.ui.metro.Controls.MetroLabel mtbMemName;
        private belbebex.ui.metro.Controls.MetroLabel mtbMemAllRecharge;
        private belbebex.ui.metro.Controls.MetroLabel mtbMemAllPoint;
        private belbebex.ui.metro.Controls.MetroLabel mtbMemUserPoint;
        private belbebex.ui.metro.Controls.MetroLabel mtbMemTel;
        private belbebex.ui.metro.Controls.MetroLabel mtbMemAllGive;
        private belbebex.ui.metro.Controls.MetroLabel mtbMemCurrentBalance;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel4;
        private belbebex.ui.metro.Controls.MetroLabel mtbMemLastWay;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel5;
        private belbebex.ui.metro.Controls.MetroLabel labfacename;
        private belbebex.ui.metro.Controls.MetroLabel labcardnum;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtRefundAmount;
        private belbebex.pos.ui.UserControls.BtnEx BtnARefund;
        private belbebex.pos.ui.UserControls.BtnEx BtnRefundCard;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel3;
        private System.Windows.Forms.Panel pnlRefundType;
        private belbebex.pos.ui.UserControls.BtnEx btnLastPayment;
        private belbebex.pos.ui.UserControls.BtnEx btnMoney;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel10;
        private belbebex.ui.metro.Controls.MetroLabel lblRefundCardTip;
        private wpos.App.Components.PosKeyBoard.KeyBoardWidget keyBoardWidget1;
    }
}
