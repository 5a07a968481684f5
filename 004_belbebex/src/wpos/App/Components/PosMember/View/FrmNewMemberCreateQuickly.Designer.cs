namespace belbebex.wpos.App.Components.PosMember.View
{
    partial class FrmNewMemberCreateQuickly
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewMemberCreateQuickly));
            this.pnlBodyTop = new System.Windows.Forms.Panel();
            this.metroMemo = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metrotbTel = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtFaceNum = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.transparentTextBox1 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metrotbNum = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.btnKeyboard = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSetPwd = new belbebex.pos.ui.UserControls.BtnEx();
            this.metrocboClass = new belbebex.ui.metro.Controls.MetroComboBox();
            this.metroLabel3 = new System.Windows.Forms.Label();
            this.metroLabel2 = new System.Windows.Forms.Label();
            this.metroLabel7 = new System.Windows.Forms.Label();
            this.metroLabel5 = new System.Windows.Forms.Label();
            this.metroLabel4 = new System.Windows.Forms.Label();
            this.metroLabel1 = new System.Windows.Forms.Label();
            this.pnlKeyBoard = new System.Windows.Forms.Panel();
            this.keyBoardAll1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlBodyTop.SuspendLayout();
            this.pnlKeyBoard.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(939, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(939, 50);
            this.moveLbl.Text = "快速建卡";
            // 
            // btnOK
            // 
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_Click_1);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 538);
            this.pnlBottom.Size = new System.Drawing.Size(939, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlKeyBoard);
            this.pnlBody.Controls.Add(this.pnlBodyTop);
            this.pnlBody.Size = new System.Drawing.Size(903, 488);
            // 
            // pnlBodyTop
            // 
            this.pnlBodyTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlBodyTop.Controls.Add(this.metroMemo);
            this.pnlBodyTop.Controls.Add(this.metrotbTel);
            this.pnlBodyTop.Controls.Add(this.txtFaceNum);
            this.pnlBodyTop.Controls.Add(this.transparentTextBox1);
            this.pnlBodyTop.Controls.Add(this.metrotbNum);
            this.pnlBodyTop.Controls.Add(this.btnKeyboard);
            this.pnlBodyTop.Controls.Add(this.btnSetPwd);
            this.pnlBodyTop.Controls.Add(this.metrocboClass);
            this.pnlBodyTop.Controls.Add(this.metroLabel3);
            this.pnlBodyTop.Controls.Add(this.metroLabel2);
            this.pnlBodyTop.Controls.Add(this.metroLabel7);
            this.pnlBodyTop.Controls.Add(this.metroLabel5);
            this.pnlBodyTop.Controls.Add(this.metroLabel4);
            this.pnlBodyTop.Controls.Add(this.metroLabel1);
            this.pnlBodyTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBodyTop.Location = new System.Drawing.Point(0, 0);
            this.pnlBodyTop.Name = "pnlBodyTop";
            this.pnlBodyTop.Size = new System.Drawing.Size(903, 250);
            this.pnlBodyTop.TabIndex = 52;
            // 
            // metroMemo
            // 
            this.metroMemo.BackColor = System.Drawing.Color.Transparent;
            this.metroMemo.ConerRadius = 20;
            this.metroMemo.DecimalPlaces = 2;
            this.metroMemo.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.metroMemo.IsRadius = true;
            this.metroMemo.IsShowIcon = false;
            this.metroMemo.IsShowRect = true;
            this.metroMemo.IsThemeTxt = true;
            this.metroMemo.Location = new System.Drawing.Point(568, 126);
            this.metroMemo.MaxLength = 32767;
            this.metroMemo.Name = "metroMemo";
            this.metroMemo.Padding = new System.Windows.Forms.Padding(5);
            this.metroMemo.PromptColor = System.Drawing.Color.Gray;
            this.metroMemo.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroMemo.PromptText = "";
            this.metroMemo.ReadOnly = false;
            this.metroMemo.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.metroMemo.RectWidth = 1;
            this.metroMemo.Size = new System.Drawing.Size(270, 36);
            this.metroMemo.TabIndex = 130;
            this.metroMemo.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.metroMemo.TxtContent = "";
            this.metroMemo.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.metroMemo.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroMemo.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // metrotbTel
            // 
            this.metrotbTel.BackColor = System.Drawing.Color.Transparent;
            this.metrotbTel.ConerRadius = 20;
            this.metrotbTel.DecimalPlaces = 2;
            this.metrotbTel.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.metrotbTel.IsRadius = true;
            this.metrotbTel.IsShowIcon = false;
            this.metrotbTel.IsShowRect = true;
            this.metrotbTel.IsThemeTxt = true;
            this.metrotbTel.Location = new System.Drawing.Point(568, 67);
            this.metrotbTel.MaxLength = 11;
            this.metrotbTel.Name = "metrotbTel";
            this.metrotbTel.Padding = new System.Windows.Forms.Padding(5);
            this.metrotbTel.PromptColor = System.Drawing.Color.Gray;
            this.metrotbTel.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metrotbTel.PromptText = "";
            this.metrotbTel.ReadOnly = false;
            this.metrotbTel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.metrotbTel.RectWidth = 1;
            this.metrotbTel.Size = new System.Drawing.Size(270, 36);
            this.metrotbTel.TabIndex = 130;
            this.metrotbTel.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.metrotbTel.TxtContent = "";
            this.metrotbTel.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.metrotbTel.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metrotbTel.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // txtFaceNum
            // 
            this.txtFaceNum.BackColor = System.Drawing.Color.Transparent;
            this.txtFaceNum.ConerRadius = 20;
            this.txtFaceNum.DecimalPlaces = 2;
            this.txtFaceNum.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtFaceNum.IsRadius = true;
            this.txtFaceNum.IsShowIcon = false;
            this.txtFaceNum.IsShowRect = true;
            this.txtFaceNum.IsThemeTxt = true;
            this.txtFaceNum.Location = new System.Drawing.Point(131, 67);
            this.txtFaceNum.MaxLength = 32767;
            this.txtFaceNum.Name = "txtFaceNum";
            this.txtFaceNum.Padding = new System.Windows.Forms.Padding(5);
            this.txtFaceNum.PromptColor = System.Drawing.Color.Gray;
            this.txtFaceNum.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtFaceNum.PromptText = "";
            this.txtFaceNum.ReadOnly = false;
            this.txtFaceNum.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtFaceNum.RectWidth = 1;
            this.txtFaceNum.Size = new System.Drawing.Size(270, 36);
            this.txtFaceNum.TabIndex = 129;
            this.txtFaceNum.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtFaceNum.TxtContent = "";
            this.txtFaceNum.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtFaceNum.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtFaceNum.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // transparentTextBox1
            // 
            this.transparentTextBox1.BackColor = System.Drawing.Color.Transparent;
            this.transparentTextBox1.ConerRadius = 20;
            this.transparentTextBox1.DecimalPlaces = 2;
            this.transparentTextBox1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.transparentTextBox1.IsRadius = true;
            this.transparentTextBox1.IsShowIcon = false;
            this.transparentTextBox1.IsShowRect = true;
            this.transparentTextBox1.IsThemeTxt = true;
            this.transparentTextBox1.Location = new System.Drawing.Point(568, 16);
            this.transparentTextBox1.MaxLength = 32767;
            this.transparentTextBox1.Name = "transparentTextBox1";
            this.transparentTextBox1.Padding = new System.Windows.Forms.Padding(5);
            this.transparentTextBox1.PromptColor = System.Drawing.Color.Gray;
            this.transparentTextBox1.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.transparentTextBox1.PromptText = "";
            this.transparentTextBox1.ReadOnly = false;
            this.transparentTextBox1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.transparentTextBox1.RectWidth = 1;
            this.transparentTextBox1.Size = new System.Drawing.Size(270, 36);
            this.transparentTextBox1.TabIndex = 128;
            this.transparentTextBox1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.transparentTextBox1.TxtContent = "";
            this.transparentTextBox1.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.transparentTextBox1.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.transparentTextBox1.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // metrotbNum
            // 
            this.metrotbNum.BackColor = System.Drawing.Color.Transparent;
            this.metrotbNum.ConerRadius = 20;
            this.metrotbNum.DecimalPlaces = 2;
            this.metrotbNum.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.metrotbNum.IsRadius = true;
            this.metrotbNum.IsShowIcon = false;
            this.metrotbNum.IsShowRect = true;
            this.metrotbNum.IsThemeTxt = true;
            this.metrotbNum.Location = new System.Drawing.Point(131, 15);
            this.metrotbNum.MaxLength = 32767;
            this.metrotbNum.Name = "metrotbNum";
            this.metrotbNum.Padding = new System.Windows.Forms.Padding(5);
            this.metrotbNum.PromptColor = System.Drawing.Color.Gray;
            this.metrotbNum.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metrotbNum.PromptText = "";
            this.metrotbNum.ReadOnly = false;
            this.metrotbNum.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.metrotbNum.RectWidth = 1;
            this.metrotbNum.Size = new System.Drawing.Size(270, 36);
            this.metrotbNum.TabIndex = 127;
            this.metrotbNum.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.metrotbNum.TxtContent = "";
            this.metrotbNum.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.metrotbNum.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metrotbNum.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.btnKeyboard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnKeyboard.BackgroundImage")));
            this.btnKeyboard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKeyboard.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnKeyboard.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnKeyboard.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Keyboard;
            this.btnKeyboard.BtnText = "";
            this.btnKeyboard.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnKeyboard.ConerRadius = 10;
            this.btnKeyboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKeyboard.FillColor = System.Drawing.Color.Transparent;
            this.btnKeyboard.ImgBtn_TransFillColor = true;
            this.btnKeyboard.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKeyboard.IsAllowCheckd = false;
            this.btnKeyboard.IsChecked = false;
            this.btnKeyboard.IsChecked_Tips = false;
            this.btnKeyboard.IsClickCancel = true;
            this.btnKeyboard.IsRadius = false;
            this.btnKeyboard.IsShowRect = false;
            this.btnKeyboard.IsShowTips = false;
            this.btnKeyboard.IsThemeButton = true;
            this.btnKeyboard.Location = new System.Drawing.Point(347, 177);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnKeyboard.RectWidth = 1;
            this.btnKeyboard.Size = new System.Drawing.Size(57, 50);
            this.btnKeyboard.TabIndex = 50;
            this.btnKeyboard.TabStop = false;
            this.btnKeyboard.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnKeyboard.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnKeyboard.TipsForeColor = System.Drawing.Color.White;
            this.btnKeyboard.TipsText = "";
            this.btnKeyboard.BtnClick += new System.EventHandler(this.keyBoardAll1_FoldUpClick);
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
            this.btnSetPwd.BtnText = "消费密码";
            this.btnSetPwd.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSetPwd.ConerRadius = 10;
            this.btnSetPwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetPwd.FillColor = System.Drawing.Color.Transparent;
            this.btnSetPwd.ImgBtn_TransFillColor = true;
            this.btnSetPwd.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetPwd.IsAllowCheckd = false;
            this.btnSetPwd.IsChecked = false;
            this.btnSetPwd.IsChecked_Tips = false;
            this.btnSetPwd.IsClickCancel = true;
            this.btnSetPwd.IsRadius = true;
            this.btnSetPwd.IsShowRect = false;
            this.btnSetPwd.IsShowTips = false;
            this.btnSetPwd.IsThemeButton = true;
            this.btnSetPwd.Location = new System.Drawing.Point(42, 177);
            this.btnSetPwd.Name = "btnSetPwd";
            this.btnSetPwd.RectColor = System.Drawing.Color.Transparent;
            this.btnSetPwd.RectWidth = 1;
            this.btnSetPwd.Size = new System.Drawing.Size(123, 50);
            this.btnSetPwd.TabIndex = 44;
            this.btnSetPwd.TabStop = false;
            this.btnSetPwd.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSetPwd.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSetPwd.TipsForeColor = System.Drawing.Color.White;
            this.btnSetPwd.TipsText = "";
            this.btnSetPwd.BtnClick += new System.EventHandler(this.btnSetPwd_Click);
            // 
            // metrocboClass
            // 
            this.metrocboClass.AutoCompleteCustomSource.AddRange(new string[] {
            "是",
            "否"});
            this.metrocboClass.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.metrocboClass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.metrocboClass.FormattingEnabled = true;
            this.metrocboClass.ItemHeight = 24;
            this.metrocboClass.Items.AddRange(new object[] {
            "是",
            "否"});
            this.metrocboClass.Location = new System.Drawing.Point(131, 126);
            this.metrocboClass.Name = "metrocboClass";
            this.metrocboClass.Size = new System.Drawing.Size(273, 30);
            this.metrocboClass.Style = belbebex.ui.metro.MetroColorStyle.Silver;
            this.metrocboClass.TabIndex = 126;
            this.metrocboClass.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.metrocboClass.UseCustomBackColor = true;
            this.metrocboClass.UseCustomForeColor = true;
            this.metrocboClass.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(38, 67);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(87, 32);
            this.metroLabel3.TabIndex = 120;
            this.metroLabel3.Text = "卡面号：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(443, 126);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(116, 32);
            this.metroLabel2.TabIndex = 119;
            this.metroLabel2.Text = "会员备注：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel7
            // 
            this.metroLabel7.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel7.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel7.ForeColor = System.Drawing.Color.White;
            this.metroLabel7.Location = new System.Drawing.Point(17, 14);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(108, 32);
            this.metroLabel7.TabIndex = 118;
            this.metroLabel7.Text = "会员卡号：";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.Location = new System.Drawing.Point(17, 122);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(108, 32);
            this.metroLabel5.TabIndex = 116;
            this.metroLabel5.Text = "会员类别：";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel4
            // 
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel4.ForeColor = System.Drawing.Color.White;
            this.metroLabel4.Location = new System.Drawing.Point(443, 67);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(116, 32);
            this.metroLabel4.TabIndex = 115;
            this.metroLabel4.Text = "会员电话：";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(443, 16);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(116, 32);
            this.metroLabel1.TabIndex = 114;
            this.metroLabel1.Text = "会员姓名：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlKeyBoard
            // 
            this.pnlKeyBoard.Controls.Add(this.keyBoardAll1);
            this.pnlKeyBoard.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlKeyBoard.Location = new System.Drawing.Point(0, 256);
            this.pnlKeyBoard.Name = "pnlKeyBoard";
            this.pnlKeyBoard.Size = new System.Drawing.Size(903, 232);
            this.pnlKeyBoard.TabIndex = 53;
            this.pnlKeyBoard.Visible = false;
            // 
            // keyBoardAll1
            // 
            this.keyBoardAll1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(92)))), ((int)(((byte)(111)))));
            this.keyBoardAll1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyBoardAll1.ForeColor = System.Drawing.Color.White;
            this.keyBoardAll1.IsAllowFoldUp = true;
            this.keyBoardAll1.IsSearch = false;
            this.keyBoardAll1.Location = new System.Drawing.Point(0, 0);
            this.keyBoardAll1.Margin = new System.Windows.Forms.Padding(0);
            this.keyBoardAll1.Name = "keyBoardAll1";
            this.keyBoardAll1.Size = new System.Drawing.Size(903, 232);
            this.keyBoardAll1.TabIndex = 0;
            this.keyBoardAll1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.keyBoardAll1.Visible = false;
            this.keyBoardAll1.FoldUpClick += new System.EventHandler(this.keyBoardAll1_FoldUpClick);
            // 
            // FrmNewMemberCreateQuickly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(939, 618);
            this.KeyPreview = true;
            this.Name = "FrmNewMemberCreateQuickly";
            this.Text = "FrmNewMemberCreateQuickly";
            this.Load += new System.EventHandler(this.FrmNewMemberCreateQuickly_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewMemberCreateQuickly_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBodyTop.ResumeLayout(false);
            this.pnlKeyBoard.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBodyTop;
        private belbebex.pos.ui.UserControls.BtnEx btnKeyboard;
        private belbebex.pos.ui.UserControls.BtnEx btnSetPwd;
        private belbebex.ui.metro.Controls.MetroComboBox metrocboClass;
        private System.Windows.Forms.Label metroLabel3;
        private System.Windows.Forms.Label metroLabel2;
        private System.Windows.Forms.Label metroLabel7;
        private System.Windows.Forms.Label metroLabel5;
        private System.Windows.Forms.Label metroLabel4;
        private System.Windows.Forms.Label metroLabel1;
        private System.Windows.Forms.Panel pnlKeyBoard;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll keyBoardAll1;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx metrotbNum;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx transparentTextBox1;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtFaceNum;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx metroMemo;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx metrotbTel;
    }
}
