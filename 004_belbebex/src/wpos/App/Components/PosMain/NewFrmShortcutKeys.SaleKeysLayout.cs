/*
 * Places labels beside read-only key boxes, each wired to the same key and leave handlers.
 */
namespace belbebex.wpos.App.Components.PosMain
{
    public partial class NewFrmShortcutKeys : belbebex.pos.ui.Forms.BaseCornerDialog
    {
        /// <summary>
        /// Ends by starting to fill the shortcut_left panel with its child controls.
        /// </summary>
        private void InitializeComponentPart5() {
            // 
            // metroLabel23
            // 
            this.metroLabel23.AutoSize = true;
            this.metroLabel23.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel23.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel23.FontSize = 10;
            this.metroLabel23.ForeColor = System.Drawing.Color.White;
            this.metroLabel23.IsBold = false;
            this.metroLabel23.IsThemeTxt = true;
            this.metroLabel23.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel23.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel23.Location = new System.Drawing.Point(17, 384);
            this.metroLabel23.Name = "metroLabel23";
            this.metroLabel23.Size = new System.Drawing.Size(79, 20);
            this.metroLabel23.TabIndex = 29;
            this.metroLabel23.Text = "商品赠送：";
            this.metroLabel23.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // metroLabel24
            // 
            this.metroLabel24.AutoSize = true;
            this.metroLabel24.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel24.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel24.FontSize = 10;
            this.metroLabel24.ForeColor = System.Drawing.Color.White;
            this.metroLabel24.IsBold = false;
            this.metroLabel24.IsThemeTxt = true;
            this.metroLabel24.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel24.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel24.Location = new System.Drawing.Point(17, 349);
            this.metroLabel24.Name = "metroLabel24";
            this.metroLabel24.Size = new System.Drawing.Size(79, 20);
            this.metroLabel24.TabIndex = 28;
            this.metroLabel24.Text = "商品删除：";
            this.metroLabel24.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // metroLabel25
            // 
            this.metroLabel25.AutoSize = true;
            this.metroLabel25.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel25.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel25.FontSize = 10;
            this.metroLabel25.ForeColor = System.Drawing.Color.White;
            this.metroLabel25.IsBold = false;
            this.metroLabel25.IsThemeTxt = true;
            this.metroLabel25.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel25.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel25.Location = new System.Drawing.Point(17, 312);
            this.metroLabel25.Name = "metroLabel25";
            this.metroLabel25.Size = new System.Drawing.Size(79, 20);
            this.metroLabel25.TabIndex = 27;
            this.metroLabel25.Text = "整单备注：";
            this.metroLabel25.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // metroLabel26
            // 
            this.metroLabel26.AutoSize = true;
            this.metroLabel26.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel26.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel26.FontSize = 10;
            this.metroLabel26.ForeColor = System.Drawing.Color.White;
            this.metroLabel26.IsBold = false;
            this.metroLabel26.IsThemeTxt = true;
            this.metroLabel26.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel26.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel26.Location = new System.Drawing.Point(17, 273);
            this.metroLabel26.Name = "metroLabel26";
            this.metroLabel26.Size = new System.Drawing.Size(79, 20);
            this.metroLabel26.TabIndex = 26;
            this.metroLabel26.Text = "数据更新：";
            this.metroLabel26.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // metroLabel27
            // 
            this.metroLabel27.AutoSize = true;
            this.metroLabel27.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel27.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel27.FontSize = 10;
            this.metroLabel27.ForeColor = System.Drawing.Color.White;
            this.metroLabel27.IsBold = false;
            this.metroLabel27.IsThemeTxt = true;
            this.metroLabel27.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel27.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel27.Location = new System.Drawing.Point(17, 237);
            this.metroLabel27.Name = "metroLabel27";
            this.metroLabel27.Size = new System.Drawing.Size(65, 20);
            this.metroLabel27.TabIndex = 25;
            this.metroLabel27.Text = "开钱箱：";
            this.metroLabel27.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // metroLabel28
            // 
            this.metroLabel28.AutoSize = true;
            this.metroLabel28.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel28.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel28.FontSize = 10;
            this.metroLabel28.ForeColor = System.Drawing.Color.White;
            this.metroLabel28.IsBold = false;
            this.metroLabel28.IsThemeTxt = true;
            this.metroLabel28.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel28.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel28.Location = new System.Drawing.Point(17, 198);
            this.metroLabel28.Name = "metroLabel28";
            this.metroLabel28.Size = new System.Drawing.Size(51, 20);
            this.metroLabel28.TabIndex = 24;
            this.metroLabel28.Text = "退货：";
            this.metroLabel28.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // metroLabel29
            // 
            this.metroLabel29.AutoSize = true;
            this.metroLabel29.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel29.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel29.FontSize = 10;
            this.metroLabel29.ForeColor = System.Drawing.Color.White;
            this.metroLabel29.IsBold = false;
            this.metroLabel29.IsThemeTxt = true;
            this.metroLabel29.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel29.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel29.Location = new System.Drawing.Point(17, 162);
            this.metroLabel29.Name = "metroLabel29";
            this.metroLabel29.Size = new System.Drawing.Size(51, 20);
            this.metroLabel29.TabIndex = 23;
            this.metroLabel29.Text = "结账：";
            this.metroLabel29.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // metroLabel30
            // 
            this.metroLabel30.AutoSize = true;
            this.metroLabel30.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel30.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel30.FontSize = 10;
            this.metroLabel30.ForeColor = System.Drawing.Color.White;
            this.metroLabel30.IsBold = false;
            this.metroLabel30.IsThemeTxt = true;
            this.metroLabel30.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel30.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel30.Location = new System.Drawing.Point(17, 124);
            this.metroLabel30.Name = "metroLabel30";
            this.metroLabel30.Size = new System.Drawing.Size(65, 20);
            this.metroLabel30.TabIndex = 22;
            this.metroLabel30.Text = "码录入：";
            this.metroLabel30.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // metroLabel31
            // 
            this.metroLabel31.AutoSize = true;
            this.metroLabel31.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel31.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel31.FontSize = 10;
            this.metroLabel31.ForeColor = System.Drawing.Color.White;
            this.metroLabel31.IsBold = false;
            this.metroLabel31.IsThemeTxt = true;
            this.metroLabel31.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel31.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel31.Location = new System.Drawing.Point(17, 88);
            this.metroLabel31.Name = "metroLabel31";
            this.metroLabel31.Size = new System.Drawing.Size(51, 20);
            this.metroLabel31.TabIndex = 21;
            this.metroLabel31.Text = "挂单：";
            this.metroLabel31.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // metroLabel32
            // 
            this.metroLabel32.AutoSize = true;
            this.metroLabel32.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel32.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel32.FontSize = 10;
            this.metroLabel32.ForeColor = System.Drawing.Color.White;
            this.metroLabel32.IsBold = false;
            this.metroLabel32.IsThemeTxt = true;
            this.metroLabel32.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel32.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel32.Location = new System.Drawing.Point(17, 47);
            this.metroLabel32.Name = "metroLabel32";
            this.metroLabel32.Size = new System.Drawing.Size(51, 20);
            this.metroLabel32.TabIndex = 20;
            this.metroLabel32.Text = "清空：";
            this.metroLabel32.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // caipinshanchu
            // 
            this.caipinshanchu.BackColor = System.Drawing.Color.Transparent;
            this.caipinshanchu.ConerRadius = 10;
            this.caipinshanchu.DecimalPlaces = 2;
            this.caipinshanchu.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.caipinshanchu.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.caipinshanchu.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.caipinshanchu.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.caipinshanchu.IconText = null;
            this.caipinshanchu.IsAllowShowRect = true;
            this.caipinshanchu.IsGoodSearch = false;
            this.caipinshanchu.IsNegatice = false;
            this.caipinshanchu.IsRadius = true;
            this.caipinshanchu.IsShowIcon = false;
            this.caipinshanchu.IsShowRect = true;
            this.caipinshanchu.IsThemeTxt = true;
            this.caipinshanchu.Location = new System.Drawing.Point(127, 337);
            this.caipinshanchu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.caipinshanchu.MaxLength = 32767;
            this.caipinshanchu.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.caipinshanchu.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.caipinshanchu.Name = "caipinshanchu";
            this.caipinshanchu.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.caipinshanchu.PasswordChar = '\0';
            this.caipinshanchu.PromptColor = System.Drawing.Color.Gray;
            this.caipinshanchu.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.caipinshanchu.PromptText = "";
            this.caipinshanchu.ReadOnly = true;
            this.caipinshanchu.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.caipinshanchu.RectWidth = 1;
            this.caipinshanchu.SelectionStart = 0;
            this.caipinshanchu.Size = new System.Drawing.Size(100, 35);
            this.caipinshanchu.TabIndex = 95;
            this.caipinshanchu.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.caipinshanchu.TxtContent = "";
            this.caipinshanchu.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.caipinshanchu.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.caipinshanchu.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.caipinshanchu.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.caipinshanchu.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.caipinshanchu.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // zhengdanbeizhu
            // 
            this.zhengdanbeizhu.BackColor = System.Drawing.Color.Transparent;
            this.zhengdanbeizhu.ConerRadius = 10;
            this.zhengdanbeizhu.DecimalPlaces = 2;
            this.zhengdanbeizhu.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.zhengdanbeizhu.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.zhengdanbeizhu.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.zhengdanbeizhu.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.zhengdanbeizhu.IconText = null;
            this.zhengdanbeizhu.IsAllowShowRect = true;
            this.zhengdanbeizhu.IsGoodSearch = false;
            this.zhengdanbeizhu.IsNegatice = false;
            this.zhengdanbeizhu.IsRadius = true;
            this.zhengdanbeizhu.IsShowIcon = false;
            this.zhengdanbeizhu.IsShowRect = true;
            this.zhengdanbeizhu.IsThemeTxt = true;
            this.zhengdanbeizhu.Location = new System.Drawing.Point(127, 300);
            this.zhengdanbeizhu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.zhengdanbeizhu.MaxLength = 32767;
            this.zhengdanbeizhu.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zhengdanbeizhu.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.zhengdanbeizhu.Name = "zhengdanbeizhu";
            this.zhengdanbeizhu.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.zhengdanbeizhu.PasswordChar = '\0';
            this.zhengdanbeizhu.PromptColor = System.Drawing.Color.Gray;
            this.zhengdanbeizhu.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.zhengdanbeizhu.PromptText = "";
            this.zhengdanbeizhu.ReadOnly = true;
            this.zhengdanbeizhu.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.zhengdanbeizhu.RectWidth = 1;
            this.zhengdanbeizhu.SelectionStart = 0;
            this.zhengdanbeizhu.Size = new System.Drawing.Size(100, 35);
            this.zhengdanbeizhu.TabIndex = 94;
            this.zhengdanbeizhu.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.zhengdanbeizhu.TxtContent = "";
            this.zhengdanbeizhu.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.zhengdanbeizhu.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.zhengdanbeizhu.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.zhengdanbeizhu.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.zhengdanbeizhu.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.zhengdanbeizhu.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // shujugengxin
            // 
            this.shujugengxin.BackColor = System.Drawing.Color.Transparent;
            this.shujugengxin.ConerRadius = 10;
            this.shujugengxin.DecimalPlaces = 2;
            this.shujugengxin.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.shujugengxin.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.shujugengxin.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.shujugengxin.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.shujugengxin.IconText = null;
            this.shujugengxin.IsAllowShowRect = true;
            this.shujugengxin.IsGoodSearch = false;
            this.shujugengxin.IsNegatice = false;
            this.shujugengxin.IsRadius = true;
            this.shujugengxin.IsShowIcon = false;
            this.shujugengxin.IsShowRect = true;
            this.shujugengxin.IsThemeTxt = true;
            this.shujugengxin.Location = new System.Drawing.Point(127, 263);
            this.shujugengxin.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.shujugengxin.MaxLength = 32767;
            this.shujugengxin.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.shujugengxin.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.shujugengxin.Name = "shujugengxin";
            this.shujugengxin.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.shujugengxin.PasswordChar = '\0';
            this.shujugengxin.PromptColor = System.Drawing.Color.Gray;
            this.shujugengxin.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.shujugengxin.PromptText = "";
            this.shujugengxin.ReadOnly = true;
            this.shujugengxin.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.shujugengxin.RectWidth = 1;
            this.shujugengxin.SelectionStart = 0;
            this.shujugengxin.Size = new System.Drawing.Size(100, 35);
            this.shujugengxin.TabIndex = 93;
            this.shujugengxin.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.shujugengxin.TxtContent = "";
            this.shujugengxin.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.shujugengxin.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.shujugengxin.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.shujugengxin.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.shujugengxin.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.shujugengxin.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // kaiqianxiang
            // 
            this.kaiqianxiang.BackColor = System.Drawing.Color.Transparent;
            this.kaiqianxiang.ConerRadius = 10;
            this.kaiqianxiang.DecimalPlaces = 2;
            this.kaiqianxiang.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.kaiqianxiang.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.kaiqianxiang.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.kaiqianxiang.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.kaiqianxiang.IconText = null;
            this.kaiqianxiang.IsAllowShowRect = true;
            this.kaiqianxiang.IsGoodSearch = false;
            this.kaiqianxiang.IsNegatice = false;
            this.kaiqianxiang.IsRadius = true;
            this.kaiqianxiang.IsShowIcon = false;
            this.kaiqianxiang.IsShowRect = true;
            this.kaiqianxiang.IsThemeTxt = true;
            this.kaiqianxiang.Location = new System.Drawing.Point(127, 226);
            this.kaiqianxiang.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.kaiqianxiang.MaxLength = 32767;
            this.kaiqianxiang.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.kaiqianxiang.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.kaiqianxiang.Name = "kaiqianxiang";
            this.kaiqianxiang.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.kaiqianxiang.PasswordChar = '\0';
            this.kaiqianxiang.PromptColor = System.Drawing.Color.Gray;
            this.kaiqianxiang.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.kaiqianxiang.PromptText = "";
            this.kaiqianxiang.ReadOnly = true;
            this.kaiqianxiang.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.kaiqianxiang.RectWidth = 1;
            this.kaiqianxiang.SelectionStart = 0;
            this.kaiqianxiang.Size = new System.Drawing.Size(100, 35);
            this.kaiqianxiang.TabIndex = 92;
            this.kaiqianxiang.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.kaiqianxiang.TxtContent = "";
            this.kaiqianxiang.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.kaiqianxiang.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.kaiqianxiang.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.kaiqianxiang.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.kaiqianxiang.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.kaiqianxiang.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // tuihuo
            // 
            this.tuihuo.BackColor = System.Drawing.Color.Transparent;
            this.tuihuo.ConerRadius = 10;
            this.tuihuo.DecimalPlaces = 2;
            this.tuihuo.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.tuihuo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.tuihuo.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.tuihuo.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.tuihuo.IconText = null;
            this.tuihuo.IsAllowShowRect = true;
            this.tuihuo.IsGoodSearch = false;
            this.tuihuo.IsNegatice = false;
            this.tuihuo.IsRadius = true;
            this.tuihuo.IsShowIcon = false;
            this.tuihuo.IsShowRect = true;
            this.tuihuo.IsThemeTxt = true;
            this.tuihuo.Location = new System.Drawing.Point(127, 189);
            this.tuihuo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tuihuo.MaxLength = 32767;
            this.tuihuo.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tuihuo.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.tuihuo.Name = "tuihuo";
            this.tuihuo.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.tuihuo.PasswordChar = '\0';
            this.tuihuo.PromptColor = System.Drawing.Color.Gray;
            this.tuihuo.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tuihuo.PromptText = "";
            this.tuihuo.ReadOnly = true;
            this.tuihuo.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.tuihuo.RectWidth = 1;
            this.tuihuo.SelectionStart = 0;
            this.tuihuo.Size = new System.Drawing.Size(100, 35);
            this.tuihuo.TabIndex = 91;
            this.tuihuo.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.tuihuo.TxtContent = "";
            this.tuihuo.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.tuihuo.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.tuihuo.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.tuihuo.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.tuihuo.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.tuihuo.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // jiezhang
            // 
            this.jiezhang.BackColor = System.Drawing.Color.Transparent;
            this.jiezhang.ConerRadius = 10;
            this.jiezhang.DecimalPlaces = 2;
            this.jiezhang.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.jiezhang.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.jiezhang.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.jiezhang.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.jiezhang.IconText = null;
            this.jiezhang.IsAllowShowRect = true;
            this.jiezhang.IsGoodSearch = false;
            this.jiezhang.IsNegatice = false;
            this.jiezhang.IsRadius = true;
            this.jiezhang.IsShowIcon = false;
            this.jiezhang.IsShowRect = true;
            this.jiezhang.IsThemeTxt = true;
            this.jiezhang.Location = new System.Drawing.Point(127, 152);
            this.jiezhang.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.jiezhang.MaxLength = 32767;
            this.jiezhang.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.jiezhang.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.jiezhang.Name = "jiezhang";
            this.jiezhang.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.jiezhang.PasswordChar = '\0';
            this.jiezhang.PromptColor = System.Drawing.Color.Gray;
            this.jiezhang.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.jiezhang.PromptText = "";
            this.jiezhang.ReadOnly = true;
            this.jiezhang.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.jiezhang.RectWidth = 1;
            this.jiezhang.SelectionStart = 0;
            this.jiezhang.Size = new System.Drawing.Size(100, 35);
            this.jiezhang.TabIndex = 90;
            this.jiezhang.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.jiezhang.TxtContent = "";
            this.jiezhang.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.jiezhang.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.jiezhang.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.jiezhang.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.jiezhang.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.jiezhang.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // maluru
            // 
            this.maluru.BackColor = System.Drawing.Color.Transparent;
            this.maluru.ConerRadius = 10;
            this.maluru.DecimalPlaces = 2;
            this.maluru.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.maluru.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.maluru.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.maluru.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.maluru.IconText = null;
            this.maluru.IsAllowShowRect = true;
            this.maluru.IsGoodSearch = false;
            this.maluru.IsNegatice = false;
            this.maluru.IsRadius = true;
            this.maluru.IsShowIcon = false;
            this.maluru.IsShowRect = true;
            this.maluru.IsThemeTxt = true;
            this.maluru.Location = new System.Drawing.Point(127, 115);
            this.maluru.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.maluru.MaxLength = 32767;
            this.maluru.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.maluru.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.maluru.Name = "maluru";
            this.maluru.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.maluru.PasswordChar = '\0';
            this.maluru.PromptColor = System.Drawing.Color.Gray;
            this.maluru.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.maluru.PromptText = "";
            this.maluru.ReadOnly = true;
            this.maluru.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.maluru.RectWidth = 1;
            this.maluru.SelectionStart = 0;
            this.maluru.Size = new System.Drawing.Size(100, 35);
            this.maluru.TabIndex = 89;
            this.maluru.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.maluru.TxtContent = "";
            this.maluru.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.maluru.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.maluru.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.maluru.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.maluru.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.maluru.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // guadanqudan
            // 
            this.guadanqudan.BackColor = System.Drawing.Color.Transparent;
            this.guadanqudan.ConerRadius = 10;
            this.guadanqudan.DecimalPlaces = 2;
            this.guadanqudan.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.guadanqudan.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.guadanqudan.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.guadanqudan.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.guadanqudan.IconText = null;
            this.guadanqudan.IsAllowShowRect = true;
            this.guadanqudan.IsGoodSearch = false;
            this.guadanqudan.IsNegatice = false;
            this.guadanqudan.IsRadius = true;
            this.guadanqudan.IsShowIcon = false;
            this.guadanqudan.IsShowRect = true;
            this.guadanqudan.IsThemeTxt = true;
            this.guadanqudan.Location = new System.Drawing.Point(127, 78);
            this.guadanqudan.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.guadanqudan.MaxLength = 32767;
            this.guadanqudan.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.guadanqudan.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.guadanqudan.Name = "guadanqudan";
            this.guadanqudan.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.guadanqudan.PasswordChar = '\0';
            this.guadanqudan.PromptColor = System.Drawing.Color.Gray;
            this.guadanqudan.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.guadanqudan.PromptText = "";
            this.guadanqudan.ReadOnly = true;
            this.guadanqudan.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.guadanqudan.RectWidth = 1;
            this.guadanqudan.SelectionStart = 0;
            this.guadanqudan.Size = new System.Drawing.Size(100, 35);
            this.guadanqudan.TabIndex = 88;
            this.guadanqudan.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.guadanqudan.TxtContent = "";
            this.guadanqudan.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.guadanqudan.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.guadanqudan.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.guadanqudan.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.guadanqudan.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.guadanqudan.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // qingkong
            // 
            this.qingkong.BackColor = System.Drawing.Color.Transparent;
            this.qingkong.ConerRadius = 10;
            this.qingkong.DecimalPlaces = 2;
            this.qingkong.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.qingkong.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.qingkong.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.qingkong.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.qingkong.IconText = null;
            this.qingkong.IsAllowShowRect = true;
            this.qingkong.IsGoodSearch = false;
            this.qingkong.IsNegatice = false;
            this.qingkong.IsRadius = true;
            this.qingkong.IsShowIcon = false;
            this.qingkong.IsShowRect = true;
            this.qingkong.IsThemeTxt = true;
            this.qingkong.Location = new System.Drawing.Point(127, 41);
            this.qingkong.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.qingkong.MaxLength = 32767;
            this.qingkong.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.qingkong.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.qingkong.Name = "qingkong";
            this.qingkong.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.qingkong.PasswordChar = '\0';
            this.qingkong.PromptColor = System.Drawing.Color.Gray;
            this.qingkong.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.qingkong.PromptText = "";
            this.qingkong.ReadOnly = true;
            this.qingkong.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.qingkong.RectWidth = 1;
            this.qingkong.SelectionStart = 0;
            this.qingkong.Size = new System.Drawing.Size(100, 35);
            this.qingkong.TabIndex = 87;
            this.qingkong.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.qingkong.TxtContent = "";
            this.qingkong.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.qingkong.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.qingkong.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.qingkong.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.qingkong.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.qingkong.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // caipinzengsong
            // 
            this.caipinzengsong.BackColor = System.Drawing.Color.Transparent;
            this.caipinzengsong.ConerRadius = 10;
            this.caipinzengsong.DecimalPlaces = 2;
            this.caipinzengsong.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.caipinzengsong.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.caipinzengsong.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.caipinzengsong.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.caipinzengsong.IconText = null;
            this.caipinzengsong.IsAllowShowRect = true;
            this.caipinzengsong.IsGoodSearch = false;
            this.caipinzengsong.IsNegatice = false;
            this.caipinzengsong.IsRadius = true;
            this.caipinzengsong.IsShowIcon = false;
            this.caipinzengsong.IsShowRect = true;
            this.caipinzengsong.IsThemeTxt = true;
            this.caipinzengsong.Location = new System.Drawing.Point(127, 374);
            this.caipinzengsong.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.caipinzengsong.MaxLength = 32767;
            this.caipinzengsong.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.caipinzengsong.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.caipinzengsong.Name = "caipinzengsong";
            this.caipinzengsong.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.caipinzengsong.PasswordChar = '\0';
            this.caipinzengsong.PromptColor = System.Drawing.Color.Gray;
            this.caipinzengsong.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.caipinzengsong.PromptText = "";
            this.caipinzengsong.ReadOnly = true;
            this.caipinzengsong.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.caipinzengsong.RectWidth = 1;
            this.caipinzengsong.SelectionStart = 0;
            this.caipinzengsong.Size = new System.Drawing.Size(100, 35);
            this.caipinzengsong.TabIndex = 96;
            this.caipinzengsong.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.caipinzengsong.TxtContent = "";
            this.caipinzengsong.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.caipinzengsong.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.caipinzengsong.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.caipinzengsong.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.caipinzengsong.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.caipinzengsong.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // diancanshuliangjia
            // 
            this.diancanshuliangjia.BackColor = System.Drawing.Color.Transparent;
            this.diancanshuliangjia.ConerRadius = 10;
            this.diancanshuliangjia.DecimalPlaces = 2;
            this.diancanshuliangjia.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.diancanshuliangjia.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.diancanshuliangjia.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.diancanshuliangjia.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.diancanshuliangjia.IconText = null;
            this.diancanshuliangjia.IsAllowShowRect = true;
            this.diancanshuliangjia.IsGoodSearch = false;
            this.diancanshuliangjia.IsNegatice = false;
            this.diancanshuliangjia.IsRadius = true;
            this.diancanshuliangjia.IsShowIcon = false;
            this.diancanshuliangjia.IsShowRect = true;
            this.diancanshuliangjia.IsThemeTxt = true;
            this.diancanshuliangjia.Location = new System.Drawing.Point(127, 411);
            this.diancanshuliangjia.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.diancanshuliangjia.MaxLength = 32767;
            this.diancanshuliangjia.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.diancanshuliangjia.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.diancanshuliangjia.Name = "diancanshuliangjia";
            this.diancanshuliangjia.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.diancanshuliangjia.PasswordChar = '\0';
            this.diancanshuliangjia.PromptColor = System.Drawing.Color.Gray;
            this.diancanshuliangjia.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.diancanshuliangjia.PromptText = "";
            this.diancanshuliangjia.ReadOnly = true;
            this.diancanshuliangjia.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.diancanshuliangjia.RectWidth = 1;
            this.diancanshuliangjia.SelectionStart = 0;
            this.diancanshuliangjia.Size = new System.Drawing.Size(100, 35);
            this.diancanshuliangjia.TabIndex = 97;
            this.diancanshuliangjia.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.diancanshuliangjia.TxtContent = "";
            this.diancanshuliangjia.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.diancanshuliangjia.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.diancanshuliangjia.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.diancanshuliangjia.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.diancanshuliangjia.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.diancanshuliangjia.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // diancanshuliangjian
            // 
            this.diancanshuliangjian.BackColor = System.Drawing.Color.Transparent;
            this.diancanshuliangjian.ConerRadius = 10;
            this.diancanshuliangjian.DecimalPlaces = 2;
            this.diancanshuliangjian.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.diancanshuliangjian.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.diancanshuliangjian.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.diancanshuliangjian.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.diancanshuliangjian.IconText = null;
            this.diancanshuliangjian.IsAllowShowRect = true;
            this.diancanshuliangjian.IsGoodSearch = false;
            this.diancanshuliangjian.IsNegatice = false;
            this.diancanshuliangjian.IsRadius = true;
            this.diancanshuliangjian.IsShowIcon = false;
            this.diancanshuliangjian.IsShowRect = true;
            this.diancanshuliangjian.IsThemeTxt = true;
            this.diancanshuliangjian.Location = new System.Drawing.Point(127, 448);
            this.diancanshuliangjian.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.diancanshuliangjian.MaxLength = 32767;
            this.diancanshuliangjian.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.diancanshuliangjian.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.diancanshuliangjian.Name = "diancanshuliangjian";
            this.diancanshuliangjian.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.diancanshuliangjian.PasswordChar = '\0';
            this.diancanshuliangjian.PromptColor = System.Drawing.Color.Gray;
            this.diancanshuliangjian.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.diancanshuliangjian.PromptText = "";
            this.diancanshuliangjian.ReadOnly = true;
            this.diancanshuliangjian.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.diancanshuliangjian.RectWidth = 1;
            this.diancanshuliangjian.SelectionStart = 0;
            this.diancanshuliangjian.Size = new System.Drawing.Size(100, 35);
            this.diancanshuliangjian.TabIndex = 98;
            this.diancanshuliangjian.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.diancanshuliangjian.TxtContent = "";
            this.diancanshuliangjian.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.diancanshuliangjian.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.diancanshuliangjian.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.diancanshuliangjian.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.diancanshuliangjian.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.diancanshuliangjian.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // metroLabel42
            // 
            this.metroLabel42.AutoSize = true;
            this.metroLabel42.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel42.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel42.FontSize = 10;
            this.metroLabel42.ForeColor = System.Drawing.Color.White;
            this.metroLabel42.IsBold = false;
            this.metroLabel42.IsThemeTxt = true;
            this.metroLabel42.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel42.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel42.Location = new System.Drawing.Point(19, 456);
            this.metroLabel42.Name = "metroLabel42";
            this.metroLabel42.Size = new System.Drawing.Size(93, 20);
            this.metroLabel42.TabIndex = 21;
            this.metroLabel42.Text = "商品数量减：";
            this.metroLabel42.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // metroLabel43
            // 
            this.metroLabel43.AutoSize = true;
            this.metroLabel43.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel43.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel43.FontSize = 10;
            this.metroLabel43.ForeColor = System.Drawing.Color.White;
            this.metroLabel43.IsBold = false;
            this.metroLabel43.IsThemeTxt = true;
            this.metroLabel43.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel43.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel43.Location = new System.Drawing.Point(19, 419);
            this.metroLabel43.Name = "metroLabel43";
            this.metroLabel43.Size = new System.Drawing.Size(93, 20);
            this.metroLabel43.TabIndex = 20;
            this.metroLabel43.Text = "商品数量加：";
            this.metroLabel43.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx1.FontSize = 10;
            this.labelEx1.ForeColor = System.Drawing.Color.White;
            this.labelEx1.IsBold = false;
            this.labelEx1.IsThemeTxt = true;
            this.labelEx1.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx1.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx1.Location = new System.Drawing.Point(19, 495);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(79, 20);
            this.labelEx1.TabIndex = 99;
            this.labelEx1.Text = "无码商品：";
            this.labelEx1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // UnCodeGood
            // 
            this.UnCodeGood.BackColor = System.Drawing.Color.Transparent;
            this.UnCodeGood.ConerRadius = 10;
            this.UnCodeGood.DecimalPlaces = 2;
            this.UnCodeGood.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.UnCodeGood.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.UnCodeGood.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.UnCodeGood.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.UnCodeGood.IconText = null;
            this.UnCodeGood.IsAllowShowRect = true;
            this.UnCodeGood.IsGoodSearch = false;
            this.UnCodeGood.IsNegatice = false;
            this.UnCodeGood.IsRadius = true;
            this.UnCodeGood.IsShowIcon = false;
            this.UnCodeGood.IsShowRect = true;
            this.UnCodeGood.IsThemeTxt = true;
            this.UnCodeGood.Location = new System.Drawing.Point(127, 485);
            this.UnCodeGood.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.UnCodeGood.MaxLength = 32767;
            this.UnCodeGood.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.UnCodeGood.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.UnCodeGood.Name = "UnCodeGood";
            this.UnCodeGood.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.UnCodeGood.PasswordChar = '\0';
            this.UnCodeGood.PromptColor = System.Drawing.Color.Gray;
            this.UnCodeGood.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UnCodeGood.PromptText = "";
            this.UnCodeGood.ReadOnly = true;
            this.UnCodeGood.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.UnCodeGood.RectWidth = 1;
            this.UnCodeGood.SelectionStart = 0;
            this.UnCodeGood.Size = new System.Drawing.Size(100, 35);
            this.UnCodeGood.TabIndex = 100;
            this.UnCodeGood.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.UnCodeGood.TxtContent = "";
            this.UnCodeGood.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.UnCodeGood.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.UnCodeGood.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.UnCodeGood.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.UnCodeGood.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.UnCodeGood.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // LastPrint
            // 
            this.LastPrint.BackColor = System.Drawing.Color.Transparent;
            this.LastPrint.ConerRadius = 10;
            this.LastPrint.DecimalPlaces = 2;
            this.LastPrint.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.LastPrint.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.LastPrint.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.LastPrint.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.LastPrint.IconText = null;
            this.LastPrint.IsAllowShowRect = true;
            this.LastPrint.IsGoodSearch = false;
            this.LastPrint.IsNegatice = false;
            this.LastPrint.IsRadius = true;
            this.LastPrint.IsShowIcon = false;
            this.LastPrint.IsShowRect = true;
            this.LastPrint.IsThemeTxt = true;
            this.LastPrint.Location = new System.Drawing.Point(127, 522);
            this.LastPrint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.LastPrint.MaxLength = 32767;
            this.LastPrint.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LastPrint.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.LastPrint.Name = "LastPrint";
            this.LastPrint.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.LastPrint.PasswordChar = '\0';
            this.LastPrint.PromptColor = System.Drawing.Color.Gray;
            this.LastPrint.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LastPrint.PromptText = "";
            this.LastPrint.ReadOnly = true;
            this.LastPrint.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.LastPrint.RectWidth = 1;
            this.LastPrint.SelectionStart = 0;
            this.LastPrint.Size = new System.Drawing.Size(100, 35);
            this.LastPrint.TabIndex = 128;
            this.LastPrint.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.LastPrint.TxtContent = "L";
            this.LastPrint.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.LastPrint.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.LastPrint.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.LastPrint.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.LastPrint.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.LastPrint.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelEx2
            // 
            this.labelEx2.AutoSize = true;
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx2.FontSize = 10;
            this.labelEx2.ForeColor = System.Drawing.Color.White;
            this.labelEx2.IsBold = false;
            this.labelEx2.IsThemeTxt = true;
            this.labelEx2.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx2.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx2.Location = new System.Drawing.Point(1, 531);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(121, 20);
            this.labelEx2.TabIndex = 127;
            this.labelEx2.Text = "上一单快捷打印：";
            this.labelEx2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // AreaQryStock
            // 
            this.AreaQryStock.BackColor = System.Drawing.Color.Transparent;
            this.AreaQryStock.ConerRadius = 10;
            this.AreaQryStock.DecimalPlaces = 2;
            this.AreaQryStock.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.AreaQryStock.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.AreaQryStock.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.AreaQryStock.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.AreaQryStock.IconText = null;
            this.AreaQryStock.IsAllowShowRect = true;
            this.AreaQryStock.IsGoodSearch = false;
            this.AreaQryStock.IsNegatice = false;
            this.AreaQryStock.IsRadius = true;
            this.AreaQryStock.IsShowIcon = false;
            this.AreaQryStock.IsShowRect = true;
            this.AreaQryStock.IsThemeTxt = true;
            this.AreaQryStock.Location = new System.Drawing.Point(127, 559);
            this.AreaQryStock.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AreaQryStock.MaxLength = 32767;
            this.AreaQryStock.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AreaQryStock.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.AreaQryStock.Name = "AreaQryStock";
            this.AreaQryStock.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.AreaQryStock.PasswordChar = '\0';
            this.AreaQryStock.PromptColor = System.Drawing.Color.Gray;
            this.AreaQryStock.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.AreaQryStock.PromptText = "";
            this.AreaQryStock.ReadOnly = true;
            this.AreaQryStock.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.AreaQryStock.RectWidth = 1;
            this.AreaQryStock.SelectionStart = 0;
            this.AreaQryStock.Size = new System.Drawing.Size(100, 35);
            this.AreaQryStock.TabIndex = 130;
            this.AreaQryStock.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.AreaQryStock.TxtContent = "";
            this.AreaQryStock.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.AreaQryStock.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.AreaQryStock.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.AreaQryStock.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.AreaQryStock.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.AreaQryStock.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelEx26
            // 
            this.labelEx26.AutoSize = true;
            this.labelEx26.BackColor = System.Drawing.Color.Transparent;
            this.labelEx26.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx26.FontSize = 10;
            this.labelEx26.ForeColor = System.Drawing.Color.White;
            this.labelEx26.IsBold = false;
            this.labelEx26.IsThemeTxt = true;
            this.labelEx26.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx26.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx26.Location = new System.Drawing.Point(1, 567);
            this.labelEx26.Name = "labelEx26";
            this.labelEx26.Size = new System.Drawing.Size(121, 20);
            this.labelEx26.TabIndex = 129;
            this.labelEx26.Text = "同区域商品库存：";
            this.labelEx26.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // labelEx27
            // 
            this.labelEx27.AutoSize = true;
            this.labelEx27.BackColor = System.Drawing.Color.Transparent;
            this.labelEx27.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx27.FontSize = 10;
            this.labelEx27.ForeColor = System.Drawing.Color.White;
            this.labelEx27.IsBold = false;
            this.labelEx27.IsThemeTxt = true;
            this.labelEx27.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx27.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx27.Location = new System.Drawing.Point(1, 604);
            this.labelEx27.Name = "labelEx27";
            this.labelEx27.Size = new System.Drawing.Size(107, 20);
            this.labelEx27.TabIndex = 131;
            this.labelEx27.Text = "团购前置核销：";
            this.labelEx27.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // TGCheck
            // 
            this.TGCheck.BackColor = System.Drawing.Color.Transparent;
            this.TGCheck.ConerRadius = 10;
            this.TGCheck.DecimalPlaces = 2;
            this.TGCheck.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.TGCheck.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.TGCheck.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.TGCheck.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.TGCheck.IconText = null;
            this.TGCheck.IsAllowShowRect = true;
            this.TGCheck.IsGoodSearch = false;
            this.TGCheck.IsNegatice = false;
            this.TGCheck.IsRadius = true;
            this.TGCheck.IsShowIcon = false;
            this.TGCheck.IsShowRect = true;
            this.TGCheck.IsThemeTxt = true;
            this.TGCheck.Location = new System.Drawing.Point(127, 596);
            this.TGCheck.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TGCheck.MaxLength = 32767;
            this.TGCheck.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TGCheck.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.TGCheck.Name = "TGCheck";
            this.TGCheck.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.TGCheck.PasswordChar = '\0';
            this.TGCheck.PromptColor = System.Drawing.Color.Gray;
            this.TGCheck.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TGCheck.PromptText = "";
            this.TGCheck.ReadOnly = true;
            this.TGCheck.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.TGCheck.RectWidth = 1;
            this.TGCheck.SelectionStart = 0;
            this.TGCheck.Size = new System.Drawing.Size(100, 35);
            this.TGCheck.TabIndex = 132;
            this.TGCheck.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            this.TGCheck.TxtContent = "";
            this.TGCheck.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.TGCheck.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.TGCheck.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.TGCheck.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.TGCheck.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.TGCheck.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel2.FontSize = 12;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.IsBold = false;
            this.metroLabel2.IsThemeTxt = true;
            this.metroLabel2.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel2.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel2.Location = new System.Drawing.Point(17, 13);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(231, 20);
            this.metroLabel2.TabIndex = 3;
            this.metroLabel2.Text = "销售界面快捷键(非全局)";
            this.metroLabel2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Gradient;
            // 
            // shortcut_left
            // 
            this.shortcut_left.BackColor = System.Drawing.Color.Transparent;
            this.shortcut_left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.shortcut_left.Controls.Add(this.pricetagprint);
            this.shortcut_left.Controls.Add(this.labelEx30);
            this.shortcut_left.Controls.Add(this.barcodedownload);
            this.shortcut_left.Controls.Add(this.labelEx23);
            this.shortcut_left.Controls.Add(this.qiehuandaokawu);
            this.shortcut_left.Controls.Add(this.qiehuanzhiguqing);
            this.shortcut_left.Controls.Add(this.qiehuanzhibaobiao);
            this.shortcut_left.Controls.Add(this.qiehuanzhishezhi);
        }
    }
}
