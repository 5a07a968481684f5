namespace belbebex.wpos.App.Components.PosCashier
{
    partial class UCQuantityAddSub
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

        private void InitializeComponent()
        {
            this.txt = new belbebex.pos.ui.Controls.TextBoxEx();
            this.btnAdd = new belbebex.pos.ui.Controls.BtnIcon();
            this.btnSub = new belbebex.pos.ui.Controls.BtnIcon();
            this.SuspendLayout();
            // 
            // txt
            // 
            this.txt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txt.BackColor = System.Drawing.Color.White;
            this.txt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt.DecimalPlaces = 2;
            this.txt.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txt.IsNegatice = false;
            this.txt.IsShowRect = true;
            this.txt.Location = new System.Drawing.Point(40, 10);
            this.txt.MaxLength = 9;
            this.txt.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txt.Name = "txt";
            this.txt.PromptColor = System.Drawing.Color.Gray;
            this.txt.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt.PromptText = "";
            this.txt.RectColor = System.Drawing.Color.Empty;
            this.txt.RectWidth = 1;
            this.txt.Size = new System.Drawing.Size(100, 22);
            this.txt.TabIndex = 5;
            this.txt.Text = "1";
            this.txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt.TxtType = belbebex.pos.ui.Controls.TxtInputType.Decimal;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnAdd.BackColorChecked = System.Drawing.Color.FromArgb(15, 255, 255, 255);
            this.btnAdd.BackColorDefault = System.Drawing.Color.White;
            this.btnAdd.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnAdd.BubbleText = "";
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 20F);
            this.btnAdd.FontSizeBase = 0;
            this.btnAdd.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.btnAdd.ForeColor_Enter = System.Drawing.Color.FromArgb(153, 153, 153);
            this.btnAdd.ForeColorBubble = System.Drawing.Color.White;
            this.btnAdd.Icon = null;
            this.btnAdd.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Left;
            this.btnAdd.IconMargin = 15;
            this.btnAdd.IconSize = new System.Drawing.Size(0, 0);
            this.btnAdd.IsAllowChecked = false;
            this.btnAdd.IsAllowClickCancel = false;
            this.btnAdd.IsChecked = false;
            this.btnAdd.IsMouseEnter = false;
            this.btnAdd.IsShowArc = false;
            this.btnAdd.IsShowRect = true;
            this.btnAdd.IsUpdateSelectedRecord = true;
            this.btnAdd.KeyName = "";
            this.btnAdd.KeyString = "";
            this.btnAdd.Location = new System.Drawing.Point(146, 0);
            this.btnAdd.MultiChecked = false;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RadiusWidth = 10;
            this.btnAdd.RectColor = System.Drawing.Color.FromArgb(198, 199, 202);
            this.btnAdd.RectColor_Checked = System.Drawing.Color.White;
            this.btnAdd.RectWidth = 1;
            this.btnAdd.Size = new System.Drawing.Size(40, 40);
            this.btnAdd.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnAdd.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnAdd.TabIndex = 4;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "+";
            // 
            // btnSub
            // 
            this.btnSub.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnSub.BackColorChecked = System.Drawing.Color.FromArgb(15, 255, 255, 255);
            this.btnSub.BackColorDefault = System.Drawing.Color.White;
            this.btnSub.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnSub.BubbleText = "";
            this.btnSub.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSub.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.btnSub.FontSizeBase = 0;
            this.btnSub.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.btnSub.ForeColor_Enter = System.Drawing.Color.FromArgb(153, 153, 153);
            this.btnSub.ForeColorBubble = System.Drawing.Color.White;
            this.btnSub.Icon = null;
            this.btnSub.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Left;
            this.btnSub.IconMargin = 15;
            this.btnSub.IconSize = new System.Drawing.Size(0, 0);
            this.btnSub.IsAllowChecked = false;
            this.btnSub.IsAllowClickCancel = false;
            this.btnSub.IsChecked = false;
            this.btnSub.IsMouseEnter = false;
            this.btnSub.IsShowArc = false;
            this.btnSub.IsShowRect = true;
            this.btnSub.IsUpdateSelectedRecord = true;
            this.btnSub.KeyName = "";
            this.btnSub.KeyString = "";
            this.btnSub.Location = new System.Drawing.Point(0, 0);
            this.btnSub.MultiChecked = false;
            this.btnSub.Name = "btnSub";
            this.btnSub.RadiusWidth = 10;
            this.btnSub.RectColor = System.Drawing.Color.FromArgb(198, 199, 202);
            this.btnSub.RectColor_Checked = System.Drawing.Color.White;
            this.btnSub.RectWidth = 1;
            this.btnSub.Size = new System.Drawing.Size(40, 40);
            this.btnSub.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnSub.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnSub.TabIndex = 3;
            this.btnSub.TabStop = false;
            this.btnSub.Text = "-";
            // 
            // UCQuantityAddSub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txt);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSub);
            this.FillColor = System.Drawing.Color.White;
            this.MinimumSize = new System.Drawing.Size(186, 40);
            this.Name = "UCQuantityAddSub";
            this.Size = new System.Drawing.Size(186, 40);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private belbebex.pos.ui.Controls.TextBoxEx txt;
        private belbebex.pos.ui.Controls.BtnIcon btnAdd;
        private belbebex.pos.ui.Controls.BtnIcon btnSub;
    }
}
