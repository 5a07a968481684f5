/*
 * Lets the cashier pick a shopping guide, either by tapping one of the generated guide buttons or
 * by typing an employee code and confirming. The chosen PosEmployee is stored in the form's Tag
 * and the form closes with DialogResult.OK. On load, the guide list is refreshed and every entry
 * whose isdeleted is not true becomes a button. Each text change rebuilds the buttons from the
 * same list, filtered by code. The on-screen keypad types into the code box through synthesized
 * key events, and the theme recolors the keypad and both dialog buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.pos.ui;
using System.Drawing;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.ui.metro;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.core.extension;
using log4net;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class FrmNewNumPutIn_ShoppingGuide : BaseCornerForm
    {
        #region  属性
        /// <summary>
        /// Used only to log failures in BigButtonClick.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewNumPutIn_ShoppingGuide));
        /// <summary>
        /// 弹窗主题样式
        /// </summary>
        private ComplexDialogTheme1 themeInfo;
        /// <summary>
        /// 弹窗Label主题样式
        /// </summary>
        private ButtonTheme lblBtnThemeInfo;
        //大按钮宽度
        private int ProdBtnW = 100;
        //大按钮的高
        private int ClsBtnH = 100;
        //FontNum
        private int FontCount = 9;
        #endregion

        #region 构造函数

        public FrmNewNumPutIn_ShoppingGuide()
        {
            InitializeComponent();
            // This property is static, so setting it affects every control in the process, not
            // just this form.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The window has no border, so dragging the title label is the only way to move it.
            moveFormLabel1.MoveLoactionEvent += (x) => { this.Location = x; };
            this.BackColor = Color.FromArgb(35, 41, 57);
            newKeyCodeSaleNewView1.setPureNumkeypad(true);
            // At design time the constructor stops before the theme lookup.
            if (this.Site != null && this.Site.DesignMode)
            {
                return;
            }
            // This is the initial theme; OnLoad replaces it with the theme resolved for this form.
            themeInfo = ThemeHelper.GetComplexDialogTheme1(Theme.CurrentTheme);
        }
        /// <summary>
        /// The themes are set before base.OnLoad because base.OnLoad raises Load. Load then runs
        /// FrmMemberPutInNew_Load, whose PriveFlavor call reads lblBtnThemeInfo colors for every
        /// button.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            themeInfo = Theme.ComplexDialogTheme1InfoOf(this);
            lblBtnThemeInfo = new ButtonTheme(themeInfo.ThemeColor, BtnType.Label);
            SetTheme();
            // Resizing happens only for a non-default theme.
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                ResizeForm();
            }
            base.OnLoad(e);
        }
        #endregion

        #region 方法

        /// <summary>
        /// Builds one ImageButton per employee in a five-column grid. Each cell is ProdBtnW+5 wide
        /// and ClsBtnH+5 tall, with a 5px offset. For example, i=7 gives row 7/5=1 and column
        /// 7%5=2, so Top=1*105+5=110 and Left=2*105+5=215.
        /// </summary>
        private void PriveFlavor(List<PosEmployee> liTemp, NewBackGroundPanel nNewBackGroundPanel)
        {
            for (int i = 0; i < liTemp.Count; i++)
            {
                int nLength;
                var btn = new ImageButton();
                nLength = liTemp[i].name.Trim().Length;
                // A trimmed name longer than FontCount (9) keeps only its last 9 characters. A
                // 12-character name uses Substring(3, 9). Shorter names are shown untrimmed, and
                // the code follows on a second line.
                if (nLength > FontCount)
                {
                    btn.Text = liTemp[i].name.Trim().Substring(nLength - FontCount, FontCount) + "\r\n" + liTemp[i].code;
                }
                else
                {
                    btn.Text = liTemp[i].name + "\r\n" + liTemp[i].code;
                }
                btn.Size = new Size(ProdBtnW, ClsBtnH);
                  btn.Size = new Size(ProdBtnW, ClsBtnH);
                btn.Top = (i / 5) * (ClsBtnH + 5) + 5;
                btn.Left = i % 5 * (ProdBtnW + 5) + 5;
                btn.BackColor = lblBtnThemeInfo.BackColorBtn;
                btn.ForeColor = lblBtnThemeInfo.ForeColorBtn;
                btn.Name = liTemp[i].name;
                btn.UseCustomBackColor = true;
                btn.IsShowBorder = false;
                btn.IsNewButton = true;
                btn.FontSize = ButtonFontSize.Shot;
                btn.FontWeight = ButtonFontShape.Standard;
                btn.Margin = new Padding(1);
                // BigButtonClick copies this employee into the form's Tag.
                btn.Tag = liTemp[i];
                btn.MouseLeave += Btn_AllMouseLeave;
                btn.MouseEnter += Btn_AllMouseMove;
                btn.UseCustomForeColor = true;
                btn.UseCustomMouseDownForeColor = true;
                btn.Click += BigButtonClick;
                btn.TabStop = false;

                nNewBackGroundPanel.InvokeAndClose(new MethodInvoker(() =>
                {
                    // Layout is suspended around each single Add, so the panel lays out once per
                    // button.
                    nNewBackGroundPanel.SuspendLayout();
                    nNewBackGroundPanel.Controls.Add(btn);
                    nNewBackGroundPanel.ResumeLayout();
                }));

            }
        }

        /// <summary>
        /// Hover image for btnOk, which the designer wires to MouseEnter.
        /// </summary>
        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = themeInfo.ImgOk_Move;
        }

        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = themeInfo.ImgOk;
        }

        /// <summary>
        /// Hover image for btnCancel, which the designer wires to MouseEnter.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = themeInfo.ImgCancel_Move;
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = themeInfo.ImgCancel;
        }
        /// <summary>
        /// Hover highlight for the generated guide buttons: hover colors plus a border in the
        /// theme's border color.
        /// </summary>
        private void Btn_AllMouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackColor = lblBtnThemeInfo.BackColorBtn_Move;
            (sender as ImageButton).ForeColor = lblBtnThemeInfo.ForeColorBtn_Move;
            (sender as ImageButton).IsShowBorder = true;
            (sender as ImageButton).IsShowBorderColor = (sender as ImageButton).IsShowBorderColor = lblBtnThemeInfo.BorderColorBtn;
        }
        private void Btn_AllMouseLeave(object sender, EventArgs e)
        {
            var temBtn = sender as ImageButton;
            // A checked button keeps its highlight when the mouse leaves.
            if (temBtn.IsChecked) return;
            temBtn.BackColor = lblBtnThemeInfo.BackColorBtn;
            temBtn.ForeColor = lblBtnThemeInfo.ForeColorBtn;
            temBtn.IsShowBorder = false;
        }

        /// <summary>
        /// Selects the tapped guide. If the sender is not an ImageButton, Tag is left as it was but
        /// the form still returns OK. Exceptions are logged, not rethrown.
        /// </summary>
        private void BigButtonClick(object sender, EventArgs e)
        {
            try
            {
                var btn = sender as ImageButton;
                if(btn != null)
                {
                    this.Tag = btn.Tag;
                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                _log.Error("BigButtonClick 发生错误", ex);
            }
        }


        #endregion

        #region  事件

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds an extended window style bit. The bit takes effect whenever the window
                // handle is created.
                cp.ExStyle |= 0x2000000;
                return cp;
            }
        }

        /// <summary>
        /// Keypad keys carry their virtual key code as a string in Tag. The text box is focused
        /// first so the synthesized key press (flag 0) and release (flag 2) land in it.
        /// </summary>
        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            if (!(obj is ImageButton)) return;
            txtEmployeeNo.Focus();
            int keyCode = Convert.ToInt32((obj as ImageButton).Tag.ToString());
            PosPub.keybd_event((Byte)keyCode, 0, 0, 0);
            PosPub.keybd_event((Byte)keyCode, 0, 2, 0);//松开键
        }

        /// <summary>
        /// The keypad's cancel key closes the dialog as Cancel.
        /// </summary>
        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            // Clearing the text refocuses the box so keypad input keeps going there.
            txtEmployeeNo.Text = "";
            txtEmployeeNo.Focus();
        }

        private void FrmMemberPutInNew_Load(object sender, EventArgs e)
        {
            // The list is reloaded on every open, so newly added or disabled guides are reflected.
            CurrUserLogin.CurrReadAllOpt.GetGuideList();
            this.ActiveControl = txtEmployeeNo;

            var Childrens = nbpShoppingGuide.Controls;
            foreach (var nChildren in Childrens)
            {
                (nChildren as Control).Dispose();
            }
            //清空之前的所有按钮显示
            nbpShoppingGuide.Controls.Clear();
            // Shows all guides whose isdeleted is not true.
            PriveFlavor(CurrUserLogin.CurrReadAllOpt.GuideList.FindAll(u => { return u.isdeleted != true; }), nbpShoppingGuide);
        }

        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            txtEmployeeNo.Focus();
        }

        /// <summary>
        /// 判断键盘按下的按键并关闭窗体
        /// </summary>
        private void FrmNumPutIn_KeyDown(object sender, KeyEventArgs e)
        {
            // Esc cancels. Enter runs the same exact-code check as the OK button, so an unknown
            // code shows the error dialog and leaves this form open.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                btnOk_Click(null, null);
                if (this.DialogResult == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        private void SetTheme()
        {
            // The default theme keeps the designer's images and colors.
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                newKeyCodeSaleNewView1.themeInfo = ThemeHelper.GetDigitalKeyboardTheme(themeInfo.ThemeColor);
                this.BackgroundImage = themeInfo.BackImg;
                this.BackColor = themeInfo.AroundColor;
                var controls = newKeyCodeSaleNewView1.tableLayoutPanel1.Controls;
                if (controls != null && controls.Count > 0)
                {
                    for (int i = 0; i < controls.Count; i++)
                    {
                        // Only ImageButtons inside the keypad's table are restyled; other children
                        // are skipped.
                        if (!(controls[i] is ImageButton))
                        {
                            continue;
                        }
                        // The keypad's btnEnter gets the OK-key image and color. Every other key
                        // gets the digit-key image and colors and a 4px margin.
                        if (controls[i].Name == "btnEnter")
                        {
                            controls[i].BackgroundImage = newKeyCodeSaleNewView1.themeInfo.OkKeyBackImg;
                            controls[i].ForeColor = newKeyCodeSaleNewView1.themeInfo.OkKeyForecolor;
                        }
                        else
                        {
                            controls[i].BackgroundImage = newKeyCodeSaleNewView1.themeInfo.DigitalKeyBackImg;
                            controls[i].BackColor = newKeyCodeSaleNewView1.themeInfo.DigitalBackcolor;
                            controls[i].ForeColor = newKeyCodeSaleNewView1.themeInfo.DigitalForecolor;
                            controls[i].Margin = new Padding(4, 4, 4, 4);
                        }
                    }
                }
                // Sets the resting images for btnOk and btnCancel, matching what the mouse-leave
                // handlers restore.
                btnOk.BackgroundImage = themeInfo.ImgOk;
                btnCancel.BackgroundImage = themeInfo.ImgCancel;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the guide buttons whenever the code box changes.
        /// </summary>
        private void txtEmployeeNo_TextBoxExChanged(object sender, EventArgs e)
        {
            if(!string.IsNullOrEmpty(txtEmployeeNo.Text.Trim()))
            {
                var Childrens = nbpShoppingGuide.Controls;
                // Iterates over a copy of the controls, taken before any child is disposed.
                foreach (var nChildren in Childrens.Cast<Control>().ToList())
                {
                    (nChildren as Control).Dispose();
                }
                //清空之前的所有按钮显示
                nbpShoppingGuide.Controls.Clear();
                // Matching is by substring of the code. Typing "12" shows guides with codes such
                // as "0123" and "1200". Deleted guides stay hidden.
                PriveFlavor(CurrUserLogin.CurrReadAllOpt.GuideList.FindAll(g => { return g.code.Contains(txtEmployeeNo.Text.Trim()) && g.isdeleted != true; }), nbpShoppingGuide);
            }
            else
            {

                var Childrens = nbpShoppingGuide.Controls;
                foreach (var nChildren in Childrens)
                {
                    (nChildren as Control).Dispose();
                }
                //清空之前的所有按钮显示
                nbpShoppingGuide.Controls.Clear();
                // Empty or whitespace-only text shows all non-deleted guides again.
                PriveFlavor(CurrUserLogin.CurrReadAllOpt.GuideList.FindAll(u => { return u.isdeleted != true; }), nbpShoppingGuide);
            }
        }

        /// <summary>
        /// Unlike the live filter, confirming needs an exact match of the trimmed text against a
        /// non-deleted guide's code, and the first match wins. A match with an empty code is
        /// rejected, so blank input never succeeds.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            var courrText = CurrUserLogin.CurrReadAllOpt.GuideList.Where(u => u.code.Equals(txtEmployeeNo.Text.Trim()) && u.isdeleted != true).FirstOrDefault();
            if (courrText != null && !string.IsNullOrEmpty(courrText.code))
            {
                // Same result contract as BigButtonClick: the employee goes in Tag and the dialog
                // returns OK.
                Tag = courrText;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {

                string message = "该导购员工号不存在或已禁用";
                FrmNewConfirmDialog frmConfirm = new FrmNewConfirmDialog(true, true, false);

                frmConfirm.SetInit(message, false, false);
                // The error dialog is modal over this form, and the guide form stays open for
                // another try.
                frmConfirm.ShowDialog(this.FindForm());
                // A form shown with ShowDialog is not disposed on close, so it is disposed here.
                frmConfirm.Dispose();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult.
            Close();
        }
        /// <summary>
        /// Disposes the generated guide buttons along with the form. They are created at runtime,
        /// so they are not tracked by components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                //先将Groub里面的控件全部释放，再将Groub释放
                var Childrens = nbpShoppingGuide.Controls;
                foreach (var nChildren in Childrens)
                {
                    (nChildren as Control).Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
