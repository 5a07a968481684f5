namespace belbebex.pos.ui.UserControls
{
    partial class GoodsSearchControls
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
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.btnSearchTypeDropDown = new belbebex.pos.ui.Controls.ImageButton();
            this.lblGoodsSearchType = new System.Windows.Forms.Label();
            this.btnSearchDropDown = new belbebex.pos.ui.Controls.ImageButton();
            this.lblGoodsSearch = new System.Windows.Forms.Label();
            this.pnlSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSearch
            // 
            this.pnlSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pnlSearch.Controls.Add(this.btnSearchTypeDropDown);
            this.pnlSearch.Controls.Add(this.lblGoodsSearchType);
            this.pnlSearch.Controls.Add(this.btnSearchDropDown);
            this.pnlSearch.Controls.Add(this.lblGoodsSearch);
            this.pnlSearch.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.pnlSearch.Location = new System.Drawing.Point(2, 5);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(184, 32);
            this.pnlSearch.TabIndex = 3;
            // 
            // btnSearchTypeDropDown
            // 
            this.btnSearchTypeDropDown.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchTypeDropDown.BackgroundImage = global::belbebex.pos.ui.Properties.Resources.新版标题栏图标_下拉默认;
            this.btnSearchTypeDropDown.BackgroundImageDown = null;
            this.btnSearchTypeDropDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchTypeDropDown.BackgroundImageUp = null;
            this.btnSearchTypeDropDown.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnSearchTypeDropDown.FontSize = belbebex.ui.metro.ButtonFontSize.FontSize4;
            this.btnSearchTypeDropDown.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnSearchTypeDropDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSearchTypeDropDown.IsChecked = false;
            this.btnSearchTypeDropDown.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnSearchTypeDropDown.IsShowBottomLine = false;
            this.btnSearchTypeDropDown.Location = new System.Drawing.Point(154, 4);
            this.btnSearchTypeDropDown.Name = "btnSearchTypeDropDown";
            this.btnSearchTypeDropDown.Size = new System.Drawing.Size(25, 25);
            this.btnSearchTypeDropDown.TabIndex = 32;
            this.btnSearchTypeDropDown.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSearchTypeDropDown.UseCustomForeColor = true;
            this.btnSearchTypeDropDown.UseVisualStyleBackColor = false;
            this.btnSearchTypeDropDown.Click += new System.EventHandler(this.btnSearchTypeDropDown_Click);
            this.btnSearchTypeDropDown.MouseHover += new System.EventHandler(this.btnSearchTypeDropDown_MouseHover);
            // 
            // lblGoodsSearchType
            // 
            this.lblGoodsSearchType.AutoSize = true;
            this.lblGoodsSearchType.BackColor = System.Drawing.Color.Transparent;
            this.lblGoodsSearchType.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblGoodsSearchType.ForeColor = System.Drawing.Color.Black;
            this.lblGoodsSearchType.Location = new System.Drawing.Point(103, 6);
            this.lblGoodsSearchType.Name = "lblGoodsSearchType";
            this.lblGoodsSearchType.Size = new System.Drawing.Size(51, 21);
            this.lblGoodsSearchType.TabIndex = 31;
            this.lblGoodsSearchType.Text = "条件2";
            this.lblGoodsSearchType.SizeChanged += new System.EventHandler(this.lblGoodsSearchType_SizeChanged);
            this.lblGoodsSearchType.TextChanged += new System.EventHandler(this.lblGoodsSearchType_TextChanged);
            this.lblGoodsSearchType.Click += new System.EventHandler(this.lblGoodsSearchType_Click);
            this.lblGoodsSearchType.Paint += new System.Windows.Forms.PaintEventHandler(this.lblGoodsSearchType_Paint);
            // 
            // btnSearchDropDown
            // 
            this.btnSearchDropDown.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchDropDown.BackgroundImage = global::belbebex.pos.ui.Properties.Resources.新版标题栏图标_下拉默认;
            this.btnSearchDropDown.BackgroundImageDown = null;
            this.btnSearchDropDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchDropDown.BackgroundImageUp = null;
            this.btnSearchDropDown.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnSearchDropDown.FontSize = belbebex.ui.metro.ButtonFontSize.FontSize4;
            this.btnSearchDropDown.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnSearchDropDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSearchDropDown.IsChecked = false;
            this.btnSearchDropDown.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnSearchDropDown.IsShowBottomLine = false;
            this.btnSearchDropDown.Location = new System.Drawing.Point(75, 4);
            this.btnSearchDropDown.Name = "btnSearchDropDown";
            this.btnSearchDropDown.Size = new System.Drawing.Size(25, 25);
            this.btnSearchDropDown.TabIndex = 30;
            this.btnSearchDropDown.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSearchDropDown.UseCustomForeColor = true;
            this.btnSearchDropDown.UseVisualStyleBackColor = false;
            this.btnSearchDropDown.Click += new System.EventHandler(this.btnSearchDropDown_Click);
            this.btnSearchDropDown.MouseHover += new System.EventHandler(this.btnSearchDropDown_MouseHover);
            // 
            // lblGoodsSearch
            // 
            this.lblGoodsSearch.AutoSize = true;
            this.lblGoodsSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblGoodsSearch.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblGoodsSearch.ForeColor = System.Drawing.Color.Black;
            this.lblGoodsSearch.Location = new System.Drawing.Point(6, 6);
            this.lblGoodsSearch.Name = "lblGoodsSearch";
            this.lblGoodsSearch.Size = new System.Drawing.Size(74, 21);
            this.lblGoodsSearch.TabIndex = 0;
            this.lblGoodsSearch.Text = "查询模式";
            this.lblGoodsSearch.TextChanged += new System.EventHandler(this.lblGoodsSearch_TextChanged);
            this.lblGoodsSearch.Click += new System.EventHandler(this.lblGoodsSearch_Click);
            this.lblGoodsSearch.Paint += new System.Windows.Forms.PaintEventHandler(this.lblGoodsSearch_Paint);
            // 
            // GoodsSearchControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ConerRadius = 15;
            this.Controls.Add(this.pnlSearch);
            this.Name = "GoodsSearchControls";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.RectColor = System.Drawing.Color.Gray;
            this.Size = new System.Drawing.Size(188, 42);
            this.SizeChanged += new System.EventHandler(this.GoodsSearchControls_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GoodsSearchControls_Paint);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Label lblGoodsSearch;
        public Controls.ImageButton btnSearchTypeDropDown;
        private System.Windows.Forms.Label lblGoodsSearchType;
        public Controls.ImageButton btnSearchDropDown;
    }
}
