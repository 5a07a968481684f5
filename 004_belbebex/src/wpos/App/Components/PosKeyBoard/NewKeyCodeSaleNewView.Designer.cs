namespace belbebex.wpos.App.Components.PosKeyBoard
{
    partial class NewKeyCodeSaleNewView
    {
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnClear = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton13 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton12 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton10 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton9 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton8 = new belbebex.pos.ui.Controls.ImageButton();
            this.btnEnter = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton6 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton5 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton4 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton2 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton1 = new belbebex.pos.ui.Controls.ImageButton();
            this.btn7 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton3 = new belbebex.pos.ui.Controls.ImageButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btnClear, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroButton13, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroButton12, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroButton10, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroButton9, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroButton8, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnEnter, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroButton6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton5, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButton1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn7, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButton3, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(301, 238);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘按键背景_默认状态;
            this.btnClear.BackgroundImageDown = null;
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClear.BackgroundImageUp = null;
            this.btnClear.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.btnClear.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.IsChecked = false;
            this.btnClear.IsNewButton = true;
            this.btnClear.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnClear.IsShowBottomLine = false;
            this.btnClear.Location = new System.Drawing.Point(150, 177);
            this.btnClear.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(74, 60);
            this.btnClear.TabIndex = 24;
            this.btnClear.Tag = "";
            this.btnClear.Text = "X";
            this.btnClear.UseCustomBackColor = true;
            this.btnClear.UseCustomForeColor = true;
            this.btnClear.UseSelectable = true;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClear.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.btnClear.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnClear.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton13
            // 
            this.metroButton13.BackColor = System.Drawing.Color.Transparent;
            this.metroButton13.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘按键背景_默认状态;
            this.metroButton13.BackgroundImageDown = null;
            this.metroButton13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton13.BackgroundImageUp = null;
            this.metroButton13.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton13.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.metroButton13.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton13.ForeColor = System.Drawing.Color.White;
            this.metroButton13.IsChecked = false;
            this.metroButton13.IsNewButton = true;
            this.metroButton13.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton13.IsShowBottomLine = false;
            this.metroButton13.Location = new System.Drawing.Point(75, 177);
            this.metroButton13.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton13.Name = "metroButton13";
            this.metroButton13.Size = new System.Drawing.Size(74, 60);
            this.metroButton13.TabIndex = 23;
            this.metroButton13.Tag = "48";
            this.metroButton13.Text = "0";
            this.metroButton13.UseCustomBackColor = true;
            this.metroButton13.UseCustomForeColor = true;
            this.metroButton13.UseSelectable = true;
            this.metroButton13.UseVisualStyleBackColor = false;
            this.metroButton13.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton13.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton13.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton13.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton12
            // 
            this.metroButton12.BackColor = System.Drawing.Color.Transparent;
            this.metroButton12.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘按键背景_默认状态;
            this.metroButton12.BackgroundImageDown = null;
            this.metroButton12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton12.BackgroundImageUp = null;
            this.metroButton12.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton12.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.metroButton12.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton12.ForeColor = System.Drawing.Color.White;
            this.metroButton12.IsChecked = false;
            this.metroButton12.IsNewButton = true;
            this.metroButton12.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton12.IsShowBottomLine = false;
            this.metroButton12.Location = new System.Drawing.Point(1, 177);
            this.metroButton12.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.metroButton12.Name = "metroButton12";
            this.metroButton12.Size = new System.Drawing.Size(73, 60);
            this.metroButton12.TabIndex = 22;
            this.metroButton12.Tag = "8";
            this.metroButton12.Text = "←";
            this.metroButton12.UseCustomBackColor = true;
            this.metroButton12.UseCustomForeColor = true;
            this.metroButton12.UseSelectable = true;
            this.metroButton12.UseVisualStyleBackColor = false;
            this.metroButton12.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton12.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton12.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton12.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton10
            // 
            this.metroButton10.BackColor = System.Drawing.Color.Transparent;
            this.metroButton10.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘按键背景_默认状态;
            this.metroButton10.BackgroundImageDown = null;
            this.metroButton10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton10.BackgroundImageUp = null;
            this.metroButton10.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton10.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.metroButton10.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton10.ForeColor = System.Drawing.Color.White;
            this.metroButton10.IsChecked = false;
            this.metroButton10.IsNewButton = true;
            this.metroButton10.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton10.IsShowBottomLine = false;
            this.metroButton10.Location = new System.Drawing.Point(150, 118);
            this.metroButton10.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton10.Name = "metroButton10";
            this.metroButton10.Size = new System.Drawing.Size(74, 58);
            this.metroButton10.TabIndex = 20;
            this.metroButton10.Tag = "51";
            this.metroButton10.Text = "3";
            this.metroButton10.UseCustomBackColor = true;
            this.metroButton10.UseCustomForeColor = true;
            this.metroButton10.UseSelectable = true;
            this.metroButton10.UseVisualStyleBackColor = false;
            this.metroButton10.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton10.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton10.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton10.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton9
            // 
            this.metroButton9.BackColor = System.Drawing.Color.Transparent;
            this.metroButton9.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘按键背景_默认状态;
            this.metroButton9.BackgroundImageDown = null;
            this.metroButton9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton9.BackgroundImageUp = null;
            this.metroButton9.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton9.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.metroButton9.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton9.ForeColor = System.Drawing.Color.White;
            this.metroButton9.IsChecked = false;
            this.metroButton9.IsNewButton = true;
            this.metroButton9.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton9.IsShowBottomLine = false;
            this.metroButton9.Location = new System.Drawing.Point(75, 118);
            this.metroButton9.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton9.Name = "metroButton9";
            this.metroButton9.Size = new System.Drawing.Size(74, 58);
            this.metroButton9.TabIndex = 19;
            this.metroButton9.Tag = "50";
            this.metroButton9.Text = "2";
            this.metroButton9.UseCustomBackColor = true;
            this.metroButton9.UseCustomForeColor = true;
            this.metroButton9.UseSelectable = true;
            this.metroButton9.UseVisualStyleBackColor = false;
            this.metroButton9.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton9.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton9.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton9.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton8
            // 
            this.metroButton8.BackColor = System.Drawing.Color.Transparent;
            this.metroButton8.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘按键背景_默认状态;
            this.metroButton8.BackgroundImageDown = null;
            this.metroButton8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton8.BackgroundImageUp = null;
            this.metroButton8.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton8.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.metroButton8.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton8.ForeColor = System.Drawing.Color.White;
            this.metroButton8.IsChecked = false;
            this.metroButton8.IsNewButton = true;
            this.metroButton8.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton8.IsShowBottomLine = false;
            this.metroButton8.Location = new System.Drawing.Point(1, 118);
            this.metroButton8.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.metroButton8.Name = "metroButton8";
            this.metroButton8.Size = new System.Drawing.Size(73, 58);
            this.metroButton8.TabIndex = 18;
            this.metroButton8.Tag = "49";
            this.metroButton8.Text = "1";
            this.metroButton8.UseCustomBackColor = true;
            this.metroButton8.UseCustomForeColor = true;
            this.metroButton8.UseSelectable = true;
            this.metroButton8.UseVisualStyleBackColor = false;
            this.metroButton8.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton8.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton8.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton8.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnEnter
            // 
            this.btnEnter.BackColor = System.Drawing.Color.Transparent;
            this.btnEnter.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘确认背景_默认状态_png;
            this.btnEnter.BackgroundImageDown = null;
            this.btnEnter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEnter.BackgroundImageUp = null;
            this.btnEnter.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnEnter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            this.btnEnter.IsChecked = false;
            this.btnEnter.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnEnter.IsShowBottomLine = false;
            this.btnEnter.Location = new System.Drawing.Point(225, 118);
            this.btnEnter.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnEnter.Name = "btnEnter";
            this.tableLayoutPanel1.SetRowSpan(this.btnEnter, 2);
            this.btnEnter.Size = new System.Drawing.Size(75, 119);
            this.btnEnter.TabIndex = 27;
            this.btnEnter.Tag = "13";
            this.btnEnter.Text = "确定";
            this.btnEnter.UseCustomBackColor = true;
            this.btnEnter.UseCustomForeColor = true;
            this.btnEnter.UseSelectable = true;
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new System.EventHandler(this.btn0_Click);
            this.btnEnter.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.btnEnter.MouseEnter += new System.EventHandler(this.Btn_OKMouseMove);
            this.btnEnter.MouseLeave += new System.EventHandler(this.Btn_OKMouseLeave);
            // 
            // metroButton6
            // 
            this.metroButton6.BackColor = System.Drawing.Color.Transparent;
            this.metroButton6.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘按键背景_默认状态;
            this.metroButton6.BackgroundImageDown = null;
            this.metroButton6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton6.BackgroundImageUp = null;
            this.metroButton6.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton6.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.metroButton6.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton6.ForeColor = System.Drawing.Color.White;
            this.metroButton6.IsChecked = false;
            this.metroButton6.IsNewButton = true;
            this.metroButton6.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton6.IsShowBottomLine = false;
            this.metroButton6.Location = new System.Drawing.Point(150, 59);
            this.metroButton6.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton6.Name = "metroButton6";
            this.metroButton6.Size = new System.Drawing.Size(74, 58);
            this.metroButton6.TabIndex = 16;
            this.metroButton6.Tag = "54";
            this.metroButton6.Text = "6";
            this.metroButton6.UseCustomBackColor = true;
            this.metroButton6.UseCustomForeColor = true;
            this.metroButton6.UseSelectable = true;
            this.metroButton6.UseVisualStyleBackColor = false;
            this.metroButton6.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton6.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton6.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton6.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton5
            // 
            this.metroButton5.BackColor = System.Drawing.Color.Transparent;
            this.metroButton5.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘按键背景_默认状态;
            this.metroButton5.BackgroundImageDown = null;
            this.metroButton5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton5.BackgroundImageUp = null;
            this.metroButton5.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton5.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.metroButton5.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton5.ForeColor = System.Drawing.Color.White;
            this.metroButton5.IsChecked = false;
            this.metroButton5.IsNewButton = true;
            this.metroButton5.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton5.IsShowBottomLine = false;
            this.metroButton5.Location = new System.Drawing.Point(75, 59);
            this.metroButton5.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton5.Name = "metroButton5";
            this.metroButton5.Size = new System.Drawing.Size(74, 58);
            this.metroButton5.TabIndex = 14;
            this.metroButton5.Tag = "53";
            this.metroButton5.Text = "5";
            this.metroButton5.UseCustomBackColor = true;
            this.metroButton5.UseCustomForeColor = true;
            this.metroButton5.UseSelectable = true;
            this.metroButton5.UseVisualStyleBackColor = false;
            this.metroButton5.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton5.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton5.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton5.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton4
            // 
            this.metroButton4.BackColor = System.Drawing.Color.Transparent;
            this.metroButton4.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘按键背景_默认状态;
            this.metroButton4.BackgroundImageDown = null;
            this.metroButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton4.BackgroundImageUp = null;
            this.metroButton4.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton4.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.metroButton4.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton4.ForeColor = System.Drawing.Color.White;
            this.metroButton4.IsChecked = false;
            this.metroButton4.IsNewButton = true;
            this.metroButton4.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton4.IsShowBottomLine = false;
            this.metroButton4.Location = new System.Drawing.Point(1, 59);
            this.metroButton4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.metroButton4.Name = "metroButton4";
            this.metroButton4.Size = new System.Drawing.Size(73, 58);
            this.metroButton4.TabIndex = 13;
            this.metroButton4.Tag = "52";
            this.metroButton4.Text = "4";
            this.metroButton4.UseCustomBackColor = true;
            this.metroButton4.UseCustomForeColor = true;
            this.metroButton4.UseSelectable = true;
            this.metroButton4.UseVisualStyleBackColor = false;
            this.metroButton4.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton4.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton4.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton4.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton2
            // 
            this.metroButton2.BackColor = System.Drawing.Color.Transparent;
            this.metroButton2.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘按键背景_默认状态;
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton2.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.metroButton2.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton2.ForeColor = System.Drawing.Color.White;
            this.metroButton2.IsChecked = false;
            this.metroButton2.IsNewButton = true;
            this.metroButton2.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton2.IsShowBottomLine = false;
            this.metroButton2.Location = new System.Drawing.Point(150, 1);
            this.metroButton2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(74, 57);
            this.metroButton2.TabIndex = 12;
            this.metroButton2.Tag = "57";
            this.metroButton2.Text = "9";
            this.metroButton2.UseCustomBackColor = true;
            this.metroButton2.UseCustomForeColor = true;
            this.metroButton2.UseSelectable = true;
            this.metroButton2.UseVisualStyleBackColor = false;
            this.metroButton2.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton2.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton2.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton2.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.Transparent;
            this.metroButton1.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘按键背景_默认状态;
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton1.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.metroButton1.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsNewButton = true;
            this.metroButton1.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(75, 1);
            this.metroButton1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(74, 57);
            this.metroButton1.TabIndex = 11;
            this.metroButton1.Tag = "56";
            this.metroButton1.Text = "8";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.UseSelectable = true;
            this.metroButton1.UseVisualStyleBackColor = false;
            this.metroButton1.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton1.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton1.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton1.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btn7
            // 
            this.btn7.BackColor = System.Drawing.Color.Transparent;
            this.btn7.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘按键背景_默认状态;
            this.btn7.BackgroundImageDown = null;
            this.btn7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn7.BackgroundImageUp = null;
            this.btn7.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn7.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.btn7.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btn7.ForeColor = System.Drawing.Color.White;
            this.btn7.IsChecked = false;
            this.btn7.IsNewButton = true;
            this.btn7.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btn7.IsShowBottomLine = false;
            this.btn7.Location = new System.Drawing.Point(1, 1);
            this.btn7.Margin = new System.Windows.Forms.Padding(1);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(73, 57);
            this.btn7.TabIndex = 10;
            this.btn7.Tag = "55";
            this.btn7.Text = "7";
            this.btn7.UseCustomBackColor = true;
            this.btn7.UseCustomForeColor = true;
            this.btn7.UseSelectable = true;
            this.btn7.UseVisualStyleBackColor = false;
            this.btn7.Click += new System.EventHandler(this.btn0_Click);
            this.btn7.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.btn7.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btn7.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton3
            // 
            this.metroButton3.BackColor = System.Drawing.Color.Transparent;
            this.metroButton3.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版键盘返回背景_默认状态_png;
            this.metroButton3.BackgroundImageDown = null;
            this.metroButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton3.BackgroundImageUp = null;
            this.metroButton3.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton3.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton3.ForeColor = System.Drawing.Color.White;
            this.metroButton3.IsChecked = false;
            this.metroButton3.IsNewButton = true;
            this.metroButton3.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton3.IsShowBottomLine = false;
            this.metroButton3.Location = new System.Drawing.Point(225, 1);
            this.metroButton3.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.metroButton3.Name = "metroButton3";
            this.tableLayoutPanel1.SetRowSpan(this.metroButton3, 2);
            this.metroButton3.Size = new System.Drawing.Size(75, 116);
            this.metroButton3.TabIndex = 25;
            this.metroButton3.Text = "取消";
            this.metroButton3.UseCustomBackColor = true;
            this.metroButton3.UseCustomForeColor = true;
            this.metroButton3.UseSelectable = true;
            this.metroButton3.UseVisualStyleBackColor = false;
            this.metroButton3.Click += new System.EventHandler(this.metroButton3_Click);
            this.metroButton3.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton3.MouseEnter += new System.EventHandler(this.Btn_CancelMouseMove);
            this.metroButton3.MouseLeave += new System.EventHandler(this.Btn_CancelMouseLeave);
            // 
            // NewKeyCodeSaleNewView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "NewKeyCodeSaleNewView";
            this.Size = new System.Drawing.Size(301, 238);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public belbebex.pos.ui.Controls.ImageButton btnClear;
        private belbebex.pos.ui.Controls.ImageButton metroButton13;
        private belbebex.pos.ui.Controls.ImageButton metroButton12;
        private belbebex.pos.ui.Controls.ImageButton metroButton10;
        private belbebex.pos.ui.Controls.ImageButton metroButton9;
        private belbebex.pos.ui.Controls.ImageButton metroButton8;
        public belbebex.pos.ui.Controls.ImageButton btnEnter;
        private belbebex.pos.ui.Controls.ImageButton metroButton6;
        private belbebex.pos.ui.Controls.ImageButton metroButton5;
        private belbebex.pos.ui.Controls.ImageButton metroButton4;
        private belbebex.pos.ui.Controls.ImageButton metroButton2;
        private belbebex.pos.ui.Controls.ImageButton metroButton1;
        private belbebex.pos.ui.Controls.ImageButton btn7;
        private belbebex.pos.ui.Controls.ImageButton metroButton3;

    }
}
