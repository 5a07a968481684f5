using System;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.POSMain
{
    public partial class SelfWeighingSettlement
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.selfWeighingWeigh1 = new belbebex.wpos.App.Components.PosMain.SelfWeighingWeigh();
            this.pnlBody = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.controlBase3 = new belbebex.pos.ui.UserControls.ControlBase();
            this.selfPayment1 = new belbebex.wpos.App.POS.POSMain.SelfPayment();
            this.controlBase2 = new belbebex.pos.ui.UserControls.ControlBase();
            this.selfProdList1 = new belbebex.wpos.App.Components.PosTrade.View.SelfProdList();
            this.controlBase1 = new belbebex.pos.ui.UserControls.ControlBase();
            this.selfProdView1 = new belbebex.wpos.App.Components.PosTrade.View.SelfProdView();
            this.pnlScanPay = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.pnlPayment = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.pnlTop.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.controlBase3.SuspendLayout();
            this.controlBase2.SuspendLayout();
            this.controlBase1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTop.Controls.Add(this.selfWeighingWeigh1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(20, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(984, 68);
            this.pnlTop.TabIndex = 9;
            // 
            // selfWeighingWeigh1
            // 
            this.selfWeighingWeigh1.BackColor = System.Drawing.Color.Transparent;
            this.selfWeighingWeigh1.ClearAIGoodsEventHandler = null;
            this.selfWeighingWeigh1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selfWeighingWeigh1.GetWeightClickedEventHandler = null;
            this.selfWeighingWeigh1.GoodsCode = null;
            this.selfWeighingWeigh1.GoodsName = "商品名称";
            this.selfWeighingWeigh1.Location = new System.Drawing.Point(0, 0);
            this.selfWeighingWeigh1.Name = "selfWeighingWeigh1";
            this.selfWeighingWeigh1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.selfWeighingWeigh1.Size = new System.Drawing.Size(984, 68);
            this.selfWeighingWeigh1.SkinWeightClickedEventHandler = null;
            this.selfWeighingWeigh1.StableChecked = false;
            this.selfWeighingWeigh1.TabIndex = 0;
            this.selfWeighingWeigh1.TotalAmount = "00.00";
            this.selfWeighingWeigh1.UnitPrice = "00.00";
            this.selfWeighingWeigh1.Weight = "0.000";
            this.selfWeighingWeigh1.ZeroClickedEventHander = null;
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.Transparent;
            this.pnlBody.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBody.Controls.Add(this.tableLayoutPanel1);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(20, 68);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(984, 680);
            this.pnlBody.TabIndex = 10;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 392F));
            this.tableLayoutPanel1.Controls.Add(this.controlBase3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.controlBase2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.controlBase1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(984, 680);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // controlBase3
            // 
            this.controlBase3.BackColor = System.Drawing.Color.Transparent;
            this.controlBase3.ConerRadius = 6;
            this.controlBase3.Controls.Add(this.selfPayment1);
            this.controlBase3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlBase3.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(60)))), ((int)(((byte)(70)))));
            this.controlBase3.IsAllowShowRect = true;
            this.controlBase3.IsRadius = true;
            this.controlBase3.IsShowRect = false;
            this.controlBase3.Location = new System.Drawing.Point(592, 0);
            this.controlBase3.Margin = new System.Windows.Forms.Padding(0);
            this.controlBase3.Name = "controlBase3";
            this.controlBase3.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.controlBase3.RectWidth = 1;
            this.controlBase3.Size = new System.Drawing.Size(392, 680);
            this.controlBase3.TabIndex = 3;
            // 
            // selfPayment1
            // 
            this.selfPayment1.BackColor = System.Drawing.Color.Transparent;
            this.selfPayment1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selfPayment1.LabReceivable = "00.00";
            this.selfPayment1.LabTotalConsumption = "00.00";
            this.selfPayment1.LabTotalPreferences = "00.00";
            this.selfPayment1.Location = new System.Drawing.Point(0, 0);
            this.selfPayment1.Margin = new System.Windows.Forms.Padding(0);
            this.selfPayment1.Name = "selfPayment1";
            this.selfPayment1.payStatus = belbebex.wpos.App.POS.POSMain.SelfPayment.PayStatus.WaitingPayment;
            this.selfPayment1.Size = new System.Drawing.Size(392, 680);
            this.selfPayment1.TabIndex = 0;
            // 
            // controlBase2
            // 
            this.controlBase2.BackColor = System.Drawing.Color.Transparent;
            this.controlBase2.ConerRadius = 6;
            this.controlBase2.Controls.Add(this.selfProdList1);
            this.controlBase2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlBase2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(60)))), ((int)(((byte)(70)))));
            this.controlBase2.IsAllowShowRect = true;
            this.controlBase2.IsRadius = true;
            this.controlBase2.IsShowRect = false;
            this.controlBase2.Location = new System.Drawing.Point(316, 0);
            this.controlBase2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.controlBase2.Name = "controlBase2";
            this.controlBase2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.controlBase2.RectWidth = 1;
            this.controlBase2.Size = new System.Drawing.Size(270, 680);
            this.controlBase2.TabIndex = 2;
            // 
            // selfProdList1
            // 
            this.selfProdList1.AllGoodses = null;
            this.selfProdList1.BackColor = System.Drawing.Color.Transparent;
            this.selfProdList1.ColCountBtnGoods = 1;
            this.selfProdList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selfProdList1.Goodses = null;
            this.selfProdList1.IsShowPageUC = false;
            this.selfProdList1.Location = new System.Drawing.Point(0, 0);
            this.selfProdList1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.selfProdList1.Name = "selfProdList1";
            this.selfProdList1.RowCountBtnGoods = 4;
            this.selfProdList1.ShowModeEnum = belbebex.pos.constant.GoodsShowModeEnum.Normal_Img;
            this.selfProdList1.Size = new System.Drawing.Size(270, 680);
            this.selfProdList1.TabIndex = 0;
            // 
            // controlBase1
            // 
            this.controlBase1.BackColor = System.Drawing.Color.Transparent;
            this.controlBase1.ConerRadius = 6;
            this.controlBase1.Controls.Add(this.selfProdView1);
            this.controlBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlBase1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(60)))), ((int)(((byte)(70)))));
            this.controlBase1.IsAllowShowRect = true;
            this.controlBase1.IsRadius = true;
            this.controlBase1.IsShowRect = false;
            this.controlBase1.Location = new System.Drawing.Point(0, 0);
            this.controlBase1.Margin = new System.Windows.Forms.Padding(0);
            this.controlBase1.Name = "controlBase1";
            this.controlBase1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.controlBase1.RectWidth = 1;
            this.controlBase1.Size = new System.Drawing.Size(310, 680);
            this.controlBase1.TabIndex = 1;
            // 
            // selfProdView1
            // 
            this.selfProdView1.BackColor = System.Drawing.Color.Transparent;
            this.selfProdView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selfProdView1.Location = new System.Drawing.Point(0, 0);
            this.selfProdView1.Margin = new System.Windows.Forms.Padding(0);
            this.selfProdView1.Name = "selfProdView1";
            this.selfProdView1.Size = new System.Drawing.Size(310, 680);
            this.selfProdView1.TabIndex = 0;
            // 
            // pnlScanPay
            // 
            this.pnlScanPay.BackColor = System.Drawing.Color.Transparent;
            this.pnlScanPay.Location = new System.Drawing.Point(20, 430);
            this.pnlScanPay.Name = "pnlScanPay";
            this.pnlScanPay.Size = new System.Drawing.Size(352, 230);
            this.pnlScanPay.TabIndex = 101;
            // 
            // pnlPayment
            // 
            this.pnlPayment.BackColor = System.Drawing.Color.Transparent;
            this.pnlPayment.Location = new System.Drawing.Point(20, 429);
            this.pnlPayment.Name = "pnlPayment";
            this.pnlPayment.Size = new System.Drawing.Size(352, 231);
            this.pnlPayment.TabIndex = 100;
            this.pnlPayment.Visible = false;
            // 
            // SelfWeighingSettlement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(38)))), ((int)(((byte)(44)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "SelfWeighingSettlement";
            this.Padding = new System.Windows.Forms.Padding(20, 0, 20, 20);
            this.ShowInTaskbar = false;
            this.Text = "惠管家自助称重收银";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SelfWeighingSettlement_Load);
            this.Shown += new System.EventHandler(this.SelfWeighingSettlement_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SelfWeighingSettlement_KeyPress);
            this.pnlTop.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.controlBase3.ResumeLayout(false);
            this.controlBase2.ResumeLayout(false);
            this.controlBase1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public pos.ui.Controls.PanelEx pnlTop;
        public pos.ui.Controls.PanelEx pnlBody;
        private Components.PosMain.SelfWeighingWeigh selfWeighingWeigh1;
        private TableLayoutPanel tableLayoutPanel1;
        private pos.ui.UserControls.ControlBase controlBase3;
        private SelfPayment selfPayment1;
        private pos.ui.UserControls.ControlBase controlBase2;
        private pos.ui.UserControls.ControlBase controlBase1;
        private Components.PosTrade.View.SelfProdView selfProdView1;
        private Components.PosTrade.View.SelfProdList selfProdList1;
        private pos.ui.Controls.PanelEx pnlScanPay;
        private pos.ui.Controls.PanelEx pnlPayment;
        private System.Drawing.Printing.PrintDocument printDocument1;

    }
}
