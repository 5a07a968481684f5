using belbebex.pos.ui.UserControls;
using belbebex.pos.ui.Controls;

namespace belbebex.wpos.App.Components.PosMember.View
{
    partial class FrmNewMemberEditor
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewMemberEditor));
            this.pnlBodyTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnVipTag = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnfemale = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnmale = new belbebex.pos.ui.UserControls.BtnEx();
            this.vipPinLabel = new System.Windows.Forms.Label();
            this.btnClearPassword = new belbebex.pos.ui.UserControls.BtnEx();
            this.txtMemo = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtEmail = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtTel = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel7 = new System.Windows.Forms.Label();
            this.metroLabel12 = new System.Windows.Forms.Label();
            this.metroLabel1 = new System.Windows.Forms.Label();
            this.btnFoldUpKeyBoardAll = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroLabel2 = new System.Windows.Forms.Label();
            this.metroLabel3 = new System.Windows.Forms.Label();
            this.metroLabel4 = new System.Windows.Forms.Label();
            this.metroLabel5 = new System.Windows.Forms.Label();
            this.metroLabel6 = new System.Windows.Forms.Label();
            this.dateBirthDay = new belbebex.ui.metro.Controls.MetroDateTime();
            this.txtClass = new belbebex.ui.metro.Controls.MetroComboBox();
            this.metroLabel13 = new System.Windows.Forms.Label();
            this.btnSetPwd = new belbebex.pos.ui.UserControls.BtnEx();
            this.txtCode = new System.Windows.Forms.Label();
            this.txtFaceNum = new System.Windows.Forms.Label();
            this.pnlKeyBoard = new System.Windows.Forms.Panel();
            this.keyBoardAll1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlBodyTop.SuspendLayout();
            this.pnlKeyBoard.SuspendLayout();
            this.SuspendLayout();
            // 
            // moveLbl
            // 
            this.moveLbl.Text = "编辑会员";
            // 
            // btnOK
            // 
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 688);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlBodyTop);
            this.pnlBody.Controls.Add(this.pnlKeyBoard);
            this.pnlBody.Size = new System.Drawing.Size(984, 638);
            // 
            // pnlBodyTop
            // 
            this.pnlBodyTop.Controls.Add(this.label1);
            this.pnlBodyTop.Controls.Add(this.btnVipTag);
            this.pnlBodyTop.Controls.Add(this.btnfemale);
            this.pnlBodyTop.Controls.Add(this.btnmale);
            this.pnlBodyTop.Controls.Add(this.vipPinLabel);
            this.pnlBodyTop.Controls.Add(this.btnClearPassword);
            this.pnlBodyTop.Controls.Add(this.txtMemo);
            this.pnlBodyTop.Controls.Add(this.txtEmail);
            this.pnlBodyTop.Controls.Add(this.txtTel);
            this.pnlBodyTop.Controls.Add(this.txtName);
            this.pnlBodyTop.Controls.Add(this.metroLabel7);
            this.pnlBodyTop.Controls.Add(this.metroLabel12);
            this.pnlBodyTop.Controls.Add(this.metroLabel1);
            this.pnlBodyTop.Controls.Add(this.btnFoldUpKeyBoardAll);
            this.pnlBodyTop.Controls.Add(this.metroLabel2);
            this.pnlBodyTop.Controls.Add(this.metroLabel3);
            this.pnlBodyTop.Controls.Add(this.metroLabel4);
            this.pnlBodyTop.Controls.Add(this.metroLabel5);
            this.pnlBodyTop.Controls.Add(this.metroLabel6);
            this.pnlBodyTop.Controls.Add(this.dateBirthDay);
            this.pnlBodyTop.Controls.Add(this.txtClass);
            this.pnlBodyTop.Controls.Add(this.metroLabel13);
            this.pnlBodyTop.Controls.Add(this.btnSetPwd);
            this.pnlBodyTop.Controls.Add(this.txtCode);
            this.pnlBodyTop.Controls.Add(this.txtFaceNum);
            this.pnlBodyTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBodyTop.Location = new System.Drawing.Point(0, 0);
            this.pnlBodyTop.Name = "pnlBodyTop";
            this.pnlBodyTop.Size = new System.Drawing.Size(984, 378);
            this.pnlBodyTop.TabIndex = 100;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(506, 249);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 31);
            this.label1.TabIndex = 144;
            this.label1.Text = "会员标签：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnVipTag
            // 
            this.btnVipTag.BackColor = System.Drawing.Color.Transparent;
            this.btnVipTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnVipTag.BackgroundImage")));
            this.btnVipTag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVipTag.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnVipTag.BtnFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnVipTag.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnVipTag.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnVipTag.BtnText = "点击选择会员标签";
            this.btnVipTag.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnVipTag.ConerRadius = 15;
            this.btnVipTag.CtlName = null;
            this.btnVipTag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVipTag.FillColor = System.Drawing.Color.Transparent;
            this.btnVipTag.ImgBtn_TransFillColor = true;
            this.btnVipTag.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVipTag.IsAllowCheckd = false;
            this.btnVipTag.IsAllowShowRect = true;
            this.btnVipTag.IsChecked = false;
            this.btnVipTag.IsChecked_Tips = false;
            this.btnVipTag.IsClickCancel = true;
            this.btnVipTag.IsRadioButton = false;
            this.btnVipTag.IsRadius = true;
            this.btnVipTag.IsShowRect = false;
            this.btnVipTag.IsShowTips = false;
            this.btnVipTag.IsThemeButton = true;
            this.btnVipTag.Location = new System.Drawing.Point(605, 246);
            this.btnVipTag.Name = "btnVipTag";
            this.btnVipTag.RadioButtonGroup = "";
            this.btnVipTag.RectColor = System.Drawing.Color.Transparent;
            this.btnVipTag.RectWidth = 1;
            this.btnVipTag.Size = new System.Drawing.Size(158, 39);
            this.btnVipTag.TabIndex = 143;
            this.btnVipTag.TabStop = false;
            this.btnVipTag.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnVipTag.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnVipTag.TipsForeColor = System.Drawing.Color.White;
            this.btnVipTag.TipsText = "";
            this.btnVipTag.BtnClick += new System.EventHandler(this.VipTag_BtnClick);
            // 
            // btnfemale
            // 
            this.btnfemale.BackColor = System.Drawing.Color.Transparent;
            this.btnfemale.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnfemale.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnfemale.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnfemale.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnfemale.BtnText = "女";
            this.btnfemale.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnfemale.ConerRadius = 10;
            this.btnfemale.CtlName = null;
            this.btnfemale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnfemale.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnfemale.ImgBtn_TransFillColor = true;
            this.btnfemale.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnfemale.IsAllowCheckd = true;
            this.btnfemale.IsAllowShowRect = true;
            this.btnfemale.IsChecked = false;
            this.btnfemale.IsChecked_Tips = false;
            this.btnfemale.IsClickCancel = true;
            this.btnfemale.IsRadioButton = false;
            this.btnfemale.IsRadius = false;
            this.btnfemale.IsShowRect = false;
            this.btnfemale.IsShowTips = false;
            this.btnfemale.IsThemeButton = true;
            this.btnfemale.Location = new System.Drawing.Point(795, 142);
            this.btnfemale.Name = "btnfemale";
            this.btnfemale.RadioButtonGroup = "";
            this.btnfemale.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnfemale.RectWidth = 1;
            this.btnfemale.Size = new System.Drawing.Size(158, 36);
            this.btnfemale.TabIndex = 142;
            this.btnfemale.TabStop = false;
            this.btnfemale.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnfemale.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnfemale.TipsForeColor = System.Drawing.Color.White;
            this.btnfemale.TipsText = "";
            this.btnfemale.BtnClick += new System.EventHandler(this.btnfemale_BtnClick);
            // 
            // btnmale
            // 
            this.btnmale.BackColor = System.Drawing.Color.Transparent;
            this.btnmale.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnmale.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnmale.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnmale.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnmale.BtnText = "男";
            this.btnmale.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnmale.ConerRadius = 10;
            this.btnmale.CtlName = null;
            this.btnmale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnmale.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnmale.ImgBtn_TransFillColor = true;
            this.btnmale.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnmale.IsAllowCheckd = true;
            this.btnmale.IsAllowShowRect = true;
            this.btnmale.IsChecked = false;
            this.btnmale.IsChecked_Tips = false;
            this.btnmale.IsClickCancel = true;
            this.btnmale.IsRadioButton = false;
            this.btnmale.IsRadius = false;
            this.btnmale.IsShowRect = false;
            this.btnmale.IsShowTips = false;
            this.btnmale.IsThemeButton = true;
            this.btnmale.Location = new System.Drawing.Point(605, 142);
            this.btnmale.Name = "btnmale";
            this.btnmale.RadioButtonGroup = "";
            this.btnmale.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnmale.RectWidth = 1;
            this.btnmale.Size = new System.Drawing.Size(158, 36);
            this.btnmale.TabIndex = 141;
            this.btnmale.TabStop = false;
            this.btnmale.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnmale.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnmale.TipsForeColor = System.Drawing.Color.White;
            this.btnmale.TipsText = "";
            this.btnmale.BtnClick += new System.EventHandler(this.btnmale_BtnClick);
            // 
            // vipPinLabel
            // 
            this.vipPinLabel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.vipPinLabel.ForeColor = System.Drawing.Color.White;
            this.vipPinLabel.Location = new System.Drawing.Point(20, 249);
            this.vipPinLabel.Name = "vipPinLabel";
            this.vipPinLabel.Size = new System.Drawing.Size(100, 31);
            this.vipPinLabel.TabIndex = 140;
            this.vipPinLabel.Text = "消费密码：";
            this.vipPinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClearPassword
            // 
            this.btnClearPassword.BackColor = System.Drawing.Color.Transparent;
            this.btnClearPassword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearPassword.BackgroundImage")));
            this.btnClearPassword.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearPassword.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnClearPassword.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClearPassword.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnClearPassword.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnClearPassword.BtnText = "清空密码";
            this.btnClearPassword.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnClearPassword.ConerRadius = 10;
            this.btnClearPassword.CtlName = null;
            this.btnClearPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearPassword.FillColor = System.Drawing.Color.Transparent;
            this.btnClearPassword.ImgBtn_TransFillColor = true;
            this.btnClearPassword.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearPassword.IsAllowCheckd = false;
            this.btnClearPassword.IsAllowShowRect = true;
            this.btnClearPassword.IsChecked = false;
            this.btnClearPassword.IsChecked_Tips = false;
            this.btnClearPassword.IsClickCancel = true;
            this.btnClearPassword.IsRadioButton = false;
            this.btnClearPassword.IsRadius = true;
            this.btnClearPassword.IsShowRect = false;
            this.btnClearPassword.IsShowTips = false;
            this.btnClearPassword.IsThemeButton = true;
            this.btnClearPassword.Location = new System.Drawing.Point(334, 246);
            this.btnClearPassword.Name = "btnClearPassword";
            this.btnClearPassword.RadioButtonGroup = "";
            this.btnClearPassword.RectColor = System.Drawing.Color.Transparent;
            this.btnClearPassword.RectWidth = 1;
            this.btnClearPassword.Size = new System.Drawing.Size(119, 39);
            this.btnClearPassword.TabIndex = 134;
            this.btnClearPassword.TabStop = false;
            this.btnClearPassword.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnClearPassword.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnClearPassword.TipsForeColor = System.Drawing.Color.White;
            this.btnClearPassword.TipsText = "";
            this.btnClearPassword.BtnClick += new System.EventHandler(this.btnClearPassword_BtnClick);
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.Color.Transparent;
            this.txtMemo.ConerRadius = 20;
            this.txtMemo.DecimalPlaces = 2;
            this.txtMemo.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtMemo.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtMemo.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtMemo.IconText = null;
            this.txtMemo.IsAllowShowRect = true;
            this.txtMemo.IsGoodSearch = false;
            this.txtMemo.IsNegatice = false;
            this.txtMemo.IsRadius = true;
            this.txtMemo.IsShowIcon = false;
            this.txtMemo.IsShowRect = true;
            this.txtMemo.IsThemeTxt = true;
            this.txtMemo.Location = new System.Drawing.Point(121, 300);
            this.txtMemo.MaxLength = 32767;
            this.txtMemo.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMemo.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Padding = new System.Windows.Forms.Padding(5);
            this.txtMemo.PasswordChar = '\0';
            this.txtMemo.PromptColor = System.Drawing.Color.Gray;
            this.txtMemo.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMemo.PromptText = "";
            this.txtMemo.ReadOnly = false;
            this.txtMemo.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtMemo.RectWidth = 1;
            this.txtMemo.SelectionStart = 0;
            this.txtMemo.Size = new System.Drawing.Size(808, 36);
            this.txtMemo.TabIndex = 0;
            this.txtMemo.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtMemo.TxtContent = "";
            this.txtMemo.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtMemo.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtMemo.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.ConerRadius = 20;
            this.txtEmail.DecimalPlaces = 2;
            this.txtEmail.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtEmail.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtEmail.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtEmail.IconText = null;
            this.txtEmail.IsAllowShowRect = true;
            this.txtEmail.IsGoodSearch = false;
            this.txtEmail.IsNegatice = false;
            this.txtEmail.IsRadius = true;
            this.txtEmail.IsShowIcon = false;
            this.txtEmail.IsShowRect = true;
            this.txtEmail.IsThemeTxt = true;
            this.txtEmail.Location = new System.Drawing.Point(605, 194);
            this.txtEmail.MaxLength = 32767;
            this.txtEmail.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEmail.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Padding = new System.Windows.Forms.Padding(5);
            this.txtEmail.PasswordChar = '\0';
            this.txtEmail.PromptColor = System.Drawing.Color.Gray;
            this.txtEmail.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmail.PromptText = "";
            this.txtEmail.ReadOnly = false;
            this.txtEmail.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtEmail.RectWidth = 1;
            this.txtEmail.SelectionStart = 0;
            this.txtEmail.Size = new System.Drawing.Size(348, 36);
            this.txtEmail.TabIndex = 139;
            this.txtEmail.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtEmail.TxtContent = "";
            this.txtEmail.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtEmail.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtEmail.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtTel
            // 
            this.txtTel.BackColor = System.Drawing.Color.Transparent;
            this.txtTel.ConerRadius = 20;
            this.txtTel.DecimalPlaces = 2;
            this.txtTel.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtTel.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtTel.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtTel.IconText = null;
            this.txtTel.IsAllowShowRect = true;
            this.txtTel.IsGoodSearch = false;
            this.txtTel.IsNegatice = false;
            this.txtTel.IsRadius = true;
            this.txtTel.IsShowIcon = false;
            this.txtTel.IsShowRect = true;
            this.txtTel.IsThemeTxt = true;
            this.txtTel.Location = new System.Drawing.Point(121, 86);
            this.txtTel.MaxLength = 11;
            this.txtTel.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTel.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtTel.Name = "txtTel";
            this.txtTel.Padding = new System.Windows.Forms.Padding(5);
            this.txtTel.PasswordChar = '\0';
            this.txtTel.PromptColor = System.Drawing.Color.Gray;
            this.txtTel.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTel.PromptText = "";
            this.txtTel.ReadOnly = false;
            this.txtTel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtTel.RectWidth = 1;
            this.txtTel.SelectionStart = 0;
            this.txtTel.Size = new System.Drawing.Size(336, 36);
            this.txtTel.TabIndex = 138;
            this.txtTel.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtTel.TxtContent = "";
            this.txtTel.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtTel.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtTel.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.ConerRadius = 20;
            this.txtName.DecimalPlaces = 2;
            this.txtName.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtName.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtName.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtName.IconText = null;
            this.txtName.IsAllowShowRect = true;
            this.txtName.IsGoodSearch = false;
            this.txtName.IsNegatice = false;
            this.txtName.IsRadius = true;
            this.txtName.IsShowIcon = false;
            this.txtName.IsShowRect = true;
            this.txtName.IsThemeTxt = true;
            this.txtName.Location = new System.Drawing.Point(121, 31);
            this.txtName.MaxLength = 32767;
            this.txtName.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtName.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtName.Name = "txtName";
            this.txtName.Padding = new System.Windows.Forms.Padding(5);
            this.txtName.PasswordChar = '\0';
            this.txtName.PromptColor = System.Drawing.Color.Gray;
            this.txtName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtName.PromptText = "";
            this.txtName.ReadOnly = false;
            this.txtName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtName.RectWidth = 1;
            this.txtName.SelectionStart = 0;
            this.txtName.Size = new System.Drawing.Size(336, 36);
            this.txtName.TabIndex = 137;
            this.txtName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtName.TxtContent = "";
            this.txtName.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtName.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // metroLabel7
            // 
            this.metroLabel7.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel7.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel7.ForeColor = System.Drawing.Color.White;
            this.metroLabel7.Location = new System.Drawing.Point(511, 33);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(92, 32);
            this.metroLabel7.TabIndex = 128;
            this.metroLabel7.Text = "会员卡号：";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel12
            // 
            this.metroLabel12.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel12.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel12.ForeColor = System.Drawing.Color.White;
            this.metroLabel12.Location = new System.Drawing.Point(31, 300);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(92, 32);
            this.metroLabel12.TabIndex = 129;
            this.metroLabel12.Text = "会员备注：";
            this.metroLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(29, 33);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(92, 32);
            this.metroLabel1.TabIndex = 120;
            this.metroLabel1.Text = "会员姓名：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFoldUpKeyBoardAll
            // 
            this.btnFoldUpKeyBoardAll.BackColor = System.Drawing.Color.Transparent;
            this.btnFoldUpKeyBoardAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFoldUpKeyBoardAll.BackgroundImage")));
            this.btnFoldUpKeyBoardAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFoldUpKeyBoardAll.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnFoldUpKeyBoardAll.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFoldUpKeyBoardAll.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnFoldUpKeyBoardAll.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Keyboard;
            this.btnFoldUpKeyBoardAll.BtnText = "";
            this.btnFoldUpKeyBoardAll.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnFoldUpKeyBoardAll.ConerRadius = 10;
            this.btnFoldUpKeyBoardAll.CtlName = null;
            this.btnFoldUpKeyBoardAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFoldUpKeyBoardAll.FillColor = System.Drawing.Color.Transparent;
            this.btnFoldUpKeyBoardAll.ImgBtn_TransFillColor = true;
            this.btnFoldUpKeyBoardAll.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFoldUpKeyBoardAll.IsAllowCheckd = false;
            this.btnFoldUpKeyBoardAll.IsAllowShowRect = true;
            this.btnFoldUpKeyBoardAll.IsChecked = false;
            this.btnFoldUpKeyBoardAll.IsChecked_Tips = false;
            this.btnFoldUpKeyBoardAll.IsClickCancel = true;
            this.btnFoldUpKeyBoardAll.IsRadioButton = false;
            this.btnFoldUpKeyBoardAll.IsRadius = false;
            this.btnFoldUpKeyBoardAll.IsShowRect = false;
            this.btnFoldUpKeyBoardAll.IsShowTips = false;
            this.btnFoldUpKeyBoardAll.IsThemeButton = true;
            this.btnFoldUpKeyBoardAll.Location = new System.Drawing.Point(897, 336);
            this.btnFoldUpKeyBoardAll.Name = "btnFoldUpKeyBoardAll";
            this.btnFoldUpKeyBoardAll.RadioButtonGroup = "";
            this.btnFoldUpKeyBoardAll.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnFoldUpKeyBoardAll.RectWidth = 1;
            this.btnFoldUpKeyBoardAll.Size = new System.Drawing.Size(62, 39);
            this.btnFoldUpKeyBoardAll.TabIndex = 136;
            this.btnFoldUpKeyBoardAll.TabStop = false;
            this.btnFoldUpKeyBoardAll.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnFoldUpKeyBoardAll.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnFoldUpKeyBoardAll.TipsForeColor = System.Drawing.Color.White;
            this.btnFoldUpKeyBoardAll.TipsText = "";
            this.btnFoldUpKeyBoardAll.BtnClick += new System.EventHandler(this.btnFoldUpKeyBoardAll_BtnClick);
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(503, 141);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(100, 32);
            this.metroLabel2.TabIndex = 121;
            this.metroLabel2.Text = "性别：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(28, 141);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(92, 32);
            this.metroLabel3.TabIndex = 122;
            this.metroLabel3.Text = "会员生日：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel4
            // 
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel4.ForeColor = System.Drawing.Color.White;
            this.metroLabel4.Location = new System.Drawing.Point(28, 88);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(92, 32);
            this.metroLabel4.TabIndex = 123;
            this.metroLabel4.Text = "会员电话：";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.Location = new System.Drawing.Point(29, 194);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(92, 32);
            this.metroLabel5.TabIndex = 124;
            this.metroLabel5.Text = "会员类别：";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel6
            // 
            this.metroLabel6.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.Location = new System.Drawing.Point(514, 194);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(92, 32);
            this.metroLabel6.TabIndex = 125;
            this.metroLabel6.Text = "会员邮箱：";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateBirthDay
            // 
            this.dateBirthDay.CalendarTitleBackColor = System.Drawing.Color.Blue;
            this.dateBirthDay.Location = new System.Drawing.Point(121, 142);
            this.dateBirthDay.MinimumSize = new System.Drawing.Size(0, 30);
            this.dateBirthDay.Name = "dateBirthDay";
            this.dateBirthDay.Size = new System.Drawing.Size(336, 30);
            this.dateBirthDay.TabIndex = 126;
            this.dateBirthDay.UseCustomBackColor = true;
            this.dateBirthDay.UseCustomForeColor = true;
            // 
            // txtClass
            // 
            this.txtClass.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.txtClass.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.txtClass.FormattingEnabled = true;
            this.txtClass.ItemHeight = 24;
            this.txtClass.Items.AddRange(new object[] {
            "金会员"});
            this.txtClass.Location = new System.Drawing.Point(121, 196);
            this.txtClass.Name = "txtClass";
            this.txtClass.Size = new System.Drawing.Size(332, 30);
            this.txtClass.Style = belbebex.ui.metro.MetroColorStyle.Blue;
            this.txtClass.TabIndex = 127;
            this.txtClass.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.txtClass.UseCustomBackColor = true;
            this.txtClass.UseCustomForeColor = true;
            this.txtClass.UseSelectable = true;
            // 
            // metroLabel13
            // 
            this.metroLabel13.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel13.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel13.ForeColor = System.Drawing.Color.White;
            this.metroLabel13.Location = new System.Drawing.Point(503, 88);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new System.Drawing.Size(100, 32);
            this.metroLabel13.TabIndex = 130;
            this.metroLabel13.Text = "卡面号：";
            this.metroLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSetPwd
            // 
            this.btnSetPwd.BackColor = System.Drawing.Color.Transparent;
            this.btnSetPwd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetPwd.BackgroundImage")));
            this.btnSetPwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetPwd.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSetPwd.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetPwd.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSetPwd.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSetPwd.BtnText = "设置消费密码";
            this.btnSetPwd.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSetPwd.ConerRadius = 10;
            this.btnSetPwd.CtlName = null;
            this.btnSetPwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetPwd.FillColor = System.Drawing.Color.Transparent;
            this.btnSetPwd.ImgBtn_TransFillColor = true;
            this.btnSetPwd.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetPwd.IsAllowCheckd = false;
            this.btnSetPwd.IsAllowShowRect = true;
            this.btnSetPwd.IsChecked = false;
            this.btnSetPwd.IsChecked_Tips = false;
            this.btnSetPwd.IsClickCancel = true;
            this.btnSetPwd.IsRadioButton = false;
            this.btnSetPwd.IsRadius = true;
            this.btnSetPwd.IsShowRect = false;
            this.btnSetPwd.IsShowTips = false;
            this.btnSetPwd.IsThemeButton = true;
            this.btnSetPwd.Location = new System.Drawing.Point(121, 246);
            this.btnSetPwd.Name = "btnSetPwd";
            this.btnSetPwd.RadioButtonGroup = "";
            this.btnSetPwd.RectColor = System.Drawing.Color.Transparent;
            this.btnSetPwd.RectWidth = 1;
            this.btnSetPwd.Size = new System.Drawing.Size(166, 39);
            this.btnSetPwd.TabIndex = 133;
            this.btnSetPwd.TabStop = false;
            this.btnSetPwd.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSetPwd.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSetPwd.TipsForeColor = System.Drawing.Color.White;
            this.btnSetPwd.TipsText = "";
            this.btnSetPwd.BtnClick += new System.EventHandler(this.btnSetPwd_Click);
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.Black;
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCode.ForeColor = System.Drawing.Color.White;
            this.txtCode.Location = new System.Drawing.Point(604, 35);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(349, 32);
            this.txtCode.TabIndex = 131;
            this.txtCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFaceNum
            // 
            this.txtFaceNum.BackColor = System.Drawing.Color.Black;
            this.txtFaceNum.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtFaceNum.ForeColor = System.Drawing.Color.White;
            this.txtFaceNum.Location = new System.Drawing.Point(604, 90);
            this.txtFaceNum.Name = "txtFaceNum";
            this.txtFaceNum.Size = new System.Drawing.Size(349, 32);
            this.txtFaceNum.TabIndex = 132;
            this.txtFaceNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlKeyBoard
            // 
            this.pnlKeyBoard.Controls.Add(this.keyBoardAll1);
            this.pnlKeyBoard.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlKeyBoard.Location = new System.Drawing.Point(0, 382);
            this.pnlKeyBoard.Name = "pnlKeyBoard";
            this.pnlKeyBoard.Size = new System.Drawing.Size(984, 256);
            this.pnlKeyBoard.TabIndex = 99;
            this.pnlKeyBoard.Visible = false;
            // 
            // keyBoardAll1
            // 
            this.keyBoardAll1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(92)))), ((int)(((byte)(111)))));
            this.keyBoardAll1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyBoardAll1.ForeColor = System.Drawing.Color.White;
            this.keyBoardAll1.IsAllowFoldUp = true;
            this.keyBoardAll1.IsSearch = false;
            this.keyBoardAll1.LblFoldupEnale = true;
            this.keyBoardAll1.Location = new System.Drawing.Point(0, 0);
            this.keyBoardAll1.Margin = new System.Windows.Forms.Padding(0);
            this.keyBoardAll1.Name = "keyBoardAll1";
            this.keyBoardAll1.Size = new System.Drawing.Size(984, 256);
            this.keyBoardAll1.TabIndex = 0;
            this.keyBoardAll1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.keyBoardAll1.UnCodeGoods = "无码商品";
            this.keyBoardAll1.Visible = false;
            this.keyBoardAll1.FoldUpClick += new System.EventHandler(this.btnFoldUpKeyBoardAll_BtnClick);
            // 
            // FrmNewMemberEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Name = "FrmNewMemberEditor";
            this.ShowInTaskbar = false;
            this.Text = "FrmNewMemberEditor";
            this.Load += new System.EventHandler(this.FrmNewMemberEditor_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMemberEditor_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBodyTop.ResumeLayout(false);
            this.pnlKeyBoard.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlBodyTop;
        private System.Windows.Forms.Panel pnlKeyBoard;

        private PosKeyBoard.KeyBoardAll keyBoardAll1;
        private System.Windows.Forms.Label metroLabel7;
        private System.Windows.Forms.Label metroLabel12;
        private System.Windows.Forms.Label metroLabel1;
        private BtnEx btnFoldUpKeyBoardAll;
        private System.Windows.Forms.Label metroLabel2;
        private System.Windows.Forms.Label metroLabel3;
        private System.Windows.Forms.Label metroLabel4;
        private System.Windows.Forms.Label metroLabel5;
        private System.Windows.Forms.Label metroLabel6;
        private belbebex.ui.metro.Controls.MetroDateTime dateBirthDay;
        private belbebex.ui.metro.Controls.MetroComboBox txtClass;
        private System.Windows.Forms.Label metroLabel13;
        private BtnEx btnSetPwd;
        private System.Windows.Forms.Label txtCode;
        private System.Windows.Forms.Label txtFaceNum;
        private RadiusTextBoxEx txtName;
        private RadiusTextBoxEx txtTel;
        private RadiusTextBoxEx txtEmail;
        private RadiusTextBoxEx txtMemo;
        private BtnEx btnClearPassword;
        private System.Windows.Forms.Label vipPinLabel;
        private BtnEx btnfemale;
        private BtnEx btnmale;
        private System.Windows.Forms.Label label1;
        private BtnEx btnVipTag;
    }
}
