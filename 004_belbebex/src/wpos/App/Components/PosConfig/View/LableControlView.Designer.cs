namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class LableControlView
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtMarginLeft = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroTextBox3 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel3 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroTextBox1 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel5 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroTextBox2 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelWidthM = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelHeightM = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.SuspendLayout();
            // 
            // txtMarginLeft
            // 
            this.txtMarginLeft.BackColor = System.Drawing.Color.Transparent;
            this.txtMarginLeft.ConerRadius = 5;
            this.txtMarginLeft.DecimalPlaces = 2;
            this.txtMarginLeft.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtMarginLeft.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtMarginLeft.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtMarginLeft.IconText = null;
            this.txtMarginLeft.IsAllowShowRect = true;
            this.txtMarginLeft.IsGoodSearch = false;
            this.txtMarginLeft.IsNegatice = true;
            this.txtMarginLeft.IsRadius = true;
            this.txtMarginLeft.IsShowIcon = false;
            this.txtMarginLeft.IsShowRect = true;
            this.txtMarginLeft.IsThemeTxt = true;
            this.txtMarginLeft.Location = new System.Drawing.Point(154, 132);
            this.txtMarginLeft.MaxLength = 3;
            this.txtMarginLeft.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMarginLeft.MinValue = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.txtMarginLeft.Name = "txtMarginLeft";
            this.txtMarginLeft.Padding = new System.Windows.Forms.Padding(5);
            this.txtMarginLeft.PasswordChar = '\0';
            this.txtMarginLeft.PromptColor = System.Drawing.Color.Gray;
            this.txtMarginLeft.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMarginLeft.PromptText = "";
            this.txtMarginLeft.ReadOnly = false;
            this.txtMarginLeft.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtMarginLeft.RectWidth = 1;
            this.txtMarginLeft.SelectionStart = 0;
            this.txtMarginLeft.Size = new System.Drawing.Size(252, 35);
            this.txtMarginLeft.TabIndex = 66;
            this.txtMarginLeft.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.txtMarginLeft.TxtContent = "0";
            this.txtMarginLeft.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtMarginLeft.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtMarginLeft.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx1.FontSize = 12;
            this.labelEx1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx1.IsBold = false;
            this.labelEx1.IsThemeTxt = true;
            this.labelEx1.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx1.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx1.Location = new System.Drawing.Point(34, 139);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(114, 21);
            this.labelEx1.TabIndex = 73;
            this.labelEx1.Text = "左边距(mm)：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEx1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            // 
            // metroTextBox3
            // 
            this.metroTextBox3.BackColor = System.Drawing.Color.Transparent;
            this.metroTextBox3.ConerRadius = 5;
            this.metroTextBox3.DecimalPlaces = 2;
            this.metroTextBox3.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.metroTextBox3.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroTextBox3.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.metroTextBox3.IconText = null;
            this.metroTextBox3.IsAllowShowRect = true;
            this.metroTextBox3.IsGoodSearch = false;
            this.metroTextBox3.IsNegatice = false;
            this.metroTextBox3.IsRadius = true;
            this.metroTextBox3.IsShowIcon = false;
            this.metroTextBox3.IsShowRect = true;
            this.metroTextBox3.IsThemeTxt = true;
            this.metroTextBox3.Location = new System.Drawing.Point(154, 173);
            this.metroTextBox3.MaxLength = 3;
            this.metroTextBox3.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.metroTextBox3.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.metroTextBox3.Name = "metroTextBox3";
            this.metroTextBox3.Padding = new System.Windows.Forms.Padding(5);
            this.metroTextBox3.PasswordChar = '\0';
            this.metroTextBox3.PromptColor = System.Drawing.Color.Gray;
            this.metroTextBox3.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroTextBox3.PromptText = "";
            this.metroTextBox3.ReadOnly = false;
            this.metroTextBox3.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.metroTextBox3.RectWidth = 1;
            this.metroTextBox3.SelectionStart = 0;
            this.metroTextBox3.Size = new System.Drawing.Size(252, 35);
            this.metroTextBox3.TabIndex = 70;
            this.metroTextBox3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.metroTextBox3.TxtContent = "0";
            this.metroTextBox3.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.metroTextBox3.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroTextBox3.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel3.FontSize = 12;
            this.metroLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.metroLabel3.IsBold = false;
            this.metroLabel3.IsThemeTxt = true;
            this.metroLabel3.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel3.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel3.Location = new System.Drawing.Point(18, 181);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(130, 21);
            this.metroLabel3.TabIndex = 71;
            this.metroLabel3.Text = "纸张间隙(mm)：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            // 
            // metroTextBox1
            // 
            this.metroTextBox1.BackColor = System.Drawing.Color.Transparent;
            this.metroTextBox1.ConerRadius = 5;
            this.metroTextBox1.DecimalPlaces = 2;
            this.metroTextBox1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.metroTextBox1.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroTextBox1.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.metroTextBox1.IconText = null;
            this.metroTextBox1.IsAllowShowRect = true;
            this.metroTextBox1.IsGoodSearch = false;
            this.metroTextBox1.IsNegatice = false;
            this.metroTextBox1.IsRadius = true;
            this.metroTextBox1.IsShowIcon = false;
            this.metroTextBox1.IsShowRect = true;
            this.metroTextBox1.IsThemeTxt = true;
            this.metroTextBox1.Location = new System.Drawing.Point(154, 216);
            this.metroTextBox1.MaxLength = 3;
            this.metroTextBox1.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.metroTextBox1.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.metroTextBox1.Name = "metroTextBox1";
            this.metroTextBox1.Padding = new System.Windows.Forms.Padding(5);
            this.metroTextBox1.PasswordChar = '\0';
            this.metroTextBox1.PromptColor = System.Drawing.Color.Gray;
            this.metroTextBox1.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroTextBox1.PromptText = "";
            this.metroTextBox1.ReadOnly = false;
            this.metroTextBox1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.metroTextBox1.RectWidth = 1;
            this.metroTextBox1.SelectionStart = 0;
            this.metroTextBox1.Size = new System.Drawing.Size(252, 35);
            this.metroTextBox1.TabIndex = 72;
            this.metroTextBox1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.metroTextBox1.TxtContent = "1";
            this.metroTextBox1.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.metroTextBox1.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroTextBox1.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel5.FontSize = 12;
            this.metroLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.metroLabel5.IsBold = false;
            this.metroLabel5.IsThemeTxt = true;
            this.metroLabel5.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel5.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel5.Location = new System.Drawing.Point(74, 223);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(74, 21);
            this.metroLabel5.TabIndex = 68;
            this.metroLabel5.Text = "总列数：";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel5.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            // 
            // metroTextBox2
            // 
            this.metroTextBox2.BackColor = System.Drawing.Color.Transparent;
            this.metroTextBox2.ConerRadius = 5;
            this.metroTextBox2.DecimalPlaces = 2;
            this.metroTextBox2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.metroTextBox2.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroTextBox2.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.metroTextBox2.IconText = null;
            this.metroTextBox2.IsAllowShowRect = true;
            this.metroTextBox2.IsGoodSearch = false;
            this.metroTextBox2.IsNegatice = false;
            this.metroTextBox2.IsRadius = true;
            this.metroTextBox2.IsShowIcon = false;
            this.metroTextBox2.IsShowRect = true;
            this.metroTextBox2.IsThemeTxt = true;
            this.metroTextBox2.Location = new System.Drawing.Point(154, 6);
            this.metroTextBox2.MaxLength = 20;
            this.metroTextBox2.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.metroTextBox2.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.metroTextBox2.Name = "metroTextBox2";
            this.metroTextBox2.Padding = new System.Windows.Forms.Padding(5);
            this.metroTextBox2.PasswordChar = '\0';
            this.metroTextBox2.PromptColor = System.Drawing.Color.Gray;
            this.metroTextBox2.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroTextBox2.PromptText = "";
            this.metroTextBox2.ReadOnly = false;
            this.metroTextBox2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.metroTextBox2.RectWidth = 1;
            this.metroTextBox2.SelectionStart = 0;
            this.metroTextBox2.Size = new System.Drawing.Size(252, 35);
            this.metroTextBox2.TabIndex = 1;
            this.metroTextBox2.Tag = "";
            this.metroTextBox2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.metroTextBox2.TxtContent = "";
            this.metroTextBox2.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.metroTextBox2.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroTextBox2.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // labelWidthM
            // 
            this.labelWidthM.BackColor = System.Drawing.Color.Transparent;
            this.labelWidthM.ConerRadius = 5;
            this.labelWidthM.DecimalPlaces = 2;
            this.labelWidthM.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.labelWidthM.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelWidthM.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.labelWidthM.IconText = null;
            this.labelWidthM.IsAllowShowRect = true;
            this.labelWidthM.IsGoodSearch = false;
            this.labelWidthM.IsNegatice = false;
            this.labelWidthM.IsRadius = true;
            this.labelWidthM.IsShowIcon = false;
            this.labelWidthM.IsShowRect = true;
            this.labelWidthM.IsThemeTxt = true;
            this.labelWidthM.Location = new System.Drawing.Point(154, 47);
            this.labelWidthM.MaxLength = 4;
            this.labelWidthM.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.labelWidthM.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.labelWidthM.Name = "labelWidthM";
            this.labelWidthM.Padding = new System.Windows.Forms.Padding(5);
            this.labelWidthM.PasswordChar = '\0';
            this.labelWidthM.PromptColor = System.Drawing.Color.Gray;
            this.labelWidthM.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelWidthM.PromptText = "";
            this.labelWidthM.ReadOnly = false;
            this.labelWidthM.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.labelWidthM.RectWidth = 1;
            this.labelWidthM.SelectionStart = 0;
            this.labelWidthM.Size = new System.Drawing.Size(252, 35);
            this.labelWidthM.TabIndex = 2;
            this.labelWidthM.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.labelWidthM.TxtContent = "";
            this.labelWidthM.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.labelWidthM.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelWidthM.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // labelHeightM
            // 
            this.labelHeightM.BackColor = System.Drawing.Color.Transparent;
            this.labelHeightM.ConerRadius = 5;
            this.labelHeightM.DecimalPlaces = 2;
            this.labelHeightM.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.labelHeightM.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelHeightM.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.labelHeightM.IconText = null;
            this.labelHeightM.IsAllowShowRect = true;
            this.labelHeightM.IsGoodSearch = false;
            this.labelHeightM.IsNegatice = false;
            this.labelHeightM.IsRadius = true;
            this.labelHeightM.IsShowIcon = false;
            this.labelHeightM.IsShowRect = true;
            this.labelHeightM.IsThemeTxt = true;
            this.labelHeightM.Location = new System.Drawing.Point(154, 91);
            this.labelHeightM.MaxLength = 3;
            this.labelHeightM.MaxValue = new decimal(new int[] {
            111,
            0,
            0,
            0});
            this.labelHeightM.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.labelHeightM.Name = "labelHeightM";
            this.labelHeightM.Padding = new System.Windows.Forms.Padding(5);
            this.labelHeightM.PasswordChar = '\0';
            this.labelHeightM.PromptColor = System.Drawing.Color.Gray;
            this.labelHeightM.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelHeightM.PromptText = "最大数值为110";
            this.labelHeightM.ReadOnly = false;
            this.labelHeightM.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.labelHeightM.RectWidth = 1;
            this.labelHeightM.SelectionStart = 0;
            this.labelHeightM.Size = new System.Drawing.Size(252, 35);
            this.labelHeightM.TabIndex = 3;
            this.labelHeightM.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.labelHeightM.TxtContent = "";
            this.labelHeightM.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.labelHeightM.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelHeightM.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel2.FontSize = 12;
            this.metroLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.metroLabel2.IsBold = false;
            this.metroLabel2.IsThemeTxt = true;
            this.metroLabel2.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel2.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel2.Location = new System.Drawing.Point(49, 98);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(98, 21);
            this.metroLabel2.TabIndex = 65;
            this.metroLabel2.Text = "高度(mm)：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel1.FontSize = 12;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.metroLabel1.IsBold = false;
            this.metroLabel1.IsThemeTxt = true;
            this.metroLabel1.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel1.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel1.Location = new System.Drawing.Point(49, 55);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(98, 21);
            this.metroLabel1.TabIndex = 64;
            this.metroLabel1.Text = "宽度(mm)：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel4.FontSize = 12;
            this.metroLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.metroLabel4.IsBold = false;
            this.metroLabel4.IsThemeTxt = true;
            this.metroLabel4.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel4.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel4.Location = new System.Drawing.Point(58, 10);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(90, 21);
            this.metroLabel4.TabIndex = 63;
            this.metroLabel4.Text = "方案名称：";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            // 
            // LableControlView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.txtMarginLeft);
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.metroTextBox3);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroTextBox1);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroTextBox2);
            this.Controls.Add(this.labelWidthM);
            this.Controls.Add(this.labelHeightM);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.metroLabel4);
            this.Name = "LableControlView";
            this.Size = new System.Drawing.Size(410, 288);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public belbebex.pos.ui.Controls.LabelEx metroLabel1;
        public belbebex.pos.ui.Controls.LabelEx metroLabel4;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx labelWidthM;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx metroTextBox2;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx labelHeightM;
        public belbebex.pos.ui.Controls.LabelEx metroLabel2;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx metroTextBox1;
        public belbebex.pos.ui.Controls.LabelEx metroLabel5;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx metroTextBox3;
        public belbebex.pos.ui.Controls.LabelEx metroLabel3;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtMarginLeft;
        public belbebex.pos.ui.Controls.LabelEx labelEx1;
    }
}
