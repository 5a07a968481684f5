/*
 * Collects a diner count and a remark for opening a table (_sign 0) or changing its diner count
 * (_sign 1). GetInstance hands out one shared form and records the mode. SetInit reads AreaId,
 * TableName and nNum, so the caller sets those first and then shows the form. The on-screen keypad
 * types into whichever text box last had focus, tracked in _txtFocus. Enter checks that the count
 * is 1 to 99, puts it in Tag and the remark text in remark, and sets DialogResult to OK; Escape or
 * the keypad's cancel sets Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosTableView {
    public partial class NewPosTableInfoChange : BaseCornerForm {
        /// <summary>
        /// Static, so the mode set by the latest GetInstance call applies to the shared form; a
        /// value other than 0 or 1 leaves the title and layout unchanged and makes Enter do
        /// nothing.
        /// </summary>
        private static int _sign;
        public int AreaId;
        public string TableName;
        public string nNum;
        private static NewPosTableInfoChange _instance;
        private readonly SampleInputDialogTheme _themeInfo;
        private int _txtFocus;

        /// <summary>
        /// The form is rebuilt only when none exists yet or the old one was disposed, but the mode
        /// is overwritten on every call, including reuse.
        /// </summary>
        public static NewPosTableInfoChange GetInstance(int sign) {
            if (_instance == null || _instance.IsDisposed) {
                _instance = new NewPosTableInfoChange();
            }
            _sign = sign;
            return _instance;
        }

        /// <summary>
        /// Runs only for a non-default theme; among the keypad's ImageButtons, btnEnter gets the
        /// OK-key image and text colour, and every other one gets the digit-key image, colours and
        /// a 4-pixel margin.
        /// </summary>
        private void SetTheme() {
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme) {
                newKeyCodeSaleNewView1.themeInfo =
                    ThemeHelper.GetDigitalKeyboardTheme(_themeInfo.ThemeColor);
                //背景图
                BackgroundImage = _themeInfo.BackImg;
                BackColor = _themeInfo.AroundColor;

                //组件颜色
                var arrCom = newKeyCodeSaleNewView1.tableLayoutPanel1.Controls;
                if (arrCom.Count > 0) {
                    for (var i = 0; i < arrCom.Count; i++) {
                        if (arrCom[i] is ImageButton) {
                            if (arrCom[i].Name == "btnEnter") {

                                // 拷贝背景图
                                arrCom[i].BackgroundImage = newKeyCodeSaleNewView1.themeInfo.OkKeyBackImg;
                                arrCom[i].ForeColor = newKeyCodeSaleNewView1.themeInfo.OkKeyForecolor;
                            } else {
                                // 拷贝背景图
                                arrCom[i].BackgroundImage = newKeyCodeSaleNewView1.themeInfo.DigitalKeyBackImg;
                                arrCom[i].BackColor = newKeyCodeSaleNewView1.themeInfo.DigitalBackcolor;
                                arrCom[i].ForeColor = newKeyCodeSaleNewView1.themeInfo.DigitalForecolor;
                                arrCom[i].Margin = new Padding(4, 4, 4, 4);
                            }
                        }
                    }
                }
            }
        }

        public NewPosTableInfoChange() {

            // Loaded before InitializeComponent because SetTheme, called just after, reads it.
            _themeInfo = ThemeHelper.GetSampleInputDialogTheme(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);

            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = true;
            SetTheme();
            moveFormLabel1.MoveLoactionEvent += (x) => {
                Location = x;
            };

            // Set after SetTheme, so it replaces any AroundColor the theme applied.
            BackColor = System.Drawing.Color.FromArgb(35, 41, 57);
            txtTableAmount.Focus();
        }


        /// <summary>
        /// The area lookup needs a non-deleted area whose id equals AreaId, because its name is
        /// read straight from the FirstOrDefault result.
        /// </summary>
        public void SetInit() {
            txtTableAmount.Text = nNum;
            //桌台
            var areaName = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.Where(
                x => x.id == AreaId && x.isdeleted != true).FirstOrDefault().name;

            if (_sign == 0) {
                //开台
                lbltitile.Text = "开台— " + areaName + " " + TableName + "桌台";
                metroPanel1.Height = 187;
                Height = 550;
                newKeyCodeSaleNewView1.Location = new System.Drawing.Point(23, 245);
            } else if (_sign == 1) {
                //改人
                lbltitile.Text = "改人数— " + areaName + " " + TableName + "桌台";
                // Shrinking the panel from 187 to 87 hides the remark row at y=92, so the keypad
                // moves up 100 pixels (245 to 145) and the form goes from 550 to 450.
                metroPanel1.Height = 87;
                Height = 450;
                newKeyCodeSaleNewView1.Location = new System.Drawing.Point(23, 145);
            }

            txtTableAmount.Focus();
            txtTableAmount.SelectAll();

            // Cleared on each init so a reused instance does not return the previous remark.
            remark = "";
            txtRemark.Text = "";
        }
        public string remark = "";

        /// <summary>
        /// Focus goes back to the target box first so that the synthesized key lands there.
        /// </summary>
        private void keyCodeSaleNewView1_Btn0Click(object obj) {
            if (!(obj is ImageButton)) {
                return;
            }
            if (_txtFocus == 0) {
                txtTableAmount.Focus();
            } else {
                txtRemark.Focus();
            }
            // The button's Tag must hold an integer key code; the byte cast keeps only its low 8
            // bits.
            var iBtnInput = Convert.ToInt32((obj as ImageButton).Tag.ToString());
            // Sent as a press (flag 0) followed by a release (flag 2).
            PosPub.keybd_event((byte)iBtnInput, 0, 0, 0);
            PosPub.keybd_event((byte)iBtnInput, 0, 2, 0);
        }

        private void keyCodeSaleNewView1_btnCancelClick(object obj) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Clears only the box the keypad is currently typing into.
        /// </summary>
        private void keyCodeSaleNewView1_btnClearClick(object obj) {
            if (_txtFocus == 0) {
                txtTableAmount.Focus();
                txtTableAmount.Text = "";
            } else {
                txtRemark.Focus();
                txtRemark.Text = "";
            }
        }

        private void keyCodeSaleNewView1_btnCaptureChanged(object obj) {
            if (_txtFocus == 0) {
                txtTableAmount.Focus();
            } else {
                txtRemark.Focus();
            }
        }


        /// <summary>
        /// KeyPreview is on, so the form sees Enter and Escape even while a text box has focus.
        /// </summary>
        private void NewPosTableInfoChange_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                UserLogin();
            }
            if (e.KeyCode == Keys.Escape) {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void UserLogin() {
            if (_sign == 0 || _sign == 1) {
                if (string.IsNullOrEmpty(txtTableAmount.Text)) {
                    Alert("请输入人数");
                    txtTableAmount.Focus();
                    return;
                }
                try {
                    // Non-numeric or out-of-range text throws here and is reported by the catch as
                    // a missing count; "100" hits the upper limit, "0" or "-3" the lower one, and
                    // "12" sets Tag to 12.
                    var cAmount = Convert.ToInt32(txtTableAmount.Text);
                    if (cAmount > 99) {
                        Alert("人数超上限");
                        txtTableAmount.Focus();
                        return;
                    }
                    if (cAmount <= 0) {
                        Alert("人数不能为0");
                        txtTableAmount.Focus();
                        return;
                    }
                    Tag = cAmount;
                    remark = txtRemark.Text;
                    // Setting DialogResult on a form shown with ShowDialog closes it, so no Close
                    // call is needed.
                    DialogResult = DialogResult.OK;
                } catch {
                    Alert("请输入人数");
                }
            }
        }

        private void Alert(string messageList) {
            var str = messageList;
            // The message is shown modally with this form as owner, so input waits until it is
            // dismissed.
            var frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
            frmNewConfirmDialog.SetInit(str, false, false);
            frmNewConfirmDialog.ShowDialog(this);
        }

        private void txtRemark_Enter(object sender, EventArgs e) {
            // _txtFocus starts at 0, so the keypad targets the count box until the remark box is
            // entered.
            _txtFocus = 1;
        }

        private void txtTableAmount_Enter(object sender, EventArgs e) {
            _txtFocus = 0;
        }
    }
}
