namespace belbebex.wpos.App.POS.PosConfig
{
    partial class NewFrmMeiTuanOpen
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
            this.lblState = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblInfo = new belbebex.ui.metro.Controls.MetroLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(520, 50);
            this.moveLbl.Size = new System.Drawing.Size(520, 50);
            this.moveLbl.Text = "美团";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(260, 8);
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(76, 8);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 300);
            this.pnlBottom.Size = new System.Drawing.Size(520, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pictureBox1);
            this.pnlBody.Controls.Add(this.metroLabel1);
            this.pnlBody.Controls.Add(this.lblInfo);
            this.pnlBody.Controls.Add(this.lblState);
            this.pnlBody.Size = new System.Drawing.Size(520, 250);
            // 
            // lblState
            // 
            this.lblState.BackColor = System.Drawing.Color.Transparent;
            this.lblState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.lblState.ForeColor = System.Drawing.Color.White;
            this.lblState.Location = new System.Drawing.Point(260, 34);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(164, 25);
            this.lblState.Style = belbebex.ui.metro.MetroColorStyle.Blue;
            this.lblState.TabIndex = 0;
            this.lblState.Text = "开通状态：已开通";
            this.lblState.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.lblState.UseCustomBackColor = true;
            this.lblState.UseCustomForeColor = true;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.lblInfo.ForeColor = System.Drawing.Color.White;
            this.lblInfo.Location = new System.Drawing.Point(24, 165);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(444, 50);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "现在请在后台支付管理设置中创建一个团购支付方式，\r\n然后在收银页面使用它，即可验证美团券";
            this.lblInfo.UseCustomBackColor = true;
            this.lblInfo.UseCustomForeColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::Properties.Resources.新美团logo;
            this.pictureBox1.Location = new System.Drawing.Point(4, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(140, 85);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Large;
            this.metroLabel1.ForeColor = System.Drawing.Color.Red;
            this.metroLabel1.Location = new System.Drawing.Point(24, 91);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(423, 64);
            this.metroLabel1.TabIndex = 4;
            this.metroLabel1.Text = "美团团购需要IE10及以上版本!若您的机\r\n器IE浏览器版本低于10，请升级！";
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // NewFrmMeiTuanOpen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 380);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewFrmMeiTuanOpen";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMeiTuanOpen_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.ui.metro.Controls.MetroLabel lblState;
        private belbebex.ui.metro.Controls.MetroLabel lblInfo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
    }
}
