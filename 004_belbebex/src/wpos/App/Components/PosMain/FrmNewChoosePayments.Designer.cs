using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosMain
{
    public class FrmNewChoosePayments : belbebex.pos.ui.Forms.BaseCornerForm
    {
        private belbebex.pos.ui.themes.ComplexDialogTheme1 themeInfo;
        private belbebex.pos.ui.themes.ButtonTheme lblBtnThemeInfo;
        //退款文案
        private string _baseText = "元退款失败，请切换支付方式退款。";
        private string _paymentName = string.Empty;
        private string _amount = string.Empty;
        private bool _isFirstPayment;//首次切换支付方式退款

        /// <summary>
        /// 切换支付方式退款窗口
        /// </summary>
        public FrmNewChoosePayments(string paymentName, string amount, bool isFirstPayment)
        {
            InitializeComponent();

            Control.CheckForIllegalCrossThreadCalls = true;

            //离开父窗体范围时也可以移动
            moveFormLabel1.MoveLoactionEvent += (x) => this.Location = x;

            this.BackColor = Color.FromArgb(35, 41, 57);
            if (this.Site != null && this.Site.DesignMode)
            {
                return;
            }

            this.themeInfo = belbebex.pos.ui.themes.ThemeHelper.GetComplexDialogTheme1(belbebex.pos.ui.Theme.CurrentTheme);
            _paymentName = paymentName;
            _amount = amount;
            _isFirstPayment = isFirstPayment;
        }

        /// <summary>
        /// 主题加载
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.themeInfo = pos.ui.Theme.ComplexDialogTheme1InfoOf(this);
            this.lblBtnThemeInfo = new belbebex.pos.ui.themes.ButtonTheme(this.themeInfo.ThemeColor, belbebex.pos.ui.themes.BtnType.Label);

            if (themeInfo != null && themeInfo.IsDefaultTheme == false)
            {
                this.ResizeForm();
            }
            base.OnLoad(e);
        }

        //支付鼠标事件
        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            (sender as pos.ui.Controls.ImageButton).BackgroundImage = this.themeInfo.ImgOk_Move;
        }

        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            (sender as pos.ui.Controls.ImageButton).BackgroundImage = this.themeInfo.ImgOk;
        }

        //关闭鼠标事件
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            (sender as pos.ui.Controls.ImageButton).BackgroundImage = this.themeInfo.ImgCancel_Move;
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            (sender as pos.ui.Controls.ImageButton).BackgroundImage = this.themeInfo.ImgCancel;
        }


        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void FrmNewChoosePayments_Load(object sender, EventArgs e)
        {
            this.btnCancel.Enabled = this._isFirstPayment;
            this.lblText.Text = this._paymentName + this._amount + this._baseText;
            List<PosPayment> userPayinfo = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0 && p.paymentcode != "CKZF" && (p.paymentcode.Equals("CSH") || (p.paymentcode.Contains("ZDY") && !p.paymentname.Equals("惠支付") && !p.paymentname.Equals("美团支付") && !p.paymentname.Equals("美团团购"))));
            if (userPayinfo == null || userPayinfo.Count == 0)
            {
                //默认查询现金支付方式
                PosPayment cash = this.GetCSHPosPayment();
                if (cash != null)
                {
                    userPayinfo = new List<PosPayment> { cash };
                }
            }

            if (userPayinfo != null)
            {
                this.txtPayType.DataSource = userPayinfo;
                this.txtPayType.DisplayMember = "paymentname";
                this.txtPayType.ValueMember = "paymentcode";
            }
        }

        private void FrmNumPutIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && this._isFirstPayment)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                this.btnOk_Click(null, null);
                if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                btnOk.Enabled = false;
                if (string.IsNullOrEmpty(txtPayType.Text))
                {
                    belbebex.pos.ui.Forms.FrmNewConfirmDialog frmNewConfirmDialog = new pos.ui.Forms.FrmNewConfirmDialog(true, true, false);
                    frmNewConfirmDialog.SetInit("支付方式不可为空，请选择支付方式！", false, false);
                    frmNewConfirmDialog.ShowDialog(this);
                    btnOk.Enabled = true;
                    return;
                }
                PosPayment payment = txtPayType.SelectedItem != null ? (PosPayment)txtPayType.SelectedItem : new PosPayment();
                if (payment != null && !string.IsNullOrEmpty(payment.paymentname))
                {
                    this.Tag = payment;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    string message = "该支付方式不存在或已禁用";
                    belbebex.pos.ui.Forms.FrmNewConfirmDialog frmNewConfirmDialog = new pos.ui.Forms.FrmNewConfirmDialog(true, true, false);
                    frmNewConfirmDialog.SetInit(message, false, false);
                    frmNewConfirmDialog.ShowDialog(this.FindForm());
                    frmNewConfirmDialog.Dispose();
                }
            }
            catch (Exception ex)
            {
                _log.Error("切换支付方式退款确定", ex);
            }
            finally
            {
                btnOk.Enabled = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private PosPayment GetCSHPosPayment()
        {
            try
            {
                using (IDbConnection connection = ReadAllOpt.GetConnectionNew(0))
                {
                    using (CashierDataContext payDataContext = new CashierDataContext(connection))
                    {
                        if (payDataContext.Connection.State == ConnectionState.Closed)
                        {
                            payDataContext.Connection.Open();
                        }
                        var paytypes = from oo in payDataContext.PosPayment where oo.paymentcode == "CSH" select oo;
                        if (paytypes.ToList().Count > 0)
                        {
                            return paytypes.FirstOrDefault();
                        }
                        return null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                _log.Error("GetCSHPosPayment出错。", ex);
                return null;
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

        #region 组件设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.newBackGroundPanel2 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.paymentMethodsLabel = new System.Windows.Forms.Label();
            this.txtPayType = new belbebex.ui.metro.Controls.MetroComboBox();
            this.lblText = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.btnOk = new belbebex.pos.ui.Controls.ImageButton();
            this.newBackGroundPanel1.SuspendLayout();
            this.newBackGroundPanel2.SuspendLayout();
            this.newBackGroundPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(446, 52);
            this.newBackGroundPanel1.TabIndex = 5;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(164, 25);
            this.lbltitile.TabIndex = 3;
            this.lbltitile.Text = "切换支付方式退款";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            this.moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
            this.moveFormLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.moveFormLabel1.ForeColor = System.Drawing.Color.White;
            this.moveFormLabel1.Location = new System.Drawing.Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new System.Drawing.Size(446, 52);
            this.moveFormLabel1.TabIndex = 4;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // newBackGroundPanel2
            // 
            this.newBackGroundPanel2.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.newBackGroundPanel2.Controls.Add(this.paymentMethodsLabel);
            this.newBackGroundPanel2.Controls.Add(this.txtPayType);
            this.newBackGroundPanel2.Controls.Add(this.lblText);
            this.newBackGroundPanel2.Location = new System.Drawing.Point(20, 55);
            this.newBackGroundPanel2.Name = "newBackGroundPanel2";
            this.newBackGroundPanel2.Size = new System.Drawing.Size(406, 197);
            this.newBackGroundPanel2.TabIndex = 6;
            // 
            // paymentMethodsLabel
            // 
            this.paymentMethodsLabel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.paymentMethodsLabel.ForeColor = System.Drawing.Color.White;
            this.paymentMethodsLabel.Location = new System.Drawing.Point(54, 132);
            this.paymentMethodsLabel.Name = "paymentMethodsLabel";
            this.paymentMethodsLabel.Size = new System.Drawing.Size(123, 20);
            this.paymentMethodsLabel.TabIndex = 52;
            this.paymentMethodsLabel.Text = "退款支付方式：";
            this.paymentMethodsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPayType
            // 
            this.txtPayType.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.txtPayType.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.txtPayType.FormattingEnabled = true;
            this.txtPayType.ItemHeight = 24;
            this.txtPayType.Location = new System.Drawing.Point(177, 127);
            this.txtPayType.Name = "txtPayType";
            this.txtPayType.Size = new System.Drawing.Size(175, 30);
            this.txtPayType.Style = belbebex.ui.metro.MetroColorStyle.Yellow;
            this.txtPayType.TabIndex = 51;
            this.txtPayType.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.txtPayType.UseCustomBackColor = true;
            this.txtPayType.UseCustomForeColor = true;
            this.txtPayType.UseSelectable = true;
            this.txtPayType.UseStyleColors = true;
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.Transparent;
            this.lblText.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblText.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblText.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.lblText.ForeColor = System.Drawing.Color.White;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(406, 107);
            this.lblText.TabIndex = 6;
            this.lblText.Text = "惠支付88.88元退款失败，请切换支付方式退款。";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblText.UseCustomBackColor = true;
            this.lblText.UseCustomForeColor = true;
            this.lblText.WrapToLine = true;
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.btnOk);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 255);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(446, 74);
            this.newBackGroundPanel3.TabIndex = 113;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(73, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 62);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "放弃退款";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnCancel.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版确定按钮默认;
            this.btnOk.BackgroundImageDown = null;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.BackgroundImageUp = null;
            this.btnOk.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnOk.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsChecked = false;
            this.btnOk.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOk.IsShowBottomLine = false;
            this.btnOk.Location = new System.Drawing.Point(223, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(120, 62);
            this.btnOk.TabIndex = 27;
            this.btnOk.Tag = " ";
            this.btnOk.Text = "发起退款";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.UseSelectable = true;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.MouseEnter += new System.EventHandler(this.Btn_PayMouseMove);
            this.btnOk.MouseLeave += new System.EventHandler(this.Btn_PayMouseLeave);
            // 
            // FrmNewChoosePayments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(446, 329);
            this.Controls.Add(this.newBackGroundPanel3);
            this.Controls.Add(this.newBackGroundPanel2);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewChoosePayments";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewNumPutIn_ShoppingGuide";
            this.Load += new System.EventHandler(this.FrmNewChoosePayments_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNumPutIn_KeyDown);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.newBackGroundPanel2.ResumeLayout(false);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmNewChoosePayments));
        private System.ComponentModel.IContainer components;
        private pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private pos.ui.Controls.MoveFormLabel moveFormLabel1;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private pos.ui.Controls.NewBackGroundPanel newBackGroundPanel2;
        private pos.ui.Controls.NewBackGroundPanel newBackGroundPanel3;
        public pos.ui.Controls.ImageButton btnCancel;
        public pos.ui.Controls.ImageButton btnOk;
        public belbebex.ui.metro.Controls.MetroLabel lblText;
        private System.Windows.Forms.Label paymentMethodsLabel;
        private belbebex.ui.metro.Controls.MetroComboBox txtPayType;
    }
}
