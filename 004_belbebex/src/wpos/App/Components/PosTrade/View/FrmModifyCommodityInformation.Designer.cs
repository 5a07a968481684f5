namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class FrmModifyCommodityInformation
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
            this.newKeyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.NewKeyCodeSaleNewView();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.txtbox = new belbebex.ui.metro.Controls.MetroTextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.newBackGroundPanel1.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newKeyCodeSaleNewView1
            // 
            this.newKeyCodeSaleNewView1.BackColor = System.Drawing.Color.Transparent;
            this.newKeyCodeSaleNewView1.Location = new System.Drawing.Point(16, 133);
            this.newKeyCodeSaleNewView1.Name = "newKeyCodeSaleNewView1";
            this.newKeyCodeSaleNewView1.Size = new System.Drawing.Size(357, 283);
            this.newKeyCodeSaleNewView1.TabIndex = 2;
            this.newKeyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.newKeyCodeSaleNewView1.ClearButtonClicked += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.newKeyCodeSaleNewView1.CancelButtonClicked += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.newKeyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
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
            this.newBackGroundPanel1.Size = new System.Drawing.Size(390, 52);
            this.newBackGroundPanel1.TabIndex = 21;
            // 
            // lbltitile
            // 
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(25, 17);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(193, 25);
            this.lbltitile.TabIndex = 5;
            this.lbltitile.Text = "改数";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(390, 52);
            this.moveFormLabel1.TabIndex = 4;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.metroPanel1.BackgroundImage = Properties.Resources.新版改数输入框背景;
            this.metroPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel1.Controls.Add(this.txtbox);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(19, 58);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(350, 72);
            this.metroPanel1.TabIndex = 2;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // txtbox
            // 
            this.txtbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtbox.FontSize = belbebex.ui.metro.TextBoxFontSize.Medium;
            this.txtbox.ForeColor = System.Drawing.Color.White;
            this.txtbox.IsNumOnly = true;
            this.txtbox.Lines = new string[0];
            this.txtbox.Location = new System.Drawing.Point(25, 21);
            this.txtbox.MaxLength = 32767;
            this.txtbox.Name = "txtbox";
            this.txtbox.PasswordChar = '\0';
            this.txtbox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtbox.SelectedText = "";
            this.txtbox.SelectionLength = 0;
            this.txtbox.SelectionStart = 0;
            this.txtbox.Size = new System.Drawing.Size(300, 30);
            this.txtbox.TabIndex = 81;
            this.txtbox.UseCustomBackColor = true;
            this.txtbox.UseCustomForeColor = true;
            this.txtbox.UseSelectable = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(107, 150);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(84, 21);
            this.textBox1.TabIndex = 80;
            this.textBox1.Visible = false;
            // 
            // FrmModifyCommodityInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(41)))), ((int)(((byte)(57)))));
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(390, 428);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.newKeyCodeSaleNewView1);
            this.Controls.Add(this.newBackGroundPanel1);
            this.Controls.Add(this.textBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmModifyCommodityInformation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmModifyCommodityInformation";
            this.Shown += new System.EventHandler(this.FrmModifyCommodityInformation_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmModifyCommodityInformation_KeyDown);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private belbebex.wpos.App.Components.PosKeyBoard.NewKeyCodeSaleNewView newKeyCodeSaleNewView1;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel1;
        private System.Windows.Forms.TextBox textBox1;
        public belbebex.ui.metro.Controls.MetroTextBox txtbox;
    }
}
