/*
 * Collects phone, customer name, delivery time and address for a delivery order in a borderless
 * dialog. Once every box is filled, it writes the values into the current sale's trade info on
 * Components.PosTrade.CurrUserLogin and closes with DialogResult.OK. SetInit prefills the phone
 * from that trade info and the time with now. Four quick buttons overwrite the time with now plus
 * 0, 30, 60 or 120 minutes. The cancel button clears the stored phone before closing with Cancel,
 * and theming is applied in OnLoad after the constructor has built the controls.
 */
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosOrder.Controller
{
    public partial class FrmNewTakeOutInfo : BaseCornerForm
    {
        /// <summary>
        /// Theme colors and images; the value set in the constructor is replaced in OnLoad by the
        /// theme looked up for this form.
        /// </summary>
        private ComplexDialogTheme1 themeInfo;
        public FrmNewTakeOutInfo(bool isFirst = false)
        {
            InitializeComponent();
            // This static switch applies to every control in the process, not only to this form.
            Control.CheckForIllegalCrossThreadCalls = true;
            // Dragging the title label moves the form, since the form has no border to drag.
            this.moveFormLabel1.MoveLoactionEvent += (p) => { Location = p; };
            this.lbltitile.Text = Components.PosTrade.CurrUserLogin.Business == "1" ? "外卖信息录入" : "外送信息录入";
            this.BackColor = Color.FromArgb(35, 41, 57);
            // isFirst changes only the OK button caption; validation and saving are the same
            // either way.
            this.btnOK.BtnText = isFirst ? "去点单" : "下单";
            themeInfo = ThemeHelper.GetComplexDialogTheme1(Theme.CurrentTheme);
           
        }


        protected override void OnLoad(EventArgs e)
        {
            themeInfo = Theme.ComplexDialogTheme1InfoOf(this);
            SetTheme();
            // SetTheme and ResizeForm only act for a non-default theme, so the designer colors
            // stay otherwise.
            if(themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                ResizeForm();
            }
            base.OnLoad(e);
        }

        private void SetTheme()
        {
            if(!themeInfo.IsDefaultTheme)
            {
                this.BackgroundImage = themeInfo.BackImg;
                this.BackColor = themeInfo.BackColor;
                pnlin.BackColor = themeInfo.ContentBackColor;
                btnCancel.BackgroundImage = themeInfo.ImgCancel;
                btnOK.BackgroundImage = themeInfo.ImgOk;
                lbltitile.ForeColor = themeInfo.TxtTitleColor;
                // Only MetroLabel children of pnlin are recolored; the text boxes and time buttons
                // keep their own theming.
                foreach (var item in pnlin.Controls)
                {
                    if(item is belbebex.ui.metro.Controls.MetroLabel)
                    {
                        (item as belbebex.ui.metro.Controls.MetroLabel).BackColor = themeInfo.TxtTheme.BackColorLabel;
                        (item as belbebex.ui.metro.Controls.MetroLabel).ForeColor = themeInfo.TxtTheme.ForeColorLabel;
                    }
                }
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void SetInit()
        {
            this.txttel.Text = Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
            this.txttime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            string error = string.Empty;
            // Fields are checked in on-screen order, phone first; the first empty one shows a
            // message, takes focus and stops the save. Only emptiness is tested, so a hand-typed
            // time is stored exactly as typed.
            if(string.IsNullOrEmpty(txttel.Text))
            {
                error = "电话不能为空";
                alter(error);
                txttel.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtName.Text))
            {
                error = "姓名不能为空";
                alter(error);
                txtName.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txttime.Text))
            {
                error = "送餐时间不能为空";
                alter(error);
                txttime.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtAddress.Text))
            {
                error = "送餐地址不能为空";
                alter(error);
                txtAddress.Focus();
                return;
            }

            // All four values are written together, and only after every check has passed.
            Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.Address = txtAddress.Text;
            Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.CustName = txtName.Text;
            Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.TakeAwayTime = txttime.Text;
            Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.MobilePhone = txttel.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void alter(string strconfirmStr)
        {
            // The message is modal and owned by this form, so control returns here only after it
            // is closed.
            FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true, false);
            frmConfirmDialog.SetInit(strconfirmStr, false, false);
            frmConfirmDialog.ShowDialog(this);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing MobilePhone drops the value SetInit prefilled; the Escape path below closes
            // with Cancel but leaves it as it was.
            Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FrmNewTakeOutInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same validation and save as clicking the OK button.
                btnOK_Click(this, EventArgs.Empty);
            }
        }

        private void btnliji_Click(object sender, EventArgs e)
        {
            this.txttime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void btnsanshi_Click(object sender, EventArgs e)
        {
            // Example: at 23:45:10 this gives 00:15:10 on the next day, because AddMinutes carries
            // into the date.
            this.txttime.Text = DateTime.Now.AddMinutes(30).ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void btnliushi_Click(object sender, EventArgs e)
        {
            this.txttime.Text = DateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void btntwoHour_Click(object sender, EventArgs e)
        {
            this.txttime.Text = DateTime.Now.AddHours(2).ToString("yyyy-MM-dd HH:mm:ss");
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the Win32 WS_EX_COMPOSITED extended style, so the form and its child
                // controls paint double-buffered together, which reduces flicker on redraw.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
