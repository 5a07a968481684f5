namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig
{
    partial class NewOpenCashDrawer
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewOpenCashDrawer));
            this.btnSave = new belbebex.pos.ui.UserControls.BtnEx();
            this.ComBoxType = new belbebex.ui.metro.Controls.MetroComboBox();
            this.metroLabel1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Size = new System.Drawing.Size(992, 604);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.ComBoxType);
            this.cbBody.Controls.Add(this.metroLabel1);
            this.cbBody.Size = new System.Drawing.Size(992, 604);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new System.Drawing.Size(0, 604);
            // 
            // cbLeft
            // 
            this.cbLeft.Size = new System.Drawing.Size(0, 604);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnSave);
            this.pnlTop.Size = new System.Drawing.Size(992, 70);
            // 
            // posTopView1
            // 
            this.posTopView1.Size = new System.Drawing.Size(1008, 47);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSave.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSave.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSave.BtnText = "保存";
            this.btnSave.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSave.ConerRadius = 10;
            this.btnSave.CtlName = null;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FillColor = System.Drawing.Color.Transparent;
            this.btnSave.ImgBtn_TransFillColor = true;
            this.btnSave.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.IsAllowCheckd = false;
            this.btnSave.IsAllowShowRect = true;
            this.btnSave.IsChecked = false;
            this.btnSave.IsChecked_Tips = false;
            this.btnSave.IsClickCancel = true;
            this.btnSave.IsRadioButton = false;
            this.btnSave.IsRadius = true;
            this.btnSave.IsShowRect = false;
            this.btnSave.IsShowTips = false;
            this.btnSave.IsThemeButton = true;
            this.btnSave.Location = new System.Drawing.Point(885, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.RadioButtonGroup = "";
            this.btnSave.RectColor = System.Drawing.Color.Transparent;
            this.btnSave.RectWidth = 1;
            this.btnSave.Size = new System.Drawing.Size(90, 55);
            this.btnSave.TabIndex = 1;
            this.btnSave.TabStop = false;
            this.btnSave.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.btnSave.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSave.TipsForeColor = System.Drawing.Color.White;
            this.btnSave.TipsText = "";
            // 
            // ComBoxType
            // 
            this.ComBoxType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ComBoxType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.ComBoxType.FormattingEnabled = true;
            this.ComBoxType.ItemHeight = 24;
            this.ComBoxType.Items.AddRange(new object[] {
            "小票打印机",
            "海信2550主板"});
            this.ComBoxType.Location = new System.Drawing.Point(21, 59);
            this.ComBoxType.Name = "ComBoxType";
            this.ComBoxType.Size = new System.Drawing.Size(309, 30);
            this.ComBoxType.Style = belbebex.ui.metro.MetroColorStyle.Custom;
            this.ComBoxType.TabIndex = 32;
            this.ComBoxType.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.ComBoxType.UseCustomBackColor = true;
            this.ComBoxType.UseCustomForeColor = true;
            this.ComBoxType.UseSelectable = true;
            this.ComBoxType.SelectedIndexChanged += new System.EventHandler(this.ComBoxType_SelectedIndexChanged);
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel1.FontSize = 14;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.metroLabel1.IsBold = false;
            this.metroLabel1.IsThemeTxt = true;
            this.metroLabel1.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel1.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel1.Location = new System.Drawing.Point(18, 16);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(240, 35);
            this.metroLabel1.TabIndex = 31;
            this.metroLabel1.Text = "请选择钱箱接入类型：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            // 
            // NewOpenCashDrawer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewOpenCashDrawer";
            this.Text = "NewOpenCashDrawer";
            this.Load += new System.EventHandler(this.NewOpenCashDrawer_Load);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private pos.ui.UserControls.BtnEx btnSave;
        private belbebex.ui.metro.Controls.MetroComboBox ComBoxType;
        private pos.ui.Controls.LabelEx metroLabel1;
    }
}
