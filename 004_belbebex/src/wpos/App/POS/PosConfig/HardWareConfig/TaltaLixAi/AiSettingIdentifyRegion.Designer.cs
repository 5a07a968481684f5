namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig.TaltaLixAi
{
    partial class AiSettingIdentifyRegion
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AiSettingIdentifyRegion));
            this.btnEx1 = new belbebex.pos.ui.UserControls.BtnEx();
            this.panelEx1 = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.metroCutShapeView1 = new belbebex.pos.ui.Controls.MetroCutShapeView();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.panelEx1);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnEx1);
            // 
            // btnEx1
            // 
            this.btnEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEx1.BackColor = System.Drawing.Color.Transparent;
            this.btnEx1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEx1.BackgroundImage")));
            this.btnEx1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEx1.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnEx1.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEx1.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnEx1.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnEx1.BtnText = "保存裁剪";
            this.btnEx1.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnEx1.ConerRadius = 10;
            this.btnEx1.CtlName = null;
            this.btnEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEx1.FillColor = System.Drawing.Color.Transparent;
            this.btnEx1.ImgBtn_TransFillColor = true;
            this.btnEx1.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEx1.IsAllowCheckd = false;
            this.btnEx1.IsAllowShowRect = true;
            this.btnEx1.IsChecked = false;
            this.btnEx1.IsChecked_Tips = false;
            this.btnEx1.IsClickCancel = true;
            this.btnEx1.IsRadioButton = false;
            this.btnEx1.IsRadius = false;
            this.btnEx1.IsShowRect = false;
            this.btnEx1.IsShowTips = false;
            this.btnEx1.IsThemeButton = true;
            this.btnEx1.Location = new System.Drawing.Point(859, 4);
            this.btnEx1.Name = "btnEx1";
            this.btnEx1.RadioButtonGroup = "";
            this.btnEx1.RectColor = System.Drawing.Color.Transparent;
            this.btnEx1.RectWidth = 1;
            this.btnEx1.Size = new System.Drawing.Size(120, 60);
            this.btnEx1.TabIndex = 0;
            this.btnEx1.TabStop = false;
            this.btnEx1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnEx1.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnEx1.TipsForeColor = System.Drawing.Color.White;
            this.btnEx1.TipsText = "";
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.Gray;
            this.panelEx1.Controls.Add(this.metroCutShapeView1);
            this.panelEx1.Location = new System.Drawing.Point(146, 32);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(640, 480);
            this.panelEx1.TabIndex = 0;
            // 
            // metroCutShapeView1
            // 
            this.metroCutShapeView1.BackGroundImage = null;
            this.metroCutShapeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroCutShapeView1.LineColor = System.Drawing.Color.White;
            this.metroCutShapeView1.Location = new System.Drawing.Point(0, 0);
            this.metroCutShapeView1.Name = "metroCutShapeView1";
            this.metroCutShapeView1.RecHeight = 0;
            this.metroCutShapeView1.RecLocation = new System.Drawing.Point(0, 0);
            this.metroCutShapeView1.RecSizeLocation = ((ushort)(0));
            this.metroCutShapeView1.RecWidth = 0;
            this.metroCutShapeView1.Size = new System.Drawing.Size(640, 480);
            this.metroCutShapeView1.TabIndex = 0;
            this.metroCutShapeView1.Text = "metroCutShapeView1";
            // 
            // AiSettingIdentifyRegion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "AiSettingIdentifyRegion";
            this.ShowInTaskbar = false;
            this.Text = "AiSettingIdentifyRegion";
            this.Load += new System.EventHandler(this.AiSettingIdentifyRegion_Load);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.pos.ui.UserControls.BtnEx btnEx1;
        private belbebex.pos.ui.Controls.PanelEx panelEx1;
        private belbebex.pos.ui.Controls.MetroCutShapeView metroCutShapeView1;
    }
}
