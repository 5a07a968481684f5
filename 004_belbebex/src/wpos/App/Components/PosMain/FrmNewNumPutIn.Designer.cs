namespace belbebex.wpos.App.Components.PosMain
{
    partial class FrmNewNumPutIn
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
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.txt = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.keyBoardWidget1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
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
            this.newBackGroundPanel1.Size = new System.Drawing.Size(388, 52);
            this.newBackGroundPanel1.TabIndex = 5;
            // 
            // lbltitile
            // 
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(250, 25);
            this.lbltitile.TabIndex = 3;
            this.lbltitile.Text = "单品备注";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(388, 52);
            this.moveFormLabel1.TabIndex = 4;
            this.moveFormLabel1.Tag = "2";
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt
            // 
            this.txt.BackColor = System.Drawing.Color.Transparent;
            this.txt.ConerRadius = 10;
            this.txt.DecimalPlaces = 2;
            this.txt.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txt.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txt.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txt.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txt.IconText = null;
            this.txt.IsAllowShowRect = true;
            this.txt.IsNegatice = false;
            this.txt.IsRadius = true;
            this.txt.IsShowIcon = false;
            this.txt.IsShowRect = true;
            this.txt.IsThemeTxt = true;
            this.txt.Location = new System.Drawing.Point(20, 59);
            this.txt.Margin = new System.Windows.Forms.Padding(4);
            this.txt.MaxLength = 32767;
            this.txt.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt.MinValue = decimal.MinValue;
            this.txt.Name = "txt";
            this.txt.Padding = new System.Windows.Forms.Padding(7);
            this.txt.PasswordChar = '\0';
            this.txt.PromptColor = System.Drawing.Color.Gray;
            this.txt.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt.PromptText = "";
            this.txt.ReadOnly = false;
            this.txt.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txt.RectWidth = 1;
            this.txt.SelectionStart = 0;
            this.txt.Size = new System.Drawing.Size(349, 35);
            this.txt.TabIndex = 1;
            this.txt.Tag = "0";
            this.txt.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txt.TxtContent = "";
            this.txt.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txt.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txt.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.txt.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.metroTextBox1_KeyDown);
            // 
            // keyBoardWidget1
            // 
            this.keyBoardWidget1.BackColor = System.Drawing.Color.Transparent;
            this.keyBoardWidget1.EnabledCancelAndOKButton = true;
            this.keyBoardWidget1.EnabledDecimalPoint = true;
            this.keyBoardWidget1.EnterButtonText = "确定";
            this.keyBoardWidget1.Location = new System.Drawing.Point(17, 107);
            this.keyBoardWidget1.Name = "keyBoardWidget1";
            this.keyBoardWidget1.Size = new System.Drawing.Size(352, 291);
            this.keyBoardWidget1.TabIndex = 13;
            this.keyBoardWidget1.TabStop = false;
            this.keyBoardWidget1.CancelButtonClicked += new System.EventHandler<System.EventArgs>(this.keyBoardWidget1_ClearButtonClicked);
            // 
            // FrmNewNumPutIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(388, 416);
            this.Controls.Add(this.keyBoardWidget1);
            this.Controls.Add(this.txt);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewNumPutIn";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewNumPutIn";
            this.Shown += new System.EventHandler(this.FrmNewNumPutIn_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNumPutIn_KeyDown);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txt;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget keyBoardWidget1;
    }
}
