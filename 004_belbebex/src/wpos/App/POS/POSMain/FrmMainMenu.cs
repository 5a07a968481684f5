/*
 * Runs the POS main-menu form as a single reused instance that `GetInstance` hands out, since the
 * constructor is private. On Load it applies visibility from `MenuService` and login options, then
 * lays the visible icon buttons of the three menu panels out in rows of equal width. Every menu
 * button, whether an icon in the panels or a text or image button in the top strip, routes to
 * `btnMenu_Click`. That handler hides the form, sets its dialog result and reports the chosen
 * `MenuPageNameEnum` plus a display name through `MenuClickEvent`. `RefreshShortKeyString`
 * appends, swaps or strips shortcut text on the buttons that carry a `KeyName`.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.constant;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.POSMain
{
    public partial class FrmMainMenu : BaseCornerForm
    {
        /// <summary>
        /// 菜单按钮事件
        /// 根据MenuPageNameEnum来区分菜单页面
        /// string 菜单展示给客户的名字
        /// </summary>
        public Action<MenuPageNameEnum, string> MenuClickEvent;
        /// <summary>
        /// One logger for the class, used for lifecycle debug lines and the layout fallback error.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmMainMenu));
        List<BtnIcon> _iconButtons;
        /// <summary>
        /// Each read rebuilds the list from the current direct `BtnIcon` children of the
        /// cashiering, common-use and report panels, in that order, so visibility changes are
        /// always seen; `pnlOther` is not included.
        /// </summary>
        List<BtnIcon> AllBtnIcon
        {
            get
            {
                if (_iconButtons == null)
                {
                    _iconButtons = new List<BtnIcon>();
                }
                // `ToList` produces a fresh list here, so entries from an earlier read do not pile
                // up.
                _iconButtons = pnlCashiering.Controls.OfType<BtnIcon>().ToList();
                _iconButtons.AddRange(pnlCommonUse.Controls.OfType<BtnIcon>().ToList());
                _iconButtons.AddRange(pnlReportForm.Controls.OfType<BtnIcon>().ToList());
                return _iconButtons;
            }
        }



        /// <summary>
        /// Supplies the logo, the card-manage and pre-pack visibility flags, and the expiration
        /// text that `ResetUiElements` reads.
        /// </summary>
        readonly MenuService _service;

        #region Singleton

        private static FrmMainMenu _instance;

        private FrmMainMenu()
        {
            // Must run first because the handler binding below subscribes to controls that only
            // exist after `InitializeComponent`.
            InitializeComponent();

            // With this set, touching controls from a non-UI thread throws instead of silently
            // misbehaving.
            CheckForIllegalCrossThreadCalls = true;

            // Pixels painted pure black turn see-through on screen.
            TransparencyKey = Color.Black;
            RadiusWidth = 18;

            BindEventHandlers();

            _service = new MenuService();

            // Reading `Handle` would force window creation, so the log line writes "0" until the
            // handle already exists.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}",
                DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
        }

        /// <summary>
        /// Call this once per instance; a second call would subscribe every handler again and each
        /// click would dispatch twice.
        /// </summary>
        void BindEventHandlers()
        {
            // Hidden icon buttons are subscribed too, so a button shown later needs no extra
            // wiring.
            pnlCashiering.Controls.OfType<BtnIcon>().ToList().ForEach(x => { x.BtnClick += btnMenu_Click; });
            pnlCommonUse.Controls.OfType<BtnIcon>().ToList().ForEach(x => { x.BtnClick += btnMenu_Click; });
            pnlReportForm.Controls.OfType<BtnIcon>().ToList().ForEach(x => { x.BtnClick += btnMenu_Click; });
            pnlOther.Controls.OfType<BtnIcon>().ToList().ForEach(x => { x.BtnClick += btnMenu_Click; });

            
            lblClose.Click += lblClose_Click;

            KeyDown += FrmMainMenu_KeyDown;
            // Load fires before the first display, so visibility and layout are worked out once
            // per instance; `DisposeInstance` forces a rebuild that picks up changed settings.
            Load += FrmMainMenu_Load;

            //續費
            btnRenew.BtnClick += btnMenu_Click;
            //交班
            btnHandOver1.BtnClick += btnMenu_Click;
            // The image and text versions of each strip action share the dispatcher and map to the
            // same page.
            btnHandOver1Img.BtnClick += btnMenu_Click;

            //消息通知
            btnMsgNotice.BtnClick += btnMenu_Click;
            btnMsgNoticeImg.BtnClick += btnMenu_Click;

            //锁屏
            btnLockScreen.BtnClick += btnMenu_Click;
            btnLockScreenImg.BtnClick += btnMenu_Click;

        }

        public static FrmMainMenu GetInstance()
        {
            // A disposed instance, for example one closed after a non-modal `Show`, is replaced
            // rather than returned.
            if (_instance == null || _instance.IsDisposed)
            {
                _instance = new FrmMainMenu();
            }
            return _instance;
        }

        public static void DisposeInstance()
        {
            if (_instance != null && !_instance.IsDisposed)
            {
                _instance.Dispose();
            }
            // The reference is cleared even when the form was already disposed, so the next
            // `GetInstance` builds a fresh form.
            _instance = null;
        }

        #endregion

        //WS_EX_COMPOSITED，减少重绘闪烁
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #region Event Handlers

        void FrmMainMenu_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}",
                DateTime.Now, Handle.ToString(), Owner == null ? "NULL" : Owner.GetType().ToString());
            ResetUiElements();

        }
        /// <summary>
        /// 根据权限调整Ui显示
        /// </summary>
        void ResetUiElements()
        {
            picBoxLogo.BackgroundImage = _service.GetMenuLogo();
            // Centers the logo horizontally; with panel width 1024 and logo width 82 the left edge
            // is (1024 - 82) / 2 = 471.
            picBoxLogo.Left = (panel1.Width - picBoxLogo.Width) / 2;
            btnCardManage.Visible = _service.GetVisibleMenuCardManage();
            btnPrePack.Visible = _service.GetVisibleMenuPrePack();

            //自助称重收银
            btnSelfWeighingCash.Visible = CurrUserLogin.Business == "1";
            //如果是智慧桌台，文字改动
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                btnCashiering.Text = "桌台";
            }

            // When the date text is empty, the label keeps its initial text and the renew button's
            // visibility is left as it was.
            var date = _service.GetExpirationDate();
            if (!string.IsNullOrEmpty(date))
            {
                lblDeadline.Text = "有效期至：" + date;
                //如果当前是永久有效就不显示续费按钮
                btnRenew.Visible = date.Contains("永久") ? false : true;
            }

            //客如云的要特殊处理，需要修改按钮visible等
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.NotPrintReceived == 1)
            {
                // Both options must equal 1 to hide the shift and daily-settlement reports; any
                // other combination shows them again.
                btnbanci.Visible = false;
                btnDailySettlement.Visible = false;
            }
            else
            {
                btnbanci.Visible = true;
                btnDailySettlement.Visible = true;
            }
            int maxW = 129;
            try
            {
                // `Max` throws on an empty sequence, so having no visible icon button lands in the
                // catch and falls back to 129, the width of the widest button set up in
                // `InitializeComponent`.
                maxW = AllBtnIcon.Where(x => x.Visible).Select(x => x.Width).Max();
            }
            catch (Exception xx)
            {
                _log.Error("获取按钮最大宽度异常：" + xx.Message + "使用默认值" + maxW);
                maxW = 129;
            }
            


            //摆放按钮
            int idx = 0;


           
            // Visible buttons are placed left to right by `TabIndex`, edge to edge at x = 26 + idx
            // * maxW; hidden ones take no slot. With maxW 129 the third visible button sits at x =
            // 284, and seven buttons end at x = 929, inside the 1024-wide panel. Nothing wraps to
            // a new row.
            pnlCashiering.Controls.OfType<BtnIcon>().OrderBy(x => x.TabIndex).ToList().FindAll(x => true).ForEach(x =>
            {
                if (x.Visible)
                {
                    x.Height = 114;
                    x.Width = maxW;
                    x.Location = new System.Drawing.Point(26 + idx * maxW, 24);
                    idx++;
                }
            });
            // Reset so each panel's row starts again at the left edge.
            idx = 0;
            pnlCommonUse.Controls.OfType<BtnIcon>().OrderBy(x => x.TabIndex).ToList().FindAll(x => true).ForEach(x =>
            {
                if (x.Visible)
                {
                    x.Height = 114;
                    x.Width = maxW;
                    x.Location = new System.Drawing.Point(26 + idx * maxW, 24);
                    idx++;
                }
            });
            idx = 0;
            pnlReportForm.Controls.OfType<BtnIcon>().OrderBy(x => x.TabIndex).ToList().FindAll(x => true).ForEach(x =>
            {
                if (x.Visible)
                {
                    x.Height = 114;
                    x.Width = maxW;
                    x.Location = new System.Drawing.Point(26 + idx * maxW, 24);
                    idx++;
                }
            });
        }

        /// <summary>
        /// Picks the page by comparing `sender` by reference with each button; a sender that
        /// matches no branch raises no event.
        /// </summary>
        private void btnMenu_Click(object sender, EventArgs e)
        {
            // The menu hides itself before dispatching, even when no handler is attached or the
            // table check below refuses entry. The dialog result ends its ShowDialog as hiding does
            // on Windows; under Mono a modal form that is only hidden leaves the main window disabled.
            Hide();
            DialogResult = DialogResult.Cancel;
            if (MenuClickEvent == null)
            {
                return;
            }
            if (sender == btnCashiering)
            {
                // Puts the pre-pack button's label back to its `InitializeComponent` text whenever
                // cashiering is chosen.
                btnPrePack.Text = "预包装";
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    if (CurrUserLogin.CurrRetailProdInfo!=null)
                    {
                        // In table mode, any cart line not marked deleted blocks entry, and a null
                        // cart counts as empty. The menu is already hidden, so only the message
                        // appears and no event is raised.
                        int count = CurrUserLogin.CurrRetailProdInfo.Count(x => !x.IsDel);
                        if (count > 0)
                        {
                            WindowsControl.ShowTextWindows("请清空购物车再进入桌台");
                            return;
                        }
                    }
                   
                    //如果当前购物车清空了就可以继续跳转桌台界面
                    MenuClickEvent(MenuPageNameEnum.Cashiering, "桌台");
                    // Returning here keeps the ordinary "收银" cashiering event from also firing.
                    return;
                }
                MenuClickEvent(MenuPageNameEnum.Cashiering, "收银");
            }
            else if (sender == btnSellClear)
            {
                MenuClickEvent(MenuPageNameEnum.SellClear, "沽清");
            }
            //交班
            else if (sender == btnHandOver1 || sender == btnHandOver1Img)
            {
                MenuClickEvent(MenuPageNameEnum.HandOver, "交班");
            }
            else if (sender == btnGoods)
            {
                MenuClickEvent(MenuPageNameEnum.Goods, "商品");
            }
            else if (sender == btnMemberList)
            {
                MenuClickEvent(MenuPageNameEnum.MemberList, "会员档案");
            }
            else if (sender == btnMemberType)
            {
                MenuClickEvent(MenuPageNameEnum.MemberType, "会员类型");
            }
            else if (sender == btnReports)
            {
                MenuClickEvent(MenuPageNameEnum.Reports, "报表");
            }
            else if (sender == btnPromotion)
            {
                MenuClickEvent(MenuPageNameEnum.Promotion, "促销");
            }
            else if (sender == btnPrePack)
            {
                MenuClickEvent(MenuPageNameEnum.PrePack, "预包装");
            }
            else if (sender == btnCardManage)
            {
                MenuClickEvent(MenuPageNameEnum.CardManage, "卡务管理");
            }
            //消息盒子
            else if (sender == btnMsgNotice || sender == btnMsgNoticeImg)
            {
                MenuClickEvent(MenuPageNameEnum.MsgNotice, "消息通知");
            }
            //锁屏
            else if (sender == btnLockScreen || sender == btnLockScreenImg)
            {
                MenuClickEvent(MenuPageNameEnum.LockScreen, "锁屏");
            }
            //条码秤下发
            else if (sender == btnBarcodeScaleIssue)
            {
                MenuClickEvent(MenuPageNameEnum.BarcodeScaleIssue, "条码秤下发");
            }
            //续费
            else if (sender == btnRenew)
            {
                MenuClickEvent(MenuPageNameEnum.Renew,"续费");
            }
            //畅销报表
            else if (sender == btnchangxiao)
            {
                MenuClickEvent(MenuPageNameEnum.BestsellingReport, "畅销报表");
            }
            //退货统计
            else if (sender == btntuicai)
            {
                MenuClickEvent(MenuPageNameEnum.ReturnStatistics, "退货统计");
            }
            else if (sender == bnzengsong)
            {
                MenuClickEvent(MenuPageNameEnum.GiftStatistics, "赠送统计");
            }
            //支付方式统计
            else if (sender == btnPayment)
            {
                MenuClickEvent(MenuPageNameEnum.PaymentStatistics, "支付方式统计");
            }
            //收银员班次报表
            else if (sender == btnbanci)
            {
                MenuClickEvent(MenuPageNameEnum.ShiftReport, "收银员班次报表");
            }
            //日结报表
            else if (sender == btnDailySettlement)
            {
                MenuClickEvent(MenuPageNameEnum.DailySettlementReport, "日结报表");
            }
            //卡注销统计
            else if (sender == metroBtnCancel)
            {
                MenuClickEvent(MenuPageNameEnum.CardCancelStatistics, "卡注销统计");
            }
            //会员储值统计
            else if (sender == btnchuzhi)
            {
                MenuClickEvent(MenuPageNameEnum.CardStoreStatistics, "会员储值统计");
            }
            //自助称重收银
            else if (sender ==btnSelfWeighingCash)
            {
                MenuClickEvent(MenuPageNameEnum.SelfWeighingCash, "自助称重收银");
            }
            //标价签打印
            else if (sender == btnPriceTagPrint)
            {
                MenuClickEvent(MenuPageNameEnum.PriceTagPrint, "标价签打印");
            }
        }

        private void FrmMainMenu_KeyDown(object sender, KeyEventArgs e)
        {
            // `KeyPreview` is on, so Escape reaches the form even while a child control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion



        /// <summary>
        /// 刷新菜单按钮快捷键
        /// </summary>
        /// <param name="isShowKeyString">是否显示快捷键</param>
        /// <param name="shortKeyList">替换快捷键列表</param>
        public void RefreshShortKeyString(bool isShowKeyString, List<ShortCutUtil> shortKeyList)
        {
            // Buttons whose `KeyName` is the empty string are skipped; the rest, including those
            // with a null `KeyName`, are looked up in `shortKeyList` by `Name`.
            var lstButtons = AllBtnIcon.Where(x => x.KeyName != "").ToList();
            if (isShowKeyString)
            {
                lstButtons.ForEach(x =>
                {
                    string preStr = string.Empty;
                    // A label with exactly one space is taken to already carry a shortcut after
                    // that space. Example: "收银 F1" with new key F2 becomes "收银 F2", while plain
                    // "收银" becomes "收银 F2" through the append branch.
                    var textArr = x.Text.Split(' ');
                    if (textArr.Length == 2)
                    {
                        preStr = textArr[1];
                    }

                    // The first entry with a matching name wins; no match or an empty key leaves
                    // the label unchanged.
                    var keyShowString = shortKeyList.Where(s => s.Name == x.KeyName).Select(s => s.KeyString).FirstOrDefault();
                    if (!string.IsNullOrEmpty(keyShowString))
                    {
                        if (preStr != string.Empty)
                        {
                            // `Replace` swaps every occurrence of the old key text in the label,
                            // not only the trailing one.
                            x.Text = x.Text.Replace(preStr, keyShowString);
                        }
                        else
                        {
                            x.Text += " " + keyShowString;
                        }
                    }
                });
            }
            else
            {
                lstButtons.ForEach(x =>
                {
                     var keyShowString = shortKeyList.Where(s => s.Name == x.KeyName).Select(s => s.KeyString).FirstOrDefault();
                    if (!string.IsNullOrEmpty(keyShowString))
                    {
                        // Removes only the space plus the key currently in the list; a label
                        // showing a different key text keeps it.
                        x.Text = x.Text.Replace(" " + keyShowString, "");
                    }
                });
            }
        }
    }
}
