namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig.TaltaLixAi
{
    partial class AiSettingsYMMainForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAiBaseSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnIdentifyRegionSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.tableLayoutPanel1);
            this.pnlBody.Location = new System.Drawing.Point(8, 0);
            this.pnlBody.Size = new System.Drawing.Size(1008, 713);
            this.pnlBody.Controls.SetChildIndex(this.cbLeft, 0);
            this.pnlBody.Controls.SetChildIndex(this.splitLine_V1, 0);
            this.pnlBody.Controls.SetChildIndex(this.cbBody, 0);
            this.pnlBody.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            // 
            // cbBody
            // 
            this.cbBody.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbBody.Location = new System.Drawing.Point(0, 713);
            this.cbBody.Size = new System.Drawing.Size(1008, 0);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new System.Drawing.Size(0, 713);
            // 
            // cbLeft
            // 
            this.cbLeft.Size = new System.Drawing.Size(0, 713);
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(1008, 0);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel1.Controls.Add(this.btnAiBaseSetting, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnIdentifyRegionSetting, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(25, 45, 25, 45);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21.35824F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32.9206F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.36589F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.35528F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1008, 713);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // btnAiBaseSetting
            // 
            this.btnAiBaseSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnAiBaseSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAiBaseSetting.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnAiBaseSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnAiBaseSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAiBaseSetting.BtnText = "激活设置";
            this.btnAiBaseSetting.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnAiBaseSetting.ConerRadius = 24;
            this.btnAiBaseSetting.CtlName = null;
            this.btnAiBaseSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAiBaseSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAiBaseSetting.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnAiBaseSetting.ImgBtn_TransFillColor = true;
            this.btnAiBaseSetting.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAiBaseSetting.IsAllowCheckd = false;
            this.btnAiBaseSetting.IsAllowShowRect = true;
            this.btnAiBaseSetting.IsChecked = false;
            this.btnAiBaseSetting.IsChecked_Tips = false;
            this.btnAiBaseSetting.IsClickCancel = true;
            this.btnAiBaseSetting.IsRadioButton = false;
            this.btnAiBaseSetting.IsRadius = true;
            this.btnAiBaseSetting.IsShowRect = false;
            this.btnAiBaseSetting.IsShowTips = false;
            this.btnAiBaseSetting.IsThemeButton = true;
            this.btnAiBaseSetting.Location = new System.Drawing.Point(120, 186);
            this.btnAiBaseSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnAiBaseSetting.Name = "btnAiBaseSetting";
            this.btnAiBaseSetting.RadioButtonGroup = "";
            this.btnAiBaseSetting.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnAiBaseSetting.RectWidth = 1;
            this.btnAiBaseSetting.Size = new System.Drawing.Size(245, 189);
            this.btnAiBaseSetting.TabIndex = 1;
            this.btnAiBaseSetting.TabStop = false;
            this.btnAiBaseSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue1;
            this.btnAiBaseSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAiBaseSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnAiBaseSetting.TipsText = "";
            // 
            // btnIdentifyRegionSetting
            // 
            this.btnIdentifyRegionSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnIdentifyRegionSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnIdentifyRegionSetting.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnIdentifyRegionSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnIdentifyRegionSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnIdentifyRegionSetting.BtnText = "识别区域设置";
            this.btnIdentifyRegionSetting.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnIdentifyRegionSetting.ConerRadius = 24;
            this.btnIdentifyRegionSetting.CtlName = null;
            this.btnIdentifyRegionSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIdentifyRegionSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIdentifyRegionSetting.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnIdentifyRegionSetting.ImgBtn_TransFillColor = true;
            this.btnIdentifyRegionSetting.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIdentifyRegionSetting.IsAllowCheckd = false;
            this.btnIdentifyRegionSetting.IsAllowShowRect = true;
            this.btnIdentifyRegionSetting.IsChecked = false;
            this.btnIdentifyRegionSetting.IsChecked_Tips = false;
            this.btnIdentifyRegionSetting.IsClickCancel = true;
            this.btnIdentifyRegionSetting.IsRadioButton = false;
            this.btnIdentifyRegionSetting.IsRadius = true;
            this.btnIdentifyRegionSetting.IsShowRect = false;
            this.btnIdentifyRegionSetting.IsShowTips = false;
            this.btnIdentifyRegionSetting.IsThemeButton = true;
            this.btnIdentifyRegionSetting.Location = new System.Drawing.Point(381, 186);
            this.btnIdentifyRegionSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnIdentifyRegionSetting.Name = "btnIdentifyRegionSetting";
            this.btnIdentifyRegionSetting.RadioButtonGroup = "";
            this.btnIdentifyRegionSetting.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnIdentifyRegionSetting.RectWidth = 1;
            this.btnIdentifyRegionSetting.Size = new System.Drawing.Size(245, 189);
            this.btnIdentifyRegionSetting.TabIndex = 3;
            this.btnIdentifyRegionSetting.TabStop = false;
            this.btnIdentifyRegionSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue1;
            this.btnIdentifyRegionSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnIdentifyRegionSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnIdentifyRegionSetting.TipsText = "";
            // 
            // AiSettingsYMMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "AiSettingsYMMainForm";
            this.ShowInTaskbar = false;
            this.Text = "AiSettingsYMMainForm";
            this.Load += new System.EventHandler(this.AiSettingsYMMainForm_Load);
            this.pnlBody.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private belbebex.pos.ui.UserControls.BtnEx btnAiBaseSetting;
        private belbebex.pos.ui.UserControls.BtnEx btnIdentifyRegionSetting;
    }
}
