/*
 * ProcessScanInput takes a scanned string together with the key event that ended it, and routes
 * both through one of two screens: _formMain when SaleEdition is 0 and _formMain exists, otherwise
 * _frmNewFreshMain. It works in two passes on the chosen screen. First it appends the scan text to
 * whichever code box is visible and not focused, then moves focus. Second it tries the configured
 * shortcuts, returning early on several matches, and then handles navigation, Enter, alphanumeric
 * and Escape keys, where Enter submits the pending code through _frmMainController.CodeSaleClick
 * and clears the boxes. WndProc flags a session end, and Dispose releases the designer components.
 */
using System;
using System.Windows.Forms;
using log4net;

namespace belbebex.wpos.App.POS.POSMain
{
    /// <summary>
    ///     前台切换弹出form
    /// </summary>
    public sealed partial class NewFrmMainChoose : Form
    {
        #region 条码录入
        /// <summary>
        ///     条码录入
        /// </summary>
        /// <param name="scanData">扫描数据</param>
        /// <param name="e"></param>
        private void ProcessScanInput(string scanData, KeyEventArgs e)
        {
            // Logs the raw scan text before any routing, so the log shows what arrived even when a
            // shortcut later ends the method early.
            _log.Debug("录入结果：" + scanData);

            // This test is repeated at the start of the second pass and must stay identical;
            // otherwise text would be appended on one screen and keys handled on the other. When
            // _formMain is null, the fresh screen is used even with SaleEdition 0.
            if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
            {
                //如果是搜索商品页面
                if (_formMain.pnlSearchGoods.Visible && !_formMain.txtCodeSaleView.Focused &&
                    !_formMain._frmMainController.IsRealTime)
                {
                    // Text is appended only when the box lacks focus; a focused box already
                    // receives typed input itself. Successive calls accumulate, so two scans of
                    // "12" and "34" leave "1234" until Enter submits and clears it.
                    _formMain.txtCodeSaleView.Text += scanData;

                    // IsExpend picks which product grid takes focus: newCommodity1 when true,
                    // newRetailstProdView1 when false. The same switch is used for the navigation
                    // keys further down.
                    if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend)
                    {
                        _formMain.newCommodity1.ProdGridView.Focus();
                    }
                    else
                    {
                        _formMain.newRetailstProdView1.Focus();
                    }
                }
                else if (_formMain.posBottomFunction1.Visible && !_formMain.posBottomFunction1.txtPass.Focused &&
                    !_formMain._frmMainController.IsRealTime)
                {
                    // When the search panel is hidden, the bottom function panel's txtPass serves
                    // as the code box, with the same not-focused and not-real-time rule.
                    _formMain.posBottomFunction1.txtPass.Text += scanData;

                    // There is no else here, so with IsExpend false focus stays where it was after
                    // appending to txtPass.
                    if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend)
                    {
                        _formMain.newCommodity1.ProdGridView.Focus();
                    }
                }
                else if(_formMain._frmMainController.IsRealTime)
                {
                    // In real-time mode nothing is appended. Focus moves to the search keyboard
                    // box, whose text the Enter and alphanumeric branches below read.
                    _formMain.keyBoardAllSearch.txtCode.Focus();
                }
            }
            else
            {
                // The fresh screen has a single code box, so there is no panel choice. Its text is
                // cleared again by each page-switching shortcut below under this same condition.
                if (!_frmNewFreshMain.txtCodeSaleView.Focused && !_frmNewFreshMain._frmMainController.IsRealTime)
                {
                    _frmNewFreshMain.txtCodeSaleView.Text += scanData;

                    _frmNewFreshMain.newRetailstProdView1.Focus();
                }
                else if (_frmNewFreshMain._frmMainController.IsRealTime)
                {
                    // Real-time mode on the fresh screen only focuses the on-screen keyboard box,
                    // as on the other screen.
                    _frmNewFreshMain.keyBoardAll.txtCode.Focus();
                }
            }


            // Second pass: shortcut matching, then key handling, on the same screen chosen at the
            // first test.
            if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
            {
                // isYes gates the whole shortcut block. Any of the checks below can turn it off,
                // and none turns it back on.
                var isYes = true;
                // Shortcuts are skipped while either on-screen keyboard is visible. The key then
                // goes straight to the key handling below.
                if (_formMain.keyBoardAllSearch.Visible == false &&
                    _formMain.newCommodity1.keyBoardAll1.Visible == false)
                {
                    //防止按caps Lock键
                    if (e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift && e.Modifiers != Keys.Control &&
                        e.KeyValue >= 65 && e.KeyValue <= 90 && Components.ShortCutList.CapsLockStatus)
                    {
                        // With Caps Lock on, an unmodified letter such as A (KeyValue 65) blocks
                        // shortcuts. Shift+A still passes, because the modifier test compares
                        // Modifiers for equality.
                        isYes = false;
                    }

                    //判断是否关闭快捷键
                    if (!Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.UseQuickKey)
                    {
                        // UseQuickKey false disables every shortcut below, whatever the key.
                        isYes = false;
                    }

                    if (isYes)
                    {
                        // IsLaunchTable true skips all shortcut matching but still lets the key
                        // handling below run.
                        if (!Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            // HotKeyHandler.Invoke gets the first chance at the key. A true result
                            // ends processing, so none of the checkResult calls or key handling
                            // runs.
                            if (Components.Handlers.HotKeyHandler.Invoke(e, isYes))
                            {
                                return;
                            }

                            // A barcodedownload match runs BarcodeScaleIssue and returns, skipping
                            // the remaining shortcuts and key handling.
                            if (Components.Handlers.HotKeyHandler.VerifyKey("barcodedownload", e))
                            {
                                BarcodeScaleIssue();
                                return;
                            }

                            //会员录入
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("dianjiluruhuiyuan"), e);

                            // Each checkResult call runs regardless of the earlier ones' results.
                            // Only the jiezhang result is inspected, so one key may trigger more
                            // than one configured action.
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("qingkong"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("guadanqudan"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("qudan"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("maluru"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("UnCodeGood"), e);

                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("LastPrint"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("AreaQryStock"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("TGCheck"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("MZKQry"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("VipLogOut"), e);
                            // Only a jiezhang match marks the event handled. The method still
                            // continues into the remaining checks and the key handling.
                            if (checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("jiezhang"), e))
                            {
                                e.Handled = true;
                            }
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("tuihuo"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("kaiqianxiang"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("zhengdanbeizhu"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("ShouQuan"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("DianHuaWaiMai"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("LuRuXuHao"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("DaoGouYuan"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("KouWei"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("KuaiSuJianDang"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("GuiGe"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("caipinzengsong"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("danpinzhekou"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("gaijia"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("luruxiugaishuliang"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("diancanshuliangjia"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("diancanshuliangjian"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("caipinshanchu"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("huiyuantuika"), e);
                        }
                    }
                }


                // Key handling excludes Alt and Control as the sole modifier and exactly F1.
                // Because KeyData includes modifiers, Shift+F1 still enters this block while plain
                // F1 does not.
                if (e.Modifiers != Keys.Alt && e.KeyData != Keys.F1 && e.Modifiers != Keys.Control)
                {
                    // 65 to 90 are the key codes of A to Z.
                    var bo = e.KeyValue >= 65 && e.KeyValue <= 90;
                    // This adds 190 (period), 110 (numpad decimal), 8 (Backspace), 48 to 57
                    // (top-row digits) and 96 to 105 (numpad digits) to the letters. For example,
                    // numpad 7 is 103 and sets bo.
                    bo = bo || e.KeyValue == 190 || e.KeyValue == 110 || e.KeyValue == 8 ||
                         (e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105);
                    //下一个
                    if (e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    {
                        // Page Up, Page Down and the arrow keys only move focus into the product
                        // grid chosen by IsExpend, so the grid can handle paging itself.
                        if (!Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend)
                        {
                            _formMain.newRetailstProdView1.ProdGridView.Focus();
                        }
                        else
                        {
                            _formMain.newCommodity1.ProdGridView.Focus();
                        }
                    }
                    //按回车键
                    else if (e.KeyCode == Keys.Return)
                    {
                        // Enter tries four sources in order, and only the first non-empty one is
                        // submitted: the search panel box, the function panel txtPass, the
                        // newCommodity1 keyboard box, then the real-time search box.
                        if (_formMain.pnlSearchGoods.Visible && !_formMain._frmMainController.IsRealTime &&
                            _formMain.txtCodeSaleView.Text != "")
                        {
                            _log.Debug("_formMain.txtCodeSaleView.Text：" + _formMain.txtCodeSaleView.Text);
                            // The search panel text is submitted untrimmed, unlike the txtPass and
                            // keyboard branches, which trim first.
                            _formMain._frmMainController.CodeSaleClick(_formMain.txtCodeSaleView.Text);

                            // All three code boxes are cleared after submitting, so leftover text
                            // in another box is not submitted by a later Enter.
                            _formMain.keyBoardAllSearch.txtCode.Text = "";
                            _formMain.txtCodeSaleView.Text = "";
                            _formMain.newCommodity1.keyBoardAll1.txtCode.Text = "";
                        }
                        else if (_formMain.pnlFunction.Visible && !_formMain._frmMainController.IsRealTime &&
                                 !string.IsNullOrEmpty(_formMain.posBottomFunction1.txtPass.Text))
                        {
                            _log.Debug("_formMain.posBottomFunction1.txtPass.Text.Trim()：" + _formMain.posBottomFunction1.txtPass.Text.Trim());
                            // txtPass is trimmed before submitting, so a scan ending in spaces
                            // still reaches CodeSaleClick as the bare code.
                            _formMain._frmMainController.CodeSaleClick(_formMain.posBottomFunction1.txtPass.Text.Trim());

                            _formMain.keyBoardAllSearch.txtCode.Text = "";
                            _formMain.posBottomFunction1.txtPass.Text = "";
                            _formMain.newCommodity1.keyBoardAll1.txtCode.Text = "";
                        }
                        else if (_formMain.newCommodity1.keyBoardAll1.txtCode.Text != "")
                        {
                            _log.Debug("_formMain.newCommodity1.keyBoardAll1.txtCode.Text：" + _formMain.newCommodity1.keyBoardAll1.txtCode.Text);
                            // The keyboard text is copied into keyBoardAllSearch first, and the
                            // submission reads it back from there trimmed.
                            _formMain.keyBoardAllSearch.txtCode.Text = _formMain.newCommodity1.keyBoardAll1.txtCode.Text;
                            _formMain._frmMainController.CodeSaleClick(_formMain.keyBoardAllSearch.txtCode.Text.Trim());

                            _formMain.keyBoardAllSearch.txtCode.Text = "";
                            // Only the box of the visible panel is cleared here: the search box
                            // when pnlSearchGoods is shown, otherwise txtPass.
                            if (_formMain.pnlSearchGoods.Visible)
                            {
                                _formMain.txtCodeSaleView.Text = "";
                            }
                            else
                            {
                                _formMain.posBottomFunction1.txtPass.Text = "";
                            }
                            _formMain.newCommodity1.keyBoardAll1.txtCode.Text = "";
                        }
                        else if (_formMain._frmMainController.IsRealTime && _formMain.keyBoardAllSearch.txtCode.Text != "")
                        {
                            // Reached only when real-time mode is on and the search keyboard box
                            // holds text.
                            var barcodeInput = _formMain.keyBoardAllSearch.txtCode.Text;
                            if (string.IsNullOrEmpty(barcodeInput))
                            {
                                _formMain.ClearGoodsBody();
                            }
                            else
                            {
                                // Submits the search keyboard text as typed, without trimming.
                                _formMain._frmMainController.CodeSaleClick(barcodeInput);
                            }
                            _formMain.keyBoardAllSearch.txtCode.Text = "";
                            if (_formMain.pnlSearchGoods.Visible)
                            {
                                _formMain.txtCodeSaleView.Text = "";
                            }
                            else
                            {
                                _formMain.posBottomFunction1.txtPass.Text = "";
                            }
                            // Focus returns to the search keyboard box, so the next real-time
                            // entry lands there.
                            _formMain.keyBoardAllSearch.txtCode.Focus();
                        }
                    }
                    //按字母数字键
                    else if (bo)
                    {
                        // Outside real-time mode, alphanumeric keys do nothing in this block,
                        // because the text was already appended in the first pass.
                        if (_formMain._frmMainController.IsRealTime)
                        {
                            _log.Info("正常实时检索");
                            if (string.IsNullOrEmpty(scanData))
                            {
                                _formMain.ClearGoodsBody();
                            }
                            else
                            {
                                // The second argument is the button grid's row count times its
                                // column count. A 4 by 5 grid passes 20. The result list is handed
                                // to SendResultOfCurrGoods.
                                var list = _tradeProdBc.GetGoodsByCode(_formMain.keyBoardAllSearch.txtCode.Text, _formMain.newClassification1.RowCountBtnGoods * _formMain.newClassification1.ColCountBtnGoods, true, false);
                                _formMain.SendResultOfCurrGoods(list, false);
                            }

                            _formMain.keyBoardAllSearch.txtCode.Focus();
                            // Clears txtPass after a real-time lookup, so any text appended there
                            // is not later submitted by Enter.
                            _formMain.posBottomFunction1.txtPass.Text = "";
                        }
                    }
                    else
                    {
                        // Escape acts only when the search keyboard is visible, and then returns.
                        // Any other key that is not navigation, Enter or alphanumeric is ignored.
                        if (e.KeyCode == Keys.Escape)
                        {
                            if (_formMain.keyBoardAllSearch.Visible)
                            {
                                _formMain.btnCancelClick(null, false);
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                // Fresh screen: the same gating as the other screen, but with a single on-screen
                // keyboard to check.
                var isYes = true;
                // Shortcut matching is skipped while the on-screen keyboard is visible.
                if (_frmNewFreshMain.keyBoardAll.Visible == false)
                {
                    //防止按caps Lock键
                    if (e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift && e.Modifiers != Keys.Control &&
                        e.KeyValue >= 65 && e.KeyValue <= 90 && Components.ShortCutList.CapsLockStatus)
                    {
                        // Caps Lock with an unmodified letter blocks shortcuts, as on the other
                        // screen.
                        isYes = false;
                    }

                    //判断是否关闭快捷键
                    if (!Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.UseQuickKey)
                    {
                        isYes = false;
                    }

                    if (isYes)
                    {

                        // isYes1 is true unless exactly one of Alt, Shift or Control is held.
                        // Ctrl+Shift combined compares unequal to each, so it counts as unmodified
                        // here.
                        var isYes1 = e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift && e.Modifiers != Keys.Control;


                        if (!Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            var scu = Components.PosTrade.CurrUserLogin.GetShortCutByName("qiehuanshouyin");
                            // There are two ways to match. A shortcut without a base key must be
                            // pressed with no modifier. A shortcut with a base key must use
                            // exactly that modifier plus the same key value. The key value is the
                            // key code without the modifiers (Mono's KeyValue carries them).
                            if ((scu.KeyValue == (int)e.KeyCode && isYes1 && !scu.IsBaseKey) || (scu.IsBaseKey && e.Modifiers == scu.BaseKey && scu.KeyValue == (int)e.KeyCode))
                            {
                                // On a match the screen switches to cashiering. The scan text
                                // appended in the first pass is then cleared under the same
                                // condition that appended it, and the method returns. Each page
                                // shortcut below repeats this clear-and-return step.
                                Switch2PageCashiering(pos.constant.MenuPageNameEnum.Cashiering, false);
                                if (!_frmNewFreshMain.txtCodeSaleView.Focused && !_frmNewFreshMain._frmMainController.IsRealTime)
                                {
                                    _frmNewFreshMain.txtCodeSaleView.Text = "";
                                }
                                return;
                            }

                            // The shortcuts are tested in a fixed order. The first match that
                            // VerifyKey reports wins, and later ones are not tested.
                            if (Components.Handlers.HotKeyHandler.VerifyKey("suoping", e))
                            {
                                LockScreen();
                                if (!_frmNewFreshMain.txtCodeSaleView.Focused && !_frmNewFreshMain._frmMainController.IsRealTime)
                                {
                                    _frmNewFreshMain.txtCodeSaleView.Text = "";
                                }
                                return;
                            }

                            if (Components.Handlers.HotKeyHandler.VerifyKey("jiaoban", e))
                            {
                                OpenHandOver();
                                if (!_frmNewFreshMain.txtCodeSaleView.Focused && !_frmNewFreshMain._frmMainController.IsRealTime)
                                {
                                    _frmNewFreshMain.txtCodeSaleView.Text = "";
                                }
                                return;
                            }

                            if (Components.Handlers.HotKeyHandler.VerifyKey("qiehuandaodingdan", e))
                            {
                                // The order button's click handler is called directly, with this
                                // form as sender and empty event arguments.
                                btnOrder_Click(this, EventArgs.Empty);
                                if (!_frmNewFreshMain.txtCodeSaleView.Focused && !_frmNewFreshMain._frmMainController.IsRealTime)
                                {
                                    _frmNewFreshMain.txtCodeSaleView.Text = "";
                                }
                                return;
                            }

                            if (Components.Handlers.HotKeyHandler.VerifyKey("qiehuanzhizhangdan", e))
                            {
                                // Switches to the bill page with -1 as its argument, then clears
                                // the appended scan text and returns.
                                Switch2PageBill(-1);
                                if (!_frmNewFreshMain.txtCodeSaleView.Focused && !_frmNewFreshMain._frmMainController.IsRealTime)
                                {
                                    _frmNewFreshMain.txtCodeSaleView.Text = "";
                                }
                                return;
                            }

                            if (Components.Handlers.HotKeyHandler.VerifyKey("qiehuanzhishezhi", e))
                            {
                                Switch2PageSetting();
                                if (!_frmNewFreshMain.txtCodeSaleView.Focused && !_frmNewFreshMain._frmMainController.IsRealTime)
                                {
                                    _frmNewFreshMain.txtCodeSaleView.Text = "";
                                }
                                return;
                            }

                            if (Components.Handlers.HotKeyHandler.VerifyKey("qiehuanzhibaobiao", e))
                            {
                                Switch2PageReports();
                                if (!_frmNewFreshMain.txtCodeSaleView.Focused && !_frmNewFreshMain._frmMainController.IsRealTime)
                                {
                                    _frmNewFreshMain.txtCodeSaleView.Text = "";
                                }
                                return;
                            }

                            if (Components.Handlers.HotKeyHandler.VerifyKey("qiehuanzhiguqing", e))
                            {
                                Switch2PageSellClear();
                                if (!_frmNewFreshMain.txtCodeSaleView.Focused && !_frmNewFreshMain._frmMainController.IsRealTime)
                                {
                                    _frmNewFreshMain.txtCodeSaleView.Text = "";
                                }
                                return;
                            }

                            if (Components.Handlers.HotKeyHandler.VerifyKey("pricetagprint", e))
                            {
                                Switch2PagePriceTagPrint();
                                if (!_frmNewFreshMain.txtCodeSaleView.Focused && !_frmNewFreshMain._frmMainController.IsRealTime)
                                {
                                    _frmNewFreshMain.txtCodeSaleView.Text = "";
                                }
                                return;
                            }

                            // The card management shortcut is tested only when isManagement is 1.
                            // With any other value, the key falls through to the later shortcuts.
                            if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement == 1 && Components.Handlers.HotKeyHandler.VerifyKey("qiehuandaokawu", e))
                            {
                                Switch2PageCardManage();
                                if (!_frmNewFreshMain.txtCodeSaleView.Focused && !_frmNewFreshMain._frmMainController.IsRealTime)
                                {
                                    _frmNewFreshMain.txtCodeSaleView.Text = "";
                                }
                                return;
                            }

                            // A shujugengxin match runs DataSync, then clears the appended scan
                            // text and returns.
                            if (Components.Handlers.HotKeyHandler.VerifyKey("shujugengxin", e))
                            {
                                DataSync();
                                if (!_frmNewFreshMain.txtCodeSaleView.Focused && !_frmNewFreshMain._frmMainController.IsRealTime)
                                {
                                    _frmNewFreshMain.txtCodeSaleView.Text = "";
                                }
                                return;
                            }

                            if (Components.Handlers.HotKeyHandler.VerifyKey("barcodedownload", e))
                            {
                                BarcodeScaleIssue();
                                if (!_frmNewFreshMain.txtCodeSaleView.Focused && !_frmNewFreshMain._frmMainController.IsRealTime)
                                {
                                    _frmNewFreshMain.txtCodeSaleView.Text = "";
                                }
                                return;
                            }

                            // Plain F1 opens the shortcut list modally, owned by this form.
                            // ShowDialog blocks, so RefreshBtnShortKeyInfo runs only after the
                            // dialog closes.
                            if (e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift && e.Modifiers != Keys.Control &&
                                e.KeyCode == Keys.F1)
                            {
                                var frmShortcut = new Components.PosMain.NewFrmShortcutKeys();
                                frmShortcut.ShowDialog(this);
                                RefreshBtnShortKeyInfo();
                                return;
                            }


                            // The two quick-payment shortcuts are checked only on this screen,
                            // before the shared list that mirrors the other screen.
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("kuaijiezhifu1"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("kuaijiezhifu2"), e);



                            //会员录入
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("dianjiluruhuiyuan"), e);

                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("qingkong"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("guadanqudan"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("qudan"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("maluru"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("UnCodeGood"), e);

                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("LastPrint"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("AreaQryStock"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("TGCheck"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("MZKQry"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("VipLogOut"), e);
                            // As on the other screen, only a jiezhang match sets Handled, and
                            // processing continues.
                            if (checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("jiezhang"), e))
                            {
                                e.Handled = true;
                            }
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("tuihuo"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("kaiqianxiang"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("zhengdanbeizhu"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("ShouQuan"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("DianHuaWaiMai"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("LuRuXuHao"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("DaoGouYuan"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("KouWei"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("KuaiSuJianDang"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("GuiGe"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("caipinzengsong"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("danpinzhekou"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("gaijia"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("luruxiugaishuliang"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("diancanshuliangjia"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("diancanshuliangjian"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("caipinshanchu"), e);
                            checkResult(Components.PosTrade.CurrUserLogin.GetShortCutByName("huiyuantuika"), e);
                        }
                    }
                }
                // The same modifier and F1 exclusions as on the other screen guard the key
                // handling.
                if (e.Modifiers != Keys.Alt && e.KeyData != Keys.F1 && e.Modifiers != Keys.Control)
                {
                    // Letters count as input only when IsAidSale is on. With it off, A (65) is not
                    // in bo, falls to the final else where only Escape acts, and does nothing.
                    var bo = ((e.KeyValue >= 65 && e.KeyValue <= 90) &&
                              Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAidSale);
                    // Digits, numpad digits, period, numpad decimal and Backspace count as input
                    // regardless of IsAidSale.
                    bo = bo || e.KeyValue == 190 || e.KeyValue == 110 || e.KeyValue == 8 ||
                         (e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105);
                    //下一个
                    if (e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    {

                        // There is only one product grid here, so navigation keys always focus
                        // newRetailstProdView1.
                        _frmNewFreshMain.newRetailstProdView1.ProdGridView.Focus();

                    }
                    //按回车键
                    else if (e.KeyCode == Keys.Return)
                    {
                        // Outside real-time mode, Enter submits the trimmed code box text, then
                        // clears both boxes.
                        if (!_frmNewFreshMain._frmMainController.IsRealTime && _frmNewFreshMain.txtCodeSaleView.Text != "")
                        {
                            _log.Debug("_frmNewFreshMain.txtCodeSaleView.Text：" + _frmNewFreshMain.txtCodeSaleView.Text);
                            _frmNewFreshMain._frmMainController.CodeSaleClick(_frmNewFreshMain.txtCodeSaleView.Text.Trim());

                            _frmNewFreshMain.txtCodeSaleView.Text = "";
                            _frmNewFreshMain.keyBoardAll.txtCode.Text = "";
                        }
                        else if (_frmNewFreshMain._frmMainController.IsRealTime && _frmNewFreshMain.keyBoardAll.txtCode.Text != "")
                        {
                            // Reached only when real-time mode is on and the keyboard box holds
                            // text. That text is submitted untrimmed.
                            var barcodeInput = _frmNewFreshMain.keyBoardAll.txtCode.Text;
                            if (string.IsNullOrEmpty(barcodeInput))
                            {
                                _frmNewFreshMain.ClearGoodsBody();
                            }
                            else
                            {
                                _frmNewFreshMain._frmMainController.CodeSaleClick(barcodeInput);
                            }
                            _frmNewFreshMain.keyBoardAll.txtCode.Text = "";
                            _frmNewFreshMain.txtCodeSaleView.Text = "";
                            // Focus returns to the keyboard box for the next real-time entry.
                            _frmNewFreshMain.keyBoardAll.txtCode.Focus();
                        }
                    }
                    //按字母数字键
                    else if (bo)
                    {
                        // As on the other screen, alphanumeric keys act here only in real-time
                        // mode.
                        if (_frmNewFreshMain._frmMainController.IsRealTime)
                        {
                            // Here emptiness is judged from the keyboard box itself. An empty box
                            // clears the goods body instead of querying.
                            if (string.IsNullOrEmpty(_frmNewFreshMain.keyBoardAll.txtCode.Text))
                            {
                                _frmNewFreshMain.ClearGoodsBody();
                            }
                            else
                            {
                                // The result size is columns times rows of the button grid, the
                                // same product as on the other screen. A 5 by 4 grid passes 20.
                                var list = _tradeProdBc.GetGoodsByCode(_frmNewFreshMain.keyBoardAll.txtCode.Text, _frmNewFreshMain.newClassification1.ColCountBtnGoods * _frmNewFreshMain.newClassification1.RowCountBtnGoods, true, false);
                                _frmNewFreshMain.SendResultOfCurrGoods(list, false);
                            }
                            _frmNewFreshMain.keyBoardAll.txtCode.Focus();
                        }
                    }

                    else
                    {
                        if (e.KeyCode == Keys.Escape)
                        {
                            if (_frmNewFreshMain.keyBoardAll.Visible)
                            {
                                // Escape cancels the visible keyboard. There is no return, but
                                // nothing follows in the method, so the effect matches the other
                                // screen's Escape handling.
                                _frmNewFreshMain.BtnCancelClick(null, false);
                            }
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        ///     WindowProc方法
        /// </summary>
        /// <param name="m">Message对象</param>
        protected override void WndProc(ref Message m)
        {
            // WM_QUERYENDSESSION is the Windows message sent when the session is about to end. The
            // flag is set before the message reaches the base handler.
            if (m.Msg == WM_QUERYENDSESSION)
            {
                // The message's lParam is logged in hex, padded to at least four digits.
                _log.Info(string.Format("WM_QUERYENDSESSION lParam=0x{0:x4}", m.LParam.ToInt64()));
                _systemShutdown = true;
            }
            // The base handler must still run for every message, including this one, or the form
            // stops getting default message processing.
            base.WndProc(ref m);
        }

        /// <summary>
        ///     释放窗口
        /// </summary>
        /// <param name="disposing">布尔值</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components are released only on an explicit dispose. The base Dispose
            // runs afterwards in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
