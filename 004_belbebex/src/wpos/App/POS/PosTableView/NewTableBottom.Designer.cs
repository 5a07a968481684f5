namespace belbebex.wpos.App.POS.PosTableView
{
    partial class NewTableBottom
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewTableBottom));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnTurnTable = new belbebex.pos.ui.Controls.ImageButton();
            this.btnShareTable = new belbebex.pos.ui.Controls.ImageButton();
            this.lblPeopleAmount = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblPeople = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblCode = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnRevisionNumber = new belbebex.pos.ui.Controls.ImageButton();
            this.btnLuodan = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnWait = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnServe = new belbebex.pos.ui.UserControls.BtnEx();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.BackgroundImage = global::Properties.Resources.中餐_点餐_桌台_黑色主题;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel1.Controls.Add(this.btnTurnTable, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnShareTable, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPeopleAmount, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPeople, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnRevisionNumber, 3, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(360, 44);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnTurnTable
            // 
            this.btnTurnTable.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnTurnTable.BackColor = System.Drawing.Color.Transparent;
            this.btnTurnTable.BackgroundImage = global::Properties.Resources.中餐_拼_转_黑色主题;
            this.btnTurnTable.BackgroundImageDown = null;
            this.btnTurnTable.BackgroundImageUp = null;
            this.btnTurnTable.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnTurnTable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTurnTable.FontSize = belbebex.ui.metro.ButtonFontSize.Medium;
            this.btnTurnTable.ForeColor = System.Drawing.Color.White;
            this.btnTurnTable.IsChecked = false;
            this.btnTurnTable.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnTurnTable.IsShowBottomLine = false;
            this.btnTurnTable.Location = new System.Drawing.Point(314, 6);
            this.btnTurnTable.Name = "btnTurnTable";
            this.btnTurnTable.Size = new System.Drawing.Size(32, 32);
            this.btnTurnTable.TabIndex = 4;
            this.btnTurnTable.Text = "转";
            this.btnTurnTable.UseCustomBackColor = true;
            this.btnTurnTable.UseCustomForeColor = true;
            this.btnTurnTable.UseCustomMouseDownForeColor = true;
            this.btnTurnTable.UseVisualStyleBackColor = false;
            // 
            // btnShareTable
            // 
            this.btnShareTable.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnShareTable.BackColor = System.Drawing.Color.Transparent;
            this.btnShareTable.BackgroundImage = global::Properties.Resources.中餐_拼_转_黑色主题;
            this.btnShareTable.BackgroundImageDown = null;
            this.btnShareTable.BackgroundImageUp = null;
            this.btnShareTable.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnShareTable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnShareTable.FontSize = belbebex.ui.metro.ButtonFontSize.Medium;
            this.btnShareTable.ForeColor = System.Drawing.Color.White;
            this.btnShareTable.IsChecked = false;
            this.btnShareTable.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnShareTable.IsShowBottomLine = false;
            this.btnShareTable.Location = new System.Drawing.Point(255, 6);
            this.btnShareTable.Name = "btnShareTable";
            this.btnShareTable.Size = new System.Drawing.Size(32, 32);
            this.btnShareTable.TabIndex = 3;
            this.btnShareTable.Text = "拼";
            this.btnShareTable.UseCustomBackColor = true;
            this.btnShareTable.UseCustomForeColor = true;
            this.btnShareTable.UseCustomMouseDownForeColor = true;
            this.btnShareTable.UseVisualStyleBackColor = false;
            // 
            // lblPeopleAmount
            // 
            this.lblPeopleAmount.AutoSize = true;
            this.lblPeopleAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblPeopleAmount.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblPeopleAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPeopleAmount.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblPeopleAmount.FontSize = belbebex.ui.metro.LabelFontSize.Medium;
            this.lblPeopleAmount.ForeColor = System.Drawing.Color.White;
            this.lblPeopleAmount.Location = new System.Drawing.Point(179, 0);
            this.lblPeopleAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lblPeopleAmount.Name = "lblPeopleAmount";
            this.lblPeopleAmount.Size = new System.Drawing.Size(25, 44);
            this.lblPeopleAmount.TabIndex = 2;
            this.lblPeopleAmount.Text = "99";
            this.lblPeopleAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPeopleAmount.UseCustomBackColor = true;
            this.lblPeopleAmount.UseCustomForeColor = true;
            // 
            // lblPeople
            // 
            this.lblPeople.BackColor = System.Drawing.Color.Transparent;
            this.lblPeople.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblPeople.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPeople.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblPeople.FontSize = belbebex.ui.metro.LabelFontSize.Medium;
            this.lblPeople.ForeColor = System.Drawing.Color.White;
            this.lblPeople.Location = new System.Drawing.Point(136, 0);
            this.lblPeople.Margin = new System.Windows.Forms.Padding(0);
            this.lblPeople.Name = "lblPeople";
            this.lblPeople.Size = new System.Drawing.Size(43, 44);
            this.lblPeople.TabIndex = 1;
            this.lblPeople.Text = "人数";
            this.lblPeople.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPeople.UseCustomBackColor = true;
            this.lblPeople.UseCustomForeColor = true;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.BackColor = System.Drawing.Color.Transparent;
            this.lblCode.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCode.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblCode.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.lblCode.ForeColor = System.Drawing.Color.White;
            this.lblCode.Location = new System.Drawing.Point(3, 0);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(130, 44);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "桌台名称名-101";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCode.UseCustomBackColor = true;
            this.lblCode.UseCustomForeColor = true;
            // 
            // btnRevisionNumber
            // 
            this.btnRevisionNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRevisionNumber.BackColor = System.Drawing.Color.Transparent;
            this.btnRevisionNumber.BackgroundImage = global::Properties.Resources.中餐_后结_修改人数_png;
            this.btnRevisionNumber.BackgroundImageDown = null;
            this.btnRevisionNumber.BackgroundImageUp = null;
            this.btnRevisionNumber.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnRevisionNumber.IsChecked = false;
            this.btnRevisionNumber.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnRevisionNumber.IsShowBottomLine = false;
            this.btnRevisionNumber.Location = new System.Drawing.Point(207, 13);
            this.btnRevisionNumber.Name = "btnRevisionNumber";
            this.btnRevisionNumber.Size = new System.Drawing.Size(18, 18);
            this.btnRevisionNumber.TabIndex = 2;
            this.btnRevisionNumber.UseVisualStyleBackColor = false;
            // 
            // btnLuodan
            // 
            this.btnLuodan.BackColor = System.Drawing.Color.Transparent;
            this.btnLuodan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLuodan.BackgroundImage")));
            this.btnLuodan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLuodan.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnLuodan.BtnFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnLuodan.BtnForeColor = System.Drawing.Color.White;
            this.btnLuodan.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Ok;
            this.btnLuodan.BtnText = "落单";
            this.btnLuodan.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnLuodan.ConerRadius = 10;
            this.btnLuodan.CtlName = null;
            this.btnLuodan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLuodan.FillColor = System.Drawing.Color.Transparent;
            this.btnLuodan.ImgBtn_TransFillColor = true;
            this.btnLuodan.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLuodan.IsAllowCheckd = false;
            this.btnLuodan.IsAllowShowRect = true;
            this.btnLuodan.IsChecked = false;
            this.btnLuodan.IsChecked_Tips = false;
            this.btnLuodan.IsClickCancel = true;
            this.btnLuodan.IsRadioButton = false;
            this.btnLuodan.IsRadius = false;
            this.btnLuodan.IsShowRect = false;
            this.btnLuodan.IsShowTips = false;
            this.btnLuodan.IsThemeButton = true;
            this.btnLuodan.Location = new System.Drawing.Point(246, 58);
            this.btnLuodan.Name = "btnLuodan";
            this.btnLuodan.RadioButtonGroup = "";
            this.btnLuodan.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnLuodan.RectWidth = 1;
            this.btnLuodan.Size = new System.Drawing.Size(138, 50);
            this.btnLuodan.TabIndex = 3;
            this.btnLuodan.TabStop = false;
            this.btnLuodan.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnLuodan.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnLuodan.TipsForeColor = System.Drawing.Color.White;
            this.btnLuodan.TipsText = "";
            // 
            // btnWait
            // 
            this.btnWait.BackColor = System.Drawing.Color.Transparent;
            this.btnWait.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWait.BackgroundImage")));
            this.btnWait.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWait.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnWait.BtnFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnWait.BtnForeColor = System.Drawing.Color.FromArgb(224, 196, 39);
            this.btnWait.BtnImgType = belbebex.pos.ui.themes.BtnImgType.ShortPay;
            this.btnWait.BtnText = "等叫";
            this.btnWait.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnWait.ConerRadius = 10;
            this.btnWait.CtlName = null;
            this.btnWait.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWait.FillColor = System.Drawing.Color.Transparent;
            this.btnWait.ImgBtn_TransFillColor = true;
            this.btnWait.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWait.IsAllowCheckd = false;
            this.btnWait.IsAllowShowRect = true;
            this.btnWait.IsChecked = false;
            this.btnWait.IsChecked_Tips = false;
            this.btnWait.IsClickCancel = true;
            this.btnWait.IsRadioButton = false;
            this.btnWait.IsRadius = false;
            this.btnWait.IsShowRect = false;
            this.btnWait.IsShowTips = false;
            this.btnWait.IsThemeButton = true;
            this.btnWait.Location = new System.Drawing.Point(114, 58);
            this.btnWait.Name = "btnWait";
            this.btnWait.RadioButtonGroup = "";
            this.btnWait.RectColor = System.Drawing.Color.Transparent;
            this.btnWait.RectWidth = 1;
            this.btnWait.Size = new System.Drawing.Size(88, 50);
            this.btnWait.TabIndex = 3;
            this.btnWait.TabStop = false;
            this.btnWait.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnWait.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnWait.TipsForeColor = System.Drawing.Color.White;
            this.btnWait.TipsText = "";
            // 
            // btnServe
            // 
            this.btnServe.BackColor = System.Drawing.Color.Transparent;
            this.btnServe.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnServe.BackgroundImage")));
            this.btnServe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnServe.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnServe.BtnFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnServe.BtnForeColor = System.Drawing.Color.White;
            this.btnServe.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Ok;
            this.btnServe.BtnText = "起菜";
            this.btnServe.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnServe.ConerRadius = 10;
            this.btnServe.CtlName = null;
            this.btnServe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnServe.FillColor = System.Drawing.Color.Transparent;
            this.btnServe.ImgBtn_TransFillColor = true;
            this.btnServe.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnServe.IsAllowCheckd = false;
            this.btnServe.IsAllowShowRect = true;
            this.btnServe.IsChecked = false;
            this.btnServe.IsChecked_Tips = false;
            this.btnServe.IsClickCancel = true;
            this.btnServe.IsRadioButton = false;
            this.btnServe.IsRadius = false;
            this.btnServe.IsShowRect = false;
            this.btnServe.IsShowTips = false;
            this.btnServe.IsThemeButton = true;
            this.btnServe.Location = new System.Drawing.Point(16, 58);
            this.btnServe.Margin = new System.Windows.Forms.Padding(0);
            this.btnServe.Name = "btnServe";
            this.btnServe.RadioButtonGroup = "";
            this.btnServe.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnServe.RectWidth = 1;
            this.btnServe.Size = new System.Drawing.Size(88, 50);
            this.btnServe.TabIndex = 2;
            this.btnServe.TabStop = false;
            this.btnServe.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnServe.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnServe.TipsForeColor = System.Drawing.Color.White;
            this.btnServe.TipsText = "";
            // 
            // NewTableBottom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(36, 41, 48);
            this.Controls.Add(this.btnLuodan);
            this.Controls.Add(this.btnWait);
            this.Controls.Add(this.btnServe);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "NewTableBottom";
            this.Size = new System.Drawing.Size(400, 121);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public belbebex.ui.metro.Controls.MetroLabel lblCode;
        public belbebex.ui.metro.Controls.MetroLabel lblPeopleAmount;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public belbebex.pos.ui.Controls.ImageButton btnShareTable;
        public belbebex.pos.ui.Controls.ImageButton btnTurnTable;
        public belbebex.ui.metro.Controls.MetroLabel lblPeople;
        public belbebex.pos.ui.Controls.ImageButton btnRevisionNumber;
        public belbebex.pos.ui.UserControls.BtnEx btnServe;
        public belbebex.pos.ui.UserControls.BtnEx btnWait;
        public belbebex.pos.ui.UserControls.BtnEx btnLuodan;
    }
}
