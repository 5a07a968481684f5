namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class FrmSetRowCol
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBodyTop = new System.Windows.Forms.Panel();
            this.lblCol = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnAddCol = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSubCol = new belbebex.pos.ui.UserControls.BtnEx();
            this.lblRow = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnAddRow = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSubRow = new belbebex.pos.ui.UserControls.BtnEx();
            this.labelEx5 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlBodyBody = new System.Windows.Forms.Panel();
            this.metroComboBox_ShowGoods = new belbebex.ui.metro.Controls.MetroComboBox();
            this.labelEx7 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx6 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx3 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblFontSize = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlBodyTop.SuspendLayout();
            this.pnlBodyBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(376, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(376, 50);
            this.moveLbl.Text = "自定义设置";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(-3519, 8);
            this.btnOK.Size = new System.Drawing.Size(100, 55);
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(-3664, 8);
            this.btnCancel.Size = new System.Drawing.Size(100, 55);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 285);
            this.pnlBottom.Size = new System.Drawing.Size(376, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlBodyBody);
            this.pnlBody.Controls.Add(this.pnlBodyTop);
            this.pnlBody.Size = new System.Drawing.Size(376, 235);
            // 
            // pnlBodyTop
            // 
            this.pnlBodyTop.Controls.Add(this.lblCol);
            this.pnlBodyTop.Controls.Add(this.btnAddCol);
            this.pnlBodyTop.Controls.Add(this.btnSubCol);
            this.pnlBodyTop.Controls.Add(this.lblRow);
            this.pnlBodyTop.Controls.Add(this.btnAddRow);
            this.pnlBodyTop.Controls.Add(this.btnSubRow);
            this.pnlBodyTop.Controls.Add(this.labelEx5);
            this.pnlBodyTop.Controls.Add(this.labelEx4);
            this.pnlBodyTop.Controls.Add(this.labelEx2);
            this.pnlBodyTop.Controls.Add(this.labelEx1);
            this.pnlBodyTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBodyTop.Location = new System.Drawing.Point(0, 0);
            this.pnlBodyTop.Name = "pnlBodyTop";
            this.pnlBodyTop.Size = new System.Drawing.Size(376, 120);
            this.pnlBodyTop.TabIndex = 2;
            // 
            // lblCol
            // 
            this.lblCol.AutoSize = true;
            this.lblCol.BackColor = System.Drawing.Color.Transparent;
            this.lblCol.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblCol.ForeColor = System.Drawing.Color.White;
            this.lblCol.IsThemeTxt = true;
            this.lblCol.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblCol.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblCol.Location = new System.Drawing.Point(197, 73);
            this.lblCol.Name = "lblCol";
            this.lblCol.Size = new System.Drawing.Size(19, 21);
            this.lblCol.TabIndex = 24;
            this.lblCol.Text = "0";
            this.lblCol.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // btnAddCol
            // 
            this.btnAddCol.BackColor = System.Drawing.Color.Transparent;
            this.btnAddCol.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAddCol.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddCol.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnAddCol.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAddCol.BtnText = "十";
            this.btnAddCol.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnAddCol.ConerRadius = 10;
            this.btnAddCol.CtlName = null;
            this.btnAddCol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddCol.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnAddCol.ImgBtn_TransFillColor = true;
            this.btnAddCol.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddCol.IsAllowCheckd = false;
            this.btnAddCol.IsAllowShowRect = true;
            this.btnAddCol.IsChecked = false;
            this.btnAddCol.IsChecked_Tips = false;
            this.btnAddCol.IsClickCancel = true;
            this.btnAddCol.IsRadius = false;
            this.btnAddCol.IsShowRect = false;
            this.btnAddCol.IsShowTips = false;
            this.btnAddCol.IsThemeButton = true;
            this.btnAddCol.Location = new System.Drawing.Point(236, 61);
            this.btnAddCol.Name = "btnAddCol";
            this.btnAddCol.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnAddCol.RectWidth = 1;
            this.btnAddCol.Size = new System.Drawing.Size(45, 45);
            this.btnAddCol.TabIndex = 23;
            this.btnAddCol.TabStop = false;
            this.btnAddCol.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnAddCol.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAddCol.TipsForeColor = System.Drawing.Color.White;
            this.btnAddCol.TipsText = "";
            // 
            // btnSubCol
            // 
            this.btnSubCol.BackColor = System.Drawing.Color.Transparent;
            this.btnSubCol.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSubCol.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubCol.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnSubCol.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSubCol.BtnText = "—";
            this.btnSubCol.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnSubCol.ConerRadius = 10;
            this.btnSubCol.CtlName = null;
            this.btnSubCol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubCol.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnSubCol.ImgBtn_TransFillColor = true;
            this.btnSubCol.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubCol.IsAllowCheckd = false;
            this.btnSubCol.IsAllowShowRect = true;
            this.btnSubCol.IsChecked = false;
            this.btnSubCol.IsChecked_Tips = false;
            this.btnSubCol.IsClickCancel = true;
            this.btnSubCol.IsRadius = false;
            this.btnSubCol.IsShowRect = false;
            this.btnSubCol.IsShowTips = false;
            this.btnSubCol.IsThemeButton = true;
            this.btnSubCol.Location = new System.Drawing.Point(126, 61);
            this.btnSubCol.Name = "btnSubCol";
            this.btnSubCol.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSubCol.RectWidth = 1;
            this.btnSubCol.Size = new System.Drawing.Size(45, 45);
            this.btnSubCol.TabIndex = 22;
            this.btnSubCol.TabStop = false;
            this.btnSubCol.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnSubCol.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSubCol.TipsForeColor = System.Drawing.Color.White;
            this.btnSubCol.TipsText = "";
            // 
            // lblRow
            // 
            this.lblRow.AutoSize = true;
            this.lblRow.BackColor = System.Drawing.Color.Transparent;
            this.lblRow.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblRow.ForeColor = System.Drawing.Color.White;
            this.lblRow.IsThemeTxt = true;
            this.lblRow.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblRow.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblRow.Location = new System.Drawing.Point(197, 19);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(19, 21);
            this.lblRow.TabIndex = 21;
            this.lblRow.Text = "0";
            this.lblRow.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // btnAddRow
            // 
            this.btnAddRow.BackColor = System.Drawing.Color.Transparent;
            this.btnAddRow.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAddRow.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddRow.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnAddRow.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAddRow.BtnText = "十";
            this.btnAddRow.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnAddRow.ConerRadius = 10;
            this.btnAddRow.CtlName = null;
            this.btnAddRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddRow.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnAddRow.ImgBtn_TransFillColor = true;
            this.btnAddRow.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddRow.IsAllowCheckd = false;
            this.btnAddRow.IsAllowShowRect = true;
            this.btnAddRow.IsChecked = false;
            this.btnAddRow.IsChecked_Tips = false;
            this.btnAddRow.IsClickCancel = true;
            this.btnAddRow.IsRadius = false;
            this.btnAddRow.IsShowRect = false;
            this.btnAddRow.IsShowTips = false;
            this.btnAddRow.IsThemeButton = true;
            this.btnAddRow.Location = new System.Drawing.Point(236, 7);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnAddRow.RectWidth = 1;
            this.btnAddRow.Size = new System.Drawing.Size(45, 45);
            this.btnAddRow.TabIndex = 20;
            this.btnAddRow.TabStop = false;
            this.btnAddRow.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnAddRow.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAddRow.TipsForeColor = System.Drawing.Color.White;
            this.btnAddRow.TipsText = "";
            // 
            // btnSubRow
            // 
            this.btnSubRow.BackColor = System.Drawing.Color.Transparent;
            this.btnSubRow.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSubRow.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubRow.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnSubRow.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSubRow.BtnText = "—";
            this.btnSubRow.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnSubRow.ConerRadius = 10;
            this.btnSubRow.CtlName = null;
            this.btnSubRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubRow.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnSubRow.ImgBtn_TransFillColor = true;
            this.btnSubRow.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubRow.IsAllowCheckd = false;
            this.btnSubRow.IsAllowShowRect = true;
            this.btnSubRow.IsChecked = false;
            this.btnSubRow.IsChecked_Tips = false;
            this.btnSubRow.IsClickCancel = true;
            this.btnSubRow.IsRadius = false;
            this.btnSubRow.IsShowRect = false;
            this.btnSubRow.IsShowTips = false;
            this.btnSubRow.IsThemeButton = true;
            this.btnSubRow.Location = new System.Drawing.Point(126, 7);
            this.btnSubRow.Name = "btnSubRow";
            this.btnSubRow.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSubRow.RectWidth = 1;
            this.btnSubRow.Size = new System.Drawing.Size(45, 45);
            this.btnSubRow.TabIndex = 19;
            this.btnSubRow.TabStop = false;
            this.btnSubRow.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnSubRow.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSubRow.TipsForeColor = System.Drawing.Color.White;
            this.btnSubRow.TipsText = "";
            // 
            // labelEx5
            // 
            this.labelEx5.AutoSize = true;
            this.labelEx5.BackColor = System.Drawing.Color.Transparent;
            this.labelEx5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelEx5.ForeColor = System.Drawing.Color.White;
            this.labelEx5.IsThemeTxt = true;
            this.labelEx5.LabelFont = new System.Drawing.Font("微软雅黑", 9F);
            this.labelEx5.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx5.Location = new System.Drawing.Point(287, 74);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(39, 17);
            this.labelEx5.TabIndex = 18;
            this.labelEx5.Text = "(3~7)";
            this.labelEx5.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // labelEx4
            // 
            this.labelEx4.AutoSize = true;
            this.labelEx4.BackColor = System.Drawing.Color.Transparent;
            this.labelEx4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelEx4.ForeColor = System.Drawing.Color.White;
            this.labelEx4.IsThemeTxt = true;
            this.labelEx4.LabelFont = new System.Drawing.Font("微软雅黑", 9F);
            this.labelEx4.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx4.Location = new System.Drawing.Point(287, 19);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(39, 17);
            this.labelEx4.TabIndex = 17;
            this.labelEx4.Text = "(4~7)";
            this.labelEx4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // labelEx2
            // 
            this.labelEx2.AutoSize = true;
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx2.ForeColor = System.Drawing.Color.White;
            this.labelEx2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEx2.IsThemeTxt = true;
            this.labelEx2.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx2.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx2.Location = new System.Drawing.Point(64, 70);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(58, 21);
            this.labelEx2.TabIndex = 16;
            this.labelEx2.Text = "列数：";
            this.labelEx2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx1.ForeColor = System.Drawing.Color.White;
            this.labelEx1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEx1.IsThemeTxt = true;
            this.labelEx1.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx1.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx1.Location = new System.Drawing.Point(64, 19);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(58, 21);
            this.labelEx1.TabIndex = 15;
            this.labelEx1.Text = "行数：";
            this.labelEx1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // pnlBodyBody
            // 
            this.pnlBodyBody.Controls.Add(this.metroComboBox_ShowGoods);
            this.pnlBodyBody.Controls.Add(this.labelEx7);
            this.pnlBodyBody.Controls.Add(this.labelEx6);
            this.pnlBodyBody.Controls.Add(this.labelEx3);
            this.pnlBodyBody.Controls.Add(this.lblFontSize);
            this.pnlBodyBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBodyBody.Location = new System.Drawing.Point(0, 120);
            this.pnlBodyBody.Name = "pnlBodyBody";
            this.pnlBodyBody.Size = new System.Drawing.Size(376, 115);
            this.pnlBodyBody.TabIndex = 3;
            // 
            // metroComboBox_ShowGoods
            // 
            this.metroComboBox_ShowGoods.AutoCompleteCustomSource.AddRange(new string[] {
            "角",
            "元",
            "十元"});
            this.metroComboBox_ShowGoods.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.metroComboBox_ShowGoods.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.metroComboBox_ShowGoods.FormattingEnabled = true;
            this.metroComboBox_ShowGoods.ItemHeight = 24;
            this.metroComboBox_ShowGoods.Items.AddRange(new object[] {
            "有图模式",
            "无图模式",
            "大图模式"});
            this.metroComboBox_ShowGoods.Location = new System.Drawing.Point(133, 69);
            this.metroComboBox_ShowGoods.Name = "metroComboBox_ShowGoods";
            this.metroComboBox_ShowGoods.Size = new System.Drawing.Size(155, 30);
            this.metroComboBox_ShowGoods.Style = belbebex.ui.metro.MetroColorStyle.Cyan;
            this.metroComboBox_ShowGoods.TabIndex = 23;
            this.metroComboBox_ShowGoods.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.metroComboBox_ShowGoods.UseCustomBackColor = true;
            this.metroComboBox_ShowGoods.UseCustomForeColor = true;
            this.metroComboBox_ShowGoods.UseSelectable = true;
            this.metroComboBox_ShowGoods.SelectedIndexChanged += new System.EventHandler(this.metroComboBox_ShowGoods_SelectedIndexChanged);
            // 
            // labelEx7
            // 
            this.labelEx7.AutoSize = true;
            this.labelEx7.BackColor = System.Drawing.Color.Transparent;
            this.labelEx7.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx7.ForeColor = System.Drawing.Color.White;
            this.labelEx7.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEx7.IsThemeTxt = true;
            this.labelEx7.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx7.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx7.Location = new System.Drawing.Point(10, 71);
            this.labelEx7.Name = "labelEx7";
            this.labelEx7.Size = new System.Drawing.Size(122, 21);
            this.labelEx7.TabIndex = 22;
            this.labelEx7.Text = "商品显示模式：";
            this.labelEx7.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // labelEx6
            // 
            this.labelEx6.AutoSize = true;
            this.labelEx6.BackColor = System.Drawing.Color.Transparent;
            this.labelEx6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelEx6.ForeColor = System.Drawing.Color.White;
            this.labelEx6.IsThemeTxt = true;
            this.labelEx6.LabelFont = new System.Drawing.Font("微软雅黑", 9F);
            this.labelEx6.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx6.Location = new System.Drawing.Point(290, 22);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(77, 17);
            this.labelEx6.TabIndex = 21;
            this.labelEx6.Text = "(输入10~20)";
            this.labelEx6.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // labelEx3
            // 
            this.labelEx3.AutoSize = true;
            this.labelEx3.BackColor = System.Drawing.Color.Transparent;
            this.labelEx3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx3.ForeColor = System.Drawing.Color.White;
            this.labelEx3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEx3.IsThemeTxt = true;
            this.labelEx3.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx3.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx3.Location = new System.Drawing.Point(42, 18);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(90, 21);
            this.labelEx3.TabIndex = 20;
            this.labelEx3.Text = "字体大小：";
            this.labelEx3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // lblFontSize
            // 
            this.lblFontSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFontSize.ConerRadius = 15;
            this.lblFontSize.DecimalPlaces = 2;
            this.lblFontSize.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.lblFontSize.IsAllowShowRect = true;
            this.lblFontSize.IsRadius = true;
            this.lblFontSize.IsShowIcon = false;
            this.lblFontSize.IsShowRect = true;
            this.lblFontSize.IsThemeTxt = true;
            this.lblFontSize.Location = new System.Drawing.Point(133, 15);
            this.lblFontSize.MaxLength = 32767;
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Padding = new System.Windows.Forms.Padding(5);
            this.lblFontSize.PasswordChar = '\0';
            this.lblFontSize.PromptColor = System.Drawing.Color.Gray;
            this.lblFontSize.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFontSize.PromptText = "";
            this.lblFontSize.ReadOnly = false;
            this.lblFontSize.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.lblFontSize.RectWidth = 1;
            this.lblFontSize.Size = new System.Drawing.Size(155, 37);
            this.lblFontSize.TabIndex = 19;
            this.lblFontSize.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.lblFontSize.TxtContent = "";
            this.lblFontSize.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.lblFontSize.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblFontSize.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // FrmSetRowCol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 365);
            this.Name = "FrmSetRowCol";
            this.ShowInTaskbar = false;
            this.Text = "FrmSetRowCol";
            this.Load += new System.EventHandler(this.FrmSetRowCol_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBodyTop.ResumeLayout(false);
            this.pnlBodyTop.PerformLayout();
            this.pnlBodyBody.ResumeLayout(false);
            this.pnlBodyBody.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlBodyTop;
        private pos.ui.Controls.LabelEx lblCol;
        private pos.ui.UserControls.BtnEx btnAddCol;
        private pos.ui.UserControls.BtnEx btnSubCol;
        private pos.ui.Controls.LabelEx lblRow;
        private pos.ui.UserControls.BtnEx btnAddRow;
        private pos.ui.UserControls.BtnEx btnSubRow;
        private pos.ui.Controls.LabelEx labelEx5;
        private pos.ui.Controls.LabelEx labelEx4;
        private pos.ui.Controls.LabelEx labelEx2;
        private pos.ui.Controls.LabelEx labelEx1;
        private System.Windows.Forms.Panel pnlBodyBody;
        private ui.metro.Controls.MetroComboBox metroComboBox_ShowGoods;
        private pos.ui.Controls.LabelEx labelEx7;
        private pos.ui.Controls.LabelEx labelEx6;
        private pos.ui.Controls.LabelEx labelEx3;
        private pos.ui.UserControls.RadiusTextBoxEx lblFontSize;
    }
}
