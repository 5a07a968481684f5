using belbebex.ui.metro.Controls;
namespace belbebex.wpos.App.POS.PosConfig
{
    partial class NewFrmMeiTuanClose
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFrmMeiTuanClose));
            this.lblState = new belbebex.ui.metro.Controls.MetroLabel();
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
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(520, 50);
            this.moveLbl.Text = "美团团购";
            // 
            // btnOK
            // 
            this.btnOK.BtnText = "开通引导";
            this.btnOK.Location = new System.Drawing.Point(260, 8);
            this.btnOK.BtnClick += new System.EventHandler(this.btnOpen_Click);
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
            this.pnlBody.Controls.Add(this.metroLabel1);
            this.pnlBody.Controls.Add(this.lblState);
            this.pnlBody.Controls.Add(this.pictureBox1);
            this.pnlBody.Size = new System.Drawing.Size(520, 250);
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.BackColor = System.Drawing.Color.Transparent;
            this.lblState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.lblState.ForeColor = System.Drawing.Color.White;
            this.lblState.Location = new System.Drawing.Point(245, 33);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(156, 25);
            this.lblState.TabIndex = 0;
            this.lblState.Text = "开通状态：未开通";
            this.lblState.UseCustomBackColor = true;
            this.lblState.UseCustomForeColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Properties.Resources.新美团logo;
            this.pictureBox1.Location = new System.Drawing.Point(1, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(140, 85);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Medium;
            this.metroLabel1.ForeColor = System.Drawing.Color.Red;
            this.metroLabel1.Location = new System.Drawing.Point(49, 110);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(423, 64);
            this.metroLabel1.TabIndex = 5;
            this.metroLabel1.Text = "美团团购需要IE10及以上版本!若您的机\r\n器IE浏览器版本低于10，请升级！";
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // NewFrmMeiTuanClose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 380);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewFrmMeiTuanClose";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMeiTuanClose_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroLabel lblState;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroLabel metroLabel1;

    }
}
