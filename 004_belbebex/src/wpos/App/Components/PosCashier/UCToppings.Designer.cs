namespace belbebex.wpos.App.Components.PosCashier
{
    partial class UCToppings
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.ucPage2 = new belbebex.pos.ui.UserControls.UCTurnPage();
            this.ucPage1 = new belbebex.pos.ui.UserControls.UCTurnPage();
            this.pnlRightUnder = new System.Windows.Forms.Panel();
            this.pnlWaitingForSelection = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLeftUnder = new System.Windows.Forms.Panel();
            this.pnlToppingGroups = new System.Windows.Forms.FlowLayoutPanel();
            this.splitLine_V1 = new belbebex.pos.ui.UserControls.SplitLine_V();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlRightUnder.SuspendLayout();
            this.pnlLeftUnder.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Controls.Add(this.ucPage2);
            this.pnlMain.Controls.Add(this.ucPage1);
            this.pnlMain.Controls.Add(this.pnlRightUnder);
            this.pnlMain.Controls.Add(this.pnlLeftUnder);
            this.pnlMain.Controls.Add(this.splitLine_V1);
            this.pnlMain.Location = new System.Drawing.Point(0, 34);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(430, 566);
            this.pnlMain.TabIndex = 7;
            // 
            // ucPage2
            // 
            this.ucPage2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ucPage2.BackColor = System.Drawing.Color.Transparent;
            this.ucPage2.ConerRadius = 12;
            this.ucPage2.FillColor = System.Drawing.Color.FromArgb(42, 149, 255);
            this.ucPage2.IsAllowShowRect = true;
            this.ucPage2.IsRadius = true;
            this.ucPage2.IsShowRect = false;
            this.ucPage2.Location = new System.Drawing.Point(311, 527);
            this.ucPage2.MaximumSize = new System.Drawing.Size(200, 60);
            this.ucPage2.MinimumSize = new System.Drawing.Size(90, 35);
            this.ucPage2.Name = "ucPage2";
            this.ucPage2.Padding = new System.Windows.Forms.Padding(5);
            this.ucPage2.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.ucPage2.RectWidth = 1;
            this.ucPage2.Size = new System.Drawing.Size(90, 35);
            this.ucPage2.TabIndex = 10;
            this.ucPage2.Visible = false;
            // 
            // ucPage1
            // 
            this.ucPage1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ucPage1.BackColor = System.Drawing.Color.Transparent;
            this.ucPage1.ConerRadius = 12;
            this.ucPage1.FillColor = System.Drawing.Color.FromArgb(42, 149, 255);
            this.ucPage1.IsAllowShowRect = true;
            this.ucPage1.IsRadius = true;
            this.ucPage1.IsShowRect = false;
            this.ucPage1.Location = new System.Drawing.Point(5, 527);
            this.ucPage1.MaximumSize = new System.Drawing.Size(200, 60);
            this.ucPage1.MinimumSize = new System.Drawing.Size(90, 35);
            this.ucPage1.Name = "ucPage1";
            this.ucPage1.Padding = new System.Windows.Forms.Padding(5);
            this.ucPage1.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.ucPage1.RectWidth = 1;
            this.ucPage1.Size = new System.Drawing.Size(90, 35);
            this.ucPage1.TabIndex = 9;
            this.ucPage1.Visible = false;
            // 
            // pnlRightUnder
            // 
            this.pnlRightUnder.Controls.Add(this.pnlWaitingForSelection);
            this.pnlRightUnder.Location = new System.Drawing.Point(92, 0);
            this.pnlRightUnder.Name = "pnlRightUnder";
            this.pnlRightUnder.Size = new System.Drawing.Size(335, 517);
            this.pnlRightUnder.TabIndex = 8;
            // 
            // pnlWaitingForSelection
            // 
            this.pnlWaitingForSelection.AutoScroll = true;
            this.pnlWaitingForSelection.Location = new System.Drawing.Point(0, 0);
            this.pnlWaitingForSelection.Name = "pnlWaitingForSelection";
            this.pnlWaitingForSelection.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnlWaitingForSelection.Size = new System.Drawing.Size(355, 514);
            this.pnlWaitingForSelection.TabIndex = 1;
            // 
            // pnlLeftUnder
            // 
            this.pnlLeftUnder.Controls.Add(this.pnlToppingGroups);
            this.pnlLeftUnder.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftUnder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeftUnder.Name = "pnlLeftUnder";
            this.pnlLeftUnder.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.pnlLeftUnder.Size = new System.Drawing.Size(88, 520);
            this.pnlLeftUnder.TabIndex = 7;
            // 
            // pnlToppingGroups
            // 
            this.pnlToppingGroups.AutoScroll = true;
            this.pnlToppingGroups.Location = new System.Drawing.Point(0, 0);
            this.pnlToppingGroups.Margin = new System.Windows.Forms.Padding(0);
            this.pnlToppingGroups.Name = "pnlToppingGroups";
            this.pnlToppingGroups.Size = new System.Drawing.Size(108, 517);
            this.pnlToppingGroups.TabIndex = 2;
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.splitLine_V1.Location = new System.Drawing.Point(90, 0);
            this.splitLine_V1.Name = "splitLine_V1";
            this.splitLine_V1.Size = new System.Drawing.Size(1, 514);
            this.splitLine_V1.TabIndex = 6;
            this.splitLine_V1.TabStop = false;
            this.splitLine_V1.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.Location = new System.Drawing.Point(-35, -38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 21);
            this.label1.TabIndex = 6;
            this.label1.Text = "口味（多选）";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 21);
            this.label2.TabIndex = 8;
            this.label2.Text = "口味（多选）";
            // 
            // lblTips
            // 
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lblTips.Location = new System.Drawing.Point(144, 5);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(283, 21);
            this.lblTips.TabIndex = 9;
            this.lblTips.Text = "提示文字";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTips.Visible = false;
            // 
            // UCToppings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.label1);
            this.Name = "UCToppings";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Size = new System.Drawing.Size(430, 600);
            this.pnlMain.ResumeLayout(false);
            this.pnlRightUnder.ResumeLayout(false);
            this.pnlLeftUnder.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlMain;
        private belbebex.pos.ui.UserControls.UCTurnPage ucPage2;
        private belbebex.pos.ui.UserControls.UCTurnPage ucPage1;
        private System.Windows.Forms.Panel pnlRightUnder;
        private System.Windows.Forms.FlowLayoutPanel pnlWaitingForSelection;
        private System.Windows.Forms.Panel pnlLeftUnder;
        private System.Windows.Forms.FlowLayoutPanel pnlToppingGroups;
        private belbebex.pos.ui.UserControls.SplitLine_V splitLine_V1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTips;
    }
}
