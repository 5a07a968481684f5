namespace belbebex.wpos.App.Components.PosPayOut.View
{
    partial class FrmJHTGChooseProd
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
            this.metroButton2 = new belbebex.pos.ui.Controls.ImageButton();
            this.controlBase1 = new belbebex.pos.ui.UserControls.ControlBase();
            this.lblCnt = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.controlBase2 = new belbebex.pos.ui.UserControls.ControlBase();
            this.lblProdCnt = new System.Windows.Forms.Label();
            this.lblPodName = new System.Windows.Forms.Label();
            this.lblMaxTip = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.controlBase1.SuspendLayout();
            this.controlBase2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.metroButton2);
            this.pnlTop.Size = new System.Drawing.Size(435, 50);
            this.pnlTop.Controls.SetChildIndex(this.moveLbl, 0);
            this.pnlTop.Controls.SetChildIndex(this.metroButton2, 0);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(435, 50);
            this.moveLbl.Text = "团购券核销";
            // 
            // btnOK
            // 
            this.btnOK.BtnText = "验券并加购";
            this.btnOK.Location = new System.Drawing.Point(-3924, 14);
            this.btnOK.Size = new System.Drawing.Size(184, 49);
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(-4316, 86);
            this.btnCancel.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 288);
            this.pnlBottom.Size = new System.Drawing.Size(435, 74);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.controlBase2);
            this.pnlBody.Controls.Add(this.label1);
            this.pnlBody.Controls.Add(this.controlBase1);
            this.pnlBody.Size = new System.Drawing.Size(435, 238);
            // 
            // metroButton2
            // 
            this.metroButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroButton2.BackColor = System.Drawing.Color.Transparent;
            this.metroButton2.BackgroundImage = Properties.Resources.新版标题栏图标交班;
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.metroButton2.FontSize = belbebex.ui.metro.ButtonFontSize.Tall;
            this.metroButton2.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.metroButton2.IsChecked = false;
            this.metroButton2.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton2.IsShowBottomLine = false;
            this.metroButton2.Location = new System.Drawing.Point(388, 13);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(44, 30);
            this.metroButton2.TabIndex = 23;
            this.metroButton2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroButton2.UseCustomBackColor = true;
            this.metroButton2.UseSelectable = true;
            this.metroButton2.UseVisualStyleBackColor = false;
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // controlBase1
            // 
            this.controlBase1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.controlBase1.BackColor = System.Drawing.Color.Transparent;
            this.controlBase1.ConerRadius = 24;
            this.controlBase1.Controls.Add(this.lblMaxTip);
            this.controlBase1.Controls.Add(this.lblCnt);
            this.controlBase1.Controls.Add(this.lblTitle);
            this.controlBase1.FillColor = System.Drawing.Color.White;
            this.controlBase1.IsAllowShowRect = true;
            this.controlBase1.IsRadius = true;
            this.controlBase1.IsShowRect = true;
            this.controlBase1.Location = new System.Drawing.Point(13, 12);
            this.controlBase1.Name = "controlBase1";
            this.controlBase1.RectColor = System.Drawing.Color.FromArgb(233, 240, 246);
            this.controlBase1.RectWidth = 1;
            this.controlBase1.Size = new System.Drawing.Size(408, 108);
            this.controlBase1.TabIndex = 1;
            // 
            // lblCnt
            // 
            this.lblCnt.AutoSize = true;
            this.lblCnt.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCnt.Location = new System.Drawing.Point(344, 13);
            this.lblCnt.Name = "lblCnt";
            this.lblCnt.Size = new System.Drawing.Size(40, 28);
            this.lblCnt.TabIndex = 1;
            this.lblCnt.Text = "×1";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(21, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(325, 28);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "券名称示例文字示例文字示例...";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(23, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 21);
            this.label1.TabIndex = 2;
            this.label1.Text = "验券后将加购以下商品";
            // 
            // controlBase2
            // 
            this.controlBase2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.controlBase2.BackColor = System.Drawing.Color.Transparent;
            this.controlBase2.ConerRadius = 24;
            this.controlBase2.Controls.Add(this.lblProdCnt);
            this.controlBase2.Controls.Add(this.lblPodName);
            this.controlBase2.FillColor = System.Drawing.Color.White;
            this.controlBase2.IsAllowShowRect = true;
            this.controlBase2.IsRadius = true;
            this.controlBase2.IsShowRect = true;
            this.controlBase2.Location = new System.Drawing.Point(13, 159);
            this.controlBase2.Name = "controlBase2";
            this.controlBase2.RectColor = System.Drawing.Color.FromArgb(233, 240, 246);
            this.controlBase2.RectWidth = 1;
            this.controlBase2.Size = new System.Drawing.Size(408, 61);
            this.controlBase2.TabIndex = 3;
            // 
            // lblProdCnt
            // 
            this.lblProdCnt.AutoSize = true;
            this.lblProdCnt.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProdCnt.Location = new System.Drawing.Point(344, 16);
            this.lblProdCnt.Name = "lblProdCnt";
            this.lblProdCnt.Size = new System.Drawing.Size(40, 28);
            this.lblProdCnt.TabIndex = 1;
            this.lblProdCnt.Text = "×0";
            // 
            // lblPodName
            // 
            this.lblPodName.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPodName.Location = new System.Drawing.Point(21, 16);
            this.lblPodName.Name = "lblPodName";
            this.lblPodName.Size = new System.Drawing.Size(325, 28);
            this.lblPodName.TabIndex = 0;
            this.lblPodName.Text = "券名称";
            // 
            // lblMaxTip
            // 
            this.lblMaxTip.AutoSize = true;
            this.lblMaxTip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMaxTip.ForeColor = System.Drawing.Color.Red;
            this.lblMaxTip.Location = new System.Drawing.Point(22, 41);
            this.lblMaxTip.Name = "lblMaxTip";
            this.lblMaxTip.Size = new System.Drawing.Size(138, 21);
            this.lblMaxTip.TabIndex = 3;
            this.lblMaxTip.Text = "最大可核销数量：";
            this.lblMaxTip.Visible = false;
            // 
            // FrmJHTGChooseProd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(35, 41, 57);
            this.ClientSize = new System.Drawing.Size(475, 362);
            this.Name = "FrmJHTGChooseProd";
            this.Text = "FrmJHTGChooseProd";
            this.Shown += new System.EventHandler(this.FrmJHTGChooseProd_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmJHTGChooseProd_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.controlBase1.ResumeLayout(false);
            this.controlBase1.PerformLayout();
            this.controlBase2.ResumeLayout(false);
            this.controlBase2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.pos.ui.Controls.ImageButton metroButton2;
        private belbebex.pos.ui.UserControls.ControlBase controlBase1;
        private System.Windows.Forms.Label lblCnt;
        private System.Windows.Forms.Label lblTitle;
        private belbebex.pos.ui.UserControls.ControlBase controlBase2;
        private System.Windows.Forms.Label lblProdCnt;
        private System.Windows.Forms.Label lblPodName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMaxTip;
    }
}
