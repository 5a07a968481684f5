/*
 * Lets the user pick which shortcut buttons appear on the cashier screen and in what order, then
 * saves that order as JSON. Buttons in pnlCenter are toggles: checking one gives it the next
 * number in a tip badge and adds a 95×60 copy named button name plus "1" to pnlBottomCenter.
 * Unchecking removes the copy and renumbers the rest. The field sort counts the numbers handed
 * out, and saveList holds one ShortCutSort per button as a working copy. Save writes that list and
 * copies it into the shared configuration.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.ShortCutSetting
{
    public partial class NewFrmShortCutSettings : BaseForm
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(NewFrmShortCutSettings));
        /// <summary>
        /// Highest order number handed out so far; the next checked button gets sort + 1, and the
        /// capacity check multiplies it by the width of one bottom button.
        /// </summary>
        private int sort = 0;
        /// <summary>
        /// Working list of ShortCutSort entries keyed by BtnName. Clicks edit it and Save persists
        /// it; it is kept apart from the shared configuration list until saving.
        /// </summary>
        List<ShortCutSort> saveList = new List<ShortCutSort>();

        public NewFrmShortCutSettings()
        {
            InitializeComponent();
            // This static setting makes WinForms raise an exception when a control is touched from
            // a thread other than the one that created it.
            CheckForIllegalCrossThreadCalls = true;
            removeBtns();
            _log.Debug("快捷功能设置页面页面NewFrmShortCutSettings方法");
            // In table mode the express-payment, quick-create, take-out and table buttons are
            // hidden and the payment panel is narrowed; otherwise only the transfer button is
            // hidden.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                btnExpressPaymentOne.Visible = false;
                btnExpressPaymenttwo.Visible = false;
                panel3.Width = 190;
                btnQuickCreate.Visible = false;
                btnTackOutFood.Visible = false;
                btnTableStand.Visible = false;
            }
            else
            {
                btnTransferDishes.Visible = false;
            }
            // Only the label of the table button changes with the serial mode. For any mode other
            // than 1, 2 or 3 it keeps the designer text.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
            {
                btnTableStand.BtnText = "录入序号";
            }
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
            {
                btnTableStand.BtnText = "录入桌台";
            }
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
            {
                btnTableStand.BtnText = "取餐号";
            }
        }

        private void removeBtns()
        {
            // For business type "5" the table button is taken out of pnlCenter. It then gets no
            // click handler and no default entry in SetInit, and Find in SetInit cannot locate it.
            if (CurrUserLogin.Business == "5")
            {
                pnlCenter.Controls.Remove(btnTableStand);
                btnTasteIncrease.Text = "单品备注";
            }
        }

        /// <summary>
        /// Must run after the form exists; the Load handler calls it. It rebuilds the bottom bar
        /// from the saved configuration, so a second call starts from an empty bar.
        /// </summary>
        internal void SetInit()
        {
            // Removing the handler before adding it keeps a repeated SetInit from closing the form
            // twice on one click.
            posTopView1.btnReturn.Click -= ReturnClick;
            posTopView1.btnReturn.Click += ReturnClick;
            posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.新版报表返回;
            posTopView1.toptitle.Text = "快捷功能设置";
            posTopView1.HiddenControl();

            //先把pnlBottomCenter里面的释放掉
            foreach (var aa in pnlBottomCenter.Controls)
            {
                (aa as Control).Dispose();
            }
            // Clears the collection so no disposed controls stay listed in the bar.
            pnlBottomCenter.Controls.Clear();
            //遍历快捷按钮注册事件
            foreach (var a in pnlCenter.Controls)
            {
                // Each toggle button gets exactly one click handler and a default entry with Sort
                // 0, IsShow false and its current CtlName and text.
                if (a is BtnEx)
                {
                    BtnEx btn = (BtnEx)a;
                    btn.BtnClick -= btn_BtnClick;
                    btn.BtnClick += btn_BtnClick;
                    ShortCutSort shortCutSort = new ShortCutSort();
                    shortCutSort.Sort = 0;
                    shortCutSort.ShortCutControlName = btn.CtlName;
                    shortCutSort.IsShow = false;
                    shortCutSort.BtnName = btn.Name;
                    shortCutSort.BtnText = btn.BtnText;
                    saveList.Add(shortCutSort);
                }
            }
            //进入快捷界面的时候先把上次设置的勾上，并添加到底部的快捷栏
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.Count > 0)
            {
                //重新处理一下排序，以前只保留一个或者不保留，现在还是展示，其他前移后移
                var tempOldPays = CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.FindAll(x => (x.BtnName == "btnExpressPaymenttwo" || x.BtnName == "btnExpressPaymentOne") && x.IsShow && x.Sort > 0);
                // Saved express-payment entries that were shown are dropped, and every remaining
                // Sort is lowered by their count. Example: shown One (1), Discount (2), Price (3)
                // become Discount (1) and Price (2).
                if (tempOldPays != null && tempOldPays.Count > 0)
                {
                    //先删掉
                    CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.RemoveAll(x => x.BtnName == "btnExpressPaymenttwo" || x.BtnName == "btnExpressPaymentOne");
                    //改方法相当于砍掉了几个，所以按顺序要重排
                    CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.ForEach(x => { x.Sort = x.Sort - tempOldPays.Count; });

                }
                //按序号把已选择的按钮勾上并添加到底部
                foreach (var a in CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.OrderBy(x => x.Sort))
                {
                    // The search is not recursive, so only direct children of pnlCenter can be
                    // restored. Entries naming any other control are skipped.
                    Control findCtrl = pnlCenter.Controls.Find(a.BtnName, false).FirstOrDefault();
                    if (findCtrl != null)
                    {
                        BtnEx saveBtn = findCtrl as BtnEx;
                        if (a.IsShow)
                        {
                            // Restores the checked state and number badge, and copies CtlName from
                            // the saved entry onto the button.
                            saveBtn.IsShowTips = true;
                            saveBtn.TipsText = a.Sort.ToString() ?? "";
                            saveBtn.IsChecked = true;
                            saveBtn.CtlName = a.ShortCutControlName;
                            BtnEx btnNew = new BtnEx();
                            btnNew.Height = 60;
                            btnNew.Width = 95;
                            btnNew.Margin = new Padding(10, 0, 0, 0);
                            btnNew.IsRadius = true;
                            btnNew.IsShowTips = false;
                            btnNew.IsChecked = false;
                            btnNew.IsAllowCheckd = false;
                            btnNew.IsShowRect = false;
                            btnNew.BtnText = saveBtn.BtnText;
                            btnNew.CtlName = saveBtn.CtlName;
                            // Adding the int 1 to the name gives, for example, "btnDiscount1".
                            // Later RemoveByKey and Find calls locate the bottom copy by this
                            // name.
                            btnNew.Name = saveBtn.Name + 1;
                            btnNew.ThemeColor = saveBtn.ThemeColor;
                            if (btnNew.ThemeColor == ThemeColorEnum.Standard)
                            {
                                btnNew.BtnType = BtnType.Img;
                            }
                            pnlBottomCenter.Controls.Add(btnNew);
                            // The entries are visited in ascending Sort, so after the loop the
                            // field holds the largest shown number. New selections then continue
                            // from it.
                            sort = a.Sort;
                        }
                        // Applies to every saved button found, shown or not.
                        if (saveBtn.ThemeColor == ThemeColorEnum.Suqian)
                        {
                            saveBtn.ConerRadius = 20;
                        }
                    }
                }
                //保存最开始配置的保留用于储存
                saveList = JsonUtil.DeepCopy(CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList);
            }
        }

        /// <summary>
        /// The handler reads IsChecked after the click. An unchecked button is taken out of the
        /// order and a checked one is appended; in both cases the badges and saveList are kept in
        /// step.
        /// </summary>
        void btn_BtnClick(object sender, EventArgs e)
        {
            BtnEx btn = sender as BtnEx;
            //未勾选 全部完成按顺序整理一边
            if (!btn.IsChecked)
            {
                // Removal: the button's old badge number becomes the reference, and every checked
                // button at or above it moves down by one. Example: A=1, B=2, C=3; unchecking B
                // gives C=2 and sort 2.
                sort--;
                int referSort = 0;
                int.TryParse(btn.TipsText, out referSort);
                // If the button has no entry yet, an unshown one is added, so saveList always ends
                // up with a record for it.
                var find = saveList.Find(x => x.BtnName == btn.Name);
                if (find != null)
                {
                    find.Sort = 0;
                    find.IsShow = false;
                    find.ShortCutControlName = btn.CtlName;
                }
                else
                {
                    ShortCutSort shortCutSort = new ShortCutSort();
                    shortCutSort.BtnName = btn.Name;
                    shortCutSort.IsShow = false;
                    shortCutSort.Sort = 0;
                    shortCutSort.ShortCutControlName = btn.CtlName;
                    shortCutSort.BtnText = btn.BtnText;
                    saveList.Add(shortCutSort);
                }
                SetOthersSortSubOrAdd(referSort);
                // When express payment 1 leaves position 1, express payment 2 is moved from 2 to 1
                // if it is found in pnlCenter.
                if (btn.TipsText == "1" && btn.Name == "btnExpressPaymentOne")
                {
                    BtnEx pay2 = pnlCenter.Controls.Find("btnExpressPaymenttwo", false).FirstOrDefault() as BtnEx;
                    if (pay2 != null && pay2.TipsText == "2")
                    {
                        pay2.TipsText = "1";
                    }
                }
                btn.IsShowTips = false;
                // Resets the badge to "0" so later parsing treats the button as unnumbered.
                btn.TipsText = "0";
                // The bottom copy is removed by its key (name + "1"); nothing happens if no such
                // copy exists.
                pnlBottomCenter.Controls.RemoveByKey(btn.Name + 1);

            }
            //选中
            else
            {
                //赋值一个新值
                sort++;
                //判断展示是否超限
                if (sort * 105 >= pnlBottomCenter.Width)
                {
                    // The count is checked before anything changes. Each bottom button takes 105
                    // pixels (95 wide plus a 10 margin). At 188 pixels wide, the second selection
                    // needs 2 × 105 = 210 and is refused.
                    FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                    dialog.SetInit("已超过配置按钮数!", false, false);
                    dialog.ShowDialog(this);
                    dialog.Dispose();
                    // Rolls back the toggle and the counter so the refused click leaves no trace.
                    btn.IsChecked = false;
                    sort--;
                    return;
                }
                btn.IsShowTips = true;
                ShortCutSort find = saveList.Find(x => x.BtnName == btn.Name);
                // Express payment 1 always takes number 1, and every other checked button moves up
                // by one. If express payment 2 held 1, it becomes 2 in both its badge and its
                // saveList entry.
                if (btn.Name == "btnExpressPaymentOne")
                {
                    btn.TipsText = "1";
                    SetOthersSortSubOrAdd(1, true);
                    BtnEx pay2 = pnlCenter.Controls.Find("btnExpressPaymenttwo", false).FirstOrDefault() as BtnEx;
                    if (pay2 != null && pay2.TipsText == "1")
                    {
                        pay2.TipsText = "2";
                        ShortCutSort find2 = saveList.Find(x => x.BtnName == "btnExpressPaymenttwo");
                        if (find2 != null)
                            find2.Sort = 2;
                    }
                }
                //处理快捷支付2跟1的关系
                else if (btn.Name == "btnExpressPaymenttwo")
                {
                    //当前底部还有快捷支付，快捷支付2应该存为2，+1并且调整其他按钮的顺序
                    if (pnlBottomCenter.Controls.Find("btnExpressPaymentOne1", false).Count() > 0)
                    {
                        // With express payment 1 already in the bar, number 2 is taken and buttons
                        // numbered 2 or more move up; otherwise number 1 is taken and everything
                        // moves up.
                        btn.TipsText = "2";
                        //调整其他按钮顺序
                        SetOthersSortSubOrAdd(2, true);
                    }//当前底部没有快捷支付1，快捷支付2是第一个所以存为1，+1并且调整其他按钮的顺序
                    else
                    {
                        btn.TipsText = "1";
                        SetOthersSortSubOrAdd(1, true);
                    }
                }
                else
                {
                    // Any other button is appended at the end with the incremented counter as its
                    // number.
                    btn.TipsText = sort.ToString() ?? "";
                }
                if (find != null)
                {
                    if (btn.Name == "btnExpressPaymenttwo" || btn.Name == "btnExpressPaymentOne")
                    {
                        // Express-payment entries store the fixed badge number rather than the
                        // counter, because they are inserted at the front instead of appended.
                        find.Sort = int.Parse(btn.TipsText);
                    }
                    else
                    {
                        find.Sort = sort;
                    }

                    find.ShortCutControlName = btn.CtlName;
                    find.IsShow = true;
                }
                else
                {
                    ShortCutSort shortCutSort = new ShortCutSort();
                    shortCutSort.BtnName = btn.Name;
                    shortCutSort.IsShow = true;
                    // Sort is taken from the badge, so it matches the number shown.
                    shortCutSort.Sort = int.Parse(btn.TipsText);
                    shortCutSort.ShortCutControlName = btn.CtlName;
                    shortCutSort.BtnText = btn.BtnText;
                    saveList.Add(shortCutSort);
                }
                //底部增加一个Btn
                BtnEx BtnNew = new BtnEx();
                // Named with the same "+ 1" suffix used when restoring, so removal by key and the
                // express-payment lookup find this copy.
                BtnNew.Name = btn.Name + 1;
                BtnNew.Width = 95;
                BtnNew.Margin = new Padding(10, 0, 0, 0);
                BtnNew.Height = 60;
                BtnNew.IsRadius = true;
                BtnNew.IsShowTips = false;
                BtnNew.IsChecked = false;
                BtnNew.IsAllowCheckd = false;
                BtnNew.IsShowRect = false;
                BtnNew.BtnText = btn.BtnText;
                BtnNew.CtlName = btn.CtlName;
                BtnNew.ThemeColor = btn.ThemeColor;
                if (BtnNew.ThemeColor == ThemeColorEnum.Standard)
                {
                    BtnNew.BtnType = BtnType.Img;
                }
                pnlBottomCenter.Controls.Add(BtnNew);
                // Express-payment copies are moved to position badge − 1 in the flow panel. Other
                // buttons stay at the end in the order they were added.
                if (BtnNew.Name == "btnExpressPaymentOne1" || BtnNew.Name == "btnExpressPaymenttwo1")
                {
                    pnlBottomCenter.Controls.SetChildIndex(BtnNew, int.Parse(btn.TipsText) - 1);
                }
            }
        }

        /// <summary>
        /// 设置其他Btn或者移动其他Btn
        /// </summary>
        /// <param name="referSort"></param>
        /// <param name="isAdd"></param>
        private void SetOthersSortSubOrAdd(int referSort, bool isAdd = false)
        {
            // Shared renumbering step. With isAdd false it lowers every checked button numbered at
            // or above referSort. With isAdd true it raises them but skips the two express-payment
            // buttons. Badge text and saveList entry change together.
            foreach (var a in pnlCenter.Controls)
            {
                //非快捷支付1和2且有前置快捷支付1或者2
                if (!((a as Control).Name == "btnExpressPaymenttwo" || (a as Control).Name == "btnExpressPaymentOne") || !isAdd)
                {
                    if (a is BtnEx)
                    {
                        BtnEx btn = (BtnEx)a;
                        int sort = 0;
                        // Unreadable badge text parses as 0. The local variable hides the field of
                        // the same name, so the counter is not changed here.
                        int.TryParse(btn.TipsText, out sort);
                        //选中已添加到底部的并且序号大于基准
                        if (btn.IsChecked && sort >= referSort)
                        {
                            //完成一个Btn数字的-1或者+1
                            if (isAdd)
                            {
                                btn.TipsText = (sort + 1).ToString() ?? "";
                            }
                            else
                            {
                                btn.TipsText = (sort - 1).ToString() ?? "";
                            }
                            var find = saveList.Find(x => x.BtnName == btn.Name);
                            //完成配置单数据的-1或者+1
                            if (find != null)
                            {
                                if (isAdd)
                                    find.Sort = find.Sort + 1;
                                else
                                    find.Sort = find.Sort - 1;
                            }
                        }
                    }
                }
            }
        }
        private void ReturnClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saving happens only when at least one entry has a positive Sort; otherwise the user is
        /// asked to choose an order first.
        /// </summary>
        private void btnSave_BtnClick(object sender, EventArgs e)
        {
            FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
            //保存自动排序的列表
            if (saveList != null && saveList.Max(x => x.Sort) > 0)
            {
                string con = JsonConvert.SerializeObject(saveList);
                // The whole working list, including unshown entries, is written as JSON under
                // "ShortCutSort.pos" and then becomes the live configuration list.
                new PosConfigBC().SavePosConfig(con, "ShortCutSort.pos");
                CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList = saveList;
                // Making a new deep copy keeps later clicks from changing the configuration list
                // that was just stored.
                saveList = JsonUtil.DeepCopy(CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList);
                dialog.SetInit("保存成功！", false, false);
                dialog.ShowDialog(this);
            }
            else
            {
                dialog.SetInit("请选择排序后再保存！", false, false);
                dialog.ShowDialog(this);
            }
            // The flag is set even when nothing was saved.
            CurrUserLogin.IsReDrawFuncArea = true;
            dialog.Dispose();
        }
        protected override CreateParams CreateParams
        {

            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED paints the window and its children together through double
                // buffering. This reduces flicker when many buttons redraw.
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        private void NewFrmShortCutSettings_Load(object sender, EventArgs e)
        {
            SetInit();
        }

        /// <summary>
        /// The bottom buttons are created at run time and are not in components, so they are
        /// disposed here directly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                //安全起见先把pnlBottomCenter的控件释放，再去释放pnlCenter的控件
                foreach (var aa in pnlBottomCenter.Controls)
                {
                    (aa as Control).Dispose();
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
