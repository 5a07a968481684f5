/*
 * A panel with a title label and three public checkboxes for report-printing options; the owner
 * reads or sets the checkboxes directly, as the control has no logic of its own.
 */
using belbebex.pos.ui.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.ui.metro.Controls;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public class PrintReportConfig : UserControl
    {
        private IContainer components;
        public MetroCheckBox IsPrintJiaoBan;

        public MetroCheckBox IsPrintDetail;
        public MetroCheckBox IsPrintDetailOrderByClass;
        private LabelEx labelEx1;

        public PrintReportConfig()
        {
            InitializeComponent();
            // This static switch makes any control access from a non-UI thread throw,
            // process-wide.
            CheckForIllegalCrossThreadCalls = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Checkboxes and label are disposed by the base class through the Controls
                // collection.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelEx1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.IsPrintDetailOrderByClass = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.IsPrintDetail = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.IsPrintJiaoBan = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.SuspendLayout();
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.labelEx1.ForeColor = System.Drawing.Color.White;
            this.labelEx1.IsThemeTxt = true;
            this.labelEx1.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.labelEx1.Location = new System.Drawing.Point(22, 3);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(107, 25);
            this.labelEx1.TabIndex = 56;
            this.labelEx1.Text = "打印报表：";
            this.labelEx1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // IsPrintDetailOrderByClass
            // 
            this.IsPrintDetailOrderByClass.AutoSize = true;
            this.IsPrintDetailOrderByClass.BackColor = System.Drawing.Color.Transparent;
            this.IsPrintDetailOrderByClass.FontSize = belbebex.ui.metro.CheckBoxFontSize.Sufsmall;
            this.IsPrintDetailOrderByClass.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintDetailOrderByClass.Location = new System.Drawing.Point(54, 62);
            this.IsPrintDetailOrderByClass.Name = "IsPrintDetailOrderByClass";
            this.IsPrintDetailOrderByClass.Size = new System.Drawing.Size(242, 24);
            this.IsPrintDetailOrderByClass.TabIndex = 55;
            this.IsPrintDetailOrderByClass.Text = "对账明细表是否按分类打印";
            this.IsPrintDetailOrderByClass.UseCustomBackColor = true;
            this.IsPrintDetailOrderByClass.UseCustomForeColor = true;
            this.IsPrintDetailOrderByClass.UseSelectable = true;
            // 
            // IsPrintDetail
            // 
            this.IsPrintDetail.AutoSize = true;
            this.IsPrintDetail.BackColor = System.Drawing.Color.Transparent;
            this.IsPrintDetail.FontSize = belbebex.ui.metro.CheckBoxFontSize.Sufsmall;
            this.IsPrintDetail.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintDetail.Location = new System.Drawing.Point(243, 29);
            this.IsPrintDetail.Name = "IsPrintDetail";
            this.IsPrintDetail.Size = new System.Drawing.Size(134, 24);
            this.IsPrintDetail.TabIndex = 54;
            this.IsPrintDetail.Text = "对账明细报表";
            this.IsPrintDetail.UseCustomBackColor = true;
            this.IsPrintDetail.UseCustomForeColor = true;
            this.IsPrintDetail.UseSelectable = true;
            // 
            // IsPrintJiaoBan
            // 
            this.IsPrintJiaoBan.AutoSize = true;
            this.IsPrintJiaoBan.BackColor = System.Drawing.Color.Transparent;
            this.IsPrintJiaoBan.FontSize = belbebex.ui.metro.CheckBoxFontSize.Sufsmall;
            this.IsPrintJiaoBan.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintJiaoBan.Location = new System.Drawing.Point(54, 29);
            this.IsPrintJiaoBan.Name = "IsPrintJiaoBan";
            this.IsPrintJiaoBan.Size = new System.Drawing.Size(134, 24);
            this.IsPrintJiaoBan.TabIndex = 53;
            this.IsPrintJiaoBan.Text = "交班对账报表";
            this.IsPrintJiaoBan.UseCustomBackColor = true;
            this.IsPrintJiaoBan.UseCustomForeColor = true;
            this.IsPrintJiaoBan.UseSelectable = true;
            // 
            // PrintReportConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.IsPrintDetailOrderByClass);
            this.Controls.Add(this.IsPrintDetail);
            this.Controls.Add(this.IsPrintJiaoBan);
            this.Name = "PrintReportConfig";
            this.Size = new System.Drawing.Size(412, 90);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
