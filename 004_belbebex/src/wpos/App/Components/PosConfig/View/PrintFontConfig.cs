/*
 * Shows a heading and three identically styled buttons in a row, each allowed to hold a checked
 * state. All are public fields, so the host code wires clicks and decides which one is checked.
 */
using belbebex.pos.ui.themes;
using belbebex.ui.metro;
using System.Drawing;
using System.Windows.Forms;
namespace belbebex.wpos.App.Components.PosConfig.View
{
    public class PrintFontConfig : UserControl
    {
        public PrintFontConfig()
        {
            InitializeComponent();
            // This is a static flag, so it affects every control in the process.
            Control.CheckForIllegalCrossThreadCalls = true;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        public pos.ui.Controls.LabelEx metroLabel1;
        public pos.ui.UserControls.BtnEx btnStandardFont;
        public pos.ui.UserControls.BtnEx btnMiddleFont;
        public pos.ui.UserControls.BtnEx btnBigFont;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroLabel1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnStandardFont = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnMiddleFont = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnBigFont = new belbebex.pos.ui.UserControls.BtnEx();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.IsThemeTxt = true;
            this.metroLabel1.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel1.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel1.Location = new System.Drawing.Point(22, 20);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(190, 27);
            this.metroLabel1.TabIndex = 52;
            this.metroLabel1.Text = "结账单字号：";
            this.metroLabel1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // btnStandardFont
            // 
            this.btnStandardFont.BackColor = System.Drawing.Color.Transparent;
            this.btnStandardFont.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnStandardFont.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStandardFont.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnStandardFont.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnStandardFont.BtnText = "标准";
            this.btnStandardFont.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnStandardFont.ConerRadius = 10;
            this.btnStandardFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStandardFont.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnStandardFont.ImgBtn_TransFillColor = true;
            this.btnStandardFont.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStandardFont.IsAllowCheckd = true;
            this.btnStandardFont.IsChecked = false;
            this.btnStandardFont.IsChecked_Tips = false;
            this.btnStandardFont.IsClickCancel = false;
            this.btnStandardFont.IsRadius = false;
            this.btnStandardFont.IsShowRect = false;
            this.btnStandardFont.IsShowTips = false;
            this.btnStandardFont.IsThemeButton = true;
            this.btnStandardFont.Location = new System.Drawing.Point(22, 50);
            this.btnStandardFont.Name = "btnStandardFont";
            this.btnStandardFont.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnStandardFont.RectWidth = 1;
            this.btnStandardFont.Size = new System.Drawing.Size(98, 37);
            this.btnStandardFont.TabIndex = 66;
            this.btnStandardFont.TabStop = false;
            this.btnStandardFont.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnStandardFont.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnStandardFont.TipsForeColor = System.Drawing.Color.White;
            this.btnStandardFont.TipsText = "";
            // 
            // btnMiddleFont
            // 
            this.btnMiddleFont.BackColor = System.Drawing.Color.Transparent;
            this.btnMiddleFont.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMiddleFont.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMiddleFont.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnMiddleFont.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnMiddleFont.BtnText = "中号";
            this.btnMiddleFont.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnMiddleFont.ConerRadius = 10;
            this.btnMiddleFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMiddleFont.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnMiddleFont.ImgBtn_TransFillColor = true;
            this.btnMiddleFont.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMiddleFont.IsAllowCheckd = true;
            this.btnMiddleFont.IsChecked = false;
            this.btnMiddleFont.IsChecked_Tips = false;
            this.btnMiddleFont.IsClickCancel = false;
            this.btnMiddleFont.IsRadius = false;
            this.btnMiddleFont.IsShowRect = false;
            this.btnMiddleFont.IsShowTips = false;
            this.btnMiddleFont.IsThemeButton = true;
            this.btnMiddleFont.Location = new System.Drawing.Point(159, 50);
            this.btnMiddleFont.Name = "btnMiddleFont";
            this.btnMiddleFont.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnMiddleFont.RectWidth = 1;
            this.btnMiddleFont.Size = new System.Drawing.Size(98, 37);
            this.btnMiddleFont.TabIndex = 67;
            this.btnMiddleFont.TabStop = false;
            this.btnMiddleFont.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnMiddleFont.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMiddleFont.TipsForeColor = System.Drawing.Color.White;
            this.btnMiddleFont.TipsText = "";
            // 
            // btnBigFont
            // 
            this.btnBigFont.BackColor = System.Drawing.Color.Transparent;
            this.btnBigFont.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnBigFont.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBigFont.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnBigFont.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnBigFont.BtnText = "大号";
            this.btnBigFont.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnBigFont.ConerRadius = 10;
            this.btnBigFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBigFont.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnBigFont.ImgBtn_TransFillColor = true;
            this.btnBigFont.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBigFont.IsAllowCheckd = true;
            this.btnBigFont.IsChecked = false;
            this.btnBigFont.IsChecked_Tips = false;
            this.btnBigFont.IsClickCancel = false;
            this.btnBigFont.IsRadius = false;
            this.btnBigFont.IsShowRect = false;
            this.btnBigFont.IsShowTips = false;
            this.btnBigFont.IsThemeButton = true;
            this.btnBigFont.Location = new System.Drawing.Point(292, 50);
            this.btnBigFont.Name = "btnBigFont";
            this.btnBigFont.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnBigFont.RectWidth = 1;
            this.btnBigFont.Size = new System.Drawing.Size(98, 37);
            this.btnBigFont.TabIndex = 68;
            this.btnBigFont.TabStop = false;
            this.btnBigFont.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnBigFont.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnBigFont.TipsForeColor = System.Drawing.Color.White;
            this.btnBigFont.TipsText = "";
            // 
            // PrintFontConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnBigFont);
            this.Controls.Add(this.btnMiddleFont);
            this.Controls.Add(this.btnStandardFont);
            this.Controls.Add(this.metroLabel1);
            this.Name = "PrintFontConfig";
            this.Size = new System.Drawing.Size(412, 103);
            this.ResumeLayout(false);
        }
    }
}
