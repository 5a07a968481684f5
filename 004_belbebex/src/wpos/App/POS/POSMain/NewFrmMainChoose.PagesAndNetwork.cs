/*
 * Drives the main POS window's background order polling, shortcut dispatch, page switching and
 * network status popups. AutoPrintOrder and MallAutoPrintOrder share
 * CurrUserLogin.CurrReadAllOpt.CanContinueReceiveAppOrder: AutoPrintOrder clears it while printing
 * and sets it again in finally blocks. Shortcuts and guide buttons go to _formMain when
 * SaleEdition is 0 and _formMain exists, otherwise to _frmNewFreshMain. The stock, card and
 * message switches check online mode and the cloud connection, create their control once into
 * pnlControl, show it through PosMainChooseController.ControlView, then record _showState,
 * IsNeedFresh and CurrMenuPageName. SwitchAppOnline, called back from the network popup, starts or
 * stops the check, upload and order timers together.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.diagnostics;
using belbebex.core.mqtt.client;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.POSMain.Controller;
using belbebex.wpos.App.POS.PosMember;
using belbebex.wpos.App.POS.PosMessage;
using belbebex.wpos.App.POS.PosOrder;
using belbebex.wpos.App.POS.PosOrder.Controller;
using belbebex.wpos.App.POS.PosReport;
using belbebex.wpos.App.POS.PosStock;
using belbebex.wpos.App.POS.PosTableView;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.POSMain
{
    public sealed partial class NewFrmMainChoose : Form
    {
        /// <summary>
        /// 商城订单
        /// </summary>
        private void MallAutoPrintOrder()
        {
            try
            {
                // Runs only when auto-print is 1 and the receive flag is true; any exception from
                // construction or SetInit is logged and swallowed.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPrint == 1 && CurrUserLogin.CurrReadAllOpt.CanContinueReceiveAppOrder)
                {
                    MallOrderAutoPrint mallOrder = new MallOrderAutoPrint();
                    // 获取商城订单
                    mallOrder.SetInit();
                    // Leaves the flag true after SetInit returns normally; if SetInit throws, this
                    // line is skipped and the flag stays as SetInit left it.
                    CurrUserLogin.CurrReadAllOpt.CanContinueReceiveAppOrder = true;
                }
            }
            catch (Exception ex)
            {
                _log.Error("MallAutoPrintOrder:" + ex);
            }
        }

        /// <summary>
        /// 自动打印订单
        /// </summary>
        /// <returns></returns>
        private void AutoPrintOrder()
        {
            // One OrderAutoPrint instance serves both the fetch and the later print step, and
            // alertOrderList is what the print step receives.
            OrderAutoPrint orderAuto = new OrderAutoPrint();
            List<PosOrderInfo> alertOrderList = new List<PosOrderInfo>();

            // The first branch needs auto-print set to 1 and the flag true; a call that finds the
            // flag false takes the second branch instead, even with auto-print on.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPrint == 1 && CurrUserLogin.CurrReadAllOpt.CanContinueReceiveAppOrder) 
            {
                // 接收线上订单
                try
                {
                    _log.Debug("AutoPrintOrder 处理订单1 - 开始");
                    // SetInit fills alertOrderList through ref, and the finally block sets the
                    // flag true, so the print step below still runs when SetInit throws.
                    orderAuto.SetInit(ref alertOrderList, true, PosMainChooseController);
                    _log.Debug("AutoPrintOrder 处理订单1 - 结束");
                }
                catch (Exception ex)
                {
                    _log.Error("AutoPrintOrder:" + ex);
                }
                finally
                {
                    CurrUserLogin.CurrReadAllOpt.CanContinueReceiveAppOrder = true;
                }
            }
            else
            {
                // 接收线上订单
                _log.Debug("AutoPrintOrder 处理订单2 - 开始");

                // b is true when no Timestamp is stored at the start of this pass, and refund
                // handling below is then skipped for this pass.
                bool b = false;
                if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.Timestamp == null)
                {
                    b = true;
                }
                List<PosOrderInfo> posOrderList = orderAuto.GetNewPosOrderList();
                // alertOrderList stays null when the fetch returns null, so the print step then
                // receives null while the filtering below works on an empty list.
                alertOrderList = posOrderList != null ? JsonUtil.DeepCopy<List<PosOrderInfo>>(posOrderList) : null;  //深 拷贝posOrderList

                // A null posOrderList is treated as an empty list from here on, because this
                // branch has no try.
                if (posOrderList == null)
                {
                    posOrderList = new List<PosOrderInfo>();
                }
                // New orders are those with orderstatus 1; the voice prompt plays only when at
                // least one exists and Voice_ModelType is above 0, repeated as many times as the
                // controller derives from that list.
                List<PosOrderInfo> newOrders = posOrderList.FindAll(x => x.orderstatus == 1).ToList();
                if(newOrders != null && newOrders.Count > 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType > 0)
                {
                    var times = PosMainChooseController.GetTTsTimesCntFromList(newOrders);
                    TtsUtil.PlayVoiceTimes(SystemFilePath.DirBin + @"\Order_Voice.mp3", times, 4);
                }

                // The shortage count is added to a running total on PosOptPrm, and the total, not
                // this pass's count, is what plays; this method never resets it, so 2 on one pass
                // and 1 on the next plays 3 times on the second pass.
                var elmDeliveryCapacityShortageCnt = PosMainChooseController.GetElmDeliveryCapacityShortageCnt(posOrderList);
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSDeliveryCapacityShortageTimes += elmDeliveryCapacityShortageCnt;
                // This sound needs Voice_WaiMaiOrder as well as Voice_ModelType above 0, and its
                // path is built from the current working directory rather than
                // SystemFilePath.DirBin.
                if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType > 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_WaiMaiOrder)
                {
                    TtsUtil.PlayVoiceTimes(Directory.GetCurrentDirectory() + @"/Data/Sounds/饿了么运力不足.MP3", CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSDeliveryCapacityShortageTimes, 4);
                }

                // Refund candidates have ordermode 6, 7, 14 or 16, orderstatus 10 and paystatus 2
                // or 3; they go to handleRefundOrder only when b is false and at least one
                // matches.
                var refundOrders = posOrderList.FindAll(p =>
                    (p.ordermode == 6 || p.ordermode == 7 || p.ordermode == 14 || p.ordermode == 16)
                    && p.orderstatus == 10 && (p.paystatus == 2 || p.paystatus == 3));

                if (!b && refundOrders.Count > 0)
                {
                    orderAuto.handleRefundOrder(refundOrders);
                }
                _log.Debug("AutoPrintOrder 处理订单2 - 结束");
            }
            // 打印订单小票
            if (CurrUserLogin.CurrReadAllOpt.CanContinueReceiveAppOrder)
            {
                // Clearing the flag before printing makes any call that checks it meanwhile skip
                // its guarded fetch or print; the finally block sets it back even when printing or
                // delivery dispatch throws.
                CurrUserLogin.CurrReadAllOpt.CanContinueReceiveAppOrder = false;
                try
                {
                    // Both steps share one try, so an exception in PrintAlertTicket also skips
                    // WaitingOrderAutoPeiSong for this pass.
                    orderAuto.PrintAlertTicket(alertOrderList);
                    orderAuto.WaitingOrderAutoPeiSong();
                }
                catch (Exception ex)
                {
                    _log.Error("AutoPrintOrder第二步:" + ex);
                }
                finally
                {
                    CurrUserLogin.CurrReadAllOpt.CanContinueReceiveAppOrder = true;
                }
            }
        }

        /// <summary>
        /// 上传日志文件和收银台数据文件，并关闭无感更新
        /// </summary>
        private void UploadLogOrDbFileAndClose()
        {
            // Stops before uploading once the _ctsUpDate token is cancelled; a null token source
            // does not block the upload.
            if (_ctsUpDate != null && _ctsUpDate.IsCancellationRequested)
            {
                _log.Debug("CheckWebServeStatus cancellation requested");
                return;
            }
            HistLsBC histLsBC = new HistLsBC();
            var uploadFlag = histLsBC.UploadFile();
            // DisableAutoPull is called only after UploadFile reports success; if its JSON result
            // has isSuccess false it is called once more, and that second result is not checked.
            if(uploadFlag)
            {
                JObject closeAutoPollingRes = JsonUtil.JsonToJObject(PosApi.DisableAutoPull());
                if (!(bool)closeAutoPollingRes["isSuccess"])
                {
                    PosApi.DisableAutoPull();
                }
            }
        }

        /// <summary>
        /// 是否需要弹出有新订单和新消息
        /// </summary>
        private void FrmMainChoose_Shown(object sender, EventArgs e)
        {
            // The badge update and popup happen only when the top title reads 收银台; on other pages
            // the badge keeps its previous text.
            if (posTopView1.toptitle.Text.Equals("收银台")) //在收银台页面才弹新消息窗口
            {
                // The count is refreshed into the shared options on each Shown event; a positive
                // count sets the badge and opens the modal popup owned by this form, zero or less
                // clears the badge.
                CurrUserLogin.CurrReadAllOpt.MsgCnt = _tradeProdBc.GetMsgCnt();
                if (CurrUserLogin.CurrReadAllOpt.MsgCnt > 0)
                {
                    posTopView1.btnMessageNotification.Text = CurrUserLogin.CurrReadAllOpt.MsgCnt.ToString();
                    using (FrmNewPopMsg frmPop = new FrmNewPopMsg()) //有消息提示
                    {
                        frmPop.ShowDialog(this);
                    }
                }
                else
                {
                    posTopView1.btnMessageNotification.Text = "";
                }
            }
                
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        private bool checkResult(ShortCutUtil stcut, KeyEventArgs e)
        {
            // Returns false for a null shortcut or one that does not match this key event, and
            // true after dispatching a matching one.
            bool ishandled = false;
            if (stcut != null)
            {
                // isFnKeyPress is false only when the modifiers are exactly Alt, Shift or Control
                // alone; no modifier, or a combination such as Ctrl+Shift, counts as true.
                bool isFnKeyPress = e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift && e.Modifiers != Keys.Control;
                // A shortcut without a base key matches on the key value alone during a
                // function-key press. A shortcut with a base key needs its modifier to match
                // exactly along with the key value, the key code without the modifiers (Mono's
                // KeyValue carries them).
                if ((stcut.KeyValue == (int)e.KeyCode && isFnKeyPress && !stcut.IsBaseKey) || (stcut.IsBaseKey && e.Modifiers == stcut.BaseKey && stcut.KeyValue == (int)e.KeyCode))
                {
                    // For example, a shortcut with BaseKey Control and KeyValue (int)Keys.S
                    // matches Ctrl+S, while one with no base key and KeyValue (int)Keys.F5 matches
                    // F5 pressed alone.
                    ishandled = true;

                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                    {
                        // If the search panel shows and its box lacks focus outside real-time
                        // mode, the box is cleared before the shortcut runs; the password box is
                        // cleared only when the search branch did not apply.
                        if (_formMain.pnlSearchGoods.Visible && !_formMain.txtCodeSaleView.Focused && !_formMain._frmMainController.IsRealTime)
                        {
                            _formMain.txtCodeSaleView.Text = "";
                        }
                        else if (_formMain.posBottomFunction1.Visible && !_formMain.posBottomFunction1.txtPass.Focused && !_formMain._frmMainController.IsRealTime)
                        {
                            //如果快捷键打开一个页面，重置了txtCodes的内容，回到这个页面txtCodes的内容就会丢失，需要加个断判
                            _formMain.posBottomFunction1.txtPass.Text = "";
                        }
                        _formMain.ShotcutClick(stcut.Name);
                    }
                    else
                    {
                        // The fresh-edition form only gets its scan box cleared, with no panel
                        // visibility check.
                        if (!_frmNewFreshMain.txtCodeSaleView.Focused && !_frmNewFreshMain._frmMainController.IsRealTime)
                        {
                            _frmNewFreshMain.txtCodeSaleView.Text = "";
                        }
                        _frmNewFreshMain.ShotcutClick(stcut.Name);
                    }

                    // isClen is set after every matched shortcut, whichever form handled it.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.isClen = true;

                }
            }
            return ishandled;
        }

        /// <summary>
        /// 跳转到 "库存管理" 页面
        /// </summary>
        private void Switch2PageStockManage()
        {
            // Stock management is refused offline, without a cloud connection, or while the cart
            // holds any item not marked IsDel.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                WindowsControl.ShowTextWindows(this, "离线模式无法进行此操作");
                return;
            }
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                WindowsControl.ShowTextWindows(this, "云平台连接异常，暂无法操作");
                return;
            }
            if (CurrUserLogin.CurrRetailProdInfo != null && CurrUserLogin.CurrRetailProdInfo.Where(x => x.IsDel == false).Count() > 0)
            {
                WindowsControl.ShowTextWindows(this, "请清空购物车再进入库存管理");
                // The navigation highlight is reset to CurrMenuPageName, which has not changed
                // yet, so the left menu stays on the page still shown.
                SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
                return;
            }
            // PauseAi runs only once all checks pass, before the stock control is shown.
            PauseAi();
            // The control is created and added to pnlControl on the first visit only; later visits
            // reuse it with whatever state it kept.
            if (_ucStockMenuIndex == null)
            {
                _ucStockMenuIndex = new UCStockMenuIndex();
                _ucStockMenuIndex.Dock = DockStyle.Fill;
                pnlControl.Controls.Add(_ucStockMenuIndex);
            }
            PosMainChooseController.ControlView(_ucStockMenuIndex, true);
            _showState = "库存管理";
            // Unlike the card and message pages, this page sets IsNeedFresh to false.
            IsNeedFresh = false;
            CurrUserLogin.CurrMenuPageName = MenuPageNameEnum.StockManage;
        }

        /// <summary>
        /// 跳转到 "卡务" 页面
        /// </summary>
        private void Switch2PageCardManage()
        {
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                WindowsControl.ShowTextWindows(this, "离线模式无法进行此操作");
                return;
            }
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                WindowsControl.ShowTextWindows(this, "云平台连接异常，暂无法操作");
                return;
            }
            if (_frmMemManage == null)
            {
                _frmMemManage = new FrmNewMemberManage();
                _frmMemManage.Dock = DockStyle.Fill;
                pnlControl.Controls.Add(_frmMemManage);
            }
            // Every visit, not only the first, refreshes the short-key info and focuses the page
            // after ControlView shows it.
            PosMainChooseController.ControlView(_frmMemManage, true);
            _frmMemManage.RefreshBtnShortKeyInfo(); //刷新卡务页面右上角的功能
            _frmMemManage.Focus();
            _showState = "卡务";
            IsNeedFresh = true;
            CurrUserLogin.CurrMenuPageName = MenuPageNameEnum.CardManage;
        }

        /// <summary>
        /// 跳转到 "消息通知" 页面
        /// </summary>
        private void Switch2PageMsgNotice()
        {
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                WindowsControl.ShowTextWindows(this, "离线模式无法进行此操作");
                return;
            }
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                WindowsControl.ShowTextWindows(this, "云平台连接异常，暂无法操作");
                return;
            }
            // An exception here is logged and the state updates after the failing step are
            // skipped, so _showState and CurrMenuPageName can still name the previous page.
            try
            {
                _log.Debug("点击了【消息通知】按钮");
                if (_forNewMessage == null)
                {
                    _forNewMessage = new FrmNewMessage();
                    _forNewMessage.Dock = DockStyle.Fill;
                    pnlControl.Controls.Add(_forNewMessage);
                }
                PosMainChooseController.ControlView(_forNewMessage, true);
                _showState = "通知";
                IsNeedFresh = true;
                CurrUserLogin.CurrMenuPageName = MenuPageNameEnum.MsgNotice;
            }
            catch (Exception ex)
            {
                _log.Error("切换到消息通知页时发生异常", ex);
            }
        }

        /// <summary>
        /// 热键打开功能界面
        /// </summary>
        private void btnEnterGuide_Click(object sender, EventArgs e)
        {
            try
            {
                // The log text reads BtnText from sender as BtnEx, so a BtnEx sender is expected;
                // the click is forwarded unchanged to the active main form under the same
                // SaleEdition rule as shortcuts.
                _log.Debug("点击了【" + (sender as BtnEx).BtnText + "】按钮");
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                {
                    _formMain.btnEnterGuide_Click(sender, e);
                }
                else
                {
                    _frmNewFreshMain.btnEnterGuide_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + (sender as BtnEx).BtnText + "】按钮,产生错误", ex);
            }
        }

        /// <summary>
        /// 软件小化化
        /// </summary>
        private void MiniSizeClick(object sender,EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }


        /// <summary>
        /// 弹出网络连接情况浮动框
        /// </summary>
        private void WindowsNetworkConnection(object sender, EventArgs e)
        {
            // topControlView is shared with WindowsEquipmentConnection, so opening either popup
            // disposes whichever one is shown and leaves a single popup.
            if (topControlView != null)
            {
                topControlView.Dispose();
                topControlView = null;
            }
            topControlView = new NewTopControView(true, this);
            // The popup's online/offline switch calls back into SwitchAppOnline, and its starting
            // position mirrors IsOnlineMode.
            topControlView.CallBackSwitchOnline = SwitchAppOnline;
            topControlView.btnExchange.RightSelected = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode; //联网/离线开关
            // The popup sits just below the top bar, aligned with the network button's left edge;
            // null status strings fall back to fixed error text.
            topControlView.Location = new Point(posTopView1.btnNetwork.Left, posTopView1.Height);
            topControlView.labWifi.Text = CurrUserLogin.CurrReadAllOpt.ConnectConfig.WebConnect ?? "网络连接异常";
            topControlView.labYun.Text = CurrUserLogin.CurrReadAllOpt.ConnectConfig.YunConnect ?? "云服务访问异常";
            topControlView.Show(this);
        }

        /// <summary>
        /// 设置切换到联网离线状态后的操作
        /// </summary>
        private void SwitchAppOnline(bool isOnline, bool isByHand = false)
        {
            // Setting Enabled and calling Start or Stop both act on the same three timers, so the
            // check, upload and order timers end up in the same state.
            _checkWebTimer.Enabled = isOnline;
            _uploadLsDataTimer.Enabled = isOnline;
            _orderTimer.Enabled = isOnline;
            if (!isOnline)
            {
                _checkWebTimer.Stop();
                _uploadLsDataTimer.Stop();
                _orderTimer.Stop();
                // Going offline overwrites the status text and clears both connection flags before
                // refreshing the top bar, so pages guarded by IsYunConnect refuse entry until the
                // flags are set again.
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.WebConnect = "离线运行";
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.YunConnect = "云服务访问暂停";
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect = false;
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = false;
                posTopView1.RefreshNetStatus();
            }
            else
            {
                // Going online restarts the timers and refreshes the top bar with the connection
                // values as they stand; nothing here sets IsWebConnect or IsYunConnect back to
                // true.
                _checkWebTimer.Start();
                _uploadLsDataTimer.Start();
                _orderTimer.Start();
                posTopView1.RefreshNetStatus();

                // The task is started either way with LogExceptions attached, but MQTTReconnect
                // runs only for a switch made by hand.
                Task.Factory.StartNew(x =>
                {
                    if(isByHand)
                    {
                        MQTTReconnect();
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext()).LogExceptions();
            }
        }

        private void MQTTReconnect()
        {
            // The channel is read once before connecting, and that same reference decides both
            // whether MQTTConnect(true) runs and whether tables are refreshed, so a refresh
            // follows only a pass that attempted a reconnect.
            var messageChannel = PosMainChooseController.GetMessageChannel();
            if(messageChannel == null || !messageChannel.IsConnected)
            {
                PosMainChooseController.MQTTConnect(true);
            }

            // The table refresh also needs the table feature launched, scan ordering on and a
            // table view already created.
            if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder)
            {
                if (_tableMain != null && (messageChannel == null || !messageChannel.IsConnected))
                {
                    Action act = () =>
                    {
                        // Only tables with IsDelete false are passed, and BeginInvoke starts the
                        // delegate so this method returns without waiting for the refresh.
                        _tableMain.RefreshTable(CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.IsDelete == false));
                    };
                    act.BeginInvoke(null, act);
                }
            }
        }

        /// <summary>
        /// 弹出外场设备连接情况浮动框
        /// </summary>
        private void WindowsEquipmentConnection(object sender, EventArgs e)
        {
            if (topControlView != null)
            {
                topControlView.Dispose();
                topControlView = null;
            }
            // Unlike the network popup, this one is built with false and no owner, has no switch
            // callback, and shows only the scale status in labWifi with labYun blank.
            topControlView = new NewTopControView(false, null);
            topControlView.Location = new Point(posTopView1.btnEquipment.Left, posTopView1.Height);
            topControlView.labWifi.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleConnection ? "秤体连接成功" : "秤体连接失败";
            topControlView.labYun.Text = "";
            topControlView.Show(this);
        }

        /// <summary>
        /// 续费按钮事件
        /// </summary>
        private void Renew()
        {
            // Renewal is refused offline with a text window; without a cloud connection a confirm
            // dialog shows the message instead.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                WindowsControl.ShowTextWindows(this, "离线模式无法进行此操作");
                return;
            }
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string text = "服务器连接异常，请稍后再试";
                using (FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false))
                {
                    frm.SetInit(text, false, false);
                    frm.ShowDialog(this);
                    frm.Dispose();
                }
                return;
            }
            // On OK the activation form's Tag carries the validity string, and the fixed sentinel
            // compared below is treated as no expiry and stored as 永久有效.
            var activeProductForm = new NewActivateProduct();
            DialogResult dialog = activeProductForm.ShowDialog(this);
            // Only OK and No are handled; any other result from the activation form returns
            // silently.
            if (dialog == DialogResult.OK)
            {
                string validity = activeProductForm.Tag.ToString();
                if ("1900-01-01 00:00:00" == validity)
                {
                    string text = "续费成功！永久有效";
                    using (FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false))
                    {
                        frm.SetInit(text, false, false);
                        frm.ShowDialog(this);
                    }
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.Validity = "永久有效";
                }
                else
                {
                    string text = "续费成功！有效期至"+ validity;
                    using (FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false))
                    {
                        frm.SetInit(text, false, false);
                        frm.ShowDialog(this);
                    }
                    // The dialog shows the raw validity string, but Validity is updated only when
                    // it parses as a date, reformatted to yyyy-MM-dd with the time dropped; an
                    // unparseable value keeps the old Validity.
                    if (DateTime.TryParse(validity, out DateTime d))
                    {
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.Validity = d.ToString("yyyy-MM-dd");
                    }
                }
                 
                // After either success message, this form's DialogResult is set to OK.
                this.DialogResult = DialogResult.OK;
            }
            else if (dialog == DialogResult.No)
            {
                using (FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false))
                {
                    // On DialogResult.No the form's Tag holds the message to show.
                    frm.SetInit(activeProductForm.Tag.ToString(), false, false);
                    frm.ShowDialog(this);
                    frm.Dispose();
                }
            }
        }


        /// <summary>
        /// 跳转页面（菜单：销售报表、日结报表、畅销、退货、赠送、支付方式、收银员班次、卡注销、会员储值）
        /// </summary>
        private void Switch2PageReports(MenuPageNameEnum nameEnum)
        {
            //权限验证
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.baobiao, true, null))
            {
                // Every report needs the baobiao cashier right; without it nothing opens.
                WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
                return;
            }

            // text only names the report for the error log; exceptions from any report window are
            // logged at Debug level and swallowed.
            string text = string.Empty;
            try
            {
                // The daily settlement report uses its own form, on which SetDataSource is called
                // before showing; every other report shares NewFrmReportData, whose Tag selects
                // the report.
                if (nameEnum == MenuPageNameEnum.DailySettlementReport) //日结报表
                {
                    text = "日结报表";
                    using (var frm = new NewFrmDailySettlement())//日结打印
                    {
                        frm.SetDataSource();
                        frm.ShowDialog(this);
                    }
                }
                else
                {
                    using (var frm = new NewFrmReportData()) //统一弹窗
                    {
                        switch (nameEnum)
                        {
                            case MenuPageNameEnum.BestsellingReport: //畅销
                                text = "畅销报表";
                                // When Business is 2, the bestselling and gift entries open
                                // different reports, chosen by the Tag strings 销售报表 and 收款员报表.
                                if (CurrUserLogin.Business == "2")
                                {
                                    frm.Tag = "销售报表";
                                }
                                else
                                {
                                    frm.Tag = "changxiao";
                                }
                                break;
                            case MenuPageNameEnum.ReturnStatistics: //退货统计
                                text = "退货统计";
                                frm.Tag = "tuicai";
                                break;
                            case MenuPageNameEnum.GiftStatistics: //赠送统计
                                text = "赠送统计";
                                if (CurrUserLogin.Business == "2")
                                {
                                    frm.Tag = "收款员报表";
                                }
                                else
                                {
                                    frm.Tag = "zengsong";
                                }
                                break;
                            case MenuPageNameEnum.PaymentStatistics: //支付方式统计
                                text = "支付方式统计";
                                frm.Tag = "zhifu";
                                break;
                            case MenuPageNameEnum.ShiftReport: //收银员班次报表
                                text = "收银员班次报表";
                                frm.Tag = "收银员班次统计";
                                break;
                            case MenuPageNameEnum.CardCancelStatistics: //卡注销统计
                                text = "卡注销统计";
                                frm.Tag = "zhuxiao";
                                break;
                            case MenuPageNameEnum.CardStoreStatistics: //会员储值统计
                                text = "会员储值统计";
                                frm.Tag = "chuzhi";
                                break;
                        }
                        // An enum value with no case still opens the shared form, with Tag unset
                        // and text empty.
                        frm.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Debug("点击了" + text + "出错：" + ex);
            }

        }

    }
}
