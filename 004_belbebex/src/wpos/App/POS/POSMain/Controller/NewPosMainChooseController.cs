/*
 * Switches the pages shown in the main POS window and runs the MQTT link that keeps the till in
 * step with the server. ControlView shows one page in a shared panel, sets the top title and runs
 * that page's setup. It also keeps references to the cashier, table and order pages for later
 * calls. GetMessageChannel and MQTTConnect build the connection, retry it and subscribe to the
 * topic list that the constructor assembles. OnMessageReceived then sends each message to a
 * base-data refresh, a scale issue or a table-order action, and uses a ten-minute cache to drop
 * repeated businessMsgId values. The remaining methods build payment totals for printing, stock
 * warnings and order counts for the UI.
 */
using System.Linq;
using log4net;
using MQTTnet;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Text;
using belbebex.core.mqtt.client;
using belbebex.pos.cds.master;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Services;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosStack;
using belbebex.wpos.App.Components.PosStock;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.POS.PosBill;
using belbebex.wpos.App.POS.PosConfig;
using belbebex.wpos.App.POS.PosConfig.HardWareConfig.BarCodeScale;
using belbebex.wpos.App.POS.PosConfig.PromotionConfig;
using belbebex.wpos.App.POS.PosMember;
using belbebex.wpos.App.POS.PosMessage;
using belbebex.wpos.App.POS.PosOrder;
using belbebex.wpos.App.POS.PosReport;
using belbebex.wpos.App.POS.PosStock;
using belbebex.wpos.App.POS.PosTableView;
using belbebex.wpos.App.POS.PosTrade;
using Newtonsoft.Json.Linq;
using belbebex.pos.@extension;

namespace belbebex.wpos.App.POS.POSMain.Controller
{
    /// <summary>
    /// An instance keeps page references, the topic list and connection state between calls. Only
    /// the three-argument constructor sets the panel, the top view and the topics. ControlView and
    /// a working subscription therefore depend on that constructor having been used.
    /// </summary>
    public class NewPosMainChooseController
    {
        /// <summary>
        /// Each page field below stays null until ControlView first shows a page of that type.
        /// LoadJBData reads _formMain. The MQTT handlers read _tableMain and skip every table
        /// refresh while it is null, so table updates only reach the screen after the table page
        /// has been shown once.
        /// </summary>
        private FrmNewFreshMain _mFrmNewFreshMain;
        private readonly System.Windows.Forms.Panel _pnlControl;
        private readonly NewPosTopView _posTopView;
        private FrmNewMain _formMain;
        private FrmNewPosBill _frmNewPosBill;
        private NewOrderMain _newOrderMain;//最新订单页面
        private MallOrderMain _mallOrderMain;//最新订单页面-农创V2.8
        private FrmNewOutOfStock _frmNewOutOfStock;//沽清页面
        private FrmNewGoodsConfig _frmNewGoodsConfig;//商品管理页面
        private NewTableMain _tableMain;
        private FrmNewMessage _mFrmMessage;
        private FrmNewChangePrice _mNewChangePrice;
        private NewFrmPromotionConfig _frmPromotionConfig;

        private NewFrmMainChoose _newFrmMainChoose;

        private static readonly ILog _log = LogManager.GetLogger(typeof(NewPosMainChooseController));
        /// <summary>
        /// GetMessageChannel creates the channel lazily. MQTTConnect and MQTTDisconnect set it back
        /// to null after a failed attempt or a disconnect. The next call then builds a new channel
        /// from a fresh account request instead of reusing the failed one.
        /// </summary>
        private MessageChannel _channel;
        private MqttConnectOptions _connectOptions;
        /// <summary>
        /// Only MQTTDisconnect assigns this field, and it only ever sets it to true. Once that
        /// happens, this instance ignores incoming messages and disconnect events no longer start a
        /// reconnection.
        /// </summary>
        private bool _closed;
        /// <summary>
        /// Static, so every controller instance shares one table business object, along with any
        /// state that object holds.
        /// </summary>
        private static readonly PosTableBc _posTableBc = new PosTableBc();
        private PosWebBC _PosWebBC = new PosWebBC();
        /// <summary>
        /// OnMessageReceived invokes this with the data array of a base-data update message. It
        /// does so only when the delegate is set, the array is non-empty and IsAutoUpdate is on.
        /// </summary>
        public Action<JArray> AutoUpdate;

        /// <summary>
        /// Returns the existing channel when there is one. Otherwise it builds one only when
        /// IsYunConnect is set, so it can return null. Callers such as MQTTConnect must check the
        /// result before connecting.
        /// </summary>
        public MessageChannel GetMessageChannel()
        {
            if (_channel == null && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                // Requests the MQTT account from the server. The response's isSuccess value is
                // compared as upper-case text, so "true" and "True" both count as success.
                JObject joMqttInfo = JsonUtil.JsonToJObject(PosApi.GetClientAccount());
                if (joMqttInfo["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                {
                    JObject joData = (JObject) joMqttInfo["data"];
                    if (joData != null)
                    {
                        try
                        {
                            _log.Info("MQTT 获取账号成功");
                            string username = (string) joData["passport"]["username"];
                            string password = (string) joData["passport"]["password"];
                            string tcp = (string) joData["connect"]["tcp"];
                            if (!string.IsNullOrEmpty(tcp))
                            {
                                string server = tcp.Split('/')[2].Split(':')[0];
                                int port = tcp.Split('/')[2].Split(':')[1].Obj2Int();
                                // ClientId joins the tenant id and the POS code with a colon, so
                                // each till has its own id. With CleanSession true the broker
                                // keeps no subscriptions between connections. That is why
                                // MQTTConnect subscribes again after every successful connect.
                                _connectOptions = new MqttConnectOptions
                                {
                                    Server = (server),
                                    Port = (port),
                                    ClientId = (CurrUserLogin.PosTenantId + ":" + CurrUserLogin.PosCode),
                                    Username = (username),
                                    Password = (password),
                                    CleanSession = (true),
                                    Qos = (1),
                                    UseSsl = (CurrUserLogin.CurrReadAllOpt.PosOptPrm.MQTTUseSsl) //使用tcp,设置成false
                                };
                                // Handlers are attached only when a new channel is created. A
                                // channel rebuilt after a failure gets its own set, and the
                                // earlier instance's handlers stay on that discarded object.
                                _channel = new MessageChannel(_connectOptions);
                                _channel.Connected += OnConnected;
                                _channel.Disconnected += OnDisconnected;
                                _channel.MessageReceived += OnMessageReceived;
                            }
                        }
                        catch (Exception e)
                        {
                            // A missing passport or connect object, or a tcp value without
                            // host:port, throws inside this try and ends here. _channel then stays
                            // null, and the method returns null.
                            _log.Error("MQTT 初始化失败！", e);
                        }
                    }
                }
                else
                {
                    _log.Error("MQTT获取账号获取失败");
                }
            }

            return _channel;
        }

        /// <summary>
        /// The topic strings used here come from field initializers, which run before this body.
        /// They take the tenant and branch ids current when the controller is created, so a later
        /// change of login needs a new controller.
        /// </summary>
        public NewPosMainChooseController(System.Windows.Forms.Panel pnlControl, NewPosTopView posTopView, NewFrmMainChoose newFrmMainChoose)
        {
            _pnlControl = pnlControl;
            _posTopView = posTopView;

            //更新、订单主题赋值
            _topics.Append(_updatedTopic);
            // The scale topic gets the multi-level wildcard "/#". It therefore also receives
            // subtopics under "/dc", whose last level OnMessageReceived reads as a numeric trace
            // id.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleDataSync)
            {
                // Topics are separated by "\r\n" because MQTTSubscribe splits the string on those
                // characters and drops empty entries. Any other separator would turn several
                // topics into one invalid filter.
                _topics.Append("\r\n");
                _topics.Append(updatedScaleTopic + "/#");
            }

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                //mqtt订阅的主题用通配符
                _topics.Append("\r\n");
                // "/+" matches exactly one extra level, such as created, paid or closed.
                // OnMessageReceived strips the order prefix from the topic to get that level and
                // uses it as the order action.
                _topics.Append(_orderTopic + "/+");
            }

             _newFrmMainChoose = newFrmMainChoose;
        }

        /// <summary>
        /// Leaves the panel, the top view and the topic list empty. ControlView cannot run on such
        /// an instance, and MQTTSubscribe returns false for its empty topic string.
        /// </summary>
        public NewPosMainChooseController()
        {
            
        }

        /// <summary>
        /// First-visit flags for pages whose event binding must happen only once. Binding again on
        /// every visit would attach the same handlers repeatedly. The two order page kinds share
        /// _isOrderFirst, so after either one has bound its events, the other is not bound here.
        /// </summary>
        private bool _isOrderFirst = true;
        private bool _isChangePrice = true;
        private bool _isOutOfStock = true;
        private bool _isGoodsConfig = true;

        /// <summary>
        /// Shows the given page and hides the other pages in the panel, then runs setup by page
        /// type. isNeedRefreshFuncBtns lets a caller skip rebuilding the shortcut buttons on the
        /// cashier pages. Title, IsDingDan and per-page state are all reset on each call.
        /// </summary>
        public void ControlView(object view, bool isNeedRefreshFuncBtns = true)
        {
            // Matches controls by full type name rather than by reference. Every control in the
            // panel of the same type as view becomes visible, even when view is a different
            // instance. Children that are not UserControls keep their visibility.
            foreach (Control con in _pnlControl.Controls)
            {
                if (con.GetType().FullName.Equals(view.GetType().FullName))
                {
                    UserControl uc = con as UserControl;
                    if (uc != null)
                    {
                        uc.Visible = true;
                    }
                }
                else
                {
                    UserControl uc = con as UserControl;
                    if (uc != null)
                    {
                        uc.Visible = false;
                    }
                }
            }

            // Cleared on every switch. Only the order page branch sets it back to true, so the
            // flag is true exactly while an order page is current.
            CurrUserLogin.CurrReadAllOpt.IsDingDan = false;
            // The scale weight display runs on every page: the cashier pages' weighing widgets, the
            // table goods page and the scale test in settings all show it. Only manual weighing
            // stops it.
            ComPortHelper.Instance.RestartWeightDisplay();
            // Cashier page. The weight accumulation button follows the BalanceAutoWeight option
            // each time the page is shown, so a manual toggle lasts only until the next switch.
            if (view is FrmNewMain)
            {
                _posTopView.toptitle.Text = "收银台";
                _formMain = (FrmNewMain)view;

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                {
                    _formMain.posBottomWeigh1.btnWeightAccumulation.Checked = true;
                }
                else
                {
                    _formMain.posBottomWeigh1.btnWeightAccumulation.Checked = false;
                }

                // Shortcuts are rebuilt only when the caller asks and the configured list is
                // non-empty; otherwise the buttons already bound stay. Only entries with IsShow
                // are kept, ordered by Sort. For example, entries sorted 3, 1, 2 with the one
                // sorted 1 hidden become the entries sorted 2 then 3.
                if (isNeedRefreshFuncBtns && CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.Count > 0)
                {
                    var realShortcuts = CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList
                        .FindAll(x => x.IsShow)
                        .OrderBy(x => x.Sort)
                        .ToList();

                    // 餐饮模式有自己的唯一闭桌按钮, 此处为特殊处理
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        // RemoveAll drops every entry with that control name, not just the first.
                        realShortcuts.RemoveAll(x => x.ShortCutControlName == "TGCheck");
                    }

                    // The buttons go to whichever function bar is in use. The standard bar is
                    // chosen when pnlFunction is visible, otherwise the table-mode bar.
                    // ReBindShortCutBtnClick then wires the clicks on that bar's center panel.
                    if (_formMain.pnlFunction.Visible)
                    {
                        _formMain.posBottomFunction1.ShortCutSortList = realShortcuts;
                        _formMain.ReBindShortCutBtnClick(_formMain.posBottomFunction1.pnlCenter);
                    }
                    else
                    {
                        _formMain.newTableBottomFunction1.ShortCutSortList = realShortcuts;
                        _formMain.ReBindShortCutBtnClick(_formMain.newTableBottomFunction1.pnlCenter);
                    }

                    // The pay button text is refreshed to match the cart. With at least one item
                    // not marked IsDel, the cart amount refresh runs. With a null or fully deleted
                    // list, only the pay button text is reset.
                    if (CurrUserLogin.CurrRetailProdInfo != null
                        && 0 < CurrUserLogin.CurrRetailProdInfo
                            .FindAll(x => !x.IsDel).Count)
                    {
                        _formMain._frmMainController.RefreshShoppingCartAmount(0m);
                    }
                    else
                    {
                        _formMain._frmMainController.RefreshBtnPayText(0m);
                    }
                }

                // Runs even when shortcuts were not rebuilt, so the bar's displayed information is
                // current on every visit.
                _formMain.posBottomFunction1?.UpdateControlInformation();
            }
            else if (view is NewTableMain)
            {
                _posTopView.toptitle.Text = "桌台";
                _tableMain = (NewTableMain)view;
            }
            else if (view is FrmNewFreshMain)
            {
                // Fresh-market cashier page. Besides the checks used for the standard cashier
                // page, it also requires IsReDrawFuncArea. Click binding runs on every visit, with
                // or without new shortcuts.
                _posTopView.toptitle.Text = "收银台";
                _mFrmNewFreshMain = (FrmNewFreshMain)view;
                //有功能区设置的时候才重新赋值,没有的话就用选择器控制之前的默认值
                if (isNeedRefreshFuncBtns && CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.Count > 0 && CurrUserLogin.IsReDrawFuncArea)
                {
                    var realShortcuts = CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList
                        .FindAll(x => x.IsShow)
                        .OrderBy(x => x.Sort)
                        .ToList();

                    _mFrmNewFreshMain.posBottomFunction1.ShortCutSortList = realShortcuts;
                }
                _mFrmNewFreshMain.posBottomFunction1?.UpdateControlInformation();
                _mFrmNewFreshMain.ReBindShortCutBtnClick();

            }
            else if (view is FrmNewPosBill)
            {
                // The bill page is initialised again on every visit through SetInit.
                _frmNewPosBill = (FrmNewPosBill)view;
                _posTopView.toptitle.Text = "账单";
                _frmNewPosBill.SetInit();
            }
            else if (view is MallOrderMain || view is NewOrderMain)
            {
                // CommercialType picks the cast, not the actual type of view. In agricultural mode
                // the caller must pass a MallOrderMain, otherwise a NewOrderMain. Both paths
                // reload the order data on every visit.
                CurrUserLogin.CurrReadAllOpt.IsDingDan = true;//订单标志位
                //9列、12列区分
                if (CurrUserLogin.CommercialType == CommercialType.Agricultural)
                {
                    _mallOrderMain = (MallOrderMain)view;
                    _posTopView.toptitle.Text = "订单管理";
                    _mallOrderMain.SetInit();
                    //第一次才绑定事件
                    if (_isOrderFirst)
                    {
                        _mallOrderMain.BindEvent();
                        _isOrderFirst = false;
                    }
                    _mallOrderMain.LOadData();
                }
                else
                {
                    _newOrderMain = (NewOrderMain) view;
                    _posTopView.toptitle.Text = "订单管理";
                    _newOrderMain.SetInit();
                    //第一次才绑定事件
                    if (_isOrderFirst)
                    {
                        _newOrderMain.BindEvent();
                        _isOrderFirst = false;
                    }
                    _newOrderMain.LoadData();
                }
            }
            else if (view is NewFrmPosReport)
            {
                // The report and member pages only get a title here; their contents are left as
                // they were.
                _posTopView.toptitle.Text = "报表";
            }
            else if (view is FrmNewMessage)
            {
                // The notice page runs SetInit on each visit.
                _posTopView.toptitle.Text = "通知";
                _mFrmMessage = (FrmNewMessage)view;
                _mFrmMessage.SetInit();
            }
            else if (view is FrmNewChangePrice)
            {
                _posTopView.toptitle.Text = "商品管理";
                _mNewChangePrice = (FrmNewChangePrice)view;
                // setpostion runs on every visit, while BindEvent runs only on the first one
                // because of _isChangePrice.
                _mNewChangePrice.setpostion();
                //第一次才绑定事件
                if (_isChangePrice)
                {
                    _mNewChangePrice.BindEvent();
                    _isChangePrice = false;
                }
            }
            else if (view is NewFrmPromotionConfig)
            {
                _posTopView.toptitle.Text = "促销";
                _frmPromotionConfig = (NewFrmPromotionConfig)view;
                _frmPromotionConfig.SetInit();
            }
            else if (view is NewFrmMemberMain)
            {
                _posTopView.toptitle.Text = "会员";
            }
            else if (view is FrmNewOutOfStock)
            {
                _posTopView.toptitle.Text = "沽清";
                _frmNewOutOfStock = (FrmNewOutOfStock)view;
                // Only the position is set and the first-visit flag cleared; no events are bound
                // here.
                _frmNewOutOfStock.setpostion();
                //第一次才绑定事件
                if (_isOutOfStock)
                {
                    _isOutOfStock = false;
                }

            }
            else if (view is FrmNewGoodsConfig)
            {
                _posTopView.toptitle.Text = "商品";
                _frmNewGoodsConfig = (FrmNewGoodsConfig)view;
                _frmNewGoodsConfig.setpostion();
                //第一次才绑定事件
                if (_isGoodsConfig)
                {
                    _isGoodsConfig = false;
                }
            }

            // These checks sit outside the else-if chain above and are evaluated for every view.
            // The types they test do not appear in the chain, so each view still gets one title.
            if (view is NewFrmConfigMain)
            {
                _posTopView.toptitle.Text = "设置";
            }
            if (view is FrmNewMemberManage)
            {
                _posTopView.toptitle.Text = "卡务管理";
                // Moves keyboard focus to the code box whenever the card management page is shown.
                FrmNewMemberManage realform = (FrmNewMemberManage)view;
                if (realform != null)
                {
                    realform.txtCode.Focus();
                }
            }
            if (view is UCStockMenuIndex)
            {
                _posTopView.toptitle.Text = "库存管理";
            }

            if (view is TurnTableMain)
            {
                _posTopView.toptitle.Text = "转桌台";
            }
        }

        /// <summary>
        /// Returns false and shows a modal message while a trade is open; otherwise returns true.
        /// With IsExpend off it checks the rows of CurrNewRetailListProdView, and with IsExpend on
        /// it counts CurrRetailProdInfo. A null source makes the lifted comparison false, so it
        /// counts as empty.
        /// </summary>
        public bool JiaoBanStatusVerify(Form ownerForm)
        {
            if ((!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && CurrUserLogin.CurrNewRetailListProdView?.Rows > 0)
                || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend
                    && CurrUserLogin.CurrRetailProdInfo?.Count > 0))
            {
                string strMsg = "交易尚未结束，请先取消交易再退出！";
                // ShowDialog blocks until the user closes the dialog. Dispose follows because
                // forms shown modally are not disposed when they close.
                FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true, true, false);
                confirm.SetInit(strMsg, false, false);
                confirm.ShowDialog(ownerForm);
                confirm.Dispose();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces all four ref arguments with new lists, so lists the caller held before are not
        /// changed. Sale rows go to posList and refund rows to tuikuanposList, one row per distinct
        /// payment, plus a balance row with Id -1 when isbalance amounts are present.
        /// </summary>
        public void LoadJBData(ref List<PosPrintPayment> posList, ref List<PosPrintPayment> tuikuanposList,
            ref List<VipTradeHistory> vipTradeHistories, ref List<HZFAbnormalPaymentRecords> abnormalPaymentRecords)
        {
            posList = new List<PosPrintPayment>();
            //退款
            tuikuanposList = new List<PosPrintPayment>();

            MainChooseBC bc = new MainChooseBC();
            // Both queries are called with empty string arguments. The resulting entries are
            // grouped by payment below.
            List<PosSalePayment> posSalePayments = bc.PosSalePayments("", "");//交班方式
            List<PosSalePayment> posSalePaymentsTuikuan = bc.PosSalePaymentsTuikuan("", "");//退款交班方式
            vipTradeHistories = bc.GetVipTradeHistoryList("", "");
            abnormalPaymentRecords = bc.GetHZFAbnormalPaymentRecords("", "");


            // Distinct on the anonymous type compares the id, code and name values, because
            // anonymous types have value equality. A payment seen in many entries therefore gives
            // one row. The Any check skips the whole refund block when there are no entries.
            if (posSalePaymentsTuikuan.ToList().Select(aa => new
            {
                aa.pospaymentid,
                aa.paymentcode,
                aa.pospaymentname
            }).Distinct().Any())
            {
                foreach (var pc in posSalePaymentsTuikuan.ToList().Select(aa => new
                {
                    aa.pospaymentid,
                    aa.paymentcode,
                    aa.pospaymentname
                }).Distinct())
                {
                    // Entries with code "0" never get a row of their own. The CSH rows below fold
                    // their amounts into the CSH total.
                    if (!pc.paymentcode.Equals("0"))
                    {
                        PosPrintPayment posPrintPayment = new PosPrintPayment {Id = pc.pospaymentid, Paymentname = pc.pospaymentname};
                        // For refunds, CSH counts only CSH entries but adds up the positive
                        // amounts of both CSH and "0" entries. For example, CSH 10, "0" 5 and CSH
                        // -2 give Count 2 and Denomination 15. A code containing ZDY is matched by
                        // payment id, and any other code by code, both leaving out isbalance
                        // entries.
                        if (pc.paymentcode.Equals("CSH"))
                        {
                            posPrintPayment.Count = posSalePaymentsTuikuan.Count(p => p.paymentcode == pc.paymentcode);
                            posPrintPayment.Denomination = posSalePaymentsTuikuan.FindAll(p => (p.paymentcode == pc.paymentcode || p.paymentcode == "0") && p.amount > 0m)
                                .Sum(p => p.amount);
                        }
                        else if (pc.paymentcode.Contains("ZDY"))
                        {
                            posPrintPayment.Count = posSalePaymentsTuikuan.Count(p => p.pospaymentid == pc.pospaymentid && !Convert.ToBoolean(p.isbalance));
                            posPrintPayment.Denomination = posSalePaymentsTuikuan.FindAll(p => p.pospaymentid == pc.pospaymentid && !Convert.ToBoolean(p.isbalance) && p.amount > 0m)
                                .Sum(p => p.amount);
                        }
                        else
                        {
                            posPrintPayment.Count = posSalePaymentsTuikuan.Count(p => p.paymentcode == pc.paymentcode && !Convert.ToBoolean(p.isbalance));
                            posPrintPayment.Denomination = posSalePaymentsTuikuan.FindAll(p => p.paymentcode == pc.paymentcode && !Convert.ToBoolean(p.isbalance) && p.amount > 0m)
                                .Sum(p => p.amount);
                        }

                        // Value mirrors Denomination for every refund row.
                        posPrintPayment.Value = posPrintPayment.Denomination;
                        tuikuanposList.Add(posPrintPayment);
                    }
                }

                // Adds up the amounts of entries flagged isbalance. A non-zero total, positive or
                // negative, adds one extra row with Id -1, whose Count is the number of flagged
                // entries.
                decimal cspan = posSalePaymentsTuikuan
                    .Sum(p => Convert.ToBoolean(p.isbalance) ? p.amount : 0);
                if (cspan != decimal.Zero)
                {
                    PosPrintPayment posPrintPcsPayment = new PosPrintPayment
                    {
                        Id = -1,
                        Paymentname = "长款",
                        Count = posSalePaymentsTuikuan.Count(p => Convert.ToBoolean(p.isbalance)),
                        Denomination = cspan,
                        Value = cspan
                    };
                    tuikuanposList.Add(posPrintPcsPayment);
                }
            }

            // Sale rows follow the same grouping with two differences. The switch matches "ZDY"
            // exactly, whereas the refund block uses Contains. And every amount is added,
            // negatives included, not just positive ones.
            if (posSalePayments.ToList().Select(aa => new
            {
                aa.pospaymentid,
                aa.paymentcode,
                aa.pospaymentname
            }).Distinct().Any())
            {
                foreach (var pc in posSalePayments.ToList().Select(aa => new { aa.pospaymentid, aa.paymentcode, aa.pospaymentname }).Distinct())
                {
                    if (!pc.paymentcode.Equals("0"))
                    {
                        decimal countamount;
                        PosPrintPayment posPrintPayment = new PosPrintPayment { Id = pc.pospaymentid, Paymentname = pc.pospaymentname };
                        // For example, sale entries CSH 10, "0" 5 and CSH -2 give a CSH row with
                        // Count 2 and a total of 13. The refund rule would give 15, because there
                        // the -2 is left out.
                        switch (pc.paymentcode)
                        {
                            case "CSH":
                                posPrintPayment.Count = posSalePayments.Count(p => p.paymentcode == pc.paymentcode);
                                 countamount = posSalePayments.FindAll(p => p.paymentcode == pc.paymentcode || p.paymentcode == "0").Sum(p => p.amount);
                                break;
                            case "ZDY":
                                posPrintPayment.Count = posSalePayments.Count(p => p.pospaymentid == pc.pospaymentid && Convert.ToBoolean(p.isbalance) == false);
                                 countamount = posSalePayments.FindAll(p => p.pospaymentid == pc.pospaymentid && Convert.ToBoolean(p.isbalance) == false).Sum(p => p.amount);
                                break;
                            default:
                                posPrintPayment.Count = posSalePayments.Count(p => p.paymentcode == pc.paymentcode && Convert.ToBoolean(p.isbalance) == false);
                                 countamount = posSalePayments.FindAll(p => p.paymentcode == pc.paymentcode && Convert.ToBoolean(p.isbalance) == false)
                                    .Sum(p => p.amount);
                                break;
                        }

                        posPrintPayment.Denomination = countamount;
                        posPrintPayment.Value = countamount;
                        posList.Add(posPrintPayment);
                    }
                }

                // Sale balance row. It uses the same Id -1 as the refund balance row, so the two
                // are told apart only by which list holds them.
                decimal cspan = posSalePayments.FindAll(p => Convert.ToBoolean(p.isbalance))
                    .Sum(p => p.amount);
                if (cspan != decimal.Zero)
                {
                    PosPrintPayment posPrintPcsPayment = new PosPrintPayment
                    {
                        Id = -1,
                        Paymentname = "长款",
                        Count = posSalePayments.Count(p => Convert.ToBoolean(p.isbalance)),
                        Denomination = cspan,
                        Value = cspan
                    };
                    posList.Add(posPrintPcsPayment);
                }
            }

            //清理下单商品
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
                && _formMain != null && _formMain._retailProdInfo != null && _formMain._retailProdInfo.Count > 0)
            {
                // Outside table mode, any items left in the cashier page's cart are cancelled
                // after the totals are built.
                PosCalculate.TradeCancle();
            }
        }

        /// <summary>
        /// Entry point for an update notice shaped as an object of table name to server update
        /// time. It resets the auto-update state first, then works out the stale tables and pulls
        /// them.
        /// </summary>
        public void AutoUpdateData(JObject joUpdate)
        {
            //新业务进来的时候需要归位IsAutoUpdating状态为当前状态

            CurrUserLogin.GetInstance().AutoUpdateModelInfo.Back2Original();

            // Any failure while parsing or downloading is logged here. The flag reset after the
            // try still runs, so IsAutoUpdating never stays set after this call.
            try
            {
                List<KeyValuePair<string, string>> autoUpdateDic = new List<KeyValuePair<string, string>>();
                if (joUpdate != null)
                {
                    // Each property becomes a pair of table name and its value as text, which
                    // GetCurrTimeAutoUpdateTables reads as the server's update time.
                    foreach (var joToken in joUpdate.Properties())
                    {
                        autoUpdateDic.Add(new KeyValuePair<string, string>(joToken.Name, joToken.Value.ToString()));
                    }
                    if (autoUpdateDic.Count > 0)
                    {
                        List<KeyValuePair<string, string>> needUpdateNames = GetCurrTimeAutoUpdateTables(autoUpdateDic);
                        if (needUpdateNames != null && needUpdateNames.Count > 0)
                        {
                            PullTables(needUpdateNames);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("自动更新异常：" + e);
            }

            CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsAutoUpdating = false;
        }

        /// <summary>
        /// Array form, where each element is a table name. Unlike the object form it leaves
        /// AutoUpdateModelInfo untouched, so IsAutoUpdating keeps whatever value it had.
        /// </summary>
        public void AutoUpdateData(JArray jaUpdate)
        {
            try
            {
                if (jaUpdate != null && jaUpdate.Count > 0)
                {
                    List<KeyValuePair<string, string>> needUpdateNames = GetCurrTimeAutoUpdateTables(jaUpdate);
                    if (needUpdateNames != null && needUpdateNames.Count > 0)
                    {
                        PullTables(needUpdateNames);
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("AutoUpdateData 自动更新异常", e);
            }
        }
        /// <summary>
        /// 拉取指定表的数据(服务器数据覆盖本地)
        /// </summary>
        /// <param name="keyNames">表名和数据同步时间</param>
        private List<string> PullTables(List<KeyValuePair<string, string>> keyNames)
        {
            // Tables are reordered so that each one is downloaded after the tables it depends on.
            // The goods unit cache is cleared before any download, so unit names are rebuilt from
            // the new data.
            List<string> successTables = new List<string>();
            keyNames = CorrectSortTableNames(keyNames);
            bool isGoodsClassifyChange = false;
            //清缓存
            DowloadBaseData.ClearGoodsUnitList();

            foreach (var pair in keyNames)
            {
                // Checked before each table. Once a manual pull is flagged, perhaps by an earlier
                // download in this loop, the remaining tables are skipped, but the goods unit
                // update and the notices below still run.
                if ( CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedManualPullData)
                {
                    //菜单更新，匹配菜单，重新下载基础数据
                    break;
                }
                // Downloads the table from the sync time in pair.Value and writes it to local
                // storage and memory. Only tables reported as successful are added to the list
                // that drives the scale refresh.
                if (DowloadBaseData.PagingDownloadTableThen2Local2Memory(pair.Key, pair.Value))
                {
                    successTables.Add(pair.Key);
                }

                // These tables mark a goods or menu change even when their download failed. The
                // customer display is then refreshed after the loop.
                if (pair.Key == "Goods" || pair.Key == "GoodsUnit" || pair.Key == "Package" || pair.Key == "Menu3" || pair.Key == "MenuGoods3")
                {
                    isGoodsClassifyChange = true;
                }
            }
            // Rebuilds goods unit names after every pull. The cache was emptied before the loop,
            // so skipping this step would leave the names empty.
            DowloadBaseData.UpdateGoodsUnitName(true);

            // Asks the customer display to refresh, passing a three-second TimeSpan.
            if (isGoodsClassifyChange)
            {
                //刷新客显菜单
                CdsMaster.SendAutoInformation(new TimeSpan(0, 0, 3));
            }
            //"ScaleInfo", "ScaleRangeCategory", "ScaleRangeGoods", "ScaleRangeSupplier", "ScaleHotkeys"
            if (successTables.Contains("ScaleInfo") ||
                successTables.Contains("ScaleRangeCategory") ||
                successTables.Contains("ScaleRangeGoods") ||
                successTables.Contains("ScaleRangeSupplier") ||
                successTables.Contains("ScaleHotkeys"))
            {
                // The barcode scale index refreshes only when at least one scale table downloaded
                // successfully and the index object exists.
                if (CurrUserLogin.CurrReadAllOpt.barCodeScaleIndex != null)
                {
                    CurrUserLogin.CurrReadAllOpt.barCodeScaleIndex.refreshBarcode();
                }
            }

            // The returned list of downloaded tables is not used by either AutoUpdateData
            // overload.
            return successTables;
        }
        /// <summary>
        /// 调整更新表顺序，保证依赖表优先下载
        /// </summary>
        /// <param name="tableNames">needUpdate</param>
        /// <returns></returns>
        private List<KeyValuePair<string, string>> CorrectSortTableNames(List<KeyValuePair<string, string>> tableNames)
        {
            // Returns null on an empty list. Both callers only reach PullTables with at least one
            // table, so the foreach there never gets null.
            if (tableNames == null || tableNames.Count == 0)
            {
                return null;
            }
            // Sorts alphabetically by name, then moves each dependent table present to the end, in
            // the order Branch, BranchMenuR3, Menu3, MenuGoods3, CategoryV2, Goods, Package. Each
            // move appends after the previous one, so Package, when present, ends up last.
            List<KeyValuePair<string, string>> sortList = tableNames.OrderBy(x => x.Key).ToList();

            IEnumerable<string> keys = tableNames.Select(x => x.Key);

            // Example: Goods, Menu3, Unit and Branch sort to Branch, Goods, Menu3, Unit. Moving
            // Branch, then Menu3, then Goods to the end gives Unit, Branch, Menu3, Goods. With a
            // repeated name, only its first occurrence is moved.
            if (keys.Contains("Branch"))
            {
                var branch = sortList.Where(x => x.Key == "Branch").FirstOrDefault();
                sortList.Remove(branch);
                sortList.Add(branch);
            }
            if (keys.Contains("BranchMenuR3"))
            {
                var branchMenu = sortList.Where(x => x.Key == "BranchMenuR3").FirstOrDefault();
                sortList.Remove(branchMenu);
                sortList.Add(branchMenu);
            }
            if (keys.Contains("Menu3"))
            {
                var menu = sortList.Where(x => x.Key == "Menu3").FirstOrDefault();
                sortList.Remove(menu);
                sortList.Add(menu);
            }
            if (keys.Contains("MenuGoods3"))
            {
                var menu = sortList.Where(x => x.Key == "MenuGoods3").FirstOrDefault();
                sortList.Remove(menu);
                sortList.Add(menu);
            }
            if (keys.Contains("CategoryV2"))
            {
                var category = sortList.Where(x => x.Key == "CategoryV2").FirstOrDefault();
                sortList.Remove(category);
                sortList.Add(category);
            }
            //Goods有部分关联数据需要放在后面更新
            if (keys.Contains("Goods"))
            {
                var goods = sortList.Where(x => x.Key == "Goods").FirstOrDefault();
                sortList.Remove(goods);
                sortList.Add(goods);
            }
            if (keys.Contains("Package"))
            {
                var package = sortList.Where(x => x.Key == "Package").FirstOrDefault();
                sortList.Remove(package);
                sortList.Add(package);
            }
            return sortList;
        }
        /// <summary>
        /// 检查需要更新的表的最新更新时间
        /// </summary>
        /// <param name="autoUpdateDic">表名和服务器更新时间</param>
        /// <returns>返回微服务需要更新的表，和更新时间</returns>
        private List<KeyValuePair<string, string>> GetCurrTimeAutoUpdateTables(List<KeyValuePair<string, string>> autoUpdateDic)
        {
            // Keeps only the tables whose local copy is older than the server's, together with the
            // local sync time to download from.
            List<KeyValuePair<string, string>> returnDic = new List<KeyValuePair<string, string>>();

            List<PosDownload> downLoadTimeList = CurrUserLogin.CurrReadAllOpt.GetPosDownload("");
            foreach (var autoTable in autoUpdateDic)
            {
                // These two names are only download dependencies and are never pulled on their
                // own.
                if (autoTable.Key == "GoodsSpecR" || autoTable.Key == "res")
                {
                    //返回的数据中GoodsSpecR和res只作下载依赖，本身没有变化，所以略过
                    continue;
                }

                // Looks up the local sync record for the table name.
                PosDownload posDownload = downLoadTimeList.Where(x => x.tablename == autoTable.Key).FirstOrDefault();
                if (posDownload == null)
                {
                    // A table never downloaded locally gets the fixed earliest timestamp, so the
                    // whole table is pulled.
                    returnDic.Add(new KeyValuePair<string, string>(autoTable.Key, "1900-01-01 00:00:00"));
                }
                else if (posDownload.synctime.CompareTo(autoTable.Value) < 0)
                {
                    // The comparison is done on strings. It orders times correctly only when both
                    // sides use the same fixed-width format. When the local time sorts first it is
                    // returned as the start point; equal or later times leave the table out.
                    returnDic.Add(new KeyValuePair<string, string>(autoTable.Key, posDownload.synctime));
                }
            }

            return returnDic;
        }

        private List<KeyValuePair<string, string>> GetCurrTimeAutoUpdateTables(JArray autoUpdateDic)
        {
            // Same rules as the pair form, applied to each array element's string form. The
            // element serves as the table name and also as the value compared with the local sync
            // time.
            List<KeyValuePair<string, string>> returnDic = new List<KeyValuePair<string, string>>();

            List<PosDownload> downLoadTimeList = CurrUserLogin.CurrReadAllOpt.GetPosDownload("");
            foreach (var autoTable in autoUpdateDic)
            {
                if (autoTable.ToString() == "GoodsSpecR" || autoTable.ToString() == "res")
                {
                    //返回的数据中GoodsSpecR和res只作下载依赖，本身没有变化，所以略过
                    continue;
                }

                PosDownload posDownload = downLoadTimeList.Where(x => x.tablename == autoTable.ToString()).FirstOrDefault();
                if (posDownload == null)
                {
                    returnDic.Add(new KeyValuePair<string, string>(autoTable.ToString(), "1900-01-01 00:00:00"));
                }
                else if (posDownload.synctime.CompareTo(autoTable.ToString()) < 0)
                {
                    returnDic.Add(new KeyValuePair<string, string>(autoTable.ToString(), posDownload.synctime));
                }
            }

            return returnDic;
        }

        /// <summary>
        /// Returns an empty string unless the server reports success, a positive total and at least
        /// one row. In that case it returns a header line followed by up to 20 goods names joined
        /// by commas.
        /// </summary>
        internal string CheckStockWarning()
        {
            string result = "";
            string warningResult = PosApi.CheckStockWarning(0, CurrUserLogin.PosTenantId, CurrUserLogin.BranchId);
            if (!string.IsNullOrEmpty(warningResult))
            {
                JObject joResult = JsonUtil.JsonToJObject(warningResult);

                if (joResult != null)
                {
                    bool isSuccess = joResult["isSuccess"].Obj2Bool();

                    if (isSuccess)
                    {
                        JObject joData = (JObject)joResult["data"];

                        if (joData != null)
                        {
                            int total = joData["total"].Obj2Int();

                            if (total > 0)
                            {
                                JArray rows = (JArray)joData["rows"];

                                if (rows != null && rows.Count > 0)
                                {
                                    // Caps the list at 20 names. With 25 rows, only the first 20
                                    // appear.
                                    int num = (rows.Count >= 20) ? 20 : rows.Count;

                                    StringBuilder goodsName = new StringBuilder();
                                    goodsName.Append("以下商品库存不足:\r\n");

                                    foreach (JObject item in rows.Skip(0).Take(num))
                                    {
                                        goodsName.Append(item["goodsName"].Obj2String("") + ",");
                                    }

                                    // Drops the trailing comma left by the loop. For rows A, B and
                                    // C the result ends with "A,B,C".
                                    result = goodsName.Remove(goodsName.Length - 1, 1).ToString();
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        #region MQTT消息处理

        /// <summary>
        /// MQTT客户端连接
        /// </summary>
        public async void MQTTConnect(bool executeOnce = false)
        {
            // A connected channel ends the call at once, so a second connect cannot replace a
            // working link.
            if(_channel!=null && _channel.IsConnected)
            {
                _log.Error("MQTT连接已经建立");
                return;
            }

            // Without executeOnce, a reconnection loop already running makes this call return.
            // Only one looping connect is active at a time, while single attempts can still be
            // made through executeOnce.
            if (!executeOnce)
            {
                if (_isReconnection)
                {
                    return;
                }
            }

            // Retry schedule: the first try is immediate, then waits of 5, 10, 30 and 60 seconds.
            // At the sixth pass reTimes exceeds 4 and resets to 0, so that try is immediate again
            // and the cycle repeats until it succeeds.
            int reConnetTimes = 5;
            int[] ints = {5, 10, 30, 60};
            try
            {
                bool isSuccess = false;
                int reTimes = 0;
                while (!isSuccess)
                {
                    if (!executeOnce)
                    {
                        _isReconnection = true;
                    }
                    if (reTimes > (reConnetTimes - 1))
                    {
                        reTimes = 0;
                    }
                    else if (reTimes > 0)
                    {
                        // Thread.Sleep pauses the thread running this loop for the whole wait.
                        System.Threading.Thread.Sleep(ints[reTimes - 1] * 1000);
                        _log.Error("等待" + ints[reTimes - 1] + "S后，MQTT重新连接");
                    }

                    // Another path, such as OnDisconnected starting a connect, may have connected
                    // the channel in the meantime. The loop then ends and clears _isReconnection.
                    if (_channel != null && _channel.IsConnected)
                    {
                        if (executeOnce)
                        {
                            break;
                        }
                        _isReconnection = false;
                        _log.Info("MQTT 已连接成功，退出当前循环");
                        return;
                    }

                    try
                    {
                        // Gets or builds the channel. A null result, for example when IsYunConnect
                        // is off, skips this pass and waits for the next one.
                        _channel = GetMessageChannel();

                        if (_channel != null)
                        {
                            await _channel.ConnectAsync();


                            if (_channel != null && _channel.IsConnected)
                            {
                                // Subscribing after every connect is required because CleanSession
                                // drops earlier subscriptions. A failed subscribe clears _channel,
                                // so the next pass builds the channel again from a new account.
                                isSuccess = MQTTSubscribe(_topics.ToString());
                                if (isSuccess)
                                {
                                    _isReconnection = false;

                                    // After a successful subscribe, the table page, when it is
                                    // open, redraws all tables not marked deleted in the
                                    // background. This picks up changes missed while disconnected.
                                    if (_tableMain != null)
                                    {
                                        Action action = new Action(() =>
                                        {
                                            _tableMain.RefreshTable(CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList
                                                .FindAll(x => !x.IsDelete));
                                        });
                                        // Delegate BeginInvoke runs the refresh on a thread-pool
                                        // thread, so this loop does not wait for it.
                                        action.BeginInvoke(null, action);
                                    }
                                }
                                else
                                {
                                    _channel = null;
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure in building, connecting or subscribing is logged and the
                        // channel discarded, and the loop moves on to its next wait.
                        _channel = null;
                        _log.Error("MQTT 连接异常！", e);
                    }

                    // executeOnce makes a single attempt with no wait and returns whatever the
                    // outcome.
                    if (executeOnce)
                    {
                        break;
                    }
                    reTimes = reTimes + 1;
                }
            }
            catch (Exception ex)
            {
                _log.Error("MQTT 服务器连接失败！" + ex.Message);
            }
        }

        public void MQTTTableFindAll(bool NeedRefreshAll = false, bool isFirst = false)
        {
            // Does nothing unless the table page has been shown and the till is in online mode.
            // The work runs on a thread-pool thread.
            if (_tableMain != null && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                Action action = new Action(() =>
                {
                    // NeedRefreshAll first reloads every table from the table business object
                    // before the queued order entries are processed.
                    if (NeedRefreshAll)
                    {
                        _posTableBc.TableFindAll(_tableMain.FindForm(), "", "");
                    }

                    if (CurrUserLogin.CurrReadAllOpt.OrderInfos.Count > 0)
                    {
                        List<PosTableControl> controlList = new List<PosTableControl>();

                        // Iterates over a deep copy so that entries can be removed from OrderInfos
                        // during the loop without breaking its enumeration. Each entry's value is
                        // a table code, and a table appears once in controlList however many
                        // entries name it.
                        foreach (KeyValuePair<string, string> orderInfo in CurrUserLogin.CurrReadAllOpt.OrderInfos
                            .DeepCopy())
                        {
                            PosTableControl control =
                                CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList
                                    .FindAll(x => x.Code == orderInfo.Value)
                                    .FirstOrDefault();

                            if (control != null && !controlList.Contains(control))
                            {
                                controlList.Add(control);
                            }

                            // Every processed entry is removed, including those whose table code
                            // matches no local table, so each queued entry is handled once.
                            CurrUserLogin.CurrReadAllOpt.OrderInfos.Remove(orderInfo.Key);
                        }

                        //刷新桌台
                        if (controlList != null && controlList.Count > 0)
                        {
                            // Only tables named by queued entries are redrawn. With isFirst set,
                            // each of them also has its data loaded by table code.
                            _tableMain.RefreshTableShow(controlList);

                            //加载桌台信息
                            if (isFirst)
                            {
                                if (controlList != null && controlList.Count > 0)
                                {
                                    controlList.ForEach(x => { _posTableBc.TableFindAll(_tableMain.FindForm(), "", x.Code); });
                                }
                            }
                        }
                    }
                });
                action.BeginInvoke(null, null);
            }            
        }

        /// <summary>
        /// MQTT客户端断开连接
        /// </summary>
        public async void MQTTDisconnect()
        {
            // Set before checking the connection, so a Disconnected event caused by this call
            // finds _closed set and does not start a reconnection.
            _closed = true;
            //非连接状态直接返回
            if (_channel == null || (_channel != null && !_channel.IsConnected))
            {
                _log.Error("MQTT连接未建立");
                return;
            }

            try
            {
                // After a successful disconnect the channel is disposed and cleared. A later
                // MQTTConnect would then build a new one through GetMessageChannel.
                await _channel.DisconnectAsync();
                _channel.Dispose();
                _channel = null;
            }
            catch (Exception ex)
            {
                _log.Error("MQTT 服务器断开失败！" + ex.Message);
            }
        }

        /// <summary>
        /// MQTT客户端订阅主题
        /// </summary>
        /// <param name="topic">主题，多个主题以换行隔开</param>
        public bool MQTTSubscribe(string topic)
        {
            // Returns true only when every topic is granted. _channel must be non-null, since it
            // is read directly, and a disconnected channel or an empty topic string returns false.
            bool flag = false;
            try
            {
                if (!_channel.IsConnected)
                {
                    _log.Error("MQTT客户端尚未连接");
                    return flag;
                }
                if (string.IsNullOrEmpty(topic))
                {
                    return flag;
                }

                // Splitting on the '\r' and '\n' characters with RemoveEmptyEntries turns the
                // "\r\n"-joined list from the constructor back into separate filters.
                string[] topics = topic.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                MQTTnet.Client.Subscribing.MqttClientSubscribeResult subResult = _channel.Subscribe(topics);

                if (subResult == null)
                {
                    _log.Error("MQTT订阅主题失败，原因未知");
                    return flag;
                }

                string errorString = string.Empty;
                foreach (var subResultItem in subResult.Items)
                {
                    // Result codes above GrantedQoS2 are MQTT refusal codes. All refused topics
                    // are collected so that one log line lists every one of them.
                    if (subResultItem.ResultCode > MQTTnet.Client.Subscribing.MqttClientSubscribeResultCode.GrantedQoS2)
                    {
                        errorString += string.Format("Topic:{0}, ResultCode={1}\r\n",
                            subResultItem.TopicFilter.Topic, subResultItem.ResultCode);
                    }
                }
                if (!string.IsNullOrEmpty(errorString))
                {
                    _log.Error("MQTT订阅主题失败：" + errorString);
                    return flag;
                }

                _log.Info("MQTT订阅主题：" + string.Join(",", topics) + "订阅成功");
                flag = true;
            }
            catch (Exception ex)
            {
                _log.Error("MQTT订阅主题失败！" + ex.Message);
            }
            return flag;
        }

        private void OnConnected(object sender, MQTTnet.Client.Connecting.MqttClientConnectedEventArgs obj)
        {
            //非连接状态直接返回
            if ((_channel == null) || (_channel != null && !_channel.IsConnected))
            {
                // Only logs. The subscription that must follow a connect is made by MQTTConnect,
                // not by this event.
                return;
            }
            _log.Info("MQTT 服务器连接成功");
        }

        private void OnDisconnected(object sender, MQTTnet.Client.Disconnecting.MqttClientDisconnectedEventArgs obj)
        {
            //标记了关闭进程或者客户端已经处于重新连接过程中
            if (_closed || (_channel != null && _channel.IsConnected))
            {
                return;
            }

            // Reaches here only when the instance is not closed and the channel is not connected.
            // An already running reconnection loop then returns. Otherwise the looping connect
            // starts, and its _isReconnection guard stops further disconnect events from starting
            // another loop.
            _log.Info("MQTT 服务器连接断开,_closed:" + _closed + " isReconnection:" + _isReconnection);
            if (_closed || _isReconnection)
            {
                return;
            }
            MQTTConnect(executeOnce: false);
        }
        
        //订阅的主题
        private readonly string _updatedTopic = "notice/tenants/" + CurrUserLogin.PosTenantId + "/branches/" +
                                                CurrUserLogin.BranchId + "/bd/updated";
        
        /// <summary>
        /// Order messages arrive on this prefix plus one level naming the action, matching the "/+"
        /// subscription added by the constructor.
        /// </summary>
        private readonly string _orderTopic = "notice/tenants/" + CurrUserLogin.PosTenantId + "/branches/" + CurrUserLogin.BranchId + "/so";

        //待订阅的主题集合(换行隔开)
        private readonly StringBuilder _topics = new StringBuilder();

        /// <summary>
        /// True while a looping MQTTConnect is retrying. OnDisconnected and new looping calls read
        /// it so that no second loop starts.
        /// </summary>
        private bool _isReconnection;
        /// <summary>
        /// The scale topic prefix. Incoming topics are matched with Contains because the "/#"
        /// subscription delivers deeper levels too.
        /// </summary>
        private string updatedScaleTopic = "notice/tenants/" + CurrUserLogin.PosTenantId + "/branches/" +
                                           CurrUserLogin.BranchId + "/dc";

        //要合并数据的消息
        private readonly ConcurrentDictionary<string, DateTime> _messageCache = new ConcurrentDictionary<string, DateTime>();
        /// <summary>
        /// How long a processed businessMsgId stays in _messageCache. A repeat within ten minutes
        /// of the first is dropped.
        /// </summary>
        private readonly TimeSpan _cacheDuration = TimeSpan.FromMinutes(10);

        /// <summary>
        /// 消息接收事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">消息参数</param>
        public void OnMessageReceived(object sender, MQTTnet.MqttApplicationMessageReceivedEventArgs e)
        {
            //非连接状态直接返回
            if (_closed || !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                return;
            }
            // Handles one incoming message. Nothing is done while the instance is closed or the
            // till is offline. Topics are checked in a fixed order: the exact update topic, then
            // anything containing the scale prefix, then anything containing the order prefix.
            var message = e.ApplicationMessage;
            string gotTopic = message.Topic;
            string payload = message.ConvertPayloadToString();

            _log.Info("MQTT OnMessageReceived:topic:" + gotTopic + ";Received:" + payload);
            JObject joPayload = JsonUtil.JsonToJObject(payload);
            // An absent businessMsgId gives null, so such messages are neither deduplicated nor
            // cached. The id is cached only at the end of this method. The early returns in the
            // updated and paid branches therefore leave the id uncached, and a repeat of such a
            // message is handled again.
            string businessMsgId = (string) joPayload["businessMsgId"];
            //消息体重复就略过
            if (!string.IsNullOrEmpty(businessMsgId) &&
                _messageCache.TryGetValue(businessMsgId, out DateTime time))
            {
                _log.Info("消息体重复：" + businessMsgId);
                return;
            }
            if (gotTopic == _updatedTopic)
            {
                // The data array lists the changed table names, which the AutoUpdate receiver
                // handles.
                JArray jArray = (JArray)(joPayload["data"]);
                if (AutoUpdate != null && jArray != null && jArray.Count > 0)
                {
                    // The handler waits two seconds before checking IsAutoUpdate, and it waits
                    // even when the update is then skipped.
                    System.Threading.Thread.Sleep(2000);
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoUpdate)
                    {
                        AutoUpdate(jArray);
                    }
                }
            }
            else if (gotTopic.Contains(updatedScaleTopic))
            {
                // Scale messages act only when both ScaleDataSync and IsDistributeScale are on.
                // The logId from the payload is passed back with the issue call.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleDataSync)
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDistributeScale)
                    {
                        string dcLogJson = (string) (joPayload["logId"]);
                        //网关接收到下发的指令的时候，通过get请求回传给微服务的一个标识
                        //这里是一个定死的主题，trace-id，- 微服务给到的标识无法写死，需要从获取的topic里面获取标识
                        bool isLong = long.TryParse(gotTopic.Split('/').Last(), out long longTraceId);
                        // The last topic level must parse as a long and serves as the trace id. A
                        // non-numeric last level skips the issue. A valid one waits ten seconds
                        // and then issues the selected items to the scales.
                        if (isLong)
                        {
                            System.Threading.Thread.Sleep(10*1000);
                            FrmBarCodeScaleIndex.IssueSelectedPLU(
                                new BarcodeScaleIndexService(), longTraceId, dcLogJson);
                        }
                    }
                }
            }
            else if (gotTopic.Contains(_orderTopic))
            {
                // orderId is kept as text for matching and logging. It is turned into a number
                // only when the order detail is queried.
                string lockKey = (string) (joPayload["orderId"]); // 锁定下单ID
                string orderCode = (string) (joPayload["orderCode"]);
                //对订单进行加锁              
                lock (lockKey)
                {
                    string tableCode = (string)(joPayload["tableCode"]);
                    string clientType = (string)(joPayload["clientType"]);
                    // A missing clientCode becomes an empty string so that the comparison with
                    // PosCode below works without null checks.
                    string clientCode = string.IsNullOrEmpty((string)(joPayload["clientCode"])) ? "" : (string)(joPayload["clientCode"]);
                    // Order, table and client type are all required. The message is skipped when
                    // the client type is "pos", compared in lower case, and the client code equals
                    // this till's PosCode, so the till's own orders are not applied twice.
                    if (!string.IsNullOrEmpty(lockKey) && !string.IsNullOrEmpty(tableCode) && !string.IsNullOrEmpty(clientType))
                    {
                        //自己本身下单不接收数据
                        if (clientType.ToLower() != "pos" || clientCode != CurrUserLogin.PosCode)
                        {
                            //桌台推送
                            string tableMsg = gotTopic.Replace(_orderTopic + "/", "").Trim();
                            // Only tables known locally are handled. An unknown table code drops
                            // the message without any change.
                            PosTableControl posTableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList
                                .FindAll(x => x.Code == tableCode).FirstOrDefault();
                            if (posTableControl != null)
                            {
                                switch (tableMsg)
                                {
                                    //新订单
                                    case "created":
                                        // New order: the table is bound to the order using the
                                        // payload's timestamp and eatPeople count. The table is
                                        // then redrawn when the table page exists.
                                        int eatPeople = (joPayload["eatPeople"]).Obj2Int();
                                        _log.Info("MQTT 新订单接收推送:订单ID:" + lockKey + "订单号:" + orderCode + "桌台:" + tableCode + "clientType:" + clientType + "clientCode:" + clientCode);
                                        _posTableBc.ChangeTableOrderId(tableCode, lockKey, orderCode, false, (string)(joPayload["timestamp"]), eatPeople);//created
                                        if (_tableMain != null)
                                        {
                                            _tableMain.RefreshTableShow(new List<PosTableControl>() { posTableControl });
                                        }
                                        break;
                                    case "updated":
                                        //已支付的订单更新进来 先进行已经支付的操作 再进行订单更新的操作
                                        //加載下單數據
                                        TableOrderDetail itemCreate = _posTableBc.QueryTableOrderDetail(lockKey.Obj2Int());
                                        // itemCreate is the server's current order detail. It may
                                        // be null, which skips the unpaid and manual-accept checks
                                        // and the order binding, and only redraws the table.
                                        _log.Info("MQTT 新订单更新推送:订单ID:" + lockKey + "订单号:" + itemCreate?.orderCode + "桌台:" + tableCode + "clientType:" + clientType + "clientCode:" + clientCode);
                                        #region 手动接单自动接单添加一个判断

                                        // An order whose payWay is not PaymentType_Ahead and whose
                                        // payStatus is "0" is left unapplied. The method returns
                                        // here without redrawing or caching the message id.
                                        if (itemCreate != null)
                                        {
                                            //先付后吃-未支付状态，不进行更新
                                            if (itemCreate.payWay.GetValueOrDefault() != PaymentTypeCode.PaymentType_Ahead
                                                && itemCreate.payStatus == "0")
                                            {
                                                _log.Info($"先付后吃，未支付先不接单:订单ID:{lockKey}" +
                                                          $"订单号:{itemCreate.orderCode}" +
                                                          $"桌台:{tableCode}" +
                                                          $"clientType:{clientType}" +
                                                          $"clientCode:{clientCode}");

                                                return;
                                            }
                                        }

                                        //手动接单
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPrint == 0)
                                        {
                                            // With IsAutoPrint at 0, an order still in Preparing
                                            // is only announced and redrawn, then the method
                                            // returns. The order is applied later, when a message
                                            // finds it past Preparing.
                                            if (itemCreate != null
                                                && itemCreate.orderStatus.GetValueOrDefault() == (int)OrderStatus.Preparing)
                                            {

                                                // The sound plays only when Voice_ScanAddGoods is on
                                                // and Voice_ModelType is positive. A playback error
                                                // is logged and does not stop the redraw.
                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ScanAddGoods)
                                                {

                                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType > 0)
                                                    {
                                                        try
                                                        {
                                                            TtsUtil.PlayVoiceTimes(SystemFilePath.DirBin
                                                                    + "\\" + "Order_Voice.mp3",
                                                                1, 0);
                                                        }
                                                        catch (Exception e1)
                                                        {
                                                            _log.Error("语音播放出错", e1);
                                                        }
                                                    }
                                                }
                                                if (_tableMain != null)
                                                {
                                                    _tableMain.RefreshTableShow(new List<PosTableControl>() { posTableControl });
                                                }

                                                _log.Info($"手动接单，订单未接单不处理:订单ID:{lockKey}" +
                                                          $"订单号:{itemCreate.orderCode}" +
                                                          $"桌台:{tableCode}" +
                                                          $"clientType:{clientType}" +
                                                          $"clientCode:{clientCode}");
                                                return;
                                            }
                                        }

                                        #endregion

                                        // The detail must carry the same id as the message. The
                                        // table is bound to the order only when the order is not
                                        // already in its processingOrderList, so repeated updates
                                        // do not bind it twice.
                                        if (itemCreate != null && itemCreate.id == lockKey)
                                        {
                                            //加載過濾的單號的下單數據
                                            //已被處理過不再繼續新訂單下單創建
                                            if (posTableControl.processingOrderList.FindAll(x =>
                                                x.orderId == lockKey).FirstOrDefault() == null)
                                            {
                                                _posTableBc.ChangeTableOrderId(tableCode, lockKey, itemCreate.orderCode,
                                                    false,
                                                    itemCreate.tableOpenAt, itemCreate.eatPeople.GetValueOrDefault());
                                            }

                                            // Loads the order detail into the table's data. The
                                            // reload runs on every matching update, whether or not
                                            // the order was already bound.
                                            _posTableBc.GetTableOrderInfo(lockKey, posTableControl, itemCreate, false);
                                            //判斷是否為已支付订单
                                            if (itemCreate.payWay.GetValueOrDefault() != PaymentTypeCode.PaymentType_Ahead
                                                && itemCreate.payStatus == "1")
                                            {
                                                // An order whose payWay is not PaymentType_Ahead,
                                                // with payStatus "1" and past Preparing, is finished
                                                // and cleared at once, in that order. The table
                                                // therefore goes from finished to cleared in one
                                                // message.
                                                if (itemCreate.orderStatus.GetValueOrDefault() != (int)OrderStatus.Preparing)
                                                {
                                                    //強制走一遍支付後的流程
                                                    _log.Info($"MQTT 新订单更新:先付后吃，手动接单后处理:订单ID:{itemCreate.id}订单号:{itemCreate.orderCode}桌台:{itemCreate.tableCode}-{itemCreate.tableName}订单状态:{itemCreate.orderStatus}支付状态:{itemCreate.payStatus}");
                                                    _log.Info($"MQTT 新订单更新:先付后吃，收到推送完成当前订单，订单状态改为待清台");
                                                    _posTableBc.TableOrderFinish(lockKey, tableCode);
                                                    _log.Info($"MQTT 新订单更新:先付后吃，自动清台");
                                                    _posTableBc.TableClearance(lockKey, tableCode, itemCreate.orderCode, true);
                                                }
                                            }
                                        }

                                        if (_tableMain != null)
                                        {
                                            _tableMain.RefreshTableShow(new List<PosTableControl> { posTableControl });
                                        }

                                        break;
                                    case "paid":
                                        _log.Info($"MQTT 订单支付推送:订单ID:{lockKey}桌台:{tableCode}clientType:{clientType}clientCode:{clientCode}");
                                        //加載下單數據
                                        TableOrderDetail item = _posTableBc.QueryTableOrderDetail(lockKey.Obj2Int());
                                        // A null detail skips the whole inner block, but the
                                        // finish and clearance below still run, using the order
                                        // code from the payload.
                                        if (item != null)
                                        {
                                            // isWait combines payWay not PaymentType_Ahead with
                                            // payStatus "1". Together with Preparing it selects
                                            // the branch where the order must still be registered
                                            // on the table before it is closed.
                                            bool isWait = item.payWay.GetValueOrDefault() != PaymentTypeCode.PaymentType_Ahead
                                                          && item.payStatus == "1";
                                            //新的支付流程-添加一个判断：当订单为已下单时，执行后续流程
                                            if (isWait && item.orderStatus.GetValueOrDefault() == (int)OrderStatus.Preparing)
                                            {
                                                _log.Info($"MQTT 订单支付:先付后吃，结账添加落单流程:订单ID:{item.id}订单号:{item.orderCode}桌台:{item.tableCode}-{item.tableName}订单状态:{item.orderStatus}支付状态:{item.payStatus}");

                                                #region 手动接单处理

                                                //手动接单
                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPrint == 0)
                                                {
                                                    // With IsAutoPrint at 0, the paid order is announced
                                                    // and bound to its table when not already bound. The
                                                    // method then returns, skipping both the finish and
                                                    // the clearance, so the table stays open for the
                                                    // order to be accepted.
                                                    var isOrder = item.orderStatus.GetValueOrDefault() == (int)OrderStatus.Preparing;
                                                    if (isOrder)
                                                    {
                                                        _log.Info($"MQTT 订单支付:手动接单，保存订单信息，桌台可接单");

                                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ScanAddGoods)
                                                        {
                                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType > 0)
                                                            {
                                                                try
                                                                {
                                                                     TtsUtil.PlayVoiceTimes(SystemFilePath.DirBin
                                                                           + "\\" + "Order_Voice.mp3",
                                                                       1, 0);
                                                                }
                                                                catch (Exception e1)
                                                                {
                                                                    _log.Error("语音播放出错", e1);
                                                                }
                                                            }
                                                        }

                                                        if (posTableControl.processingOrderList.FindAll(x =>
                                                                x.orderId == lockKey).FirstOrDefault() == null)
                                                        {
                                                            _posTableBc.ChangeTableOrderId(tableCode, lockKey,
                                                                item.orderCode, false, item.tableOpenAt,
                                                                item.eatPeople.GetValueOrDefault());
                                                            if (_tableMain != null)
                                                            {
                                                                _tableMain.RefreshTableShow(
                                                                    new List<PosTableControl> {posTableControl});
                                                            }
                                                        }

                                                        return;
                                                    }
                                                }
                                                #endregion
                                                // Automatic acceptance binds the order when it is
                                                // absent from processingOrderList, then loads its
                                                // details. The finish and clearance after this block
                                                // follow.
                                                if (item != null && item.id == lockKey)
                                                {
                                                    ////加載過濾的單號的下單數據
                                                    if (posTableControl.processingOrderList.FindAll(x =>
                                                        x.orderId == lockKey).FirstOrDefault() == null)
                                                    {
                                                        //强制走一遍下单流程
                                                        _posTableBc.ChangeTableOrderId(tableCode, lockKey,
                                                            item.orderCode,
                                                            false, item.tableOpenAt, item.eatPeople.GetValueOrDefault());

                                                    }

                                                    _log.Info($"MQTT 订单支付:订单更新:订单ID:{item.id}订单号:{item.orderCode}桌台:{item.tableCode}-{item.tableName}订单状态:{item.orderStatus}支付状态:{item.payStatus}isPrint:{clientType.ToLower() != "pos"}");
                                                    //加载数据到订单
                                                    _posTableBc.GetTableOrderInfo(lockKey, posTableControl, item, false);
                                                }
                                            }
                                            else if (!string.IsNullOrEmpty(item.posCode) && item.posCode == CurrUserLogin.PosCode)
                                            {
                                                //先吃后付-小程序下单打印结账单
                                                if (item.payLaterType.GetValueOrDefault() == 2 && clientType.ToLower() != "pos")
                                                {
                                                    // When the order belongs to this till and was not
                                                    // placed by a pos client, a payLaterType of 2 prints
                                                    // the bill from this till.
                                                    _log.Info($"MQTT 订单支付:先吃后付，接单POS打印结账单:订单ID:{lockKey}桌台:{tableCode}clientType:{clientType}clientCode:{clientCode}");
                                                    _posTableBc.OnlineBillPrint(item, posTableControl);
                                                }
                                            }
                                        }
                                        // Runs for every paid message that was not returned from
                                        // earlier, including those whose detail could not be
                                        // queried.
                                        _log.Info("MQTT 订单支付:收到推送完成当前订单，订单状态改为待清台:订单ID:" + lockKey + "桌台:" + tableCode + "clientType:" + clientType + "clientCode:" + clientCode);
                                        _posTableBc.TableOrderFinish(lockKey, tableCode);//paid
                                        #region 如果当前页面是点餐页面，并且订单支付
                                        // Table mode, an open ordering screen and a current sale
                                        // with this order id together trigger a warning that the
                                        // order was paid elsewhere. The nested checks stop at the
                                        // first missing page object.
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                        {
                                            if (CurrUserLogin.CurrReadAllOpt.IsDianCan)
                                            {
                                                if (CurrUserLogin.CurrSaleTradeInfo.PosOrderId == lockKey)
                                                {
                                                    if (_tableMain != null)
                                                    {
                                                        if (_tableMain._frmTableGoods != null)
                                                        {
                                                            if (_tableMain._frmTableGoods.frmNewMain1 != null)
                                                            {
                                                                FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true, true, false);
                                                                confirm.SetInit("当前订单已被支付,请返回桌台页！", false, false);

                                                                var form = _tableMain._frmTableGoods.frmNewMain1.FindForm(); 
                                                                // Windows Forms controls must be used on their
                                                                // owning thread. When the handler runs elsewhere,
                                                                // BeginInvoke posts the dialog to that thread, and
                                                                // the dialog is disposed after it closes on either
                                                                // path.
                                                                if (form.InvokeRequired)
                                                                {
                                                                    //主线程执行ui操作
                                                                    form.BeginInvoke(new Action(() =>
                                                                    {
                                                                        confirm.ShowDialog(form);
                                                                        confirm.Dispose();
                                                                    }));
                                                                }
                                                                else
                                                                {
                                                                    confirm.ShowDialog(form);
                                                                    confirm.Dispose();
                                                                }
                                                              
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        #endregion

                                        #region 自动清台+订单完结
                                        //清理桌台和订单
                                        _log.Info("MQTT 订单支付:自动清台:订单ID:" + lockKey + "桌台:" + tableCode + "clientType:" + clientType + "clientCode:" + clientCode);
                                        // When the order cannot be queried, the order code from the
                                        // payload is used. The last argument is true
                                        // when the payment came from a non-pos client.
                                        _posTableBc.TableClearance(lockKey, tableCode, item != null ? item.orderCode : orderCode, !clientType.ToLower().Contains("pos"));
                                        //更新页面显示
                                        if (_tableMain != null)
                                        {
                                            _tableMain.RefreshTableShow(new List<PosTableControl>() { posTableControl });
                                        }
                                        #endregion
                                        break;
                                    //完結單但是桌台不清台 删除处理中的订单
                                    case "complete":
                                        // Complete closes the order but leaves the table
                                        // uncleared, then redraws it.
                                        _log.Info("MQTT 订单完成推送:订单ID:" + lockKey + "桌台:" + tableCode + "clientType:" + clientType + "clientCode:" + clientCode);
                                        _posTableBc.TableOrderClose(lockKey, tableCode);

                                        if (_tableMain != null)
                                        {
                                            _tableMain.RefreshTableShow(new List<PosTableControl>() { posTableControl });
                                        }
                                        break;
                                    //换桌台
                                    case "table-changed":
                                        // Table change: fromTableCode names the old table. When
                                        // the old table is unknown locally, no rebinding happens,
                                        // and only the redraw runs.
                                        string fromTableCode = (joPayload["fromTableCode"]).Obj2String();
                                        string changedOrderCode = (string)(joPayload["orderCode"]);
                                        _log.Info("MQTT 转台推送:订单ID:" + lockKey + "订单号:" + changedOrderCode + "桌台:" + tableCode + "原桌台:" + fromTableCode + "clientType:" + clientType + "clientCode:" + clientCode);
                                        PosTableControl fromTableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Code == fromTableCode).FirstOrDefault();
                                        if (fromTableControl != null)
                                        {
                                            // First clears the order's binding by passing an empty
                                            // table code with the clear flag set. Then it looks up
                                            // the sale order by its code and the old table id.
                                            _log.Info("MQTT 转台推送:重置原桌台orderId:订单ID:" + lockKey);
                                            //原桌台清理
                                            _posTableBc.ChangeTableOrderId("", lockKey, changedOrderCode, true, "", 0);

                                            PosSaleOrder saleOrder = _posTableBc.GetPosSaleOrderBySalecode(changedOrderCode, fromTableControl.Id);
                                            if (saleOrder != null)
                                            {
                                                //现桌台绑定
                                                saleOrder.tableid = posTableControl.Id;
                                                // The sale order is moved to the new table id and
                                                // saved before the new table is bound. The new
                                                // binding uses the current local time as its open
                                                // time.
                                                _posTableBc.SaveTableChange(saleOrder);
                                                _log.Info("MQTT 转台推送:更新转台桌台orderId:订单ID:" + lockKey + "桌台:" + tableCode + "订单号:" + changedOrderCode);
                                                _posTableBc.ChangeTableOrderId(tableCode, lockKey, changedOrderCode,
                                                    false, DateTime.Now.ToString(), 0, saleOrder);//table-changed                                                                                                                      
                                            }
                                        }
                                        if (_tableMain != null)
                                        {
                                            // Redraws both the old and the new table so that both
                                            // show the move.
                                            _tableMain.RefreshTableShow(new List<PosTableControl>() { fromTableControl, posTableControl });
                                        }
                                        break;
                                    //订單已被取消的情況是完結 然後不清台 清掉正在處理的訂單
                                    case "canceled":

                                    //订单已被关的情况是完结 然后不清台 清掉正在处理的订单
                                    case "closed":
                                        // Canceled falls through to this case. Both finish and
                                        // close the order and clear its table binding, but do not
                                        // clear the table.
                                        _posTableBc.TableOrderFinish(lockKey, tableCode);//closed
                                        
                                        _posTableBc.TableOrderClose(lockKey, tableCode);
                                        _posTableBc.ChangeTableOrderId("", lockKey, orderCode, true, "", 0);


                                        if (_tableMain != null)
                                        {
                                            _tableMain.RefreshTableShow(new List<PosTableControl>() { posTableControl });
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(businessMsgId))
            {
                // Records the id with the current UTC time, then trims old entries. Only messages
                // that reach this point are protected from repeats.
                _messageCache[businessMsgId] = DateTime.UtcNow;
                CleanupExpiredMessages();
            }
        }

        private void CleanupExpiredMessages()
        {
            // Entries older than now minus ten minutes are removed. For example, an id stored 11
            // minutes ago is past the cutoff and goes, while one stored 9 minutes ago stays.
            var timeNow = DateTime.UtcNow - _cacheDuration;
            // ConcurrentDictionary allows TryRemove during enumeration. The loop can therefore
            // remove entries while it walks them, even with other threads adding ids.
            foreach (var swg in _messageCache)
            {
                if (swg.Value < timeNow)
                {
                    _messageCache.TryRemove(swg.Key, out DateTime time);
                }
            }
        }

        /// <summary>
        /// 获取需要语音播报的次数
        /// </summary>
        /// <param name="tempOrderInfos"></param>
        /// <returns></returns>
        public int GetTTsTimesCntFromList(List<PosOrderInfo> tempOrderInfos)
        {
            // Counts orders with orderstatus 1 whose orderResource is in one of three configured
            // resource lists. Each count is kept only when its voice option is on. A null list
            // throws inside the try and yields 0.
            try
            {
                //通过扫码枪加菜
                int scanAddGoodsCount = tempOrderInfos.Where(x => x.orderstatus == 1
                 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceScanEnum.Contains(x.orderResource)).Count();
                //小程序下单的订单
                int miniProgramOrderCount = tempOrderInfos.Where(x => x.orderstatus == 1
                 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceMiniProEnum.Contains(x.orderResource)).Count();
                //外卖下单的订单
                int waiMaiOrderCount = tempOrderInfos.Where(x => x.orderstatus == 1
                 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceWaiMaiEnum.Contains(x.orderResource)).Count();

                // A Voice_ModelType of 0 or less zeroes all three counts. Otherwise each count
                // depends on its flag. For example, 2 scan, 1 mini program and 3 delivery orders
                // with the mini program voice off give 2 + 0 + 3 = 5.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType > 0)
                {
                    scanAddGoodsCount = CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ScanAddGoods ? scanAddGoodsCount : 0;
                    miniProgramOrderCount = CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_MiniProgrmOrder ? miniProgramOrderCount : 0;
                    waiMaiOrderCount = CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_WaiMaiOrder ? waiMaiOrderCount : 0;
                }
                else
                {
                    scanAddGoodsCount = 0;
                    miniProgramOrderCount = 0;
                    waiMaiOrderCount = 0;
                }

                return scanAddGoodsCount + miniProgramOrderCount + waiMaiOrderCount;
            }
            catch (Exception e)
            {
                _log.Error("获取播报次数出现异常。", e);
                return 0;
            }
        }

        /// <summary>
        /// 获取饿了么运力缺少的订单数量
        /// </summary>
        /// <param name="tempOrderInfos"></param>
        /// <returns></returns>
        public int GetElmDeliveryCapacityShortageCnt(List<PosOrderInfo> tempOrderInfos)
        {
            // Returns 0 for a null or empty list; failures are logged and also give 0.
            try
            {
                if (tempOrderInfos == null || tempOrderInfos.Count == 0)
                {
                    //数据为空赋值为0，UI刷新提示取消
                    return 0;
                }
                int result = 0;
                List<PosOrderInfo> tempOrderInfolist = tempOrderInfos.FindAll(x =>
                {
                    // Counts orders with ordermode 7 and status DELIVERING whose createat is at
                    // least 15 minutes before now. An order created 14 minutes ago is not counted,
                    // and one created 15 minutes ago is.
                    if (x.ordermode.GetValueOrDefault() != 7) { return false; }
                    if (x.orderstatus.GetValueOrDefault() != (int)OrderStatusEnum.DELIVERING) { return false; }//配送中
                    return (DateTime.Now - x.createat).TotalMinutes >= 15;
                })
                .ToList();
                if (tempOrderInfolist != null)
                {
                    result = tempOrderInfolist.Count();
                }
                return result;
            }
            catch (Exception e)
            {
                _log.Error("获取饿了么运力短缺订单数量失败。", e);
                return 0;
            }
        }

        /// <summary>
        /// 获取低实收订单数量-外卖订单列表
        /// </summary>
        /// <param name="tempOrderInfos"></param>
        /// <returns></returns>
        public int GetLowIncomOrderCnt(List<PosOrderInfo> tempOrderInfos)
        {
            // Null or empty input gives 0, and exceptions are logged and return 0.
            try
            {
                if (tempOrderInfos == null || tempOrderInfos.Count == 0)
                {
                    //数据为空赋值为0，UI刷新提示取消
                    return 0;
                }
                int result = 0;
                // Counts orders in Preparing whose ordermode is one of the four listed
                // SaleOrderMode values. Orders in any other mode or status are left out.
                List<PosOrderInfo> tempOrderInfolist = tempOrderInfos.FindAll(x =>
                    (x.ordermode.GetValueOrDefault() == (int)SaleOrderMode.HungerDelivery
                    || x.ordermode.GetValueOrDefault() == (int)SaleOrderMode.EleMe
                    || x.ordermode.GetValueOrDefault() == (int)SaleOrderMode.KuaiDi100
                    || x.ordermode.GetValueOrDefault() == (int)SaleOrderMode.WEMPOSGIFTPACKAGE) && x.orderstatus.GetValueOrDefault() == (int)OrderStatus.Preparing
                )
                .ToList();
                if (tempOrderInfolist != null)
                {
                    result = tempOrderInfolist.Count();
                }
                return result;
            }
            catch (Exception e)
            {
                _log.Error("获取低实收订单数量失败。", e);
                return 0;
            }
        }

        #endregion
    }

}
