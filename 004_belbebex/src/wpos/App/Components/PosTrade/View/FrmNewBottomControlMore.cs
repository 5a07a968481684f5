/*
 * A borderless pop-up panel of shortcut buttons for the trade screen. The constructor trims the
 * designer's fixed button set using login and configuration flags. Assigning ShortCutSortList
 * instead discards those buttons and builds one button per list entry, then adjusts some captions
 * and applies the theme. OnLoad wires every button then in the panel to close the pop-up when
 * clicked, and keeps a single instance open. Closing also follows from deactivation or from
 * re-enabling after a modal dialog.
 */
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.pos.model.orderdb.table;
using belbebex.wpos.App;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class FrmNewBottomControlMore : BaseCornerForm
    {
        /// <summary>
        /// Theme settings; created from Theme.CurrentTheme in the constructor and replaced in
        /// OnLoad, so buttons built before Show use the constructor's value.
        /// </summary>
        MoreDialogTheme themeInfo;

        List<ShortCutSort> shortCutSortList;
        /// <summary>
        /// Setting this rebuilds the panel. ReSortBtn must run before ReSetSomeBtnText, which finds
        /// the rebuilt buttons by Name. Set it before Show so OnLoad wires the new buttons to
        /// Close.
        /// </summary>
        public List<ShortCutSort> ShortCutSortList
        {
            get
            {
                return shortCutSortList;
            }
            set
            {
                shortCutSortList = value;

                ReSortBtn();
                ReSetSomeBtnText();
                SetDefaultTheme();
            }
        }

        /// <summary>
        ///     更改按钮绑定的窗口名称
        /// </summary>
        /// <param name="btns"></param>
        void RefreshButtonCtlName(params BtnEx[] btns)
        {
            // Re-assigns each button's current CtlName to itself so the BtnEx property setter runs
            // again, without changing the value.
            for (int i = 0; i < btns.Length; i++)
                btns[i].CtlName = btns[i].CtlName;
        }
        void ReSetSomeBtnText()
        {
            // Find searches only direct children of pnlBody by Name. This works for designer
            // buttons and for rebuilt ones, whose Name is the entry's BtnName; an absent button is
            // skipped.
            var tableBtn = pnlBody.Controls.Find("btnTableStand", false).FirstOrDefault() as BtnEx;

            if (tableBtn != null)
            {
                // SerialMode 1, 2 and 3 each choose a caption; any other value leaves the existing
                // text.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                {
                    tableBtn.BtnText = "录入序号";
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                {
                    tableBtn.BtnText = "录入桌台";
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                {
                    tableBtn.BtnText = "取餐号";
                }
            }

            var returnBtn = pnlBody.Controls.Find("btnReturnGoods", false).FirstOrDefault() as BtnEx;


            if (returnBtn != null)
            {
                // The caption toggles with the current step, so reopening the pop-up during a
                // return offers the way out.
                if (CurrUserLogin.Mstep == "退货")
                {
                    returnBtn.BtnText = "退出退货";
                }
                else
                {
                    returnBtn.BtnText = "退货";
                }
            }

            var TxxmBtn = pnlBody.Controls.Find("btnTasteIncrease", false).FirstOrDefault() as BtnEx;

            if (TxxmBtn != null)
            {
                if (CurrUserLogin.Business == "5")
                {
                    TxxmBtn.BtnText = "单品备注";
                }
            }
        }

        void ReSortBtn()
        {
            // The list is copied first because disposing a control removes it from the collection
            // being iterated; this also disposes the designer's buttons.
            foreach (Control item in pnlBody.Controls.Cast<Control>().ToList())
            {
                item.Dispose();
            }
            pnlBody.Controls.Clear();

            // RemoveAll edits the caller's list in place, so the filtered entries are gone from
            // that list too.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                //中餐独有的取消快捷功能
                shortCutSortList.RemoveAll(x =>
                {
                    return (
                    x.BtnName == "btnDirectPay"
                    || x.BtnName == "btnSupplement"
                    || x.BtnName == "btnTransferDishes"
                    );
                });
            }

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0)
            {
                shortCutSortList.RemoveAll(x =>
                {
                    return (
                    x.BtnName == "btnExpressPaymentOne"
                    || x.BtnName == "btnExpressPaymenttwo"
                    );
                });
            }

            // The hand-weight entry is appended to the caller's list, making it the last button.
            // Values 1 and 3 give "手工取重" and 2 gives "关闭手工取重". Any other positive value leaves
            // BtnText unset.
            if (CurrUserLogin.CurrReadAllOpt.isShowHandWeight > 0)
            {
                ShortCutSort sort = new ShortCutSort();
                sort.BtnName = "btnHandWeight";
                sort.IsShow = true;

                switch (CurrUserLogin.CurrReadAllOpt.isShowHandWeight)
                {
                    case 1:
                    case 3: sort.BtnText = "手工取重"; break;
                    case 2: sort.BtnText = "关闭手工取重"; break;
                }

                shortCutSortList.Add(sort);
            }

            foreach (var item in shortCutSortList)
            {
                BtnEx btn = new BtnEx();

                btn.Margin = new Padding(5);
                btn.BtnFont = new Font("微软雅黑", 15F, FontStyle.Bold);

                btn.Name = item.BtnName;
                btn.CtlName = item.ShortCutControlName;//窗口名称

                btn.Size = new Size(100, 60);
                btn.IsThemeButton = true;
                // Color1 gets the image style; every other theme colour gets a rounded normal
                // button with radius 15.
                btn.ThemeColor = ThemeHelper.Str2ThemeColorEnum<string>(themeInfo.ThemeColor);
                if (btn.ThemeColor == ThemeColorEnum.Color1)
                {
                    btn.BtnType = BtnType.Img;
                    btn.BtnImgType = BtnImgType.Default;
                }
                else
                {
                    btn.IsRadius = true;
                    btn.ConerRadius = 15;
                    btn.BtnType = BtnType.Normal;
                }

                if (item.BtnName == "btnExpressPaymentOne")
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne != "未定义")
                    {
                        // The setting is split on spaces: element 0 becomes the caption and
                        // element 2 the payment code. For "A B C", the caption is "A" and Tag is
                        // "C". This happens only if PayInfoList has that code with paymentstatus
                        // 0; otherwise the caption is "未定义".
                        string[] temp = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne.Split(' ');
                        if (CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0 && p.paymentcode == temp[2]).ToList().Count > 0)
                        {
                            btn.BtnText = temp[0];

                            btn.Tag = temp[2];
                        }
                        else
                        {
                            btn.BtnText = "未定义";
                        }
                    }
                    else
                    {
                        btn.BtnText = "未定义";
                    }
                }
                else if (item.BtnName == "btnExpressPaymenttwo")
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo != "未定义")
                    {
                        string[] temp = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo.Split(' ');
                        if (CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0 && p.paymentcode == temp[2]).ToList().Count > 0)
                        {
                            btn.BtnText = temp[0];

                            btn.Tag = temp[2];
                        }
                        else
                        {
                            btn.BtnText = "未定义";
                        }
                    }
                    else
                    {
                        btn.BtnText = "未定义";
                    }
                }
                else
                {
                    btn.BtnText = item.BtnText;
                }

                pnlBody.Controls.Add(btn);
            }
        }

        public FrmNewBottomControlMore()
        {
            InitializeComponent();

            // This static flag makes Windows Forms throw when a control is touched from a thread
            // other than the one that created it.
            CheckForIllegalCrossThreadCalls = true;
    

            removeBtns();

            themeInfo = new MoreDialogTheme(Theme.CurrentTheme);
        }

        /// <summary>The pop-up last shown, disposed when another one is shown.</summary>
        static FrmNewBottomControlMore shown;

        /// <summary>
        /// This replaces the constructor's themeInfo and may return null, which SetDefaultTheme and
        /// the check below allow for.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            themeInfo = Theme.MoreDialogThemeInfoOf(this);

            SetDefaultTheme();

            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                ResizeForm();
            }

            RefreshButtonCtlName(
                btnAuthorize, btnTakeOut, btnTableStand, btnReturnGoods, btnOpenMeonyBox, btnInstructor,
                btnTasteIncrease, btnQuickCreate, btnDiscount, btnSpecification, btnPresent, btnChangePrice);

            // Deactivate is not raised under Mono: a choice closes the pop-up (after the caller's
            // handlers, wired before Show), and a new pop-up disposes one still open (Mono refuses
            // Close while a modal form, such as the table order page, is active).
            if (shown != null && !shown.IsDisposed)
                shown.Dispose();
            shown = this;
            // Only buttons already in the panel at load time get the Close handler; buttons added
            // later do not close the pop-up.
            foreach (BtnEx btn in pnlBody.Controls.OfType<BtnEx>())
                btn.BtnClick += (s, a) => Close();

            base.OnLoad(e);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED style, which paints the form and its
                // children double-buffered to reduce flicker.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #region 判断是否移除按钮


        private void removeBtns()
        {
            // Trimming applies only when no shortcut list is configured. Each removal shrinks the
            // form by 70, which is one button row: 60 high plus the 5 top and 5 bottom margins.
            // Present and ChangePrice share a row, so they remove one row together.
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.Count == 0)
            {
                if (CurrUserLogin.Business == "5")
                {
                    this.pnlBody.Controls.Remove(btnTableStand);
                    this.Height -= 70;
                }

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0)
                {
                    this.pnlBody.Controls.Remove(btnPresent);
                    this.pnlBody.Controls.Remove(btnChangePrice);
                    this.Height -= 70;
                }
            }
            // The hand-weight button is always removed first and re-added only when enabled, which
            // moves it to the end of the flow.
            this.pnlBody.Controls.Remove(btnHandWeight);
            if (CurrUserLogin.CurrReadAllOpt.isShowHandWeight > 0)
            {

                this.pnlBody.Controls.Add(btnHandWeight);

                switch (CurrUserLogin.CurrReadAllOpt.isShowHandWeight)
                {
                    case 1:
                    case 3:btnHandWeight.BtnText = "手工取重"; break;
                    case 2: btnHandWeight.BtnText = "关闭手工取重"; break;
                }
            }
        }
        #endregion

        private void SetDefaultTheme()
        {
            if (themeInfo != null)
            {
                // Skipped when no theme is available, keeping the designer's background.
                BackgroundImage = themeInfo.BackImg;
                BackColor = themeInfo.AroundColor;
            }
        }

        /// <summary>
        /// Under Mono a modal dialog over the pop-up (one its buttons open, say) disables it instead
        /// of deactivating it, and Close is refused until the dialog ends: it is hidden at once and
        /// closed when enabled again.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Close runs only if the form was hidden while disabled. BeginInvoke defers it until
            // this event has finished.
            if (!Enabled)
                Hide();
            else if (!Visible)
                BeginInvoke(new Action(Close));
        }

        private void FrmNewBottomControlMore_Deactivate(object sender, EventArgs e)
        {
            // Wired in InitializeComponent; losing focus to any other window closes the pop-up.
            this.Close();
        }
    }
}
