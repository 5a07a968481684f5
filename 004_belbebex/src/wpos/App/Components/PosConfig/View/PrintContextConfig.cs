/*
 * Builds a fixed settings panel with one heading label and eleven check boxes, set in three
 * columns and rows about 30 pixels apart. It holds no logic of its own. Every control is a public
 * field, so the host code reads and sets each box's state directly.
 */
using belbebex.pos.ui.themes;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using System.Windows.Forms;
namespace belbebex.wpos.App.Components.PosConfig.View
{
    public class PrintContextConfig : UserControl
    {
        public PrintContextConfig()
        {
            InitializeComponent();
            // This flag is static, so setting it turns on cross-thread access checks for every
            // control in the process.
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
        public MetroCheckBox IsPrintHead;
        public MetroCheckBox IsPrintCode;
        public MetroCheckBox flaverCBox;
        public MetroCheckBox IsPrintN;
        public MetroCheckBox isShowPriceCBox;
        public MetroCheckBox IsFullMemo;
        public MetroCheckBox IsPrintMember;
        public MetroCheckBox orderNumCheckBox;
        public MetroCheckBox guideCheckBox;
        public MetroCheckBox IsPrintSubtotal;
        public MetroCheckBox IsPrintIntegral;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.IsPrintIntegral = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.IsPrintSubtotal = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.guideCheckBox = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.orderNumCheckBox = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.IsPrintMember = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.IsFullMemo = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.isShowPriceCBox = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.IsPrintN = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.flaverCBox = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.IsPrintCode = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.IsPrintHead = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.metroLabel1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.SuspendLayout();
            // 
            // IsPrintIntegral
            // 
            this.IsPrintIntegral.AutoSize = true;
            this.IsPrintIntegral.BackColor = System.Drawing.Color.Transparent;
            this.IsPrintIntegral.FontSize = belbebex.ui.metro.CheckBoxFontSize.Large;
            this.IsPrintIntegral.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintIntegral.Location = new System.Drawing.Point(155, 149);
            this.IsPrintIntegral.Name = "IsPrintIntegral";
            this.IsPrintIntegral.Size = new System.Drawing.Size(98, 24);
            this.IsPrintIntegral.TabIndex = 67;
            this.IsPrintIntegral.Text = "打印积分";
            this.IsPrintIntegral.UseCustomBackColor = true;
            this.IsPrintIntegral.UseCustomForeColor = true;
            this.IsPrintIntegral.UseSelectable = true;
            // 
            // IsPrintSubtotal
            // 
            this.IsPrintSubtotal.AutoSize = true;
            this.IsPrintSubtotal.BackColor = System.Drawing.Color.Transparent;
            this.IsPrintSubtotal.FontSize = belbebex.ui.metro.CheckBoxFontSize.Large;
            this.IsPrintSubtotal.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintSubtotal.Location = new System.Drawing.Point(254, 149);
            this.IsPrintSubtotal.Name = "IsPrintSubtotal";
            this.IsPrintSubtotal.Size = new System.Drawing.Size(98, 24);
            this.IsPrintSubtotal.TabIndex = 66;
            this.IsPrintSubtotal.Text = "打印小计";
            this.IsPrintSubtotal.UseCustomBackColor = true;
            this.IsPrintSubtotal.UseCustomForeColor = true;
            this.IsPrintSubtotal.UseSelectable = true;
            this.IsPrintSubtotal.Visible = false;
            // 
            // guideCheckBox
            // 
            this.guideCheckBox.AutoSize = true;
            this.guideCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.guideCheckBox.FontSize = belbebex.ui.metro.CheckBoxFontSize.Large;
            this.guideCheckBox.ForeColor = System.Drawing.Color.DimGray;
            this.guideCheckBox.Location = new System.Drawing.Point(56, 119);
            this.guideCheckBox.Name = "guideCheckBox";
            this.guideCheckBox.Size = new System.Drawing.Size(80, 24);
            this.guideCheckBox.TabIndex = 64;
            this.guideCheckBox.Text = "导购员";
            this.guideCheckBox.UseCustomBackColor = true;
            this.guideCheckBox.UseCustomForeColor = true;
            this.guideCheckBox.UseSelectable = true;
            // 
            // orderNumCheckBox
            // 
            this.orderNumCheckBox.AutoSize = true;
            this.orderNumCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.orderNumCheckBox.FontSize = belbebex.ui.metro.CheckBoxFontSize.Large;
            this.orderNumCheckBox.ForeColor = System.Drawing.Color.DimGray;
            this.orderNumCheckBox.Location = new System.Drawing.Point(155, 119);
            this.orderNumCheckBox.Name = "orderNumCheckBox";
            this.orderNumCheckBox.Size = new System.Drawing.Size(62, 24);
            this.orderNumCheckBox.TabIndex = 63;
            this.orderNumCheckBox.Text = "序号";
            this.orderNumCheckBox.UseCustomBackColor = true;
            this.orderNumCheckBox.UseCustomForeColor = true;
            this.orderNumCheckBox.UseSelectable = true;
            // 
            // IsPrintMember
            // 
            this.IsPrintMember.AutoSize = true;
            this.IsPrintMember.BackColor = System.Drawing.Color.Transparent;
            this.IsPrintMember.FontSize = belbebex.ui.metro.CheckBoxFontSize.Large;
            this.IsPrintMember.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintMember.Location = new System.Drawing.Point(254, 119);
            this.IsPrintMember.Name = "IsPrintMember";
            this.IsPrintMember.Size = new System.Drawing.Size(98, 24);
            this.IsPrintMember.TabIndex = 62;
            this.IsPrintMember.Text = "会员信息";
            this.IsPrintMember.UseCustomBackColor = true;
            this.IsPrintMember.UseCustomForeColor = true;
            this.IsPrintMember.UseSelectable = true;
            // 
            // IsFullMemo
            // 
            this.IsFullMemo.AutoSize = true;
            this.IsFullMemo.BackColor = System.Drawing.Color.Transparent;
            this.IsFullMemo.FontSize = belbebex.ui.metro.CheckBoxFontSize.Large;
            this.IsFullMemo.ForeColor = System.Drawing.Color.DimGray;
            this.IsFullMemo.Location = new System.Drawing.Point(56, 149);
            this.IsFullMemo.Name = "IsFullMemo";
            this.IsFullMemo.Size = new System.Drawing.Size(98, 24);
            this.IsFullMemo.TabIndex = 61;
            this.IsFullMemo.Text = "整单备注";
            this.IsFullMemo.UseCustomBackColor = true;
            this.IsFullMemo.UseCustomForeColor = true;
            this.IsFullMemo.UseSelectable = true;
            // 
            // isShowPriceCBox
            // 
            this.isShowPriceCBox.AutoSize = true;
            this.isShowPriceCBox.BackColor = System.Drawing.Color.Transparent;
            this.isShowPriceCBox.FontSize = belbebex.ui.metro.CheckBoxFontSize.Large;
            this.isShowPriceCBox.ForeColor = System.Drawing.Color.DimGray;
            this.isShowPriceCBox.Location = new System.Drawing.Point(254, 89);
            this.isShowPriceCBox.Name = "isShowPriceCBox";
            this.isShowPriceCBox.Size = new System.Drawing.Size(62, 24);
            this.isShowPriceCBox.TabIndex = 60;
            this.isShowPriceCBox.Text = "价格";
            this.isShowPriceCBox.UseCustomBackColor = true;
            this.isShowPriceCBox.UseCustomForeColor = true;
            this.isShowPriceCBox.UseSelectable = true;
            this.isShowPriceCBox.Visible = false;
            // 
            // IsPrintN
            // 
            this.IsPrintN.AutoSize = true;
            this.IsPrintN.BackColor = System.Drawing.Color.Transparent;
            this.IsPrintN.Enabled = false;
            this.IsPrintN.FontSize = belbebex.ui.metro.CheckBoxFontSize.Large;
            this.IsPrintN.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintN.Location = new System.Drawing.Point(56, 89);
            this.IsPrintN.Name = "IsPrintN";
            this.IsPrintN.Size = new System.Drawing.Size(134, 24);
            this.IsPrintN.TabIndex = 59;
            this.IsPrintN.Text = "数量换行打印";
            this.IsPrintN.UseCustomBackColor = true;
            this.IsPrintN.UseCustomForeColor = true;
            this.IsPrintN.UseSelectable = true;
            // 
            // flaverCBox
            // 
            this.flaverCBox.AutoSize = true;
            this.flaverCBox.BackColor = System.Drawing.Color.Transparent;
            this.flaverCBox.FontSize = belbebex.ui.metro.CheckBoxFontSize.Large;
            this.flaverCBox.ForeColor = System.Drawing.Color.DimGray;
            this.flaverCBox.Location = new System.Drawing.Point(254, 59);
            this.flaverCBox.Name = "flaverCBox";
            this.flaverCBox.Size = new System.Drawing.Size(98, 24);
            this.flaverCBox.TabIndex = 58;
            this.flaverCBox.Text = "打印口味";
            this.flaverCBox.UseCustomBackColor = true;
            this.flaverCBox.UseCustomForeColor = true;
            this.flaverCBox.UseSelectable = true;
            // 
            // IsPrintCode
            // 
            this.IsPrintCode.AutoSize = true;
            this.IsPrintCode.BackColor = System.Drawing.Color.Transparent;
            this.IsPrintCode.FontSize = belbebex.ui.metro.CheckBoxFontSize.Large;
            this.IsPrintCode.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintCode.Location = new System.Drawing.Point(155, 59);
            this.IsPrintCode.Name = "IsPrintCode";
            this.IsPrintCode.Size = new System.Drawing.Size(80, 24);
            this.IsPrintCode.TabIndex = 54;
            this.IsPrintCode.Text = "账单号";
            this.IsPrintCode.UseCustomBackColor = true;
            this.IsPrintCode.UseCustomForeColor = true;
            this.IsPrintCode.UseSelectable = true;
            // 
            // IsPrintHead
            // 
            this.IsPrintHead.AutoSize = true;
            this.IsPrintHead.BackColor = System.Drawing.Color.Transparent;
            this.IsPrintHead.FontSize = belbebex.ui.metro.CheckBoxFontSize.Large;
            this.IsPrintHead.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintHead.Location = new System.Drawing.Point(56, 59);
            this.IsPrintHead.Name = "IsPrintHead";
            this.IsPrintHead.Size = new System.Drawing.Size(80, 24);
            this.IsPrintHead.TabIndex = 53;
            this.IsPrintHead.Text = "单据头";
            this.IsPrintHead.UseCustomBackColor = true;
            this.IsPrintHead.UseCustomForeColor = true;
            this.IsPrintHead.UseSelectable = true;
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
            this.metroLabel1.Text = "打印内容：";
            this.metroLabel1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // PrintContextConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.IsPrintIntegral);
            this.Controls.Add(this.IsPrintSubtotal);
            this.Controls.Add(this.guideCheckBox);
            this.Controls.Add(this.orderNumCheckBox);
            this.Controls.Add(this.IsPrintMember);
            this.Controls.Add(this.IsFullMemo);
            this.Controls.Add(this.isShowPriceCBox);
            this.Controls.Add(this.IsPrintN);
            this.Controls.Add(this.flaverCBox);
            this.Controls.Add(this.IsPrintCode);
            this.Controls.Add(this.IsPrintHead);
            this.Controls.Add(this.metroLabel1);
            this.Name = "PrintContextConfig";
            this.Size = new System.Drawing.Size(412, 223);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
