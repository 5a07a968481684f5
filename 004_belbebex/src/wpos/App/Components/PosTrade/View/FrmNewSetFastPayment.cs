/*
 * A dialog for choosing two quick-pay payment methods from the payments whose status is 0.
 * FastPaymentInit fills both combo boxes with the same entries and preselects the stored choices.
 * Pressing OK passes the two selected texts to CallBackFastPayment and closes the dialog. The
 * combo boxes get their payment entries only in FastPaymentInit, so it runs after construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;


namespace belbebex.wpos.App.Components.PosTrade.View
{
    public class FrmNewSetFastPayment : BaseCornerDialog
    {
        /// <summary>
        /// Receives the text of the first and then the second combo box when OK is pressed; if it
        /// is null, OK only closes the dialog.
        /// </summary>
        public Action<string, string> CallBackFastPayment = null;

        private System.ComponentModel.IContainer components;
        private MetroComboBox mcbExpressPayment2;
        private MetroComboBox mcbExpressPayment1;
        private LabelEx labFastPayment2;
        private LabelEx labFastPayment1;

        public FrmNewSetFastPayment()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = true;
            btnOK.BtnClick += new EventHandler(this.btnOk_Click);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            if (CallBackFastPayment != null)
            {
                CallBackFastPayment(mcbExpressPayment1.Text, mcbExpressPayment2.Text);
            }
            this.Close();
        }

        public void FastPaymentInit(string labtext)
        {
            this.moveLbl.Text = labtext;
            List<PosPayment> payments = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0).ToList();
            List<string> strList1 = new List<string>();
            List<string> strList2 = new List<string>();

            // Index 0 is the placeholder entry, and the fallbacks below select it when no stored
            // choice matches.
            strList1.Add("未定义");
            foreach (var posPayment in payments)
            {
                // Payments whose code is exactly CKZF or YHQ, or contains MTTG or JHTG, are left
                // out of both lists.
                if (posPayment.paymentcode == "CKZF" || posPayment.paymentcode == "YHQ" || (posPayment.paymentcode.Contains("MTTG")) || (posPayment.paymentcode.Contains("JHTG")))
                {
                    continue;
                }
                // Entry text is the name with its spaces removed, two spaces, then the code; for
                // example, name "Cash Pay" with code "A1" gives "CashPay  A1". Stored settings are
                // compared in this same format.
                strList1.Add(posPayment.paymentname.Replace(" ", "") + "  " + posPayment.paymentcode);
            }
            this.mcbExpressPayment1.DataSource = strList1;
            // The second box gets its own copy of the list because two combo boxes bound to one
            // list would share its current position and change selection together.
            foreach (var s1 in strList1)
            {
                strList2.Add(s1);
            }
            this.mcbExpressPayment2.DataSource = strList2;
            if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne))
            {
                // A stored choice is restored only if some active payment formats to exactly that
                // text; otherwise the placeholder is selected.
                if (payments.Where(p =>
                        p.paymentname.Replace(" ", "") + "  " + p.paymentcode ==
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne).ToList().Count > 0)
                {
                    this.mcbExpressPayment1.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne.ToString();
                }
                else
                {
                    this.mcbExpressPayment1.SelectedIndex = 0;
                }
            }
            else
            {
                this.mcbExpressPayment1.SelectedIndex = 0;
            }
            
            // The second box follows the same rule, using the second stored setting.
            if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo))
            {
                if (payments.Where(p =>
                        p.paymentname.Replace(" ", "") + "  " + p.paymentcode ==
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo).ToList().Count > 0)
                {
                    this.mcbExpressPayment2.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo.ToString();
                }else
                {
                    this.mcbExpressPayment2.SelectedIndex = 0;
                }
            }
            else
            {
                this.mcbExpressPayment2.SelectedIndex = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout; the Items added here are replaced once FastPaymentInit sets
        /// DataSource.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mcbExpressPayment2 = new MetroComboBox();
            this.mcbExpressPayment1 = new MetroComboBox();
            this.labFastPayment2 = new LabelEx(this.components);
            this.labFastPayment1 = new LabelEx(this.components);
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new Size(406, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new Size(406, 50);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(203, 8);
            this.btnOK.Size = new Size(149, 60);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(54, 8);
            this.btnCancel.Size = new Size(149, 60);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new Point(20, 231);
            this.pnlBottom.Size = new Size(406, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.mcbExpressPayment2);
            this.pnlBody.Controls.Add(this.mcbExpressPayment1);
            this.pnlBody.Controls.Add(this.labFastPayment2);
            this.pnlBody.Controls.Add(this.labFastPayment1);
            this.pnlBody.Size = new Size(406, 181);
            // 
            // mcbExpressPayment2
            // 
            this.mcbExpressPayment2.AutoCompleteCustomSource.AddRange(new string[] { "是", "否" });
            this.mcbExpressPayment2.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.mcbExpressPayment2.ForeColor = Color.FromArgb(238, 241, 245);
            this.mcbExpressPayment2.FormattingEnabled = true;
            this.mcbExpressPayment2.ItemHeight = 24;
            this.mcbExpressPayment2.Items.AddRange(new object[] { "未定义", "禁用" });
            this.mcbExpressPayment2.Location = new Point(144, 89);
            this.mcbExpressPayment2.Name = "mcbExpressPayment2";
            this.mcbExpressPayment2.Size = new Size(223, 30);
            this.mcbExpressPayment2.Style = MetroColorStyle.Custom;
            this.mcbExpressPayment2.TabIndex = 7;
            this.mcbExpressPayment2.Theme = MetroThemeStyle.Dark;
            this.mcbExpressPayment2.UseCustomBackColor = true;
            this.mcbExpressPayment2.UseCustomForeColor = true;
            this.mcbExpressPayment2.UseSelectable = true;
            // 
            // mcbExpressPayment1
            // 
            this.mcbExpressPayment1.AutoCompleteCustomSource.AddRange(new string[] { "是", "否" });
            this.mcbExpressPayment1.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.mcbExpressPayment1.ForeColor = Color.FromArgb(238, 241, 245);
            this.mcbExpressPayment1.FormattingEnabled = true;
            this.mcbExpressPayment1.ItemHeight = 24;
            this.mcbExpressPayment1.Items.AddRange(new object[] { "未定义", "禁用" });
            this.mcbExpressPayment1.Location = new Point(144, 31);
            this.mcbExpressPayment1.Name = "mcbExpressPayment1";
            this.mcbExpressPayment1.Size = new Size(223, 30);
            this.mcbExpressPayment1.Style = MetroColorStyle.Custom;
            this.mcbExpressPayment1.TabIndex = 6;
            this.mcbExpressPayment1.Theme = MetroThemeStyle.Dark;
            this.mcbExpressPayment1.UseCustomBackColor = true;
            this.mcbExpressPayment1.UseCustomForeColor = true;
            this.mcbExpressPayment1.UseSelectable = true;
            // 
            // labFastPayment2
            // 
            this.labFastPayment2.AutoSize = true;
            this.labFastPayment2.BackColor = Color.Transparent;
            this.labFastPayment2.Font = new Font("微软雅黑", 12F);
            this.labFastPayment2.FontSize = 12;
            this.labFastPayment2.ForeColor = Color.White;
            this.labFastPayment2.IsBold = false;
            this.labFastPayment2.IsThemeTxt = true;
            this.labFastPayment2.LabelFont = new Font("微软雅黑", 12F);
            this.labFastPayment2.LabelType = LabelType.Label_1;
            this.labFastPayment2.Location = new Point(26, 94);
            this.labFastPayment2.Name = "labFastPayment2";
            this.labFastPayment2.Size = new Size(99, 21);
            this.labFastPayment2.TabIndex = 5;
            this.labFastPayment2.Text = "快捷支付2：";
            this.labFastPayment2.ThemeColor = ThemeColorEnum.Default;
            // 
            // labFastPayment1
            // 
            this.labFastPayment1.AutoSize = true;
            this.labFastPayment1.BackColor = Color.Transparent;
            this.labFastPayment1.Font = new Font("微软雅黑", 12F);
            this.labFastPayment1.FontSize = 12;
            this.labFastPayment1.ForeColor = Color.White;
            this.labFastPayment1.IsBold = false;
            this.labFastPayment1.IsThemeTxt = true;
            this.labFastPayment1.LabelFont = new Font("微软雅黑", 12F);
            this.labFastPayment1.LabelType = LabelType.Label_1;
            this.labFastPayment1.Location = new Point(26, 36);
            this.labFastPayment1.Name = "labFastPayment1";
            this.labFastPayment1.Size = new Size(99, 21);
            this.labFastPayment1.TabIndex = 4;
            this.labFastPayment1.Text = "快捷支付1：";
            this.labFastPayment1.ThemeColor = ThemeColorEnum.Default;
            // 
            // FrmNewSetFastPayment
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(446, 311);
            this.ControlBox = false;
            this.ForeColor = Color.White;
            this.Name = "FrmNewSetFastPayment";
            this.ShowInTaskbar = false;
            this.Text = "FrmNewConfimDialog";
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
