/*
 * Builds a framed page layout: a 70-pixel top bar over a body panel that holds a filling rounded
 * area (cbBody) and a right-docked rounded area (cbRight) split by a vertical line. Both
 * right-side parts start at zero width. The constructor sets a provisional theme. OnLoad then
 * replaces it with per-instance theme info and runs the virtual SetTheme before raising Load.
 */
namespace belbebex.pos.ui.UserControls
{
    public class BaseUC : System.Windows.Forms.UserControl
    {
        protected belbebex.pos.ui.themes.UCNormalTheme themeInfo;
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel pnlTop;
        protected System.Windows.Forms.Panel pnlBody;
        protected belbebex.pos.ui.UserControls.ControlBase cbBody;
        protected belbebex.pos.ui.UserControls.SplitLine_V splitLine_V1;
        protected belbebex.pos.ui.UserControls.ControlBase cbRight;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected BaseUC()
        {
            InitializeComponent();
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
            themeInfo = new belbebex.pos.ui.themes.UCNormalTheme(belbebex.pos.ui.Theme.CurrentTheme);
        }

        private void InitializeComponent()
        {
            pnlTop = new System.Windows.Forms.Panel();
            pnlBody = new System.Windows.Forms.Panel();
            cbBody = new belbebex.pos.ui.UserControls.ControlBase();
            splitLine_V1 = new belbebex.pos.ui.UserControls.SplitLine_V();
            cbRight = new belbebex.pos.ui.UserControls.ControlBase();
            pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            pnlTop.BackColor = System.Drawing.Color.FromArgb(200, 33, 38, 44);
            pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            pnlTop.Location = new System.Drawing.Point(10, 0);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new System.Drawing.Size(1004, 70);
            pnlTop.TabIndex = 1;
            // 
            // pnlBody
            // 
            pnlBody.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            pnlBody.Controls.Add(cbBody);
            pnlBody.Controls.Add(splitLine_V1);
            pnlBody.Controls.Add(cbRight);
            pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlBody.Location = new System.Drawing.Point(10, 70);
            pnlBody.Name = "pnlBody";
            pnlBody.Size = new System.Drawing.Size(1004, 640);
            pnlBody.TabIndex = 2;
            // 
            // cbBody
            // 
            cbBody.BackColor = System.Drawing.Color.Transparent;
            cbBody.ConerRadius = 24;
            cbBody.Dock = System.Windows.Forms.DockStyle.Fill;
            cbBody.FillColor = System.Drawing.Color.Transparent;
            cbBody.IsRadius = true;
            cbBody.IsShowRect = false;
            cbBody.Location = new System.Drawing.Point(0, 0);
            cbBody.Name = "cbBody";
            cbBody.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            cbBody.RectWidth = 1;
            cbBody.Size = new System.Drawing.Size(1004, 640);
            cbBody.TabIndex = 3;
            // 
            // splitLine_V1
            // 
            splitLine_V1.BackColor = System.Drawing.Color.Transparent;
            splitLine_V1.Dock = System.Windows.Forms.DockStyle.Right;
            splitLine_V1.Location = new System.Drawing.Point(1004, 0);
            splitLine_V1.Name = "splitLine_V1";
            splitLine_V1.Size = new System.Drawing.Size(0, 640);
            splitLine_V1.TabIndex = 4;
            splitLine_V1.TabStop = false;
            splitLine_V1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // cbRight
            // 
            cbRight.BackColor = System.Drawing.Color.Transparent;
            cbRight.ConerRadius = 24;
            cbRight.Dock = System.Windows.Forms.DockStyle.Right;
            cbRight.FillColor = System.Drawing.Color.Transparent;
            cbRight.IsRadius = true;
            cbRight.IsShowRect = false;
            cbRight.Location = new System.Drawing.Point(1004, 0);
            cbRight.Name = "cbRight";
            cbRight.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            cbRight.RectWidth = 1;
            cbRight.Size = new System.Drawing.Size(0, 640);
            cbRight.TabIndex = 5;
            // 
            // BaseUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(pnlBody);
            this.Controls.Add(pnlTop);
            this.Name = "BaseUC";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.Size = new System.Drawing.Size(1024, 720);
            pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            themeInfo = belbebex.pos.ui.Theme.UcNormalThemeInfoOf(this);
            // The theme is applied before base.OnLoad, so Load handlers already see the themed
            // colours.
            SetTheme();
            base.OnLoad(e);
        }

        protected virtual void SetTheme()
        {
            // With the default theme the designer colours stay; otherwise the translucent panels
            // turn transparent and both rounded areas fill with the theme body colour.
            if (!themeInfo.IsDefaultTheme)
            {
                System.Windows.Forms.Padding padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
                cbBody.Padding = padding;
                cbRight.Padding = padding;
                this.BackColor = themeInfo.BackColor;
                cbBody.FillColor = themeInfo.BackcolorBody;
                cbRight.FillColor = themeInfo.BackcolorBody;
                pnlBody.BackColor = System.Drawing.Color.Transparent;
                pnlTop.BackColor = System.Drawing.Color.Transparent;
            }
        }
    }
}
