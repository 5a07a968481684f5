using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.Properties;
namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class NewActivateProduct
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
            this.metroPanel6 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroTextBox5 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroTextBox4 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroTextBox3 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroTextBox2 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroTextBox1 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel4 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel6 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel5 = new belbebex.ui.metro.Controls.MetroLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.btnOk = new belbebex.pos.ui.Controls.ImageButton();
            this.metroPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.newBackGroundPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel6
            // 
            this.metroPanel6.BackColor = System.Drawing.Color.Black;
            this.metroPanel6.Controls.Add(this.metroTextBox5);
            this.metroPanel6.Controls.Add(this.metroTextBox4);
            this.metroPanel6.Controls.Add(this.metroTextBox3);
            this.metroPanel6.Controls.Add(this.metroTextBox2);
            this.metroPanel6.Controls.Add(this.metroTextBox1);
            this.metroPanel6.Controls.Add(this.metroLabel1);
            this.metroPanel6.Controls.Add(this.metroLabel2);
            this.metroPanel6.Controls.Add(this.metroLabel3);
            this.metroPanel6.Controls.Add(this.metroLabel4);
            this.metroPanel6.Controls.Add(this.metroLabel6);
            this.metroPanel6.Controls.Add(this.metroLabel5);
            this.metroPanel6.Controls.Add(this.pictureBox1);
            this.metroPanel6.ForeColor = System.Drawing.Color.White;
            this.metroPanel6.HorizontalScrollbarBarColor = true;
            this.metroPanel6.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel6.HorizontalScrollbarSize = 10;
            this.metroPanel6.Location = new System.Drawing.Point(16, 69);
            this.metroPanel6.Name = "metroPanel6";
            this.metroPanel6.Size = new System.Drawing.Size(572, 135);
            this.metroPanel6.TabIndex = 51;
            this.metroPanel6.UseCustomBackColor = true;
            this.metroPanel6.UseCustomForeColor = true;
            this.metroPanel6.VerticalScrollbarBarColor = true;
            this.metroPanel6.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel6.VerticalScrollbarSize = 10;
            // 
            // metroTextBox5
            // 
            this.metroTextBox5.BackColor = System.Drawing.Color.Transparent;
            this.metroTextBox5.ConerRadius = 20;
            this.metroTextBox5.DecimalPlaces = 2;
            this.metroTextBox5.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.metroTextBox5.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroTextBox5.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.metroTextBox5.IconText = null;
            this.metroTextBox5.IsAllowShowRect = true;
            this.metroTextBox5.IsNegatice = false;
            this.metroTextBox5.IsRadius = true;
            this.metroTextBox5.IsShowIcon = false;
            this.metroTextBox5.IsShowRect = true;
            this.metroTextBox5.IsThemeTxt = true;
            this.metroTextBox5.Location = new System.Drawing.Point(457, 38);
            this.metroTextBox5.MaxLength = 32767;
            this.metroTextBox5.MaxValue = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
            this.metroTextBox5.MinValue = (new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648}));
            this.metroTextBox5.Name = "metroTextBox5";
            this.metroTextBox5.Padding = new System.Windows.Forms.Padding(5);
            this.metroTextBox5.PasswordChar = '\0';
            this.metroTextBox5.PromptColor = System.Drawing.Color.Gray;
            this.metroTextBox5.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroTextBox5.PromptText = "";
            this.metroTextBox5.ReadOnly = false;
            this.metroTextBox5.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.metroTextBox5.RectWidth = 1;
            this.metroTextBox5.SelectionStart = 0;
            this.metroTextBox5.Size = new System.Drawing.Size(79, 36);
            this.metroTextBox5.TabIndex = 54;
            this.metroTextBox5.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.metroTextBox5.TxtContent = "";
            this.metroTextBox5.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.metroTextBox5.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroTextBox5.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.metroTextBox5.TextBoxExChanged += new System.EventHandler(this.metroTextBox1_TextChanged);
            this.metroTextBox5.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.metroTextBox1_KeyDown);
            this.metroTextBox5.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.metroTextBox5_KeyPress);
            // 
            // metroTextBox4
            // 
            this.metroTextBox4.BackColor = System.Drawing.Color.Transparent;
            this.metroTextBox4.ConerRadius = 20;
            this.metroTextBox4.DecimalPlaces = 2;
            this.metroTextBox4.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.metroTextBox4.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroTextBox4.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.metroTextBox4.IconText = null;
            this.metroTextBox4.IsAllowShowRect = true;
            this.metroTextBox4.IsNegatice = false;
            this.metroTextBox4.IsRadius = true;
            this.metroTextBox4.IsShowIcon = false;
            this.metroTextBox4.IsShowRect = true;
            this.metroTextBox4.IsThemeTxt = true;
            this.metroTextBox4.Location = new System.Drawing.Point(362, 38);
            this.metroTextBox4.MaxLength = 32767;
            this.metroTextBox4.MaxValue = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
            this.metroTextBox4.MinValue = (new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648}));
            this.metroTextBox4.Name = "metroTextBox4";
            this.metroTextBox4.Padding = new System.Windows.Forms.Padding(5);
            this.metroTextBox4.PasswordChar = '\0';
            this.metroTextBox4.PromptColor = System.Drawing.Color.Gray;
            this.metroTextBox4.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroTextBox4.PromptText = "";
            this.metroTextBox4.ReadOnly = false;
            this.metroTextBox4.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.metroTextBox4.RectWidth = 1;
            this.metroTextBox4.SelectionStart = 0;
            this.metroTextBox4.Size = new System.Drawing.Size(79, 36);
            this.metroTextBox4.TabIndex = 53;
            this.metroTextBox4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.metroTextBox4.TxtContent = "";
            this.metroTextBox4.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.metroTextBox4.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroTextBox4.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.metroTextBox4.TextBoxExChanged += new System.EventHandler(this.metroTextBox1_TextChanged);
            this.metroTextBox4.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.metroTextBox1_KeyDown);
            this.metroTextBox4.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.metroTextBox4_KeyPress);
            // 
            // metroTextBox3
            // 
            this.metroTextBox3.BackColor = System.Drawing.Color.Transparent;
            this.metroTextBox3.ConerRadius = 20;
            this.metroTextBox3.DecimalPlaces = 2;
            this.metroTextBox3.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.metroTextBox3.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroTextBox3.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.metroTextBox3.IconText = null;
            this.metroTextBox3.IsAllowShowRect = true;
            this.metroTextBox3.IsNegatice = false;
            this.metroTextBox3.IsRadius = true;
            this.metroTextBox3.IsShowIcon = false;
            this.metroTextBox3.IsShowRect = true;
            this.metroTextBox3.IsThemeTxt = true;
            this.metroTextBox3.Location = new System.Drawing.Point(267, 38);
            this.metroTextBox3.MaxLength = 32767;
            this.metroTextBox3.MaxValue = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
            this.metroTextBox3.MinValue = (new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648}));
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
            this.metroTextBox3.Size = new System.Drawing.Size(79, 36);
            this.metroTextBox3.TabIndex = 52;
            this.metroTextBox3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.metroTextBox3.TxtContent = "";
            this.metroTextBox3.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.metroTextBox3.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroTextBox3.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.metroTextBox3.TextBoxExChanged += new System.EventHandler(this.metroTextBox1_TextChanged);
            this.metroTextBox3.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.metroTextBox1_KeyDown);
            this.metroTextBox3.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.metroTextBox3_KeyPress);
            // 
            // metroTextBox2
            // 
            this.metroTextBox2.BackColor = System.Drawing.Color.Transparent;
            this.metroTextBox2.ConerRadius = 20;
            this.metroTextBox2.DecimalPlaces = 2;
            this.metroTextBox2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.metroTextBox2.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroTextBox2.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.metroTextBox2.IconText = null;
            this.metroTextBox2.IsAllowShowRect = true;
            this.metroTextBox2.IsNegatice = false;
            this.metroTextBox2.IsRadius = true;
            this.metroTextBox2.IsShowIcon = false;
            this.metroTextBox2.IsShowRect = true;
            this.metroTextBox2.IsThemeTxt = true;
            this.metroTextBox2.Location = new System.Drawing.Point(172, 38);
            this.metroTextBox2.MaxLength = 32767;
            this.metroTextBox2.MaxValue = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
            this.metroTextBox2.MinValue = (new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648}));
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
            this.metroTextBox2.Size = new System.Drawing.Size(79, 36);
            this.metroTextBox2.TabIndex = 52;
            this.metroTextBox2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.metroTextBox2.TxtContent = "";
            this.metroTextBox2.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.metroTextBox2.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroTextBox2.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.metroTextBox2.TextBoxExChanged += new System.EventHandler(this.metroTextBox1_TextChanged);
            this.metroTextBox2.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.metroTextBox1_KeyDown);
            this.metroTextBox2.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.metroTextBox2_KeyPress);
            // 
            // metroTextBox1
            // 
            this.metroTextBox1.BackColor = System.Drawing.Color.Transparent;
            this.metroTextBox1.ConerRadius = 20;
            this.metroTextBox1.DecimalPlaces = 2;
            this.metroTextBox1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.metroTextBox1.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroTextBox1.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.metroTextBox1.IconText = null;
            this.metroTextBox1.IsAllowShowRect = true;
            this.metroTextBox1.IsNegatice = false;
            this.metroTextBox1.IsRadius = true;
            this.metroTextBox1.IsShowIcon = false;
            this.metroTextBox1.IsShowRect = true;
            this.metroTextBox1.IsThemeTxt = true;
            this.metroTextBox1.Location = new System.Drawing.Point(77, 38);
            this.metroTextBox1.MaxLength = 32767;
            this.metroTextBox1.MaxValue = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
            this.metroTextBox1.MinValue = (new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648}));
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
            this.metroTextBox1.Size = new System.Drawing.Size(79, 36);
            this.metroTextBox1.TabIndex = 51;
            this.metroTextBox1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.metroTextBox1.TxtContent = "";
            this.metroTextBox1.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.metroTextBox1.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroTextBox1.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.metroTextBox1.TextBoxExChanged += new System.EventHandler(this.metroTextBox1_TextChanged);
            this.metroTextBox1.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.metroTextBox1_KeyDown);
            this.metroTextBox1.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.metroTextBox1_KeyPress);
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Medium;
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(3, 34);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(72, 41);
            this.metroLabel1.TabIndex = 7;
            this.metroLabel1.Text = "激活码：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            this.metroLabel1.WrapToLine = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.metroLabel2.Location = new System.Drawing.Point(143, 42);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(18, 24);
            this.metroLabel2.TabIndex = 16;
            this.metroLabel2.Text = "-";
            this.metroLabel2.UseCustomBackColor = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.metroLabel3.Location = new System.Drawing.Point(239, 42);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(18, 24);
            this.metroLabel3.TabIndex = 18;
            this.metroLabel3.Text = "-";
            this.metroLabel3.UseCustomBackColor = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel4.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.metroLabel4.Location = new System.Drawing.Point(335, 42);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(18, 24);
            this.metroLabel4.TabIndex = 20;
            this.metroLabel4.Text = "-";
            this.metroLabel4.UseCustomBackColor = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.BackColor = System.Drawing.Color.Black;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel6.FontSize = belbebex.ui.metro.LabelFontSize.Font4;
            this.metroLabel6.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.Location = new System.Drawing.Point(110, 91);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(434, 24);
            this.metroLabel6.TabIndex = 25;
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel6.UseCustomBackColor = true;
            this.metroLabel6.UseCustomForeColor = true;
            this.metroLabel6.WrapToLine = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel5.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.metroLabel5.Location = new System.Drawing.Point(433, 42);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(18, 24);
            this.metroLabel5.TabIndex = 22;
            this.metroLabel5.Text = "-";
            this.metroLabel5.UseCustomBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(538, 41);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 30);
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.lbltitile.Location = new System.Drawing.Point(18, 15);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(82, 24);
            this.lbltitile.TabIndex = 4;
            this.lbltitile.Text = "产品续费";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.btnOk);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 215);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(602, 86);
            this.newBackGroundPanel3.TabIndex = 3;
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
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(119, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 62);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnCancel.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版确定按钮默认;
            this.btnOk.BackgroundImageDown = null;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOk.BackgroundImageUp = null;
            this.btnOk.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOk.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsChecked = false;
            this.btnOk.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOk.IsShowBottomLine = false;
            this.btnOk.Location = new System.Drawing.Point(310, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(117, 62);
            this.btnOk.TabIndex = 27;
            this.btnOk.Tag = " ";
            this.btnOk.Text = "确定";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.UseSelectable = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.MouseEnter += new System.EventHandler(this.Btn_PayMouseMove);
            this.btnOk.MouseLeave += new System.EventHandler(this.Btn_PayMouseLeave);
            // 
            // NewActivateProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(41)))), ((int)(((byte)(57)))));
            this.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(602, 301);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel6);
            this.Controls.Add(this.lbltitile);
            this.Controls.Add(this.newBackGroundPanel3);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "NewActivateProduct";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewConfimDialog";
            this.metroPanel6.ResumeLayout(false);
            this.metroPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.newBackGroundPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private NewBackGroundPanel newBackGroundPanel3;
        public ImageButton btnOk;
        public ImageButton btnCancel;
        public MetroLabel lbltitile;
        public MetroLabel metroLabel1;
        private PictureBox pictureBox1;
        private MetroLabel metroLabel5;
        private MetroLabel metroLabel4;
        private MetroLabel metroLabel3;
        private MetroLabel metroLabel2;
        public MetroLabel metroLabel6;
        private MetroPanel metroPanel6;
        public RadiusTextBoxEx metroTextBox4;
        public RadiusTextBoxEx metroTextBox3;
        public RadiusTextBoxEx metroTextBox2;
        public RadiusTextBoxEx metroTextBox1;
        public RadiusTextBoxEx metroTextBox5;
    }
}
