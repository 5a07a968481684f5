namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class NewTranferInputView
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnClear = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton13 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton12 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton10 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton9 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton8 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton6 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton5 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton4 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton2 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroButton1 = new belbebex.pos.ui.Controls.ImageButton();
            this.btn7 = new belbebex.pos.ui.Controls.ImageButton();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.labTitle = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.panlBackground = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroLabel01 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroButton01 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroTextBox01 = new belbebex.ui.metro.Controls.MetroTextBox();
            this.metroComboBox01 = new belbebex.ui.metro.Controls.MetroComboBox();
            this.labhandovertime = new belbebex.ui.metro.Controls.MetroLabel();
            this.labUserLoginName = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.BtnOk = new belbebex.pos.ui.Controls.ImageButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.panlBackground.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.newBackGroundPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btnClear, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroButton13, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroButton12, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroButton10, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroButton9, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroButton8, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroButton6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton5, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButton1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn7, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(503, 52);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(301, 295);
            this.tableLayoutPanel1.TabIndex = 26;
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
            this.btnClear.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.IsChecked = false;
            this.btnClear.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnClear.IsShowBottomLine = false;
            this.btnClear.Location = new System.Drawing.Point(200, 219);
            this.btnClear.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 75);
            this.btnClear.TabIndex = 13;
            this.btnClear.Tag = "";
            this.btnClear.Text = ".";
            this.btnClear.UseCustomBackColor = true;
            this.btnClear.UseCustomForeColor = true;
            this.btnClear.UseSelectable = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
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
            this.metroButton13.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.metroButton13.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton13.ForeColor = System.Drawing.Color.White;
            this.metroButton13.IsChecked = false;
            this.metroButton13.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton13.IsShowBottomLine = false;
            this.metroButton13.Location = new System.Drawing.Point(100, 219);
            this.metroButton13.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton13.Name = "metroButton13";
            this.metroButton13.Size = new System.Drawing.Size(99, 75);
            this.metroButton13.TabIndex = 23;
            this.metroButton13.Tag = "48";
            this.metroButton13.Text = "0";
            this.metroButton13.UseCustomBackColor = true;
            this.metroButton13.UseCustomForeColor = true;
            this.metroButton13.UseSelectable = true;
            this.metroButton13.Click += new System.EventHandler(this.btn9_Click);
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
            this.metroButton12.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.metroButton12.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton12.ForeColor = System.Drawing.Color.White;
            this.metroButton12.IsChecked = false;
            this.metroButton12.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton12.IsShowBottomLine = false;
            this.metroButton12.Location = new System.Drawing.Point(1, 219);
            this.metroButton12.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.metroButton12.Name = "metroButton12";
            this.metroButton12.Size = new System.Drawing.Size(98, 75);
            this.metroButton12.TabIndex = 22;
            this.metroButton12.Tag = "8";
            this.metroButton12.Text = "←";
            this.metroButton12.UseCustomBackColor = true;
            this.metroButton12.UseCustomForeColor = true;
            this.metroButton12.UseSelectable = true;
            this.metroButton12.Click += new System.EventHandler(this.btn9_Click);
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
            this.metroButton10.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.metroButton10.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton10.ForeColor = System.Drawing.Color.White;
            this.metroButton10.IsChecked = false;
            this.metroButton10.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton10.IsShowBottomLine = false;
            this.metroButton10.Location = new System.Drawing.Point(200, 146);
            this.metroButton10.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton10.Name = "metroButton10";
            this.metroButton10.Size = new System.Drawing.Size(100, 72);
            this.metroButton10.TabIndex = 20;
            this.metroButton10.Tag = "51";
            this.metroButton10.Text = "3";
            this.metroButton10.UseCustomBackColor = true;
            this.metroButton10.UseCustomForeColor = true;
            this.metroButton10.UseSelectable = true;
            this.metroButton10.Click += new System.EventHandler(this.btn9_Click);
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
            this.metroButton9.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.metroButton9.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton9.ForeColor = System.Drawing.Color.White;
            this.metroButton9.IsChecked = false;
            this.metroButton9.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton9.IsShowBottomLine = false;
            this.metroButton9.Location = new System.Drawing.Point(100, 146);
            this.metroButton9.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton9.Name = "metroButton9";
            this.metroButton9.Size = new System.Drawing.Size(99, 72);
            this.metroButton9.TabIndex = 19;
            this.metroButton9.Tag = "50";
            this.metroButton9.Text = "2";
            this.metroButton9.UseCustomBackColor = true;
            this.metroButton9.UseCustomForeColor = true;
            this.metroButton9.UseSelectable = true;
            this.metroButton9.Click += new System.EventHandler(this.btn9_Click);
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
            this.metroButton8.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.metroButton8.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton8.ForeColor = System.Drawing.Color.White;
            this.metroButton8.IsChecked = false;
            this.metroButton8.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton8.IsShowBottomLine = false;
            this.metroButton8.Location = new System.Drawing.Point(1, 146);
            this.metroButton8.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.metroButton8.Name = "metroButton8";
            this.metroButton8.Size = new System.Drawing.Size(98, 72);
            this.metroButton8.TabIndex = 18;
            this.metroButton8.Tag = "49";
            this.metroButton8.Text = "1";
            this.metroButton8.UseCustomBackColor = true;
            this.metroButton8.UseCustomForeColor = true;
            this.metroButton8.UseSelectable = true;
            this.metroButton8.Click += new System.EventHandler(this.btn9_Click);
            this.metroButton8.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton8.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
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
            this.metroButton6.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.metroButton6.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton6.ForeColor = System.Drawing.Color.White;
            this.metroButton6.IsChecked = false;
            this.metroButton6.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton6.IsShowBottomLine = false;
            this.metroButton6.Location = new System.Drawing.Point(200, 73);
            this.metroButton6.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton6.Name = "metroButton6";
            this.metroButton6.Size = new System.Drawing.Size(100, 72);
            this.metroButton6.TabIndex = 16;
            this.metroButton6.Tag = "54";
            this.metroButton6.Text = "6";
            this.metroButton6.UseCustomBackColor = true;
            this.metroButton6.UseCustomForeColor = true;
            this.metroButton6.UseSelectable = true;
            this.metroButton6.Click += new System.EventHandler(this.btn9_Click);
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
            this.metroButton5.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.metroButton5.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton5.ForeColor = System.Drawing.Color.White;
            this.metroButton5.IsChecked = false;
            this.metroButton5.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton5.IsShowBottomLine = false;
            this.metroButton5.Location = new System.Drawing.Point(100, 73);
            this.metroButton5.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton5.Name = "metroButton5";
            this.metroButton5.Size = new System.Drawing.Size(99, 72);
            this.metroButton5.TabIndex = 14;
            this.metroButton5.Tag = "53";
            this.metroButton5.Text = "5";
            this.metroButton5.UseCustomBackColor = true;
            this.metroButton5.UseCustomForeColor = true;
            this.metroButton5.UseSelectable = true;
            this.metroButton5.Click += new System.EventHandler(this.btn9_Click);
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
            this.metroButton4.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.metroButton4.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton4.ForeColor = System.Drawing.Color.White;
            this.metroButton4.IsChecked = false;
            this.metroButton4.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton4.IsShowBottomLine = false;
            this.metroButton4.Location = new System.Drawing.Point(1, 73);
            this.metroButton4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.metroButton4.Name = "metroButton4";
            this.metroButton4.Size = new System.Drawing.Size(98, 72);
            this.metroButton4.TabIndex = 13;
            this.metroButton4.Tag = "52";
            this.metroButton4.Text = "4";
            this.metroButton4.UseCustomBackColor = true;
            this.metroButton4.UseCustomForeColor = true;
            this.metroButton4.UseSelectable = true;
            this.metroButton4.Click += new System.EventHandler(this.btn9_Click);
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
            this.metroButton2.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.metroButton2.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton2.ForeColor = System.Drawing.Color.White;
            this.metroButton2.IsChecked = false;
            this.metroButton2.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton2.IsShowBottomLine = false;
            this.metroButton2.Location = new System.Drawing.Point(200, 1);
            this.metroButton2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(100, 71);
            this.metroButton2.TabIndex = 12;
            this.metroButton2.Tag = "57";
            this.metroButton2.Text = "9";
            this.metroButton2.UseCustomBackColor = true;
            this.metroButton2.UseCustomForeColor = true;
            this.metroButton2.UseSelectable = true;
            this.metroButton2.Click += new System.EventHandler(this.btn9_Click);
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
            this.metroButton1.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.metroButton1.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(100, 1);
            this.metroButton1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(99, 71);
            this.metroButton1.TabIndex = 11;
            this.metroButton1.Tag = "56";
            this.metroButton1.Text = "8";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.btn9_Click);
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
            this.btn7.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.btn7.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btn7.ForeColor = System.Drawing.Color.White;
            this.btn7.IsChecked = false;
            this.btn7.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btn7.IsShowBottomLine = false;
            this.btn7.Location = new System.Drawing.Point(1, 1);
            this.btn7.Margin = new System.Windows.Forms.Padding(1);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(98, 71);
            this.btn7.TabIndex = 10;
            this.btn7.Tag = "55";
            this.btn7.Text = "7";
            this.btn7.UseCustomBackColor = true;
            this.btn7.UseCustomForeColor = true;
            this.btn7.UseSelectable = true;
            this.btn7.Click += new System.EventHandler(this.btn9_Click);
            this.btn7.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btn7.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.labTitle);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(831, 47);
            this.newBackGroundPanel1.TabIndex = 28;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(46, 24);
            this.lbltitile.TabIndex = 21;
            this.lbltitile.Text = "交班";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // labTitle
            // 
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTitle.Font = new System.Drawing.Font("新宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(831, 47);
            this.labTitle.TabIndex = 0;
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panlBackground
            // 
            this.panlBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.panlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panlBackground.Controls.Add(this.metroPanel1);
            this.panlBackground.Controls.Add(this.labhandovertime);
            this.panlBackground.Controls.Add(this.labUserLoginName);
            this.panlBackground.Controls.Add(this.metroLabel2);
            this.panlBackground.Controls.Add(this.metroLabel1);
            this.panlBackground.HorizontalScrollbarBarColor = true;
            this.panlBackground.HorizontalScrollbarHighlightOnWheel = false;
            this.panlBackground.HorizontalScrollbarSize = 10;
            this.panlBackground.Location = new System.Drawing.Point(23, 55);
            this.panlBackground.Name = "panlBackground";
            this.panlBackground.Size = new System.Drawing.Size(477, 290);
            this.panlBackground.TabIndex = 27;
            this.panlBackground.UseCustomBackColor = true;
            this.panlBackground.VerticalScrollbarBarColor = true;
            this.panlBackground.VerticalScrollbarHighlightOnWheel = false;
            this.panlBackground.VerticalScrollbarSize = 10;
            // 
            // metroPanel1
            // 
            this.metroPanel1.AutoScroll = true;
            this.metroPanel1.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel1.Controls.Add(this.metroLabel01);
            this.metroPanel1.Controls.Add(this.metroButton01);
            this.metroPanel1.Controls.Add(this.metroTextBox01);
            this.metroPanel1.Controls.Add(this.metroComboBox01);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbar = true;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 77);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(477, 213);
            this.metroPanel1.TabIndex = 81;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbar = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroLabel01
            // 
            this.metroLabel01.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel01.FontSize = belbebex.ui.metro.LabelFontSize.medium;
            this.metroLabel01.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel01.ForeColor = System.Drawing.Color.White;
            this.metroLabel01.Location = new System.Drawing.Point(8, 15);
            this.metroLabel01.Name = "metroLabel01";
            this.metroLabel01.Size = new System.Drawing.Size(66, 30);
            this.metroLabel01.TabIndex = 5;
            this.metroLabel01.Text = "应缴：";
            this.metroLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel01.UseCustomBackColor = true;
            this.metroLabel01.UseCustomForeColor = true;
            // 
            // metroButton01
            // 
            this.metroButton01.BackColor = System.Drawing.Color.Transparent;
            this.metroButton01.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版交班加号;
            this.metroButton01.BackgroundImageDown = null;
            this.metroButton01.BackgroundImageUp = null;
            this.metroButton01.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton01.IsChecked = false;
            this.metroButton01.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton01.IsShowBottomLine = false;
            this.metroButton01.Location = new System.Drawing.Point(402, 8);
            this.metroButton01.Name = "metroButton01";
            this.metroButton01.Size = new System.Drawing.Size(40, 40);
            this.metroButton01.TabIndex = 4;
            this.metroButton01.Click += new System.EventHandler(this.metroButton01_Click);
            // 
            // metroTextBox01
            // 
            this.metroTextBox01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(50)))), ((int)(((byte)(63)))));
            this.metroTextBox01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.metroTextBox01.IconRight = true;
            this.metroTextBox01.IsNumOnly = true;
            this.metroTextBox01.IsShowBorder = true;
            this.metroTextBox01.Lines = new string[0];
            this.metroTextBox01.Location = new System.Drawing.Point(214, 13);
            this.metroTextBox01.MaxLength = 32767;
            this.metroTextBox01.Name = "metroTextBox01";
            this.metroTextBox01.PasswordChar = '\0';
            this.metroTextBox01.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTextBox01.SelectedText = "";
            this.metroTextBox01.SelectionLength = 0;
            this.metroTextBox01.SelectionStart = 0;
            this.metroTextBox01.Size = new System.Drawing.Size(167, 32);
            this.metroTextBox01.Style = belbebex.ui.metro.MetroColorStyle.Custom;
            this.metroTextBox01.TabIndex = 3;
            this.metroTextBox01.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.metroTextBox01.UseCustomBackColor = true;
            this.metroTextBox01.UseCustomForeColor = true;
            this.metroTextBox01.UseSelectable = true;
            // 
            // metroComboBox01
            // 
            this.metroComboBox01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.metroComboBox01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.metroComboBox01.FormattingEnabled = true;
            this.metroComboBox01.ItemHeight = 24;
            this.metroComboBox01.Location = new System.Drawing.Point(86, 15);
            this.metroComboBox01.Name = "metroComboBox01";
            this.metroComboBox01.Size = new System.Drawing.Size(112, 30);
            this.metroComboBox01.Style = belbebex.ui.metro.MetroColorStyle.Custom;
            this.metroComboBox01.TabIndex = 2;
            this.metroComboBox01.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.metroComboBox01.UseCustomBackColor = true;
            this.metroComboBox01.UseCustomForeColor = true;
            this.metroComboBox01.UseSelectable = true;
            // 
            // labhandovertime
            // 
            this.labhandovertime.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labhandovertime.FontSize = belbebex.ui.metro.LabelFontSize.medium;
            this.labhandovertime.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labhandovertime.ForeColor = System.Drawing.Color.White;
            this.labhandovertime.Location = new System.Drawing.Point(147, 35);
            this.labhandovertime.Name = "labhandovertime";
            this.labhandovertime.Size = new System.Drawing.Size(317, 30);
            this.labhandovertime.TabIndex = 80;
            this.labhandovertime.Text = "时间";
            this.labhandovertime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labhandovertime.UseCustomBackColor = true;
            this.labhandovertime.UseCustomForeColor = true;
            // 
            // labUserLoginName
            // 
            this.labUserLoginName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labUserLoginName.FontSize = belbebex.ui.metro.LabelFontSize.medium;
            this.labUserLoginName.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labUserLoginName.ForeColor = System.Drawing.Color.White;
            this.labUserLoginName.Location = new System.Drawing.Point(147, 14);
            this.labUserLoginName.Name = "labUserLoginName";
            this.labUserLoginName.Size = new System.Drawing.Size(324, 21);
            this.labUserLoginName.TabIndex = 79;
            this.labUserLoginName.Text = "王小明";
            this.labUserLoginName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labUserLoginName.UseCustomBackColor = true;
            this.labUserLoginName.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.medium;
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(6, 35);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(124, 30);
            this.metroLabel2.TabIndex = 78;
            this.metroLabel2.Text = "本次交班时间：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.medium;
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(6, 7);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(96, 30);
            this.metroLabel1.TabIndex = 77;
            this.metroLabel1.Text = "收款员：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.BtnOk);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 359);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(831, 71);
            this.newBackGroundPanel3.TabIndex = 25;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(237, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(150, 62);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseMnemonic = false;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.MouseEnter += new System.EventHandler(this.Btn_ButtonMouseMove);
            this.btnCancel.MouseLeave += new System.EventHandler(this.Btn_ButtonMouseLeave);
            // 
            // BtnOk
            // 
            this.BtnOk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BtnOk.BackColor = System.Drawing.Color.Transparent;
            this.BtnOk.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版确定按钮默认;
            this.BtnOk.BackgroundImageDown = null;
            this.BtnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnOk.BackgroundImageUp = null;
            this.BtnOk.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.BtnOk.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.BtnOk.ForeColor = System.Drawing.Color.White;
            this.BtnOk.IsChecked = false;
            this.BtnOk.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.BtnOk.IsShowBottomLine = false;
            this.BtnOk.Location = new System.Drawing.Point(437, 6);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(150, 62);
            this.BtnOk.TabIndex = 27;
            this.BtnOk.Tag = " ";
            this.BtnOk.Text = "交班并登出";
            this.BtnOk.UseCustomBackColor = true;
            this.BtnOk.UseCustomForeColor = true;
            this.BtnOk.UseMnemonic = false;
            this.BtnOk.UseSelectable = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click_1);
            this.BtnOk.MouseEnter += new System.EventHandler(this.Btn_PayMouseMove);
            this.BtnOk.MouseLeave += new System.EventHandler(this.Btn_PayMouseLeave);
            // 
            // NewTranferInputView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(831, 430);
            this.Controls.Add(this.newBackGroundPanel1);
            this.Controls.Add(this.panlBackground);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.newBackGroundPanel3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "NewTranferInputView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NewTranferInputView";
            this.Load += new System.EventHandler(this.NewTranferInputView_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NewTranferInputView_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.panlBackground.ResumeLayout(false);
            this.metroPanel1.ResumeLayout(false);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel3;
        public belbebex.pos.ui.Controls.ImageButton btnCancel;
        public belbebex.pos.ui.Controls.ImageButton BtnOk;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public belbebex.pos.ui.Controls.ImageButton btnClear;
        private belbebex.pos.ui.Controls.ImageButton metroButton13;
        private belbebex.pos.ui.Controls.ImageButton metroButton12;
        private belbebex.pos.ui.Controls.ImageButton metroButton10;
        private belbebex.pos.ui.Controls.ImageButton metroButton9;
        private belbebex.pos.ui.Controls.ImageButton metroButton8;
        private belbebex.pos.ui.Controls.ImageButton metroButton6;
        private belbebex.pos.ui.Controls.ImageButton metroButton5;
        private belbebex.pos.ui.Controls.ImageButton metroButton4;
        private belbebex.pos.ui.Controls.ImageButton metroButton2;
        private belbebex.pos.ui.Controls.ImageButton metroButton1;
        private belbebex.pos.ui.Controls.ImageButton btn7;
        private belbebex.ui.metro.Controls.MetroPanel panlBackground;
        private belbebex.ui.metro.Controls.MetroLabel labhandovertime;
        private belbebex.ui.metro.Controls.MetroLabel labUserLoginName;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel2;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel1;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel01;
        private belbebex.pos.ui.Controls.ImageButton metroButton01;
        private belbebex.ui.metro.Controls.MetroTextBox metroTextBox01;
        private belbebex.ui.metro.Controls.MetroComboBox metroComboBox01;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private belbebex.pos.ui.Controls.MoveFormLabel labTitle;
    }
}
