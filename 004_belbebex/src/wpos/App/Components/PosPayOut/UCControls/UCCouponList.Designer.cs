using System.Windows.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui;
using belbebex.wpos.App.Components.PosTrade.View;

namespace belbebex.wpos.App.Components.PosPayOut.UCControls
{
    partial class UCCouponList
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
            if (disposing)
            {
                foreach (Control card in this.pnlMain.Controls)
                {
                    card.Dispose();
                }
                foreach (Control ctrl in pnlUnder.Controls)
                {
                    ctrl.Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlUnder = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.FlowLayoutPanel();
            this.lblNoCoupons = new pos.ui.Controls.LabelEx(this.components);
            this.pnlUnder.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlUnder
            // 
            this.pnlUnder.Controls.Add(this.pnlMain);
            this.pnlUnder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUnder.Location = new System.Drawing.Point(0, 0);
            this.pnlUnder.Name = "pnlUnder";
            this.pnlUnder.Size = new System.Drawing.Size(308, 338);
            this.pnlUnder.TabIndex = 0;
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.lblNoCoupons);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(329, 362);
            this.pnlMain.TabIndex = 1;
            // 
            // lblNoCoupons
            // 
            this.lblNoCoupons.BackColor = System.Drawing.Color.Transparent;
            this.lblNoCoupons.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblNoCoupons.FontSize = 12;
            this.lblNoCoupons.ForeColor = System.Drawing.Color.White;
            this.lblNoCoupons.IsBold = false;
            this.lblNoCoupons.IsThemeTxt = true;
            this.lblNoCoupons.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblNoCoupons.LabelType = LabelType.Label_1;
            this.lblNoCoupons.Location = new System.Drawing.Point(3, 0);
            this.lblNoCoupons.Name = "lblNoCoupons";
            this.lblNoCoupons.Size = new System.Drawing.Size(329, 312);
            this.lblNoCoupons.TabIndex = 0;
            this.lblNoCoupons.Text = "暂无优惠券";
            this.lblNoCoupons.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoCoupons.ThemeColor = pos.ui.ThemeColorEnum.Black;
            this.lblNoCoupons.Visible = false;
            // 
            // UCCouponList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlUnder);
            this.Name = "UCCouponList";
            this.Size = new System.Drawing.Size(308, 338);
            this.pnlUnder.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlUnder;
        private belbebex.pos.ui.UserControls.UCTurnPage btnPage;
        private System.Windows.Forms.FlowLayoutPanel pnlMain;
        private belbebex.pos.ui.Controls.LabelEx lblNoCoupons;
    }
}
