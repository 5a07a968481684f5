namespace belbebex.pos.ui.UserControls
{
    partial class LabelBtn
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
            this.components = new System.ComponentModel.Container();
            this.splitLine_H1 = new SplitLine_H();
            this.lbl = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.SuspendLayout();
            // 
            // splitLine_H1
            // 
            this.splitLine_H1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.splitLine_H1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitLine_H1.Location = new System.Drawing.Point(0, 107);
            this.splitLine_H1.Name = "splitLine_H1";
            this.splitLine_H1.Size = new System.Drawing.Size(176, 2);
            this.splitLine_H1.TabIndex = 0;
            this.splitLine_H1.TabStop = false;
            this.splitLine_H1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.default_;
            // 
            // lbl
            // 
            this.lbl.BackColor = System.Drawing.Color.Transparent;
            this.lbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl.FontSize = 12;
            this.lbl.ForeColor = System.Drawing.Color.White;
            this.lbl.IsBold = false;
            this.lbl.IsThemeTxt = true;
            this.lbl.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lbl.Location = new System.Drawing.Point(0, 0);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(176, 107);
            this.lbl.TabIndex = 1;
            this.lbl.Text = "透明标签按钮";
            this.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl.ThemeColor = belbebex.pos.ui.ThemeColorEnum.default_;
            this.lbl.Click += new System.EventHandler(this.lbl_Click);
            // 
            // LabelBtn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.splitLine_H1);
            this.FillColor = System.Drawing.Color.Transparent;
            this.Name = "LabelBtn";
            this.ResumeLayout(false);

        }

        #endregion

        private SplitLine_H splitLine_H1;
        private belbebex.pos.ui.Controls.LabelEx lbl;
    }
}
