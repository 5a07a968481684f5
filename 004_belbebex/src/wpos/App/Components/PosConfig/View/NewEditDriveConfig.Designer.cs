namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class NewEditDriveConfig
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.btnOK = new belbebex.pos.ui.Controls.ImageButton();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.timeShowLbl = new belbebex.ui.metro.Controls.MetroLabel();
            this.RemarkShowTxt2 = new belbebex.ui.metro.Controls.MetroTextBox();
            this.RemarkShowTxt1 = new belbebex.ui.metro.Controls.MetroTextBox();
            this.ShopNameShowTxt = new belbebex.ui.metro.Controls.MetroTextBox();
            this.RemarkCheckBox2 = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.RemarkCheckBox1 = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.TimeCheckBox = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.ShopNameCheckBox = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.bottonRow = new belbebex.ui.metro.Controls.MetroLabel();
            this.bottonRowplus = new belbebex.pos.ui.Controls.ImageButton();
            this.bottonRowMinus = new belbebex.pos.ui.Controls.ImageButton();
            this.theTopLine = new belbebex.ui.metro.Controls.MetroLabel();
            this.leftMargin = new belbebex.ui.metro.Controls.MetroLabel();
            this.IncreaseleftMargin = new belbebex.pos.ui.Controls.ImageButton();
            this.ReduceleftMargin = new belbebex.pos.ui.Controls.ImageButton();
            this.Letf = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnNoPrice = new belbebex.pos.ui.Controls.ImageButton();
            this.btnNo = new belbebex.pos.ui.Controls.ImageButton();
            this.btnIsPrice = new belbebex.pos.ui.Controls.ImageButton();
            this.btnIs = new belbebex.pos.ui.Controls.ImageButton();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.btn80 = new belbebex.pos.ui.Controls.ImageButton();
            this.btn58 = new belbebex.pos.ui.Controls.ImageButton();
            this.labelprice = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel5 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel6 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroleft = new belbebex.ui.metro.Controls.MetroLabel();
            this.btn4060 = new belbebex.pos.ui.Controls.ImageButton();
            this.metroPanel1.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel1.Controls.Add(this.btnCancel);
            this.metroPanel1.Controls.Add(this.btnOK);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 595);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(420, 80);
            this.metroPanel1.TabIndex = 90;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsNewButton = true;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(61, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 62);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = Properties.Resources.新版确定按钮默认;
            this.btnOK.BackgroundImageDown = null;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.BackgroundImageUp = null;
            this.btnOK.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnOK.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.btnOK.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsChecked = false;
            this.btnOK.IsNewButton = true;
            this.btnOK.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOK.IsShowBottomLine = false;
            this.btnOK.Location = new System.Drawing.Point(222, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(117, 62);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseCustomBackColor = true;
            this.btnOK.UseCustomForeColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(420, 52);
            this.newBackGroundPanel1.TabIndex = 89;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(34, 17);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(154, 24);
            this.lbltitile.TabIndex = 11;
            this.lbltitile.Text = "修改驱动打印设置";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            this.moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
            this.moveFormLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.moveFormLabel1.ForeColor = System.Drawing.Color.White;
            this.moveFormLabel1.Location = new System.Drawing.Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new System.Drawing.Size(420, 52);
            this.moveFormLabel1.TabIndex = 10;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timeShowLbl
            // 
            this.timeShowLbl.AutoSize = true;
            this.timeShowLbl.BackColor = System.Drawing.Color.Transparent;
            this.timeShowLbl.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.timeShowLbl.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.timeShowLbl.ForeColor = System.Drawing.Color.White;
            this.timeShowLbl.Location = new System.Drawing.Point(121, 470);
            this.timeShowLbl.Name = "timeShowLbl";
            this.timeShowLbl.Size = new System.Drawing.Size(193, 24);
            this.timeShowLbl.TabIndex = 76;
            this.timeShowLbl.Text = "2017-08-01 11:11:11";
            this.timeShowLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.timeShowLbl.UseCustomBackColor = true;
            this.timeShowLbl.UseCustomForeColor = true;
            // 
            // RemarkShowTxt2
            // 
            this.RemarkShowTxt2.BackColor = System.Drawing.Color.Black;
            this.RemarkShowTxt2.ForeColor = System.Drawing.Color.White;
            this.RemarkShowTxt2.IsShowBorder = true;
            this.RemarkShowTxt2.Lines = new string[0];
            this.RemarkShowTxt2.Location = new System.Drawing.Point(121, 558);
            this.RemarkShowTxt2.MaxLength = 32767;
            this.RemarkShowTxt2.Multiline = true;
            this.RemarkShowTxt2.Name = "RemarkShowTxt2";
            this.RemarkShowTxt2.PasswordChar = '\0';
            this.RemarkShowTxt2.PromptText = "您可以录入文字备注如电话地址等";
            this.RemarkShowTxt2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.RemarkShowTxt2.SelectedText = "";
            this.RemarkShowTxt2.SelectionLength = 0;
            this.RemarkShowTxt2.SelectionStart = 0;
            this.RemarkShowTxt2.Size = new System.Drawing.Size(276, 31);
            this.RemarkShowTxt2.TabIndex = 75;
            this.RemarkShowTxt2.UseCustomBackColor = true;
            this.RemarkShowTxt2.UseCustomForeColor = true;
            this.RemarkShowTxt2.UseSelectable = true;
            this.RemarkShowTxt2.TextChanged += new System.EventHandler(this.RemarkShowTxt2_TextChanged);
            // 
            // RemarkShowTxt1
            // 
            this.RemarkShowTxt1.BackColor = System.Drawing.Color.Black;
            this.RemarkShowTxt1.ForeColor = System.Drawing.Color.White;
            this.RemarkShowTxt1.IsShowBorder = true;
            this.RemarkShowTxt1.Lines = new string[0];
            this.RemarkShowTxt1.Location = new System.Drawing.Point(121, 514);
            this.RemarkShowTxt1.MaxLength = 32767;
            this.RemarkShowTxt1.Multiline = true;
            this.RemarkShowTxt1.Name = "RemarkShowTxt1";
            this.RemarkShowTxt1.PasswordChar = '\0';
            this.RemarkShowTxt1.PromptText = "您可以录入文字备注如电话地址等";
            this.RemarkShowTxt1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.RemarkShowTxt1.SelectedText = "";
            this.RemarkShowTxt1.SelectionLength = 0;
            this.RemarkShowTxt1.SelectionStart = 0;
            this.RemarkShowTxt1.Size = new System.Drawing.Size(276, 31);
            this.RemarkShowTxt1.TabIndex = 74;
            this.RemarkShowTxt1.UseCustomBackColor = true;
            this.RemarkShowTxt1.UseCustomForeColor = true;
            this.RemarkShowTxt1.UseSelectable = true;
            this.RemarkShowTxt1.TextChanged += new System.EventHandler(this.RemarkShowTxt1_TextChanged);
            // 
            // ShopNameShowTxt
            // 
            this.ShopNameShowTxt.BackColor = System.Drawing.Color.Black;
            this.ShopNameShowTxt.ForeColor = System.Drawing.Color.White;
            this.ShopNameShowTxt.Lines = new string[0];
            this.ShopNameShowTxt.Location = new System.Drawing.Point(121, 426);
            this.ShopNameShowTxt.MaxLength = 32767;
            this.ShopNameShowTxt.Multiline = true;
            this.ShopNameShowTxt.Name = "ShopNameShowTxt";
            this.ShopNameShowTxt.PasswordChar = '\0';
            this.ShopNameShowTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ShopNameShowTxt.SelectedText = "";
            this.ShopNameShowTxt.SelectionLength = 0;
            this.ShopNameShowTxt.SelectionStart = 0;
            this.ShopNameShowTxt.Size = new System.Drawing.Size(276, 31);
            this.ShopNameShowTxt.TabIndex = 72;
            this.ShopNameShowTxt.UseCustomBackColor = true;
            this.ShopNameShowTxt.UseCustomForeColor = true;
            this.ShopNameShowTxt.UseSelectable = true;
            this.ShopNameShowTxt.TextChanged += new System.EventHandler(this.ShopNameShowTxt_TextChanged);
            // 
            // RemarkCheckBox2
            // 
            this.RemarkCheckBox2.AutoSize = true;
            this.RemarkCheckBox2.BackColor = System.Drawing.Color.Transparent;
            this.RemarkCheckBox2.ForeColor = System.Drawing.Color.White;
            this.RemarkCheckBox2.Location = new System.Drawing.Point(36, 558);
            this.RemarkCheckBox2.Name = "RemarkCheckBox2";
            this.RemarkCheckBox2.Size = new System.Drawing.Size(67, 21);
            this.RemarkCheckBox2.Style = belbebex.ui.metro.MetroColorStyle.Blue;
            this.RemarkCheckBox2.TabIndex = 71;
            this.RemarkCheckBox2.Text = "备注2";
            this.RemarkCheckBox2.UseCustomBackColor = true;
            this.RemarkCheckBox2.UseCustomForeColor = true;
            this.RemarkCheckBox2.UseSelectable = true;
            this.RemarkCheckBox2.CheckedChanged += new System.EventHandler(this.RemarkCheckBox2_CheckedChanged);
            // 
            // RemarkCheckBox1
            // 
            this.RemarkCheckBox1.AutoSize = true;
            this.RemarkCheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.RemarkCheckBox1.ForeColor = System.Drawing.Color.White;
            this.RemarkCheckBox1.Location = new System.Drawing.Point(36, 514);
            this.RemarkCheckBox1.Name = "RemarkCheckBox1";
            this.RemarkCheckBox1.Size = new System.Drawing.Size(67, 21);
            this.RemarkCheckBox1.Style = belbebex.ui.metro.MetroColorStyle.Blue;
            this.RemarkCheckBox1.TabIndex = 70;
            this.RemarkCheckBox1.Text = "备注1";
            this.RemarkCheckBox1.UseCustomBackColor = true;
            this.RemarkCheckBox1.UseCustomForeColor = true;
            this.RemarkCheckBox1.UseSelectable = true;
            this.RemarkCheckBox1.CheckedChanged += new System.EventHandler(this.RemarkCheckBox1_CheckedChanged);
            // 
            // TimeCheckBox
            // 
            this.TimeCheckBox.AutoSize = true;
            this.TimeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.TimeCheckBox.ForeColor = System.Drawing.Color.White;
            this.TimeCheckBox.Location = new System.Drawing.Point(36, 470);
            this.TimeCheckBox.Name = "TimeCheckBox";
            this.TimeCheckBox.Size = new System.Drawing.Size(58, 21);
            this.TimeCheckBox.Style = belbebex.ui.metro.MetroColorStyle.Blue;
            this.TimeCheckBox.TabIndex = 69;
            this.TimeCheckBox.Text = "时间";
            this.TimeCheckBox.UseCustomBackColor = true;
            this.TimeCheckBox.UseCustomForeColor = true;
            this.TimeCheckBox.UseSelectable = true;
            this.TimeCheckBox.CheckedChanged += new System.EventHandler(this.TimeCheckBox_CheckedChanged);
            // 
            // ShopNameCheckBox
            // 
            this.ShopNameCheckBox.AutoSize = true;
            this.ShopNameCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ShopNameCheckBox.ForeColor = System.Drawing.Color.White;
            this.ShopNameCheckBox.Location = new System.Drawing.Point(36, 426);
            this.ShopNameCheckBox.Name = "ShopNameCheckBox";
            this.ShopNameCheckBox.Size = new System.Drawing.Size(58, 21);
            this.ShopNameCheckBox.Style = belbebex.ui.metro.MetroColorStyle.Blue;
            this.ShopNameCheckBox.TabIndex = 68;
            this.ShopNameCheckBox.Text = "店名";
            this.ShopNameCheckBox.UseCustomBackColor = true;
            this.ShopNameCheckBox.UseCustomForeColor = true;
            this.ShopNameCheckBox.UseSelectable = true;
            this.ShopNameCheckBox.CheckedChanged += new System.EventHandler(this.ShopNameCheckBox_CheckedChanged);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(15, 387);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(136, 24);
            this.metroLabel3.TabIndex = 67;
            this.metroLabel3.Text = "打印内容定义：";
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // bottonRow
            // 
            this.bottonRow.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.bottonRow.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.bottonRow.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.bottonRow.ForeColor = System.Drawing.Color.White;
            this.bottonRow.Location = new System.Drawing.Point(238, 348);
            this.bottonRow.Name = "bottonRow";
            this.bottonRow.Size = new System.Drawing.Size(82, 24);
            this.bottonRow.TabIndex = 65;
            this.bottonRow.Text = "0";
            this.bottonRow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bottonRow.UseCustomBackColor = true;
            this.bottonRow.UseCustomForeColor = true;
            // 
            // bottonRowplus
            // 
            this.bottonRowplus.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.bottonRowplus.BackgroundImageDown = null;
            this.bottonRowplus.BackgroundImageUp = null;
            this.bottonRowplus.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.bottonRowplus.FontSize = belbebex.ui.metro.ButtonFontSize.Tall;
            this.bottonRowplus.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.bottonRowplus.ForeColor = System.Drawing.Color.White;
            this.bottonRowplus.IsChecked = false;
            this.bottonRowplus.IsNewButton = true;
            this.bottonRowplus.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.bottonRowplus.IsShowBottomLine = false;
            this.bottonRowplus.Location = new System.Drawing.Point(326, 348);
            this.bottonRowplus.Name = "bottonRowplus";
            this.bottonRowplus.Size = new System.Drawing.Size(25, 24);
            this.bottonRowplus.TabIndex = 64;
            this.bottonRowplus.Text = "+";
            this.bottonRowplus.UseCustomBackColor = true;
            this.bottonRowplus.UseCustomForeColor = true;
            this.bottonRowplus.UseSelectable = true;
            this.bottonRowplus.Click += new System.EventHandler(this.bottonRowplus_Click);
            // 
            // bottonRowMinus
            // 
            this.bottonRowMinus.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.bottonRowMinus.BackgroundImageDown = null;
            this.bottonRowMinus.BackgroundImageUp = null;
            this.bottonRowMinus.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.bottonRowMinus.FontSize = belbebex.ui.metro.ButtonFontSize.Tall;
            this.bottonRowMinus.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.bottonRowMinus.ForeColor = System.Drawing.Color.White;
            this.bottonRowMinus.IsChecked = false;
            this.bottonRowMinus.IsNewButton = true;
            this.bottonRowMinus.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.bottonRowMinus.IsShowBottomLine = false;
            this.bottonRowMinus.Location = new System.Drawing.Point(207, 348);
            this.bottonRowMinus.Name = "bottonRowMinus";
            this.bottonRowMinus.Size = new System.Drawing.Size(25, 24);
            this.bottonRowMinus.TabIndex = 63;
            this.bottonRowMinus.Text = "-";
            this.bottonRowMinus.UseCustomBackColor = true;
            this.bottonRowMinus.UseCustomForeColor = true;
            this.bottonRowMinus.UseSelectable = true;
            this.bottonRowMinus.Click += new System.EventHandler(this.bottonRowMinus_Click);
            // 
            // theTopLine
            // 
            this.theTopLine.AutoSize = true;
            this.theTopLine.BackColor = System.Drawing.Color.Transparent;
            this.theTopLine.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.theTopLine.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.theTopLine.ForeColor = System.Drawing.Color.White;
            this.theTopLine.Location = new System.Drawing.Point(51, 348);
            this.theTopLine.Name = "theTopLine";
            this.theTopLine.Size = new System.Drawing.Size(100, 24);
            this.theTopLine.TabIndex = 62;
            this.theTopLine.Text = "顶部空行：";
            this.theTopLine.UseCustomBackColor = true;
            this.theTopLine.UseCustomForeColor = true;
            // 
            // leftMargin
            // 
            this.leftMargin.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.leftMargin.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.leftMargin.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.leftMargin.ForeColor = System.Drawing.Color.White;
            this.leftMargin.Location = new System.Drawing.Point(239, 294);
            this.leftMargin.Name = "leftMargin";
            this.leftMargin.Size = new System.Drawing.Size(82, 24);
            this.leftMargin.TabIndex = 59;
            this.leftMargin.Text = "0";
            this.leftMargin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.leftMargin.UseCustomBackColor = true;
            this.leftMargin.UseCustomForeColor = true;
            // 
            // IncreaseleftMargin
            // 
            this.IncreaseleftMargin.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.IncreaseleftMargin.BackgroundImageDown = null;
            this.IncreaseleftMargin.BackgroundImageUp = null;
            this.IncreaseleftMargin.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.IncreaseleftMargin.FontSize = belbebex.ui.metro.ButtonFontSize.Tall;
            this.IncreaseleftMargin.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.IncreaseleftMargin.ForeColor = System.Drawing.Color.White;
            this.IncreaseleftMargin.IsChecked = false;
            this.IncreaseleftMargin.IsNewButton = true;
            this.IncreaseleftMargin.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.IncreaseleftMargin.IsShowBottomLine = false;
            this.IncreaseleftMargin.Location = new System.Drawing.Point(326, 294);
            this.IncreaseleftMargin.Name = "IncreaseleftMargin";
            this.IncreaseleftMargin.Size = new System.Drawing.Size(25, 24);
            this.IncreaseleftMargin.TabIndex = 58;
            this.IncreaseleftMargin.Text = "+";
            this.IncreaseleftMargin.UseCustomBackColor = true;
            this.IncreaseleftMargin.UseCustomForeColor = true;
            this.IncreaseleftMargin.Click += new System.EventHandler(this.IncreaseleftMargin_Click);
            // 
            // ReduceleftMargin
            // 
            this.ReduceleftMargin.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.ReduceleftMargin.BackgroundImageDown = null;
            this.ReduceleftMargin.BackgroundImageUp = null;
            this.ReduceleftMargin.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.ReduceleftMargin.FontSize = belbebex.ui.metro.ButtonFontSize.Tall;
            this.ReduceleftMargin.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.ReduceleftMargin.ForeColor = System.Drawing.Color.White;
            this.ReduceleftMargin.IsChecked = false;
            this.ReduceleftMargin.IsNewButton = true;
            this.ReduceleftMargin.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.ReduceleftMargin.IsShowBottomLine = false;
            this.ReduceleftMargin.Location = new System.Drawing.Point(207, 294);
            this.ReduceleftMargin.Name = "ReduceleftMargin";
            this.ReduceleftMargin.Size = new System.Drawing.Size(25, 24);
            this.ReduceleftMargin.TabIndex = 57;
            this.ReduceleftMargin.Text = "-";
            this.ReduceleftMargin.UseCustomBackColor = true;
            this.ReduceleftMargin.UseCustomForeColor = true;
            this.ReduceleftMargin.Click += new System.EventHandler(this.ReduceleftMargin_Click);
            // 
            // Letf
            // 
            this.Letf.AutoSize = true;
            this.Letf.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.Letf.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.Letf.Location = new System.Drawing.Point(69, 294);
            this.Letf.Name = "Letf";
            this.Letf.Size = new System.Drawing.Size(0, 0);
            this.Letf.TabIndex = 51;
            // 
            // btnNoPrice
            // 
            this.btnNoPrice.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnNoPrice.BackgroundImageDown = null;
            this.btnNoPrice.BackgroundImageUp = null;
            this.btnNoPrice.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnNoPrice.FontSize = belbebex.ui.metro.ButtonFontSize.Tall;
            this.btnNoPrice.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnNoPrice.ForeColor = System.Drawing.Color.White;
            this.btnNoPrice.IsChecked = false;
            this.btnNoPrice.IsNewButton = true;
            this.btnNoPrice.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnNoPrice.IsShowBottomLine = false;
            this.btnNoPrice.Location = new System.Drawing.Point(291, 186);
            this.btnNoPrice.Name = "btnNoPrice";
            this.btnNoPrice.Size = new System.Drawing.Size(86, 24);
            this.btnNoPrice.TabIndex = 50;
            this.btnNoPrice.Text = "否";
            this.btnNoPrice.UseCustomBackColor = true;
            this.btnNoPrice.UseCustomForeColor = true;
            this.btnNoPrice.UseSelectable = true;
            this.btnNoPrice.Visible = false;
            this.btnNoPrice.Click += new System.EventHandler(this.btnNoPrice_Click);
            // 
            // btnNo
            // 
            this.btnNo.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnNo.BackgroundImageDown = null;
            this.btnNo.BackgroundImageUp = null;
            this.btnNo.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnNo.FontSize = belbebex.ui.metro.ButtonFontSize.Tall;
            this.btnNo.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnNo.ForeColor = System.Drawing.Color.White;
            this.btnNo.IsChecked = false;
            this.btnNo.IsNewButton = true;
            this.btnNo.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnNo.IsShowBottomLine = false;
            this.btnNo.Location = new System.Drawing.Point(177, 133);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(86, 24);
            this.btnNo.TabIndex = 50;
            this.btnNo.Text = "票据打印";
            this.btnNo.UseCustomBackColor = true;
            this.btnNo.UseCustomForeColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnIsPrice
            // 
            this.btnIsPrice.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnIsPrice.BackgroundImageDown = null;
            this.btnIsPrice.BackgroundImageUp = null;
            this.btnIsPrice.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnIsPrice.FontSize = belbebex.ui.metro.ButtonFontSize.Tall;
            this.btnIsPrice.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnIsPrice.ForeColor = System.Drawing.Color.White;
            this.btnIsPrice.IsChecked = false;
            this.btnIsPrice.IsNewButton = true;
            this.btnIsPrice.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnIsPrice.IsShowBottomLine = false;
            this.btnIsPrice.Location = new System.Drawing.Point(177, 186);
            this.btnIsPrice.Name = "btnIsPrice";
            this.btnIsPrice.Size = new System.Drawing.Size(86, 24);
            this.btnIsPrice.TabIndex = 49;
            this.btnIsPrice.Text = "是";
            this.btnIsPrice.UseCustomBackColor = true;
            this.btnIsPrice.UseCustomForeColor = true;
            this.btnIsPrice.UseSelectable = true;
            this.btnIsPrice.Visible = false;
            this.btnIsPrice.Click += new System.EventHandler(this.btnIsPrice_Click);
            // 
            // btnIs
            // 
            this.btnIs.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnIs.BackgroundImageDown = null;
            this.btnIs.BackgroundImageUp = null;
            this.btnIs.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnIs.FontSize = belbebex.ui.metro.ButtonFontSize.Tall;
            this.btnIs.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnIs.ForeColor = System.Drawing.Color.White;
            this.btnIs.IsChecked = false;
            this.btnIs.IsNewButton = true;
            this.btnIs.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnIs.IsShowBottomLine = false;
            this.btnIs.Location = new System.Drawing.Point(291, 133);
            this.btnIs.Name = "btnIs";
            this.btnIs.Size = new System.Drawing.Size(86, 24);
            this.btnIs.TabIndex = 49;
            this.btnIs.Text = "标签打印";
            this.btnIs.UseCustomBackColor = true;
            this.btnIs.UseCustomForeColor = true;
            this.btnIs.Click += new System.EventHandler(this.btnIs_Click);
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(51, 133);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(100, 24);
            this.metroLabel2.TabIndex = 48;
            this.metroLabel2.Text = "打印类型：";
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(178, 81);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(200, 29);
            this.metroLabel1.TabIndex = 47;
            this.metroLabel1.Text = "metroLabel1";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // btn80
            // 
            this.btn80.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btn80.BackgroundImageDown = null;
            this.btn80.BackgroundImageUp = null;
            this.btn80.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btn80.FontSize = belbebex.ui.metro.ButtonFontSize.Tall;
            this.btn80.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btn80.ForeColor = System.Drawing.Color.White;
            this.btn80.IsChecked = false;
            this.btn80.IsNewButton = true;
            this.btn80.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btn80.IsShowBottomLine = false;
            this.btn80.Location = new System.Drawing.Point(323, 238);
            this.btn80.Name = "btn80";
            this.btn80.Size = new System.Drawing.Size(86, 24);
            this.btn80.TabIndex = 46;
            this.btn80.Text = "80mm";
            this.btn80.UseCustomBackColor = true;
            this.btn80.UseCustomForeColor = true;
            this.btn80.UseSelectable = true;
            this.btn80.Click += new System.EventHandler(this.btn80_Click);
            // 
            // btn58
            // 
            this.btn58.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btn58.BackgroundImageDown = null;
            this.btn58.BackgroundImageUp = null;
            this.btn58.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btn58.FontSize = belbebex.ui.metro.ButtonFontSize.Tall;
            this.btn58.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btn58.ForeColor = System.Drawing.Color.White;
            this.btn58.IsChecked = false;
            this.btn58.IsNewButton = true;
            this.btn58.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btn58.IsShowBottomLine = false;
            this.btn58.Location = new System.Drawing.Point(142, 238);
            this.btn58.Name = "btn58";
            this.btn58.Size = new System.Drawing.Size(85, 24);
            this.btn58.TabIndex = 45;
            this.btn58.Text = "58mm";
            this.btn58.UseCustomBackColor = true;
            this.btn58.UseCustomForeColor = true;
            this.btn58.UseSelectable = true;
            this.btn58.Click += new System.EventHandler(this.btn58_Click);
            // 
            // labelprice
            // 
            this.labelprice.AutoSize = true;
            this.labelprice.BackColor = System.Drawing.Color.Transparent;
            this.labelprice.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labelprice.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labelprice.ForeColor = System.Drawing.Color.White;
            this.labelprice.Location = new System.Drawing.Point(16, 186);
            this.labelprice.Name = "labelprice";
            this.labelprice.Size = new System.Drawing.Size(136, 24);
            this.labelprice.TabIndex = 44;
            this.labelprice.Text = "是否打印价格：";
            this.labelprice.UseCustomBackColor = true;
            this.labelprice.UseCustomForeColor = true;
            this.labelprice.Visible = false;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.Location = new System.Drawing.Point(51, 238);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(100, 24);
            this.metroLabel5.TabIndex = 44;
            this.metroLabel5.Text = "纸张规格：";
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel6.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.Location = new System.Drawing.Point(36, 81);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(118, 24);
            this.metroLabel6.TabIndex = 41;
            this.metroLabel6.Text = "打印机名称：";
            this.metroLabel6.UseCustomBackColor = true;
            this.metroLabel6.UseCustomForeColor = true;
            // 
            // metroleft
            // 
            this.metroleft.AutoSize = true;
            this.metroleft.BackColor = System.Drawing.Color.Transparent;
            this.metroleft.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroleft.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroleft.ForeColor = System.Drawing.Color.White;
            this.metroleft.Location = new System.Drawing.Point(69, 294);
            this.metroleft.Name = "metroleft";
            this.metroleft.Size = new System.Drawing.Size(82, 24);
            this.metroleft.TabIndex = 61;
            this.metroleft.Text = "左边距：";
            this.metroleft.UseCustomBackColor = true;
            this.metroleft.UseCustomForeColor = true;
            // 
            // btn4060
            // 
            this.btn4060.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btn4060.BackgroundImageDown = null;
            this.btn4060.BackgroundImageUp = null;
            this.btn4060.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btn4060.FontSize = belbebex.ui.metro.ButtonFontSize.Tall;
            this.btn4060.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btn4060.ForeColor = System.Drawing.Color.White;
            this.btn4060.IsChecked = false;
            this.btn4060.IsNewButton = true;
            this.btn4060.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btn4060.IsShowBottomLine = false;
            this.btn4060.Location = new System.Drawing.Point(232, 238);
            this.btn4060.Name = "btn4060";
            this.btn4060.Size = new System.Drawing.Size(86, 24);
            this.btn4060.TabIndex = 66;
            this.btn4060.Text = "40*60mm";
            this.btn4060.UseCustomBackColor = true;
            this.btn4060.UseCustomForeColor = true;
            this.btn4060.UseSelectable = true;
            this.btn4060.Visible = false;
            this.btn4060.Click += new System.EventHandler(this.btn4060_Click);
            // 
            // NewEditDriveConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(420, 675);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.newBackGroundPanel1);
            this.Controls.Add(this.timeShowLbl);
            this.Controls.Add(this.RemarkShowTxt2);
            this.Controls.Add(this.RemarkShowTxt1);
            this.Controls.Add(this.ShopNameShowTxt);
            this.Controls.Add(this.RemarkCheckBox2);
            this.Controls.Add(this.RemarkCheckBox1);
            this.Controls.Add(this.TimeCheckBox);
            this.Controls.Add(this.ShopNameCheckBox);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.bottonRow);
            this.Controls.Add(this.bottonRowplus);
            this.Controls.Add(this.bottonRowMinus);
            this.Controls.Add(this.theTopLine);
            this.Controls.Add(this.leftMargin);
            this.Controls.Add(this.IncreaseleftMargin);
            this.Controls.Add(this.ReduceleftMargin);
            this.Controls.Add(this.Letf);
            this.Controls.Add(this.btnNoPrice);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnIsPrice);
            this.Controls.Add(this.btnIs);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.btn80);
            this.Controls.Add(this.btn58);
            this.Controls.Add(this.labelprice);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.metroleft);
            this.Controls.Add(this.btn4060);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "NewEditDriveConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改驱动打印设置";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditDriveConfig_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private belbebex.ui.metro.Controls.MetroLabel metroLabel6;
        private belbebex.pos.ui.Controls.ImageButton btn80;
        private belbebex.pos.ui.Controls.ImageButton btn58;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel5;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
        private belbebex.pos.ui.Controls.ImageButton btnNo;
        private belbebex.pos.ui.Controls.ImageButton btnIs;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel2;
        private belbebex.ui.metro.Controls.MetroLabel Letf;
        private belbebex.pos.ui.Controls.ImageButton ReduceleftMargin;
        private belbebex.pos.ui.Controls.ImageButton IncreaseleftMargin;
        public belbebex.ui.metro.Controls.MetroLabel leftMargin;
        private belbebex.ui.metro.Controls.MetroLabel metroleft;
        private belbebex.ui.metro.Controls.MetroLabel theTopLine;
        public belbebex.ui.metro.Controls.MetroLabel bottonRow;
        private belbebex.pos.ui.Controls.ImageButton bottonRowplus;
        private belbebex.pos.ui.Controls.ImageButton bottonRowMinus;
        private belbebex.pos.ui.Controls.ImageButton btn4060;
        private belbebex.ui.metro.Controls.MetroLabel labelprice;
        private belbebex.pos.ui.Controls.ImageButton btnIsPrice;
        private belbebex.pos.ui.Controls.ImageButton btnNoPrice;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel3;
        private belbebex.ui.metro.Controls.MetroCheckBox ShopNameCheckBox;
        private belbebex.ui.metro.Controls.MetroCheckBox TimeCheckBox;
        private belbebex.ui.metro.Controls.MetroCheckBox RemarkCheckBox1;
        private belbebex.ui.metro.Controls.MetroCheckBox RemarkCheckBox2;
        private belbebex.ui.metro.Controls.MetroTextBox ShopNameShowTxt;
        private belbebex.ui.metro.Controls.MetroTextBox RemarkShowTxt1;
        private belbebex.ui.metro.Controls.MetroTextBox RemarkShowTxt2;
        private belbebex.ui.metro.Controls.MetroLabel timeShowLbl;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel1;
        private belbebex.pos.ui.Controls.ImageButton btnCancel;
        private belbebex.pos.ui.Controls.ImageButton btnOK;
    }
}
