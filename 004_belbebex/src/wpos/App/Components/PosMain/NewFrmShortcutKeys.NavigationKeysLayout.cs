namespace belbebex.wpos.App.Components.PosMain
{
    public partial class NewFrmShortcutKeys : belbebex.pos.ui.Forms.BaseCornerDialog
    {
        /// <summary>
        /// 设计器所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFrmShortcutKeys));
            shortcut_left.Controls.Add(this.qiehuanzhizhangdan);
            shortcut_left.Controls.Add(this.qiehuandaodingdan);
            shortcut_left.Controls.Add(this.jiaoban);
            shortcut_left.Controls.Add(this.suoping);
            shortcut_left.Controls.Add(this.qiehuanshouyin);
            shortcut_left.Controls.Add(this.metroLabel19);
            shortcut_left.Controls.Add(this.label3);
            shortcut_left.Controls.Add(this.label2);
            shortcut_left.Controls.Add(this.label1);
            shortcut_left.Controls.Add(this.metroLabel20);
            shortcut_left.Controls.Add(this.metroLabel18);
            shortcut_left.Controls.Add(this.metroLabel17);
            shortcut_left.Controls.Add(this.metroLabel16);
            shortcut_left.Controls.Add(this.metroLabel15);
            shortcut_left.Controls.Add(this.metroLabel14);
            shortcut_left.Controls.Add(this.metroLabel13);
            shortcut_left.Controls.Add(this.metroLabel12);
            shortcut_left.Controls.Add(this.metroLabel11);
            shortcut_left.Controls.Add(this.metroLabel10);
            shortcut_left.Controls.Add(this.metroLabel9);
            shortcut_left.Controls.Add(this.metroLabel1);
            shortcut_left.Dock = System.Windows.Forms.DockStyle.Left;
            shortcut_left.Location = new System.Drawing.Point(0, 0);
            shortcut_left.Name = "shortcut_left";
            shortcut_left.Size = new System.Drawing.Size(290, 657);
            shortcut_left.TabIndex = 2;
            // 
            // pricetagprint
            // 
            this.pricetagprint.BackColor = System.Drawing.Color.Transparent;
            this.pricetagprint.ConerRadius = 10;
            this.pricetagprint.DecimalPlaces = 2;
            this.pricetagprint.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.pricetagprint.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.pricetagprint.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.pricetagprint.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.pricetagprint.IconText = null;
            this.pricetagprint.IsAllowShowRect = true;
            this.pricetagprint.IsGoodSearch = false;
            this.pricetagprint.IsNegatice = false;
            this.pricetagprint.IsRadius = true;
            this.pricetagprint.IsShowIcon = false;
            this.pricetagprint.IsShowRect = true;
            this.pricetagprint.IsThemeTxt = true;
            this.pricetagprint.Location = new System.Drawing.Point(160, 424);
            this.pricetagprint.Margin = new System.Windows.Forms.Padding(4);
            this.pricetagprint.MaxLength = 32767;
            this.pricetagprint.MaxValue = 0;
            this.pricetagprint.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.pricetagprint.Name = "pricetagprint";
            this.pricetagprint.Padding = new System.Windows.Forms.Padding(7);
            this.pricetagprint.PasswordChar = '\0';
            this.pricetagprint.PromptColor = System.Drawing.Color.Gray;
            this.pricetagprint.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pricetagprint.PromptText = "";
            this.pricetagprint.ReadOnly = true;
            this.pricetagprint.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.pricetagprint.RectWidth = 1;
            this.pricetagprint.SelectionStart = 0;
            this.pricetagprint.Size = new System.Drawing.Size(100, 35);
            this.pricetagprint.TabIndex = 90;
            this.pricetagprint.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.pricetagprint.TxtContent = "";
            this.pricetagprint.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.pricetagprint.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.pricetagprint.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.pricetagprint.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.pricetagprint.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.pricetagprint.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelEx30
            // 
            this.labelEx30.AutoSize = true;
            this.labelEx30.BackColor = System.Drawing.Color.Transparent;
            this.labelEx30.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx30.FontSize = 10;
            this.labelEx30.ForeColor = System.Drawing.Color.White;
            this.labelEx30.IsBold = false;
            this.labelEx30.IsThemeTxt = true;
            this.labelEx30.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx30.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx30.Location = new System.Drawing.Point(12, 432);
            this.labelEx30.Name = "labelEx30";
            this.labelEx30.Size = new System.Drawing.Size(93, 20);
            this.labelEx30.TabIndex = 89;
            this.labelEx30.Text = "货价签打印：";
            this.labelEx30.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // barcodedownload
            // 
            this.barcodedownload.BackColor = System.Drawing.Color.Transparent;
            this.barcodedownload.ConerRadius = 10;
            this.barcodedownload.DecimalPlaces = 2;
            this.barcodedownload.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.barcodedownload.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.barcodedownload.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.barcodedownload.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.barcodedownload.IconText = null;
            this.barcodedownload.IsAllowShowRect = true;
            this.barcodedownload.IsGoodSearch = false;
            this.barcodedownload.IsNegatice = false;
            this.barcodedownload.IsRadius = true;
            this.barcodedownload.IsShowIcon = false;
            this.barcodedownload.IsShowRect = true;
            this.barcodedownload.IsThemeTxt = true;
            this.barcodedownload.Location = new System.Drawing.Point(160, 386);
            this.barcodedownload.Margin = new System.Windows.Forms.Padding(4);
            this.barcodedownload.MaxLength = 32767;
            this.barcodedownload.MaxValue = 0;
            this.barcodedownload.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.barcodedownload.Name = "barcodedownload";
            this.barcodedownload.Padding = new System.Windows.Forms.Padding(7);
            this.barcodedownload.PasswordChar = '\0';
            this.barcodedownload.PromptColor = System.Drawing.Color.Gray;
            this.barcodedownload.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.barcodedownload.PromptText = "";
            this.barcodedownload.ReadOnly = true;
            this.barcodedownload.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.barcodedownload.RectWidth = 1;
            this.barcodedownload.SelectionStart = 0;
            this.barcodedownload.Size = new System.Drawing.Size(100, 35);
            this.barcodedownload.TabIndex = 88;
            this.barcodedownload.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.barcodedownload.TxtContent = "";
            this.barcodedownload.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.barcodedownload.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.barcodedownload.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.barcodedownload.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.barcodedownload.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.barcodedownload.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelEx23
            // 
            this.labelEx23.AutoSize = true;
            this.labelEx23.BackColor = System.Drawing.Color.Transparent;
            this.labelEx23.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx23.FontSize = 10;
            this.labelEx23.ForeColor = System.Drawing.Color.White;
            this.labelEx23.IsBold = false;
            this.labelEx23.IsThemeTxt = true;
            this.labelEx23.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx23.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx23.Location = new System.Drawing.Point(12, 394);
            this.labelEx23.Name = "labelEx23";
            this.labelEx23.Size = new System.Drawing.Size(93, 20);
            this.labelEx23.TabIndex = 87;
            this.labelEx23.Text = "条码秤下发：";
            this.labelEx23.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // qiehuandaokawu
            // 
            this.qiehuandaokawu.BackColor = System.Drawing.Color.Transparent;
            this.qiehuandaokawu.ConerRadius = 10;
            this.qiehuandaokawu.DecimalPlaces = 2;
            this.qiehuandaokawu.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.qiehuandaokawu.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.qiehuandaokawu.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.qiehuandaokawu.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.qiehuandaokawu.IconText = null;
            this.qiehuandaokawu.IsAllowShowRect = true;
            this.qiehuandaokawu.IsGoodSearch = false;
            this.qiehuandaokawu.IsNegatice = false;
            this.qiehuandaokawu.IsRadius = true;
            this.qiehuandaokawu.IsShowIcon = false;
            this.qiehuandaokawu.IsShowRect = true;
            this.qiehuandaokawu.IsThemeTxt = true;
            this.qiehuandaokawu.Location = new System.Drawing.Point(160, 348);
            this.qiehuandaokawu.Margin = new System.Windows.Forms.Padding(4);
            this.qiehuandaokawu.MaxLength = 32767;
            this.qiehuandaokawu.MaxValue = 0;
            this.qiehuandaokawu.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.qiehuandaokawu.Name = "qiehuandaokawu";
            this.qiehuandaokawu.Padding = new System.Windows.Forms.Padding(7);
            this.qiehuandaokawu.PasswordChar = '\0';
            this.qiehuandaokawu.PromptColor = System.Drawing.Color.Gray;
            this.qiehuandaokawu.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.qiehuandaokawu.PromptText = "";
            this.qiehuandaokawu.ReadOnly = true;
            this.qiehuandaokawu.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.qiehuandaokawu.RectWidth = 1;
            this.qiehuandaokawu.SelectionStart = 0;
            this.qiehuandaokawu.Size = new System.Drawing.Size(100, 35);
            this.qiehuandaokawu.TabIndex = 86;
            this.qiehuandaokawu.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.qiehuandaokawu.TxtContent = "";
            this.qiehuandaokawu.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.qiehuandaokawu.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.qiehuandaokawu.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.qiehuandaokawu.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.qiehuandaokawu.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.qiehuandaokawu.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // qiehuanzhiguqing
            // 
            this.qiehuanzhiguqing.BackColor = System.Drawing.Color.Transparent;
            this.qiehuanzhiguqing.ConerRadius = 10;
            this.qiehuanzhiguqing.DecimalPlaces = 2;
            this.qiehuanzhiguqing.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.qiehuanzhiguqing.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.qiehuanzhiguqing.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.qiehuanzhiguqing.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.qiehuanzhiguqing.IconText = null;
            this.qiehuanzhiguqing.IsAllowShowRect = true;
            this.qiehuanzhiguqing.IsGoodSearch = false;
            this.qiehuanzhiguqing.IsNegatice = false;
            this.qiehuanzhiguqing.IsRadius = true;
            this.qiehuanzhiguqing.IsShowIcon = false;
            this.qiehuanzhiguqing.IsShowRect = true;
            this.qiehuanzhiguqing.IsThemeTxt = true;
            this.qiehuanzhiguqing.Location = new System.Drawing.Point(160, 310);
            this.qiehuanzhiguqing.Margin = new System.Windows.Forms.Padding(4);
            this.qiehuanzhiguqing.MaxLength = 32767;
            this.qiehuanzhiguqing.MaxValue = 0;
            this.qiehuanzhiguqing.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.qiehuanzhiguqing.Name = "qiehuanzhiguqing";
            this.qiehuanzhiguqing.Padding = new System.Windows.Forms.Padding(7);
            this.qiehuanzhiguqing.PasswordChar = '\0';
            this.qiehuanzhiguqing.PromptColor = System.Drawing.Color.Gray;
            this.qiehuanzhiguqing.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.qiehuanzhiguqing.PromptText = "";
            this.qiehuanzhiguqing.ReadOnly = true;
            this.qiehuanzhiguqing.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.qiehuanzhiguqing.RectWidth = 1;
            this.qiehuanzhiguqing.SelectionStart = 0;
            this.qiehuanzhiguqing.Size = new System.Drawing.Size(100, 35);
            this.qiehuanzhiguqing.TabIndex = 85;
            this.qiehuanzhiguqing.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.qiehuanzhiguqing.TxtContent = "";
            this.qiehuanzhiguqing.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.qiehuanzhiguqing.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.qiehuanzhiguqing.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.qiehuanzhiguqing.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.qiehuanzhiguqing.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.qiehuanzhiguqing.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // qiehuanzhibaobiao
            // 
            this.qiehuanzhibaobiao.BackColor = System.Drawing.Color.Transparent;
            this.qiehuanzhibaobiao.ConerRadius = 10;
            this.qiehuanzhibaobiao.DecimalPlaces = 2;
            this.qiehuanzhibaobiao.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.qiehuanzhibaobiao.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.qiehuanzhibaobiao.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.qiehuanzhibaobiao.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.qiehuanzhibaobiao.IconText = null;
            this.qiehuanzhibaobiao.IsAllowShowRect = true;
            this.qiehuanzhibaobiao.IsGoodSearch = false;
            this.qiehuanzhibaobiao.IsNegatice = false;
            this.qiehuanzhibaobiao.IsRadius = true;
            this.qiehuanzhibaobiao.IsShowIcon = false;
            this.qiehuanzhibaobiao.IsShowRect = true;
            this.qiehuanzhibaobiao.IsThemeTxt = true;
            this.qiehuanzhibaobiao.Location = new System.Drawing.Point(160, 272);
            this.qiehuanzhibaobiao.Margin = new System.Windows.Forms.Padding(4);
            this.qiehuanzhibaobiao.MaxLength = 32767;
            this.qiehuanzhibaobiao.MaxValue = 0;
            this.qiehuanzhibaobiao.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.qiehuanzhibaobiao.Name = "qiehuanzhibaobiao";
            this.qiehuanzhibaobiao.Padding = new System.Windows.Forms.Padding(7);
            this.qiehuanzhibaobiao.PasswordChar = '\0';
            this.qiehuanzhibaobiao.PromptColor = System.Drawing.Color.Gray;
            this.qiehuanzhibaobiao.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.qiehuanzhibaobiao.PromptText = "";
            this.qiehuanzhibaobiao.ReadOnly = true;
            this.qiehuanzhibaobiao.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.qiehuanzhibaobiao.RectWidth = 1;
            this.qiehuanzhibaobiao.SelectionStart = 0;
            this.qiehuanzhibaobiao.Size = new System.Drawing.Size(100, 35);
            this.qiehuanzhibaobiao.TabIndex = 84;
            this.qiehuanzhibaobiao.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.qiehuanzhibaobiao.TxtContent = "";
            this.qiehuanzhibaobiao.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.qiehuanzhibaobiao.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.qiehuanzhibaobiao.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.qiehuanzhibaobiao.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.qiehuanzhibaobiao.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.qiehuanzhibaobiao.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // qiehuanzhishezhi
            // 
            this.qiehuanzhishezhi.BackColor = System.Drawing.Color.Transparent;
            this.qiehuanzhishezhi.ConerRadius = 10;
            this.qiehuanzhishezhi.DecimalPlaces = 2;
            this.qiehuanzhishezhi.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.qiehuanzhishezhi.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.qiehuanzhishezhi.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.qiehuanzhishezhi.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.qiehuanzhishezhi.IconText = null;
            this.qiehuanzhishezhi.IsAllowShowRect = true;
            this.qiehuanzhishezhi.IsGoodSearch = false;
            this.qiehuanzhishezhi.IsNegatice = false;
            this.qiehuanzhishezhi.IsRadius = true;
            this.qiehuanzhishezhi.IsShowIcon = false;
            this.qiehuanzhishezhi.IsShowRect = true;
            this.qiehuanzhishezhi.IsThemeTxt = true;
            this.qiehuanzhishezhi.Location = new System.Drawing.Point(160, 234);
            this.qiehuanzhishezhi.Margin = new System.Windows.Forms.Padding(4);
            this.qiehuanzhishezhi.MaxLength = 32767;
            this.qiehuanzhishezhi.MaxValue = 0;
            this.qiehuanzhishezhi.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.qiehuanzhishezhi.Name = "qiehuanzhishezhi";
            this.qiehuanzhishezhi.Padding = new System.Windows.Forms.Padding(7);
            this.qiehuanzhishezhi.PasswordChar = '\0';
            this.qiehuanzhishezhi.PromptColor = System.Drawing.Color.Gray;
            this.qiehuanzhishezhi.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.qiehuanzhishezhi.PromptText = "";
            this.qiehuanzhishezhi.ReadOnly = true;
            this.qiehuanzhishezhi.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.qiehuanzhishezhi.RectWidth = 1;
            this.qiehuanzhishezhi.SelectionStart = 0;
            this.qiehuanzhishezhi.Size = new System.Drawing.Size(100, 35);
            this.qiehuanzhishezhi.TabIndex = 83;
            this.qiehuanzhishezhi.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.qiehuanzhishezhi.TxtContent = "";
            this.qiehuanzhishezhi.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.qiehuanzhishezhi.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.qiehuanzhishezhi.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.qiehuanzhishezhi.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.qiehuanzhishezhi.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.qiehuanzhishezhi.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // qiehuanzhizhangdan
            // 
            this.qiehuanzhizhangdan.BackColor = System.Drawing.Color.Transparent;
            this.qiehuanzhizhangdan.ConerRadius = 10;
            this.qiehuanzhizhangdan.DecimalPlaces = 2;
            this.qiehuanzhizhangdan.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.qiehuanzhizhangdan.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.qiehuanzhizhangdan.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.qiehuanzhizhangdan.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.qiehuanzhizhangdan.IconText = null;
            this.qiehuanzhizhangdan.IsAllowShowRect = true;
            this.qiehuanzhizhangdan.IsGoodSearch = false;
            this.qiehuanzhizhangdan.IsNegatice = false;
            this.qiehuanzhizhangdan.IsRadius = true;
            this.qiehuanzhizhangdan.IsShowIcon = false;
            this.qiehuanzhizhangdan.IsShowRect = true;
            this.qiehuanzhizhangdan.IsThemeTxt = true;
            this.qiehuanzhizhangdan.Location = new System.Drawing.Point(160, 196);
            this.qiehuanzhizhangdan.Margin = new System.Windows.Forms.Padding(4);
            this.qiehuanzhizhangdan.MaxLength = 32767;
            this.qiehuanzhizhangdan.MaxValue = 0;
            this.qiehuanzhizhangdan.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.qiehuanzhizhangdan.Name = "qiehuanzhizhangdan";
            this.qiehuanzhizhangdan.Padding = new System.Windows.Forms.Padding(7);
            this.qiehuanzhizhangdan.PasswordChar = '\0';
            this.qiehuanzhizhangdan.PromptColor = System.Drawing.Color.Gray;
            this.qiehuanzhizhangdan.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.qiehuanzhizhangdan.PromptText = "";
            this.qiehuanzhizhangdan.ReadOnly = true;
            this.qiehuanzhizhangdan.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.qiehuanzhizhangdan.RectWidth = 1;
            this.qiehuanzhizhangdan.SelectionStart = 0;
            this.qiehuanzhizhangdan.Size = new System.Drawing.Size(100, 35);
            this.qiehuanzhizhangdan.TabIndex = 82;
            this.qiehuanzhizhangdan.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.qiehuanzhizhangdan.TxtContent = "";
            this.qiehuanzhizhangdan.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.qiehuanzhizhangdan.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.qiehuanzhizhangdan.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.qiehuanzhizhangdan.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.qiehuanzhizhangdan.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.qiehuanzhizhangdan.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // qiehuandaodingdan
            // 
            this.qiehuandaodingdan.BackColor = System.Drawing.Color.Transparent;
            this.qiehuandaodingdan.ConerRadius = 10;
            this.qiehuandaodingdan.DecimalPlaces = 2;
            this.qiehuandaodingdan.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.qiehuandaodingdan.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.qiehuandaodingdan.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.qiehuandaodingdan.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.qiehuandaodingdan.IconText = null;
            this.qiehuandaodingdan.IsAllowShowRect = true;
            this.qiehuandaodingdan.IsGoodSearch = false;
            this.qiehuandaodingdan.IsNegatice = false;
            this.qiehuandaodingdan.IsRadius = true;
            this.qiehuandaodingdan.IsShowIcon = false;
            this.qiehuandaodingdan.IsShowRect = true;
            this.qiehuandaodingdan.IsThemeTxt = true;
            this.qiehuandaodingdan.Location = new System.Drawing.Point(160, 158);
            this.qiehuandaodingdan.Margin = new System.Windows.Forms.Padding(4);
            this.qiehuandaodingdan.MaxLength = 32767;
            this.qiehuandaodingdan.MaxValue = 0;
            this.qiehuandaodingdan.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.qiehuandaodingdan.Name = "qiehuandaodingdan";
            this.qiehuandaodingdan.Padding = new System.Windows.Forms.Padding(7);
            this.qiehuandaodingdan.PasswordChar = '\0';
            this.qiehuandaodingdan.PromptColor = System.Drawing.Color.Gray;
            this.qiehuandaodingdan.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.qiehuandaodingdan.PromptText = "";
            this.qiehuandaodingdan.ReadOnly = true;
            this.qiehuandaodingdan.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.qiehuandaodingdan.RectWidth = 1;
            this.qiehuandaodingdan.SelectionStart = 0;
            this.qiehuandaodingdan.Size = new System.Drawing.Size(100, 35);
            this.qiehuandaodingdan.TabIndex = 81;
            this.qiehuandaodingdan.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.qiehuandaodingdan.TxtContent = "";
            this.qiehuandaodingdan.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.qiehuandaodingdan.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.qiehuandaodingdan.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.qiehuandaodingdan.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.qiehuandaodingdan.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.qiehuandaodingdan.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // jiaoban
            // 
            this.jiaoban.BackColor = System.Drawing.Color.Transparent;
            this.jiaoban.ConerRadius = 10;
            this.jiaoban.DecimalPlaces = 2;
            this.jiaoban.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.jiaoban.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.jiaoban.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.jiaoban.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.jiaoban.IconText = null;
            this.jiaoban.IsAllowShowRect = true;
            this.jiaoban.IsGoodSearch = false;
            this.jiaoban.IsNegatice = false;
            this.jiaoban.IsRadius = true;
            this.jiaoban.IsShowIcon = false;
            this.jiaoban.IsShowRect = true;
            this.jiaoban.IsThemeTxt = true;
            this.jiaoban.Location = new System.Drawing.Point(160, 120);
            this.jiaoban.Margin = new System.Windows.Forms.Padding(4);
            this.jiaoban.MaxLength = 32767;
            this.jiaoban.MaxValue = 0;
            this.jiaoban.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.jiaoban.Name = "jiaoban";
            this.jiaoban.Padding = new System.Windows.Forms.Padding(7);
            this.jiaoban.PasswordChar = '\0';
            this.jiaoban.PromptColor = System.Drawing.Color.Gray;
            this.jiaoban.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.jiaoban.PromptText = "";
            this.jiaoban.ReadOnly = true;
            this.jiaoban.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.jiaoban.RectWidth = 1;
            this.jiaoban.SelectionStart = 0;
            this.jiaoban.Size = new System.Drawing.Size(100, 35);
            this.jiaoban.TabIndex = 80;
            this.jiaoban.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.jiaoban.TxtContent = "";
            this.jiaoban.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.jiaoban.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.jiaoban.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.jiaoban.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.jiaoban.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.jiaoban.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // suoping
            // 
            this.suoping.BackColor = System.Drawing.Color.Transparent;
            this.suoping.ConerRadius = 10;
            this.suoping.DecimalPlaces = 2;
            this.suoping.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.suoping.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.suoping.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.suoping.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.suoping.IconText = null;
            this.suoping.IsAllowShowRect = true;
            this.suoping.IsGoodSearch = false;
            this.suoping.IsNegatice = false;
            this.suoping.IsRadius = true;
            this.suoping.IsShowIcon = false;
            this.suoping.IsShowRect = true;
            this.suoping.IsThemeTxt = true;
            this.suoping.Location = new System.Drawing.Point(160, 82);
            this.suoping.Margin = new System.Windows.Forms.Padding(4);
            this.suoping.MaxLength = 32767;
            this.suoping.MaxValue = 0;
            this.suoping.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.suoping.Name = "suoping";
            this.suoping.Padding = new System.Windows.Forms.Padding(7);
            this.suoping.PasswordChar = '\0';
            this.suoping.PromptColor = System.Drawing.Color.Gray;
            this.suoping.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.suoping.PromptText = "";
            this.suoping.ReadOnly = true;
            this.suoping.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.suoping.RectWidth = 1;
            this.suoping.SelectionStart = 0;
            this.suoping.Size = new System.Drawing.Size(100, 35);
            this.suoping.TabIndex = 79;
            this.suoping.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.suoping.TxtContent = "";
            this.suoping.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.suoping.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.suoping.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.suoping.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.suoping.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.suoping.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // qiehuanshouyin
            // 
            this.qiehuanshouyin.BackColor = System.Drawing.Color.Transparent;
            this.qiehuanshouyin.ConerRadius = 10;
            this.qiehuanshouyin.DecimalPlaces = 2;
            this.qiehuanshouyin.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.qiehuanshouyin.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.qiehuanshouyin.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.qiehuanshouyin.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.qiehuanshouyin.IconText = null;
            this.qiehuanshouyin.IsAllowShowRect = true;
            this.qiehuanshouyin.IsGoodSearch = false;
            this.qiehuanshouyin.IsNegatice = false;
            this.qiehuanshouyin.IsRadius = true;
            this.qiehuanshouyin.IsShowIcon = false;
            this.qiehuanshouyin.IsShowRect = true;
            this.qiehuanshouyin.IsThemeTxt = true;
            this.qiehuanshouyin.Location = new System.Drawing.Point(160, 44);
            this.qiehuanshouyin.Margin = new System.Windows.Forms.Padding(4);
            this.qiehuanshouyin.MaxLength = 32767;
            this.qiehuanshouyin.MaxValue = 0;
            this.qiehuanshouyin.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.qiehuanshouyin.Name = "qiehuanshouyin";
            this.qiehuanshouyin.Padding = new System.Windows.Forms.Padding(7);
            this.qiehuanshouyin.PasswordChar = '\0';
            this.qiehuanshouyin.PromptColor = System.Drawing.Color.Gray;
            this.qiehuanshouyin.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.qiehuanshouyin.PromptText = "";
            this.qiehuanshouyin.ReadOnly = true;
            this.qiehuanshouyin.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.qiehuanshouyin.RectWidth = 1;
            this.qiehuanshouyin.SelectionStart = 0;
            this.qiehuanshouyin.Size = new System.Drawing.Size(100, 35);
            this.qiehuanshouyin.TabIndex = 0;
            this.qiehuanshouyin.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.qiehuanshouyin.TxtContent = "";
            this.qiehuanshouyin.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.qiehuanshouyin.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.qiehuanshouyin.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.qiehuanshouyin.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.qiehuanshouyin.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.qiehuanshouyin.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // metroLabel19
            // 
            this.metroLabel19.AutoSize = true;
            this.metroLabel19.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel19.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel19.FontSize = 10;
            this.metroLabel19.ForeColor = System.Drawing.Color.White;
            this.metroLabel19.IsBold = false;
            this.metroLabel19.IsThemeTxt = true;
            this.metroLabel19.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel19.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel19.Location = new System.Drawing.Point(12, 356);
            this.metroLabel19.Name = "metroLabel19";
            this.metroLabel19.Size = new System.Drawing.Size(121, 20);
            this.metroLabel19.TabIndex = 71;
            this.metroLabel19.Text = "切换到卡务管理：";
            this.metroLabel19.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label3.FontSize = 10;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.IsBold = false;
            this.label3.IsThemeTxt = true;
            this.label3.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.label3.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.label3.Location = new System.Drawing.Point(169, 541);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 20);
            this.label3.TabIndex = 19;
            this.label3.Text = "Esc";
            this.label3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label2.FontSize = 10;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.IsBold = false;
            this.label2.IsThemeTxt = true;
            this.label2.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.label2.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.label2.Location = new System.Drawing.Point(167, 507);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 20);
            this.label2.TabIndex = 19;
            this.label2.Text = "Enter";
            this.label2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.FontSize = 10;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.IsBold = false;
            this.label1.IsThemeTxt = true;
            this.label1.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.label1.Location = new System.Drawing.Point(170, 468);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 20);
            this.label1.TabIndex = 19;
            this.label1.Text = "F1";
            this.label1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // metroLabel20
            // 
            this.metroLabel20.AutoSize = true;
            this.metroLabel20.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel20.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel20.FontSize = 10;
            this.metroLabel20.ForeColor = System.Drawing.Color.White;
            this.metroLabel20.IsBold = false;
            this.metroLabel20.IsThemeTxt = true;
            this.metroLabel20.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel20.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel20.Location = new System.Drawing.Point(12, 541);
            this.metroLabel20.Name = "metroLabel20";
            this.metroLabel20.Size = new System.Drawing.Size(79, 20);
            this.metroLabel20.TabIndex = 17;
            this.metroLabel20.Text = "弹窗取消：";
            this.metroLabel20.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // metroLabel18
            // 
            this.metroLabel18.AutoSize = true;
            this.metroLabel18.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel18.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel18.FontSize = 10;
            this.metroLabel18.ForeColor = System.Drawing.Color.White;
            this.metroLabel18.IsBold = false;
            this.metroLabel18.IsThemeTxt = true;
            this.metroLabel18.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel18.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel18.Location = new System.Drawing.Point(12, 503);
            this.metroLabel18.Name = "metroLabel18";
            this.metroLabel18.Size = new System.Drawing.Size(79, 20);
            this.metroLabel18.TabIndex = 16;
            this.metroLabel18.Text = "弹窗确认：";
            this.metroLabel18.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // metroLabel17
            // 
            this.metroLabel17.AutoSize = true;
            this.metroLabel17.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel17.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel17.FontSize = 10;
            this.metroLabel17.ForeColor = System.Drawing.Color.White;
            this.metroLabel17.IsBold = false;
            this.metroLabel17.IsThemeTxt = true;
            this.metroLabel17.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel17.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel17.Location = new System.Drawing.Point(12, 467);
            this.metroLabel17.Name = "metroLabel17";
            this.metroLabel17.Size = new System.Drawing.Size(149, 20);
            this.metroLabel17.TabIndex = 15;
            this.metroLabel17.Text = "快捷键提示窗口显示：";
            this.metroLabel17.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // metroLabel16
            // 
            this.metroLabel16.AutoSize = true;
            this.metroLabel16.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel16.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel16.FontSize = 10;
            this.metroLabel16.ForeColor = System.Drawing.Color.White;
            this.metroLabel16.IsBold = false;
            this.metroLabel16.IsThemeTxt = true;
            this.metroLabel16.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel16.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel16.Location = new System.Drawing.Point(12, 318);
            this.metroLabel16.Name = "metroLabel16";
            this.metroLabel16.Size = new System.Drawing.Size(121, 20);
            this.metroLabel16.TabIndex = 14;
            this.metroLabel16.Text = "切换到沽清界面：";
            this.metroLabel16.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // metroLabel15
            // 
            this.metroLabel15.AutoSize = true;
            this.metroLabel15.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel15.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel15.FontSize = 10;
            this.metroLabel15.ForeColor = System.Drawing.Color.White;
            this.metroLabel15.IsBold = false;
            this.metroLabel15.IsThemeTxt = true;
            this.metroLabel15.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel15.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel15.Location = new System.Drawing.Point(12, 280);
            this.metroLabel15.Name = "metroLabel15";
            this.metroLabel15.Size = new System.Drawing.Size(121, 20);
            this.metroLabel15.TabIndex = 13;
            this.metroLabel15.Text = "切换到报表界面：";
            this.metroLabel15.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // metroLabel14
            // 
            this.metroLabel14.AutoSize = true;
            this.metroLabel14.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel14.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel14.FontSize = 10;
            this.metroLabel14.ForeColor = System.Drawing.Color.White;
            this.metroLabel14.IsBold = false;
            this.metroLabel14.IsThemeTxt = true;
            this.metroLabel14.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel14.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel14.Location = new System.Drawing.Point(12, 242);
            this.metroLabel14.Name = "metroLabel14";
            this.metroLabel14.Size = new System.Drawing.Size(121, 20);
            this.metroLabel14.TabIndex = 12;
            this.metroLabel14.Text = "切换到设置界面：";
            this.metroLabel14.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // metroLabel13
            // 
            this.metroLabel13.AutoSize = true;
            this.metroLabel13.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel13.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel13.FontSize = 10;
            this.metroLabel13.ForeColor = System.Drawing.Color.White;
            this.metroLabel13.IsBold = false;
            this.metroLabel13.IsThemeTxt = true;
            this.metroLabel13.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel13.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel13.Location = new System.Drawing.Point(12, 204);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new System.Drawing.Size(121, 20);
            this.metroLabel13.TabIndex = 11;
            this.metroLabel13.Text = "切换到账单界面：";
            this.metroLabel13.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // metroLabel12
            // 
            this.metroLabel12.AutoSize = true;
            this.metroLabel12.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel12.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel12.FontSize = 10;
            this.metroLabel12.ForeColor = System.Drawing.Color.White;
            this.metroLabel12.IsBold = false;
            this.metroLabel12.IsThemeTxt = true;
            this.metroLabel12.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel12.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel12.Location = new System.Drawing.Point(12, 166);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(121, 20);
            this.metroLabel12.TabIndex = 10;
            this.metroLabel12.Text = "切换到订单界面：";
            this.metroLabel12.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // metroLabel11
            // 
            this.metroLabel11.AutoSize = true;
            this.metroLabel11.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel11.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel11.FontSize = 10;
            this.metroLabel11.ForeColor = System.Drawing.Color.White;
            this.metroLabel11.IsBold = false;
            this.metroLabel11.IsThemeTxt = true;
            this.metroLabel11.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel11.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel11.Location = new System.Drawing.Point(12, 128);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(51, 20);
            this.metroLabel11.TabIndex = 9;
            this.metroLabel11.Text = "交班：";
            this.metroLabel11.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // metroLabel10
            // 
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel10.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel10.FontSize = 10;
            this.metroLabel10.ForeColor = System.Drawing.Color.White;
            this.metroLabel10.IsBold = false;
            this.metroLabel10.IsThemeTxt = true;
            this.metroLabel10.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel10.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel10.Location = new System.Drawing.Point(12, 90);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(51, 20);
            this.metroLabel10.TabIndex = 5;
            this.metroLabel10.Text = "锁屏：";
            this.metroLabel10.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel9.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel9.FontSize = 10;
            this.metroLabel9.ForeColor = System.Drawing.Color.White;
            this.metroLabel9.IsBold = false;
            this.metroLabel9.IsThemeTxt = true;
            this.metroLabel9.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel9.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel9.Location = new System.Drawing.Point(12, 52);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(121, 20);
            this.metroLabel9.TabIndex = 4;
            this.metroLabel9.Text = "切换到收银界面：";
            this.metroLabel9.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel1.FontSize = 12;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.IsBold = false;
            this.metroLabel1.IsThemeTxt = true;
            this.metroLabel1.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel1.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel1.Location = new System.Drawing.Point(12, 13);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(248, 20);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "全局快捷键";
            this.metroLabel1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // label_Notice
            // 
            this.label_Notice.BackColor = System.Drawing.Color.Transparent;
            this.label_Notice.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_Notice.ForeColor = System.Drawing.Color.FromArgb(133, 148, 167);
            this.label_Notice.Location = new System.Drawing.Point(-2, 8);
            this.label_Notice.Name = "label_Notice";
            this.label_Notice.Size = new System.Drawing.Size(592, 58);
            this.label_Notice.TabIndex = 30;
            this.label_Notice.Text = "注：为了保障交易数据的准确性，结账界面无法使用全局快捷键操作。若您使用单个字母键作为自定义按键，关闭大写字母锁定键时系统响应快捷键；启用大写字母锁定键系统响应模糊检索功能，录入大写字母后敲击回车可模糊检索商品。";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(133, 148, 167);
            this.label4.Location = new System.Drawing.Point(7, 2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(583, 71);
            this.label4.TabIndex = 31;
            this.label4.Text = "您可使用单个字母键或者特殊按键Shift、Ctrl、Alt与单个字母或键盘区上方单个数字组成组合键的方式来设置快捷键，Enter、F1等系统保留键及单独数字键、退格键、widows徽标键等无法设置为快捷键，非全局快捷键不同页面键位可重复，请周知。";
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEdit.BackgroundImage")));
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEdit.BtnForeColor = System.Drawing.Color.White;
            this.btnEdit.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Cancel;
            this.btnEdit.BtnText = "编辑";
            this.btnEdit.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnEdit.ConerRadius = 10;
            this.btnEdit.CtlName = null;
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.FillColor = System.Drawing.Color.Transparent;
            this.btnEdit.ImgBtn_TransFillColor = true;
            this.btnEdit.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.IsAllowCheckd = false;
            this.btnEdit.IsAllowShowRect = true;
            this.btnEdit.IsChecked = false;
            this.btnEdit.IsChecked_Tips = false;
            this.btnEdit.IsClickCancel = true;
            this.btnEdit.IsRadioButton = false;
            this.btnEdit.IsRadius = false;
            this.btnEdit.IsShowRect = false;
            this.btnEdit.IsShowTips = false;
            this.btnEdit.IsThemeButton = true;
            this.btnEdit.Location = new System.Drawing.Point(596, 6);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.RadioButtonGroup = "";
            this.btnEdit.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnEdit.RectWidth = 1;
            this.btnEdit.Size = new System.Drawing.Size(115, 60);
            this.btnEdit.TabIndex = 32;
            this.btnEdit.TabStop = false;
            this.btnEdit.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnEdit.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.TipsForeColor = System.Drawing.Color.White;
            this.btnEdit.TipsText = "";
            this.btnEdit.BtnClick += new System.EventHandler(this.btnEdit_Click);
            // 
            // checkBoxOpenShortKeyShow
            // 
            this.checkBoxOpenShortKeyShow.AutoSize = true;
            this.checkBoxOpenShortKeyShow.Enabled = false;
            this.checkBoxOpenShortKeyShow.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.checkBoxOpenShortKeyShow.Location = new System.Drawing.Point(723, 23);
            this.checkBoxOpenShortKeyShow.Name = "checkBoxOpenShortKeyShow";
            this.checkBoxOpenShortKeyShow.Size = new System.Drawing.Size(138, 21);
            this.checkBoxOpenShortKeyShow.TabIndex = 1;
            this.checkBoxOpenShortKeyShow.Text = "界面显示快捷键";
            this.checkBoxOpenShortKeyShow.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.checkBoxOpenShortKeyShow.UseCustomBackColor = true;
            this.checkBoxOpenShortKeyShow.UseCustomForeColor = true;
            this.checkBoxOpenShortKeyShow.UseSelectable = true;
            this.checkBoxOpenShortKeyShow.CheckedChanged += new System.EventHandler(this.CheckBoxOpenShortKeyShow_CheckedChanged);
            // 
            // MZKQry
            // 
            this.MZKQry.BackColor = System.Drawing.Color.Transparent;
            this.MZKQry.ConerRadius = 10;
            this.MZKQry.DecimalPlaces = 2;
            this.MZKQry.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.MZKQry.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.MZKQry.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.MZKQry.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.MZKQry.IconText = null;
            this.MZKQry.IsAllowShowRect = true;
            this.MZKQry.IsGoodSearch = false;
            this.MZKQry.IsNegatice = false;
            this.MZKQry.IsRadius = true;
            this.MZKQry.IsShowIcon = false;
            this.MZKQry.IsShowRect = true;
            this.MZKQry.IsThemeTxt = true;
            this.MZKQry.Location = new System.Drawing.Point(143, 498);
            this.MZKQry.Margin = new System.Windows.Forms.Padding(4);
            this.MZKQry.MaxLength = 32767;
            this.MZKQry.MaxValue = 0;
            this.MZKQry.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.MZKQry.Name = "MZKQry";
            this.MZKQry.Padding = new System.Windows.Forms.Padding(7);
            this.MZKQry.PasswordChar = '\0';
            this.MZKQry.PromptColor = System.Drawing.Color.Gray;
            this.MZKQry.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MZKQry.PromptText = "";
            this.MZKQry.ReadOnly = true;
            this.MZKQry.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.MZKQry.RectWidth = 1;
            this.MZKQry.SelectionStart = 0;
            this.MZKQry.Size = new System.Drawing.Size(100, 35);
            this.MZKQry.TabIndex = 133;
            this.MZKQry.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.MZKQry.TxtContent = "";
            this.MZKQry.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.MZKQry.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.MZKQry.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.MZKQry.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.MZKQry.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.MZKQry.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelEx31
            // 
            this.labelEx31.AutoSize = true;
            this.labelEx31.BackColor = System.Drawing.Color.Transparent;
            this.labelEx31.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx31.FontSize = 10;
            this.labelEx31.ForeColor = System.Drawing.Color.White;
            this.labelEx31.IsBold = false;
            this.labelEx31.IsThemeTxt = true;
            this.labelEx31.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx31.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx31.Location = new System.Drawing.Point(14, 506);
            this.labelEx31.Name = "labelEx31";
            this.labelEx31.Size = new System.Drawing.Size(121, 20);
            this.labelEx31.TabIndex = 132;
            this.labelEx31.Text = "面值卡余额查询：";
            this.labelEx31.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // NewFrmShortcutKeys
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 789);
            this.ControlBox = false;
            this.Name = "NewFrmShortcutKeys";
            this.ShowInTaskbar = false;
            this.Text = "快捷键帮助";
            this.Load += new System.EventHandler(this.FrmShortcutKeys_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmShortcutKeys_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBodyPage2.ResumeLayout(false);
            this.metroPanel3.ResumeLayout(false);
            this.metroPanel3.PerformLayout();
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.metroPanel4.ResumeLayout(false);
            this.metroPanel4.PerformLayout();
            this.shortcut_left_next.ResumeLayout(false);
            this.shortcut_left_next.PerformLayout();
            this.pnlBodyPage1.ResumeLayout(false);
            this.shortcut_right.ResumeLayout(false);
            this.shortcut_right.PerformLayout();
            this.panel_page.ResumeLayout(false);
            this.panel_page.PerformLayout();
            this.shortcut_center.ResumeLayout(false);
            this.shortcut_center.PerformLayout();
            this.shortcut_left.ResumeLayout(false);
            this.shortcut_left.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
