/*
 * Sets up the cashier main screen: picks the mode, configures the scale widget and table bar, and
 * wires the child views' buttons, keyboards and pagers to handlers in this class and to a newly
 * built FrmNewMainController. SetInit stores the mode sign and creates the business objects.
 * EventBind lays out the weighing panel, binds empty data sources and calls setint so the
 * controller exists before any of its handlers are subscribed. BindEvent then shows the bill
 * number and gives the controller its clear-text callback. All of these read and write the shared
 * CurrUserLogin sale and option state. CheckOrderDetail, printLable and WaiMaiFinish are helpers
 * that scan, print or reset that state.
 */
using belbebex.core.oem;
using belbebex.core.socket;
using belbebex.pos.driver.nfc.alipay;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.Interfaces;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.POS.PosTableView;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS
{
    /// <summary>
    /// 收银主界面
    /// </summary>
    public partial class FrmNewMain : UserControl
    {
        #region 参数初始化

        /// <summary>
        /// Largest number of trailing table-name characters SetTableInfo shows before it marks the
        /// cut with "*".
        /// </summary>
        private int FontCount = 6;

        #endregion 参数初始化

        /// <summary>
        /// 排查当前订单明细是否允许下单，有称重商品，挂帐，有折扣订单购物车详情调用
        /// </summary>
        /// <returns></returns>
        private bool CheckOrderDetail()
        {
            // Result is true at the first undeleted cart line with a discount rate under 100,
            // promotion type 4, 6, 7 or 11, or a positive FreeGoodsId; an empty cart or no match
            // gives false.
            bool IsCheck = false;

            // Any exception during the scan is logged at debug level and the method returns false,
            // because a match breaks out of the loop before anything else can throw.
            try
            {
                foreach (RetailProdInfo pList in CurrUserLogin.CurrRetailProdInfo)
                {
                    // Deleted lines (IsDel true) never count, even if they carry a discount or
                    // promotion.
                    if (pList.IsDel == false && (pList.DscRate < 100 || pList.PromotionInfo.PromotionType == 4
                        || pList.PromotionInfo.PromotionType == 6 || pList.PromotionInfo.PromotionType == 7
                        || pList.PromotionInfo.PromotionType == 11 || pList.FreeGoodsId > 0))
                    {
                        IsCheck = true;
                        break;
                    }
                }
            }
            catch (Exception exs)
            {
                _log.Debug("排查当前订单明细是否允许下单过程中产生异常，异常信息：", exs);
            }
            return IsCheck;
        }

        /// <summary>
        /// 打印标签
        /// </summary>
        private void printLable()
        {
            PosPrintController posPrintController = new PosPrintController();
            // The trade info and each line in _printRetails go through JsonUtil.CopyToT into newly
            // constructed instances, so the printer receives separate objects rather than the
            // session's own.
            CurrTradeInfo currSaleTradeInfo = JsonUtil.CopyToT(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo());
            List<RetailProdInfo> retailStorageList = new List<RetailProdInfo>();
            foreach (RetailProdInfo item in CurrUserLogin.CurrReadAllOpt._printRetails)
            {
                RetailProdInfo retail = JsonUtil.CopyToT(item, new RetailProdInfo());
                retailStorageList.Add(retail);
            }
            posPrintController.Xianjie(currSaleTradeInfo, retailStorageList, "", "");
        }

        /// <summary>
        /// 外卖结账完之后刷新界面
        /// </summary>
        private void WaiMaiFinish()
        {
            // Shows only the last four characters of LsNo, so LsNo must be at least four
            // characters long or Substring throws ArgumentOutOfRangeException.
            topLeftView1.labBillNumberText = "交易单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
            topLeftView1.btnVip.BtnText = "录入会员";
            // Member state is reset for the next sale: a fresh PosMemberUtil replaces the old
            // member, and the sale's vip code and name are blanked.
            posMemberUtil = new PosMemberUtil();
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
            CurrUserLogin.CurrSaleTradeInfo.VipName = "";
            // Leaving takeaway mode puts both pay buttons back to the normal 结账 caption, and the
            // bottom button's CtlName back to "jiezhang".
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = false;
            posBottomFunction1.SetBtnPaymentText("结账");
            posBottomFunction1.btnPayMoney.CtlName = "jiezhang";
            newTableBottomFunction1.SetBtnPaymentText("结账");
            // Original and discounted totals and the item count go back to zero for the empty
            // order.
            newRetailstProdView1.LblOriginalAmount = "0.00";
            newRetailstProdView1.LblDescAmount = "0.00";
            newRetailstProdView1.SetCount(0);
            if (_isPreVip)
            {
                RefreshBodyData();
            }
            // Customer name, phone and address from the takeaway order are cleared last, after the
            // screen has been refreshed.
            CurrUserLogin.CurrSaleTradeInfo.CustName = null;
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = null;
            CurrUserLogin.CurrSaleTradeInfo.Address = null;
        }

        /// <summary>
        /// Stops at once in the designer so no session state is touched. Otherwise it stores the
        /// sign (2 flags a takeaway launch through IsLaunchWaiMai), rebuilds the table, trade and
        /// report business objects, clears the member and the list of deleted lines, and records
        /// whether this is an anti-checkout session.
        /// </summary>
        public void SetInit(int sign, bool antiCheckout = false)
        {
            if (Theme.IsDesignMode(this))
            {
                return;
            }
            _sign = sign;
            this.posBottomFunction1.Sign = _sign;
            CurrUserLogin.IsLaunchWaiMai = (sign == 2);
            SetmyControl();
            _posTableBc = new PosTableBc();
            _tradeProdBC = TradeProdBC.Instance;
            _posReportBc = new PosReportBC();
            retailProdInfoDeleted = new List<RetailProdInfo>();
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
            CurrUserLogin.CurrSaleTradeInfo.VipName = "";
            _IsAntiCheckout = antiCheckout;
            if (antiCheckout)
            {
                posBottomFunction1.SetBtnPaymentText("结账");
                newTableBottomFunction1.SetBtnPaymentText("结账");
                posBottomFunction1.btnPayMoney.CtlName = "jiezhang";
            }
            // The table pay button is set to 结账 whether or not antiCheckout is true; only the
            // bottom button's CtlName depends on it.
            newTableBottomFunction1.SetBtnPaymentText("结账");
            // The previous-bill button is hidden whenever table mode is on.
            this.topLeftView1.PreviousBillVisibility = !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable;
        }

        /// <summary>
        /// Loads the member with this id and stores it on the current sale. Both vip buttons then
        /// show the name from GetBtnVipName, and _isPreVip is true only when a member with a
        /// positive id came back.
        /// </summary>
        public void SetVipInfo(long nVipId)
        {
            posMemberUtil = _posMemberBc.QryVipInYun(nVipId);
            _posMemberBc.SetSaleVipInfo(posMemberUtil);
            topLeftView1.btnVip.BtnText = PosMemberBC.GetBtnVipName(posMemberUtil);
            newCommodity1.btnVip.BtnText = PosMemberBC.GetBtnVipName(posMemberUtil);
            _isPreVip = posMemberUtil != null && posMemberUtil.posMember != null && posMemberUtil.posMember.id > 0;
        }

        public void SetScale()
        {
            // WeighingArea 2 skips all scale setup; EventBind's default case also hides the weight
            // panel for that value.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea != 2)
            {
                Scale();
                var ver = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType;
                // For these balance types the zero and tare buttons are turned off.
                if (ver == "大华 ACS模式1" || ver == "大华 ACS模式2" || ver == "大华模式2-300KG" || ver == "大华ACS应答式" || ver == "迪宝ACS-G310" || ver == "麟羅秤")
                {
                    WeighingWidget.ZeroEnabled = false;
                    WeighingWidget.PeelOffEnabled = false;
                }
                // With no scale configured the display is forced to 0.000 and not stable, so no
                // reading is taken from a device.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "无电子秤")
                {
                    WeighingWidget.Weight = "0.000";
                    WeighingWidget.StableChecked = false;
                }
                WeighingWidget.FreshAIAndWeightRecognition();
            }
            // Finds the first table whose Id equals the sale's TableId; with no match, the table
            // bar keeps whatever it showed before.
            _currPosTable = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Where(item => item.Id == CurrUserLogin.CurrSaleTradeInfo.TableId).FirstOrDefault();
            if (_currPosTable != null)
            {
                SetTableInfo(_currPosTable);
            }
            // A new empty saleOrderInfo dictionary replaces the previous one each time this runs.
            saleOrderInfo = new Dictionary<string, string>();
        }

        /// <summary>
        ///餐位信息获取
        /// </summary>
        private void SetTableInfo(PosTableControl posTable)
        {
            // Long names keep their last FontCount characters plus "*". For example, the
            // 7-character name 一楼大厅八号桌 with code A08 becomes 楼大厅八号桌*-A08, while a 6-character name
            // is shown whole.
            int Nametablenum = posTable.Name.Length;
            string name = "";
            if (Nametablenum > FontCount)
            {
                name = posTable.Name.Substring(Nametablenum - FontCount, FontCount) + "*";
            }
            else
            {
                name = posTable.Name;
            }
            this.newRetailstProdView1.newTableBottom1.Code = name + "-" + posTable.Code;
            this.newRetailstProdView1.newTableBottom1.PeopleAmount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount.ToString();
        }

        /// <summary>
        /// 创建主界面控制层并绑定其事件
        /// </summary>
        public void setint()
        {
            // Replaces any previous controller with one built over this screen's child views.
            // Handlers are then attached to the new instance, and the payment form's GetInstance
            // receives it.
            _frmMainController = null;
            _frmMainController = new FrmNewMainController(this, _tradeProdBC, newCommodity1, newRetailstProdView1, newClassification1, pnlPos, pnlLeft, posBottomFunction1, WeighingWidget, newTableBottomFunction1, topLeftView1, txtCodeSaleView);
            _frmMainController.OnAIChooseGoods -= (x, y) =>
                   OnAIChooseGoods?.BeginInvoke(x, y, (keyBoardAllSearch.Visible ? 4 : 2), null, null);
            // AI goods choices are passed on asynchronously through BeginInvoke, with 4 as the
            // third argument while the full search keyboard is visible and 2 otherwise.
            _frmMainController.OnAIChooseGoods += (x, y) =>
                               OnAIChooseGoods?.BeginInvoke(x, y, (keyBoardAllSearch.Visible ? 4 : 2), null, null);
            _frmMainController.SettlementRefresh -= SettlementRefresh;
            _frmMainController.SettlementRefresh += SettlementRefresh;
            _frmMainController.UpdatePluFinishedEvent -= UpdateDoubleScreenInformation;
            _frmMainController.UpdatePluFinishedEvent += UpdateDoubleScreenInformation;
            _frmMainController.SetVipInfo -= SetVipInfo;
            _frmMainController.SetVipInfo += SetVipInfo;
            FrmNewPayMeony.GetInstance(false, false, _frmMainController, false);
        }

        /// <summary>
        /// 事件绑定，视图绑定
        /// </summary>
        public void EventBind(int sign = 0)
        {
            // The weight panel is moved into pnlPos and placed by WeighingArea: 0 docks it at the
            // bottom, 1 at the top, and 3 swaps the left background, sets the widget height to 100
            // and disposes the panel. Any other value only hides it.
            this.pnlWeight.Parent = this.pnlPos;
            switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea)
            {
                case 0:
                    pnlWeight.Dock = System.Windows.Forms.DockStyle.Bottom;
                    break;
                case 3:
                    pnlLeft.BackgroundImage = global::Properties.Resources.新版明细区背景2;
                    pnlWeighWidget.Height = 100;
                    pnlWeight.Visible = false;
                    pnlWeight.Dispose();
                    break;
                case 1:
                    pnlWeight.Dock = System.Windows.Forms.DockStyle.Top;
                    break;
                default:
                    pnlWeight.Visible = false;
                    break;
            }

            // Both lists start with empty bindings, and the detail columns are sized to one pixel
            // less than the view's width.
            newRetailstProdView1.SetBindingSource("", false);
            newCommodity1.SetBindingSource(null, false);
            newRetailstProdView1.SetColumnWidth((newRetailstProdView1.Width - 1), sign);
            // Throughout this method, each -= before += keeps a repeated call from attaching the
            // same method twice, because delegates to the same method on the same object compare
            // equal.
            this.keyBoardAllSearch.ReturnClick -= new EventHandler(btnCancelClick);
            this.keyBoardAllSearch.FoldUpClick -= new EventHandler(btnCancelClick);
            this.keyBoardAllSearch.ReturnClick += new EventHandler(btnCancelClick);
            this.keyBoardAllSearch.FoldUpClick += new EventHandler(btnCancelClick);
            this.newCommodity1.keyBoardAll1.ReturnClick -= new EventHandler(btnCancelClick);
            this.newCommodity1.keyBoardAll1.FoldUpClick -= new EventHandler(btnCancelClick);
            this.newCommodity1.keyBoardAll1.ReturnClick += new EventHandler(btnCancelClick);
            this.newCommodity1.keyBoardAll1.FoldUpClick += new EventHandler(btnCancelClick);
            // The keyboard inside the product view starts hidden; the return and fold-up buttons
            // on both keyboards call btnCancelClick.
            this.newCommodity1.keyBoardAll1.Visible = false;

            this.newRetailstProdView1.BtnUpClick -= btnUp_Click;
            this.newRetailstProdView1.BtnDownClick -= btnDown_Click;
            this.newRetailstProdView1.BtnUpClick += btnUp_Click;
            this.newRetailstProdView1.BtnDownClick += btnDown_Click;
            this.newCommodity1.newControlUpDownPages1.PrePageClick -= btnUp_Click;
            this.newCommodity1.newControlUpDownPages1.NextPageClick -= btnDown_Click;
            this.newCommodity1.newControlUpDownPages1.PrePageClick += btnUp_Click;
            this.newCommodity1.newControlUpDownPages1.NextPageClick += btnDown_Click;
            // setint must run before the lines below that take
            // _frmMainController.UnCodeGoodsClick. Otherwise those lines would use the old
            // controller, or throw if none exists yet.
            _tradeProdBC = TradeProdBC.Instance;
            setint();
            //事件绑定
            //修改数量和价格按钮绑定
            this.posBottomFunction1.btnChangeNumber.BtnClick -= Btn_NumberOfChanges;
            this.posBottomFunction1.btnChangePrice.BtnClick -= Btn_NumberOfChanges;
            this.posBottomFunction1.btnUncodedGoods.BtnClick -= _frmMainController.UnCodeGoodsClick;
            this.btnUnCodeGoods.BtnClick -= _frmMainController.UnCodeGoodsClick;
            this.posBottomFunction1.btnChangeNumber.BtnClick += Btn_NumberOfChanges;
            this.posBottomFunction1.btnChangePrice.BtnClick += Btn_NumberOfChanges;
            this.posBottomFunction1.btnUncodedGoods.BtnClick += _frmMainController.UnCodeGoodsClick;
            this.btnUnCodeGoods.BtnClick += _frmMainController.UnCodeGoodsClick;
            this.keyBoardAllSearch.UnCodeGoodsClick -= _frmMainController.UnCodeGoodsClick;
            this.keyBoardAllSearch.UnCodeGoodsClick += _frmMainController.UnCodeGoodsClick;
            this.newCommodity1.keyBoardAll1.UnCodeGoodsClick -= _frmMainController.UnCodeGoodsClick;
            this.newCommodity1.keyBoardAll1.UnCodeGoodsClick += _frmMainController.UnCodeGoodsClick;
            //背景透明
            this.BackColor = Color.Transparent;
            this.pnlPos.BackColor = Color.Transparent;
            this.pnlPos.UseCustomBackColor = true;
            this.pnlClient.BackColor = Color.Transparent;
            this.pnlClient.UseCustomBackColor = true;
            //备注
            newRetailstProdView1.BtnBillNoteClick -= BtnBeiZhuClick;
            newRetailstProdView1.BtnBillNoteClick += BtnBeiZhuClick;
            //选中商品详情
            this.newRetailstProdView1.RowClickAction = RowClickAction_Impl;
            //支出
            this.topLeftView1.BtnDisbursementsClick -= new System.EventHandler(this.btnRemainProd_Click);
            this.topLeftView1.BtnDisbursementsClick += new System.EventHandler(this.btnRemainProd_Click);
            //会员信息
            this.topLeftView1.btnVip.BtnText = "录入会员";
            this.topLeftView1.btnVip.BtnClick -= new System.EventHandler(this.btnVip_Click);
            this.topLeftView1.btnVip.BtnClick += new System.EventHandler(this.btnVip_Click);
            this.topLeftView1.btnVip.VipExitClick -= new System.EventHandler(this.btnVip_ExitClick);
            this.topLeftView1.btnVip.VipExitClick += new System.EventHandler(this.btnVip_ExitClick);
            //挂单
            RefreshPendingOrder();
            //前单
            this.topLeftView1.BtnPreviousBillClick -= new System.EventHandler(this.ccBtnLastOrder_CCClick);
            this.topLeftView1.BtnPreviousBillClick += new System.EventHandler(this.ccBtnLastOrder_CCClick);
            //扩展会员
            this.topLeftView1.btnExtension.Click -= new System.EventHandler(this.btnExtension_Click);
            this.topLeftView1.btnExtension.Click += new System.EventHandler(this.btnExtension_Click);
            //底部按钮事件
            this.posBottomFunction1.btnPayMoney.BtnClick -= new System.EventHandler(this.btnPayOut_Click);
            this.posBottomFunction1.btnMore.BtnClick -= btnMore_Click;
            this.posBottomFunction1.txtPass.IconClick -= new System.EventHandler(this.CodeSaleView_Click);
            this.txtCodeSaleView.IconClick -= new System.EventHandler(this.CodeSaleView_Click);
            this.posBottomFunction1.btnEmpty.BtnClick -= new System.EventHandler(this.btnQingKong_Click);
            this.posBottomFunction1.btndelete.BtnClick -= new System.EventHandler(this.Btn_Delete);
            this.posBottomFunction1.btnPresent.BtnClick -= new System.EventHandler(this.Btn_btnPresen);
            this.posBottomFunction1.btnPayMoney.BtnClick += new System.EventHandler(this.btnPayOut_Click);
            this.posBottomFunction1.btnMore.BtnClick += btnMore_Click;
            this.posBottomFunction1.txtPass.IconClick += new System.EventHandler(this.CodeSaleView_Click);
            this.txtCodeSaleView.IconClick += new System.EventHandler(this.CodeSaleView_Click);
            this.posBottomFunction1.btnEmpty.BtnClick += new System.EventHandler(this.btnQingKong_Click);
            this.posBottomFunction1.btndelete.BtnClick += new System.EventHandler(this.Btn_Delete);
            this.posBottomFunction1.btnPresent.BtnClick += new System.EventHandler(this.Btn_btnPresen);

            this.newTableBottomFunction1.btnMore.BtnClick -= new System.EventHandler(this.btnMore_Click);
            this.newTableBottomFunction1.btnEmpty.BtnClick -= new System.EventHandler(this.btnQingKong_Click);
            this.newTableBottomFunction1.btndelete.BtnClick -= new System.EventHandler(this.Btn_Delete);
            this.newTableBottomFunction1.btnPresent.BtnClick -= new System.EventHandler(this.Btn_btnPresen);

            this.newTableBottomFunction1.btnChangeNumber.BtnClick -= Btn_NumberOfChanges;
            this.newTableBottomFunction1.btnChangePrice.BtnClick -= Btn_NumberOfChanges;
            this.newTableBottomFunction1.btnMore.BtnClick += new System.EventHandler(this.btnMore_Click);
            this.newTableBottomFunction1.btnEmpty.BtnClick += new System.EventHandler(this.btnQingKong_Click);
            this.newTableBottomFunction1.btndelete.BtnClick += new System.EventHandler(this.Btn_Delete);
            this.newTableBottomFunction1.btnPresent.BtnClick += new System.EventHandler(this.Btn_btnPresen);
            this.newTableBottomFunction1.btnChangeNumber.BtnClick += Btn_NumberOfChanges;
            this.newTableBottomFunction1.btnChangePrice.BtnClick += Btn_NumberOfChanges;
            // In table mode the table pay button goes to direct billing; otherwise it runs the
            // same payout as the main pay button.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                this.newTableBottomFunction1.btnPayMoney.BtnClick -= new System.EventHandler(this.btnDirectBill_Click);
                this.newTableBottomFunction1.btnPayMoney.BtnClick += new System.EventHandler(this.btnDirectBill_Click);
            }
            else
            {
                this.newTableBottomFunction1.btnPayMoney.BtnClick -= new System.EventHandler(this.btnPayOut_Click);
                this.newTableBottomFunction1.btnPayMoney.BtnClick += new System.EventHandler(this.btnPayOut_Click);
            }
            //新加商品放大层
            this.newCommodity1.Visible = false;
            this.newCommodity1.btnReturn.Click -= new System.EventHandler(this.btnReturn_Click);
            //会员信息
            this.newCommodity1.btnVip.BtnClick -= new System.EventHandler(this.btnVip_Click);
            //备注
            this.newCommodity1.btnWholeNote.BtnClick -= BtnBeiZhuClick;
            //支出
            this.newCommodity1.btnDisbursements.BtnClick -= new System.EventHandler(this.btnRemainProd_Click);
            //商品单击选中
            this.newCommodity1.ProdGridView.CellClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.NewcellProd_Enter);
            //前单
            this.newCommodity1.BtnPreviousBillClick -= new System.EventHandler(this.ccBtnLastOrder_CCClick);
            //会员退出
            this.newCommodity1.btnVip.VipExitClick -= new System.EventHandler(this.btnVip_ExitClick);
            this.newCommodity1.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            //会员信息
            this.newCommodity1.btnVip.BtnClick += new System.EventHandler(this.btnVip_Click);
            //备注
            this.newCommodity1.btnWholeNote.BtnClick += BtnBeiZhuClick;
            //支出
            this.newCommodity1.btnDisbursements.BtnClick += new System.EventHandler(this.btnRemainProd_Click);
            //商品单击选中
            this.newCommodity1.ProdGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.NewcellProd_Enter);
            //前单
            this.newCommodity1.BtnPreviousBillClick += new System.EventHandler(this.ccBtnLastOrder_CCClick);
            //会员退出
            this.newCommodity1.btnVip.VipExitClick += new System.EventHandler(this.btnVip_ExitClick);
            // The scale widget's get-weight, zero and tare callbacks are assigned rather than
            // added, so each call replaces the previous handler.
            WeighingWidget.GetWeightClickedEventHandler = Btn_TakeWeight;
            this.posBottomWeigh1.btnWeightAccumulation.CheckedChanged -= btnWeightAccumulation_CheckedChanged;
            this.posBottomWeigh1.btnWeightAccumulation.CheckedChanged += btnWeightAccumulation_CheckedChanged;

            WeighingWidget.ZeroClickedEventHander = btnZero_TakeWeight;

            WeighingWidget.SkinWeightClickedEventHandler = btnSkinWeight_TakeWeight;
            // The timer starts here, so a re-identify click within one second of EventBind is
            // already refused.
            ReIdentifytimer.Start();
            WeighingWidget.ClearAIGoodsEventHandler -= (x, y) =>
            {
                if (this.ReIdentifytimer.ElapsedMilliseconds <= 1000)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "不允许连续重新识别，请间隔；一秒再点击！");
                    ReIdentifytimer.Restart();
                    return;
                }
                OnClearGoods?.Invoke(this, 6);
                ReIdentifytimer.Restart();
                return;
            };
            // Throttles re-identification. A click within 1000 ms of the last click (or of the
            // timer start) shows a warning and restarts the timer. A later click raises
            // OnClearGoods with 6 and also restarts it.
            WeighingWidget.ClearAIGoodsEventHandler += (x, y) =>
            {
                // For example, clicks at 0.4 s and 1.2 s after start are both refused: the first
                // restarts the timer, so the second comes only 0.8 s later. A click 1.1 s after
                // that would get through.
                if (this.ReIdentifytimer.ElapsedMilliseconds <= 1000)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "不允许连续重新识别，请间隔；一秒再点击！");
                    ReIdentifytimer.Restart();
                    return;
                }
                OnClearGoods?.Invoke(this, 6);
                ReIdentifytimer.Restart();
                return;
            };

            //订单详细背景透明
            this.pnlRight.BackColor = Color.Transparent;
            this.pnlRight.UseCustomBackColor = true;
            //加载扩展菜单状态
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                pnlLeft.Visible = false;
                pnlRight.Visible = false;
                this.newCommodity1.Dock = DockStyle.Fill;
                this.newCommodity1.Visible = true;
                this.pnlClient.Controls.Add(this.newCommodity1);
                this.pnlFunction.Visible = true;
                this.newCommodity1.ProdGridView.Focus();
            }
            // The people count can be edited from its button and from both of its labels, and all
            // three call the same handler.
            this.newRetailstProdView1.newTableBottom1.btnRevisionNumber.Click -= BtnRevisionNumber_Click;
            this.newRetailstProdView1.newTableBottom1.lblPeopleAmount.Click -= BtnRevisionNumber_Click;
            this.newRetailstProdView1.newTableBottom1.lblPeople.Click -= BtnRevisionNumber_Click;
            this.newRetailstProdView1.newTableBottom1.btnShareTable.Click -= BtnShareTable_BtnClick;
            this.newRetailstProdView1.newTableBottom1.btnTurnTable.Click -= BtnTurnTable_BtnClick;
            this.newRetailstProdView1.newTableBottom1.btnRevisionNumber.Click += BtnRevisionNumber_Click;
            this.newRetailstProdView1.newTableBottom1.lblPeopleAmount.Click += BtnRevisionNumber_Click;
            this.newRetailstProdView1.newTableBottom1.lblPeople.Click += BtnRevisionNumber_Click;
            this.newRetailstProdView1.newTableBottom1.btnShareTable.Click += BtnShareTable_BtnClick;
            this.newRetailstProdView1.newTableBottom1.btnTurnTable.Click += BtnTurnTable_BtnClick;
            this.newRetailstProdView1.newTableBottom1.btnLuodan.BtnClick -= BtnLuodan_BtnClick;
            this.newRetailstProdView1.newTableBottom1.btnWait.BtnClick -= BtnWait_BtnClick;
            this.newRetailstProdView1.newTableBottom1.btnServe.BtnClick -= BtnServe_BtnClick;
            this.newRetailstProdView1.newTableBottom1.btnLuodan.BtnClick += BtnLuodan_BtnClick;
            this.newRetailstProdView1.newTableBottom1.btnWait.BtnClick += BtnWait_BtnClick;
            this.newRetailstProdView1.newTableBottom1.btnServe.BtnClick += BtnServe_BtnClick;
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        /// <param name="mPosSaleOrder"></param>
        public void BindEvent(PosSaleOrder mPosSaleOrder = null)
        {
            // In table mode with an order, the bill number comes from the order's salecode (at
            // least four characters), unless this is an anti-checkout. In that case the label is
            // left as it is. Without table mode or an order, the last-order display is refreshed
            // instead.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && mPosSaleOrder != null)
            {
                if (!_IsAntiCheckout)
                {
                    this.topLeftView1.BtnBillNumberForeColor = billNumberForeColor;
                    this.topLeftView1.labBillNumberText = "交易单号： " + mPosSaleOrder.salecode.Substring(mPosSaleOrder.salecode.Length - 4, 4);
                }
            }
            else
            {
                RefreshLastOrderInformation();
            }
            // Stored even when null, so a later call without an order clears the previous one.
            _mPosSaleOrder = mPosSaleOrder;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                txtCodeSaleView.Focus();
            }
            //新商品列表订单号显示
            this.newCommodity1.labBillNumber.Text = CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
            // Lets the controller call ClearTextInRealTime on this screen whenever it needs the
            // input text cleared.
            _frmMainController.ClearTextInRealTimeAction = () => ClearTextInRealTime();
        }
    }
}
