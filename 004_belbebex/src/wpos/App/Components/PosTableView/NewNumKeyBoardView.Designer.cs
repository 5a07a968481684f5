using System;

namespace belbebex.wpos.App.Components.PosTableView
{
    public class NewNumKeyBoardView : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 键盘数字事件.
        /// </summary>
        [System.ComponentModel.Description("键盘数字事件."), System.ComponentModel.Browsable(true)]
        public event Action<object> Btn0Click;
        /// <summary>
        /// 全清事件.
        /// </summary>
        [System.ComponentModel.Description("全清事件."), System.ComponentModel.Browsable(true)]
        public event Action<object> btnClearClick;
        /// <summary>
        /// 鼠标事件.
        /// </summary>
        [System.ComponentModel.Description("鼠标事件."), System.ComponentModel.Browsable(true)]
        public event Action<object> btnCaptureChanged;

        public NewNumKeyBoardView()
        {
            InitializeComponent();
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
        }

        private void btn0_Click(object sender, EventArgs e)
        {
            Btn0Click(sender);
        }
        #region 代码
        private void btnClear_Click(object sender, EventArgs e)
        {

            btnClearClick(sender);
        }
        private void metroButton5_MouseCaptureChanged(object sender, EventArgs e)
        {

            btnCaptureChanged(sender);
        }
        //键盘按钮按下
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            (sender as pos.ui.Controls.ImageButton).BackgroundImage = global::belbebex.wpos.Properties.Resources.新版登录数字键盘点击;
        }

        //键盘按钮松开
        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            (sender as pos.ui.Controls.ImageButton).BackgroundImage =global::belbebex.wpos.Properties.Resources.新版登录数字键盘默认;
        }
        #endregion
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewNumKeyBoardView));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnClear = new pos.ui.Controls.ImageButton();
            this.metroButton13 = new pos.ui.Controls.ImageButton();
            this.metroButton12 = new pos.ui.Controls.ImageButton();
            this.metroButton10 = new pos.ui.Controls.ImageButton();
            this.metroButton9 = new pos.ui.Controls.ImageButton();
            this.metroButton8 = new pos.ui.Controls.ImageButton();
            this.metroButton6 = new pos.ui.Controls.ImageButton();
            this.metroButton5 = new pos.ui.Controls.ImageButton();
            this.metroButton4 = new pos.ui.Controls.ImageButton();
            this.metroButton2 = new pos.ui.Controls.ImageButton();
            this.metroButton1 = new pos.ui.Controls.ImageButton();
            this.btn7 = new pos.ui.Controls.ImageButton();
            this.tableLayoutPanel1.SuspendLayout();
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
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 250);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear.BackgroundImage")));
            this.btnClear.BackgroundImageDown = null;
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClear.BackgroundImageUp = null;
            this.btnClear.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.IsChecked = false;
            this.btnClear.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnClear.IsShowBottomLine = false;
            this.btnClear.Location = new System.Drawing.Point(200, 186);
            this.btnClear.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(99, 63);
            this.btnClear.TabIndex = 14;
            this.btnClear.Tag = "8";
            this.btnClear.Text = "←";
            this.btnClear.UseCustomBackColor = true;
            this.btnClear.UseCustomForeColor = true;
            this.btnClear.UseSelectable = true;
            this.btnClear.Click += new System.EventHandler(this.btn0_Click);
            this.btnClear.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.btnClear.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnClear.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton13
            // 
            this.metroButton13.BackColor = System.Drawing.Color.Transparent;
            this.metroButton13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton13.BackgroundImage")));
            this.metroButton13.BackgroundImageDown = null;
            this.metroButton13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton13.BackgroundImageUp = null;
            this.metroButton13.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton13.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.metroButton13.ForeColor = System.Drawing.Color.White;
            this.metroButton13.IsChecked = false;
            this.metroButton13.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton13.IsShowBottomLine = false;
            this.metroButton13.Location = new System.Drawing.Point(100, 186);
            this.metroButton13.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton13.Name = "metroButton13";
            this.metroButton13.Size = new System.Drawing.Size(99, 63);
            this.metroButton13.TabIndex = 13;
            this.metroButton13.Tag = "";
            this.metroButton13.Text = ".";
            this.metroButton13.UseCustomBackColor = true;
            this.metroButton13.UseCustomForeColor = true;
            this.metroButton13.UseSelectable = true;
            this.metroButton13.Click += new System.EventHandler(this.btnClear_Click);
            this.metroButton13.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton13.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton13.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton12
            // 
            this.metroButton12.BackColor = System.Drawing.Color.Transparent;
            this.metroButton12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton12.BackgroundImage")));
            this.metroButton12.BackgroundImageDown = null;
            this.metroButton12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton12.BackgroundImageUp = null;
            this.metroButton12.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton12.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.metroButton12.ForeColor = System.Drawing.Color.White;
            this.metroButton12.IsChecked = false;
            this.metroButton12.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton12.IsShowBottomLine = false;
            this.metroButton12.Location = new System.Drawing.Point(1, 186);
            this.metroButton12.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.metroButton12.Name = "metroButton12";
            this.metroButton12.Size = new System.Drawing.Size(98, 63);
            this.metroButton12.TabIndex = 12;
            this.metroButton12.Tag = "48";
            this.metroButton12.Text = "0";
            this.metroButton12.UseCustomBackColor = true;
            this.metroButton12.UseCustomForeColor = true;
            this.metroButton12.UseSelectable = true;
            this.metroButton12.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton12.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton12.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton12.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton10
            // 
            this.metroButton10.BackColor = System.Drawing.Color.Transparent;
            this.metroButton10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton10.BackgroundImage")));
            this.metroButton10.BackgroundImageDown = null;
            this.metroButton10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton10.BackgroundImageUp = null;
            this.metroButton10.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton10.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.metroButton10.ForeColor = System.Drawing.Color.White;
            this.metroButton10.IsChecked = false;
            this.metroButton10.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton10.IsShowBottomLine = false;
            this.metroButton10.Location = new System.Drawing.Point(200, 124);
            this.metroButton10.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton10.Name = "metroButton10";
            this.metroButton10.Size = new System.Drawing.Size(99, 61);
            this.metroButton10.TabIndex = 10;
            this.metroButton10.Tag = "51";
            this.metroButton10.Text = "3";
            this.metroButton10.UseCustomBackColor = true;
            this.metroButton10.UseCustomForeColor = true;
            this.metroButton10.UseSelectable = true;
            this.metroButton10.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton10.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton10.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton10.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton9
            // 
            this.metroButton9.BackColor = System.Drawing.Color.Transparent;
            this.metroButton9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton9.BackgroundImage")));
            this.metroButton9.BackgroundImageDown = null;
            this.metroButton9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton9.BackgroundImageUp = null;
            this.metroButton9.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton9.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.metroButton9.ForeColor = System.Drawing.Color.White;
            this.metroButton9.IsChecked = false;
            this.metroButton9.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton9.IsShowBottomLine = false;
            this.metroButton9.Location = new System.Drawing.Point(100, 124);
            this.metroButton9.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton9.Name = "metroButton9";
            this.metroButton9.Size = new System.Drawing.Size(99, 61);
            this.metroButton9.TabIndex = 9;
            this.metroButton9.Tag = "50";
            this.metroButton9.Text = "2";
            this.metroButton9.UseCustomBackColor = true;
            this.metroButton9.UseCustomForeColor = true;
            this.metroButton9.UseSelectable = true;
            this.metroButton9.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton9.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton9.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton9.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton8
            // 
            this.metroButton8.BackColor = System.Drawing.Color.Transparent;
            this.metroButton8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton8.BackgroundImage")));
            this.metroButton8.BackgroundImageDown = null;
            this.metroButton8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton8.BackgroundImageUp = null;
            this.metroButton8.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton8.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.metroButton8.ForeColor = System.Drawing.Color.White;
            this.metroButton8.IsChecked = false;
            this.metroButton8.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton8.IsShowBottomLine = false;
            this.metroButton8.Location = new System.Drawing.Point(1, 124);
            this.metroButton8.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.metroButton8.Name = "metroButton8";
            this.metroButton8.Size = new System.Drawing.Size(98, 61);
            this.metroButton8.TabIndex = 8;
            this.metroButton8.Tag = "49";
            this.metroButton8.Text = "1";
            this.metroButton8.UseCustomBackColor = true;
            this.metroButton8.UseCustomForeColor = true;
            this.metroButton8.UseSelectable = true;
            this.metroButton8.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton8.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton8.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton8.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton6
            // 
            this.metroButton6.BackColor = System.Drawing.Color.Transparent;
            this.metroButton6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton6.BackgroundImage")));
            this.metroButton6.BackgroundImageDown = null;
            this.metroButton6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton6.BackgroundImageUp = null;
            this.metroButton6.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton6.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.metroButton6.ForeColor = System.Drawing.Color.White;
            this.metroButton6.IsChecked = false;
            this.metroButton6.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton6.IsShowBottomLine = false;
            this.metroButton6.Location = new System.Drawing.Point(200, 62);
            this.metroButton6.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton6.Name = "metroButton6";
            this.metroButton6.Size = new System.Drawing.Size(99, 61);
            this.metroButton6.TabIndex = 6;
            this.metroButton6.Tag = "54";
            this.metroButton6.Text = "6";
            this.metroButton6.UseCustomBackColor = true;
            this.metroButton6.UseCustomForeColor = true;
            this.metroButton6.UseSelectable = true;
            this.metroButton6.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton6.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton6.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton6.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton5
            // 
            this.metroButton5.BackColor = System.Drawing.Color.Transparent;
            this.metroButton5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton5.BackgroundImage")));
            this.metroButton5.BackgroundImageDown = null;
            this.metroButton5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton5.BackgroundImageUp = null;
            this.metroButton5.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton5.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.metroButton5.ForeColor = System.Drawing.Color.White;
            this.metroButton5.IsChecked = false;
            this.metroButton5.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton5.IsShowBottomLine = false;
            this.metroButton5.Location = new System.Drawing.Point(100, 62);
            this.metroButton5.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton5.Name = "metroButton5";
            this.metroButton5.Size = new System.Drawing.Size(99, 61);
            this.metroButton5.TabIndex = 5;
            this.metroButton5.Tag = "53";
            this.metroButton5.Text = "5";
            this.metroButton5.UseCustomBackColor = true;
            this.metroButton5.UseCustomForeColor = true;
            this.metroButton5.UseSelectable = true;
            this.metroButton5.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton5.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton5.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton5.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton4
            // 
            this.metroButton4.BackColor = System.Drawing.Color.Transparent;
            this.metroButton4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton4.BackgroundImage")));
            this.metroButton4.BackgroundImageDown = null;
            this.metroButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton4.BackgroundImageUp = null;
            this.metroButton4.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton4.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.metroButton4.ForeColor = System.Drawing.Color.White;
            this.metroButton4.IsChecked = false;
            this.metroButton4.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton4.IsShowBottomLine = false;
            this.metroButton4.Location = new System.Drawing.Point(1, 62);
            this.metroButton4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.metroButton4.Name = "metroButton4";
            this.metroButton4.Size = new System.Drawing.Size(98, 61);
            this.metroButton4.TabIndex = 4;
            this.metroButton4.Tag = "52";
            this.metroButton4.Text = "4";
            this.metroButton4.UseCustomBackColor = true;
            this.metroButton4.UseCustomForeColor = true;
            this.metroButton4.UseSelectable = true;
            this.metroButton4.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton4.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton4.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton4.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton2
            // 
            this.metroButton2.BackColor = System.Drawing.Color.Transparent;
            this.metroButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton2.BackgroundImage")));
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton2.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.metroButton2.ForeColor = System.Drawing.Color.White;
            this.metroButton2.IsChecked = false;
            this.metroButton2.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton2.IsShowBottomLine = false;
            this.metroButton2.Location = new System.Drawing.Point(200, 1);
            this.metroButton2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(99, 60);
            this.metroButton2.TabIndex = 2;
            this.metroButton2.Tag = "57";
            this.metroButton2.Text = "9";
            this.metroButton2.UseCustomBackColor = true;
            this.metroButton2.UseCustomForeColor = true;
            this.metroButton2.UseSelectable = true;
            this.metroButton2.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton2.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton2.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton2.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.Transparent;
            this.metroButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton1.BackgroundImage")));
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton1.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(100, 1);
            this.metroButton1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(99, 60);
            this.metroButton1.TabIndex = 1;
            this.metroButton1.Tag = "56";
            this.metroButton1.Text = "8";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.btn0_Click);
            this.metroButton1.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.metroButton1.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.metroButton1.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btn7
            // 
            this.btn7.BackColor = System.Drawing.Color.Transparent;
            this.btn7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn7.BackgroundImage")));
            this.btn7.BackgroundImageDown = null;
            this.btn7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn7.BackgroundImageUp = null;
            this.btn7.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn7.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btn7.ForeColor = System.Drawing.Color.White;
            this.btn7.IsChecked = false;
            this.btn7.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btn7.IsShowBottomLine = false;
            this.btn7.Location = new System.Drawing.Point(1, 1);
            this.btn7.Margin = new System.Windows.Forms.Padding(1);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(98, 60);
            this.btn7.TabIndex = 0;
            this.btn7.Tag = "55";
            this.btn7.Text = "7";
            this.btn7.UseCustomBackColor = true;
            this.btn7.UseCustomForeColor = true;
            this.btn7.UseSelectable = true;
            this.btn7.Click += new System.EventHandler(this.btn0_Click);
            this.btn7.MouseCaptureChanged += new System.EventHandler(this.metroButton5_MouseCaptureChanged);
            this.btn7.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btn7.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // NewNumKeyBoardView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "NewNumKeyBoardView";
            this.Size = new System.Drawing.Size(300, 250);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion 组件设计器生成的代码

        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public pos.ui.Controls.ImageButton btnClear;
        private pos.ui.Controls.ImageButton metroButton13;
        private pos.ui.Controls.ImageButton metroButton12;
        private pos.ui.Controls.ImageButton metroButton10;
        private pos.ui.Controls.ImageButton metroButton9;
        private pos.ui.Controls.ImageButton metroButton8;
        private pos.ui.Controls.ImageButton metroButton6;
        private pos.ui.Controls.ImageButton metroButton5;
        private pos.ui.Controls.ImageButton metroButton4;
        private pos.ui.Controls.ImageButton metroButton2;
        private pos.ui.Controls.ImageButton metroButton1;
        private pos.ui.Controls.ImageButton btn7;
    }
}
