/*
 * Static helpers for the POS client: initial letters for characters via their GB2312 codes, phone
 * masking, directory pruning, and database bookkeeping for change-slip printing and for orders
 * awaiting delivery. Also shows modal messages from worker threads and switches the active menu
 * automatically. The four order-table helpers each open their own CashierDataContext under
 * ReadAllOpt._dbLock, and they log and swallow exceptions instead of throwing. InsertPosOrderAlert
 * stores the latest value of a change, and ComparePosOrderAlert later reads it to decide whether
 * to print again. CheckMenuTimeAndChange serialises on ReadAllOpt._menuLock and publishes its
 * decision through flags on CurrUserLogin's AutoUpdateModelInfo.
 */
using log4net;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace belbebex.wpos.App.Common.PosPublic
{
    public static class PosFuncPub
    {
        #region 变量定义

        private static readonly ILog _log = LogManager.GetLogger(typeof(PosFuncPub));

        /// <summary>
        /// 获取首字母对比数组
        /// </summary>
        private static readonly string[] FirstLetters = { "A", "B", "C", "D", "E", "F", "G", "H", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "W", "X", "Y", "Z" };

        /// <summary>
        /// 对比数组
        /// </summary>
        private static readonly int[] FirstLetterStarts = { 0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1 };

        /// <summary>
        /// 获取首字母结尾
        /// </summary>
        private static readonly int FirstLetterEnd = 55289;

        #endregion

        /// <summary>
        /// 获取输入字符的首字母
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public static string GetFirstLetter(char ch)
        {
            // ASCII letters and digits skip the code lookup and come back upper-cased;
            // GetFirstLetters lowers them again afterwards.
            if (ch >= 'a' && ch <= 'z' || ch >= 'A' && ch <= 'Z' || ch >= '0' && ch <= '9')
            {
                return ch.ToString().ToUpper();
            }

            // A character GB2312 cannot encode becomes a single replacement byte, so the length
            // check below returns it unchanged, as it does for any other one-byte result.
            byte[] bytes = Encoding.GetEncoding("GB2312").GetBytes(ch.ToString());
            if (bytes.Length < 2) return ch.ToString();
            // Joining the two bytes big-endian gives one number comparable with FirstLetterStarts,
            // which is sorted ascending and parallel to FirstLetters (23 entries each).
            int chInt = (bytes[0] << 8) + bytes[1];

            //如果没有在这个区域内，就直接返回字符
            if (chInt < FirstLetterStarts[0] || chInt > FirstLetterEnd) return ch.ToString();

            // Linear scan for the half-open range from start i up to start i+1; a code of 0xB0C4,
            // for example, is at least FirstLetterStarts[0] and below [1], so "A" is returned.
            for (int i = 0; i < FirstLetterStarts.Length - 1; i++)
            {
                if (chInt >= FirstLetterStarts[i] && chInt < FirstLetterStarts[i + 1])
                    return FirstLetters[i];
            }

            // Codes from the last start value up to FirstLetterEnd fall through the loop and map
            // to the final letter, "Z".
            return FirstLetters[FirstLetters.Length - 1];
        }

        /// <summary>
        /// 获取输入字符的首字母
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetFirstLetters(string str)
        {
            // Both null and "" give an empty string.
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }

            var sb = new StringBuilder();

            string strUpper = str;
            // Each input character contributes exactly one output character, so the result has the
            // same length as the input.
            foreach (char t in strUpper)
            {
                sb.Append(GetFirstLetter(t));
            }

            // The whole result is lower-cased, so "A1" gives "a1"; characters left unmapped pass
            // through, lower-cased if they have a case.
            return sb.ToString().ToLower();
        }

        /// <summary>
        /// 获取脱敏后的手机号
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static string GetVipEncryptPhone(string phone)
        {
            try
            {
                // The lookbehind needs three digits before and the lookahead four after the greedy
                // run, so "12345678901" becomes "123****8901"; fewer than eight consecutive digits
                // match nothing and the input is returned as is.
                return string.IsNullOrEmpty(phone) ? "" : new Regex("(?<=[0-9]{3})\\d+(?=[0-9]{4})+").Replace(phone, "****");
            }
            catch
            {
                // Any regex failure returns the input unmasked.
                return phone;
            }
        }

        /// <summary>
        /// 删除指定目录下的所有文件，保留指定的文件，文件名只包含名称和扩展名
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <param name="filesToKeep"></param>
        public static void DeleteAllFilesExcept(string directoryPath, params string[] filesToKeep)
        {
            // Only files directly in this directory are examined; subdirectories and their
            // contents are left alone.
            var directory = new DirectoryInfo(directoryPath);
            // A missing directory is a silent no-op.
            if (!directory.Exists)
            {
                return;
            }

            foreach (FileInfo file in directory.GetFiles())
            {
                bool keep = false;
                foreach (string fileName in filesToKeep)
                {
                    // Bare file names are compared case-insensitively; when no names are passed,
                    // every file is deleted.
                    if (file.Name.Equals(fileName, StringComparison.OrdinalIgnoreCase))
                    {
                        keep = true;
                        break;
                    }
                }

                if (!keep)
                {
                    try
                    {
                        // A failed delete is only logged and the loop goes on, so the method
                        // returns normally even if files remain.
                        file.Delete();
                    }
                    catch (Exception ex)
                    {
                        _log.Error("无法删除文件 " + file.FullName, ex);
                    }
                }
            }
            return;
        }

        /// <summary>
        /// 由于前端接受异步打印，若订单状态改变但是打印机还没有收到订单，可能会导致异动单未打印
        /// 现加入订单变更表，在打印时将变更记录插入，在轮询打票队列中检验是否有变更
        /// </summary>
        /// <param name="orderCode"></param>
        /// <param name="alertType"></param>
        /// <param name="newValue"></param>
        /// <param name="oldValue"></param>
        public static void InsertPosOrderAlert(string orderCode, PosOrderAlertType alertType, string newValue = "", string oldValue = "")
        {
            try
            {
                // Inserts and reads of the alert table share this lock with the other database
                // helpers here, so their contexts never run at the same time.
                lock (ReadAllOpt._dbLock)
                {
                    using (var conn = ReadAllOpt.GetConnection())
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == System.Data.ConnectionState.Closed)
                            db.Connection.Open();

                        // printAt is the local time of insertion; newValue is the value
                        // ComparePosOrderAlert later checks.
                        PosOrderAlertPrint posOrderAlertPrint = new PosOrderAlertPrint()
                        {
                            orderCode = orderCode,
                            alertType = (int)alertType,
                            printAt = DateTime.Now,
                            newValue = newValue,
                            oldValue = oldValue
                        };
                        db.PosOrderAlertPrint.InsertOnSubmit(posOrderAlertPrint);
                        db.SubmitChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the caller cannot tell whether the row was written; a
                // missing row makes ComparePosOrderAlert return true.
                _log.Error("InsertPosOrderAlert.", ex);
            }
        }

        /// <summary>
        /// 由前端判断若需要打印异动单，再调用打印服务
        /// 存在不同订单打印，但单号对应相同，造成无法打印
        /// 
        /// 所以加入新值与旧值，异动单打印与异动表最后一行保存的新值对比，
        /// 如posOrderAlertPrint表alerttype为打包费（对应异动单为打包费异动），oldValue为原来的打包费，newValue为更改后的打包费
        /// 若posOrderAlertPrint最后一行数据的newValue与订单的打包费一样，则不在重复打印
        /// </summary>
        /// <param name="orderCode"></param>
        /// <param name="alertType"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public static bool ComparePosOrderAlert(string orderCode, PosOrderAlertType alertType, string newValue)
        {
            try
            {
                lock (ReadAllOpt._dbLock)
                {
                    using (var conn = ReadAllOpt.GetConnection())
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == System.Data.ConnectionState.Closed)
                            db.Connection.Open();


                        // Ordering by id makes the last element the most recently inserted row for
                        // this order and alert type.
                        var PosOrderAlerts = from x in db.PosOrderAlertPrint
                                             where x.orderCode == orderCode && x.alertType == (int)alertType
                                             orderby x.id
                                             select x;

                        if (PosOrderAlerts == null)
                        {
                            //若没有找到则打印
                            return true;
                        }
                        // ToList loads every matching row before the last one is taken.
                        PosOrderAlertPrint alertPrint = PosOrderAlerts.ToList().LastOrDefault();

                        if (alertPrint != null)
                        {
                            //比较最近的异动值，若异动值不等，则打印
                            return !(alertPrint.newValue == newValue);
                        }
                        // With no earlier record for this order and type, the slip is printed.
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("InsertPosOrderAlert.", ex);
                // On any error the method opts to print.
                return true;
            }
        }

        /// <summary>
        /// 判断是否外卖订单或者下单时间已经达到时间差阈值
        /// </summary>
        /// <param name="orderInfo"></param>
        /// <param name="minutes"></param>
        /// <returns></returns>
        public static bool OrderBeiCanTimeCheck(PosOrderInfo orderInfo, int minutes)
        {
            try
            {
                // Orders with mode 14 or 7 pass without any time check.
                if (orderInfo.ordermode == 14 || orderInfo.ordermode == 7)
                {
                    return true;
                }
                // Abs counts a createat in the future as well; with minutes 10 and an order
                // created 12 minutes ago, 12 >= 10 gives true, and minutes <= 0 lets every order
                // pass.
                if (Math.Abs((DateTime.Now - orderInfo.createat).TotalMinutes) >= minutes)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                _log.Error("计算订单配送时间差出错。", ex);
                // Any exception, such as a null orderInfo, gives false.
                return false;
            }
        }

        /// <summary>
        /// 等待配送订单插入数据库表
        /// </summary>
        /// <param name="order"></param>
        public static void InsertWaitingPeiSongOrder(PosOrderInfo order)
        {
            try
            {
                lock (ReadAllOpt._dbLock)
                {
                    using (var conn = ReadAllOpt.GetConnection())
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == System.Data.ConnectionState.Closed)
                            db.Connection.Open();

                        // The existence check and the insert run under the same lock and context,
                        // so this method adds at most one row per order code.
                        var success = from x in db.PosOrderWaitPeiSong
                                      where x.orderCode == order.ordercode
                                      select x;

                        if (success == null || success.Count() == 0)
                        {
                            PosOrderWaitPeiSong posOrder = new PosOrderWaitPeiSong();
                            // id and createAt are copied from the order itself rather than
                            // generated here.
                            posOrder.id = order.id;
                            posOrder.orderCode = order.ordercode;
                            posOrder.createAt = order.createat;
                            db.PosOrderWaitPeiSong.InsertOnSubmit(posOrder);
                            db.SubmitChanges();
                            _log.Info("订单插入等待配送表中，单号：" + order.ordercode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("InsertWaitingPeiSongOrder.", ex);
            }
        }

        /// <summary>
        /// 配送订单从表中删除
        /// </summary>
        /// <param name="ordercode"></param>
        public static void DelWaitingPeiSongOrder(string ordercode)
        {
            try
            {
                lock (ReadAllOpt._dbLock)
                {
                    using (var conn = ReadAllOpt.GetConnection())
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == System.Data.ConnectionState.Closed)
                            db.Connection.Open();

                        var success = from x in db.PosOrderWaitPeiSong
                                      where x.orderCode == ordercode
                                      select x;

                        if (success != null && success.Count() > 0)
                        {
                            // Every row with this code is removed in one submit; when none exists
                            // nothing is sent.
                            db.PosOrderWaitPeiSong.DeleteAllOnSubmit(success.ToList());
                            db.SubmitChanges();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("DelWaitingPeiSongOrder.", ex);
            }
        }

        /// <summary>
        /// 线程切换窗口会报跨线程异常
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="message"></param>
        public static void ShowMessageInInvoke(Form frm, string message)
        {
            // With a null form the message is dropped without being shown.
            if (frm == null)
            {
                return;
            }
            try
            {
                // Invoke is synchronous: the worker thread blocks until the user closes the dialog
                // on the UI thread.
                if (frm.InvokeRequired)
                {
                    frm.Invoke(new Action(() =>
                    {
                        using (FrmNewConfirmDialog alertDialog = new FrmNewConfirmDialog(true, true, false))
                        {
                            alertDialog.SetInit(message, false, false);
                            // The dialog is modal and owned by frm, so it stays in front of that
                            // form.
                            alertDialog.ShowDialog(frm);
                            return;
                        }
                    }));
                }
                else
                {
                    using (FrmNewConfirmDialog alertDialog = new FrmNewConfirmDialog(true, true, false))
                    {
                        alertDialog.SetInit(message, false, false);
                        alertDialog.ShowDialog(frm);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while marshalling or showing the dialog are logged and not rethrown.
                _log.Error("线程中弹出提示窗口出错.", ex);
            }
        }

        /// <summary>
        /// Loads all menus and live branch-menu links, picks the highest-id menu valid now, and
        /// compares it with CurrReadAllOpt.MenuId. It then sets IsSwitchMenu and NewMenu, and when
        /// a switch happens calls posWebBC.HandleMenuSwitch, which decides whether the goods cache
        /// and goods area must be refreshed.
        /// </summary>
        public static void CheckMenuTimeAndChange(PosWebBC posWebBC)
        {
            // The whole selection and the flag updates run under _menuLock, so concurrent calls
            // cannot interleave their writes to the shared menu state.
            lock (ReadAllOpt._menuLock)
            {
                try
                {
                    // A null argument is replaced by a fresh PosWebBC.
                    if (posWebBC == null) posWebBC = new PosWebBC(); //兼容旧代码

                    //找到候选套餐--------------------
                    List<PosMenu> menuQuery = null;
                    List<BranchMenuR3> BranchMenus = null;
                    // Uses GetConnectionNew and does not take _dbLock; both lists are materialised
                    // before the context is disposed, so the join below runs in memory.
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == System.Data.ConnectionState.Closed)
                            db.Connection.Open();

                        menuQuery = db.PosMenu.Select(oo => oo).ToList();
                        BranchMenus = db.BranchMenuR3.Where(oo => oo.isDeleted != true).ToList();
                    }

                    var currMenuID = CurrUserLogin.CurrReadAllOpt.MenuId;

                    //找到当前时间节点的候选套餐
                    DateTime now = DateTime.Now;
                    PosMenu newMenu = null;

                    //在合法的候选套餐范围集合中找ID值最大的一个
                    if (menuQuery != null && menuQuery.Count() >= 0)
                    {

                        // Menu id is cast to int? to match the nullable menuId key; a menu linked
                        // by several branch rows appears several times, but with the same id, so
                        // the pick is unaffected. The filters keep menus whose inclusive time
                        // window covers now, with status 1, not deleted, menutype 1 or 3, and a
                        // live link.
                        var result = menuQuery.Join(//join大法好的例子
                        BranchMenus,
                        a => a.id as int?,
                        b => b.menuId,
                         (a, b) => new { a, b }).Where(x => x.a.cronstartat <= now
                                    && x.a.cronendat >= now
                                    && x.a.status == 1
                                    && x.a.isdeleted == false
                                    && (x.a.menutype == 1 || x.a.menutype == 3)
                                    && x.b.isDeleted == false).Select(x => x.a).ToList();
                        // ReadAllOpt.CheckMenuTime can drop further candidates after the
                        // date-window filter.
                        result.RemoveAll(x => !ReadAllOpt.CheckMenuTime(x));
                        // The highest id wins; if ids 3 and 8 survive, menu 8 is chosen.
                        newMenu = result.OrderByDescending(p => p.id).FirstOrDefault();
                    }

                    //第一时间给“值”赋值，方便接下来的判断
                    if (newMenu == null && CurrUserLogin.CurrReadAllOpt.MenuId <= 0 ||
                        (newMenu != null && newMenu.id == CurrUserLogin.CurrReadAllOpt.MenuId))
                    {
                        //没找到套餐 而且 存储的也是0；没找到套餐，存储的也是0；系统不需要自动更新，或者套餐没发生变化
                        CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsSwitchMenu = false;
                    }
                    else
                    {
                        // Reached when a menu differing from the current MenuId is found, or none
                        // is found while MenuId > 0; for example current 5 and chosen 8.
                        CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsSwitchMenu = true;
                        //发生变化，需要处理数据
                        if (CurrUserLogin.CurrReadAllOpt.MenuId > 0 && newMenu == null)
                        {
                            // Losing all candidates clears the cached menu state and sets MenuId
                            // to 0, so the next call with no candidate takes the no-switch branch.
                            CurrUserLogin.CurrReadAllOpt.EffectPosMenu = null;
                            CurrUserLogin.CurrReadAllOpt.MenuId = 0;
                            CurrUserLogin.CurrReadAllOpt.BranchMenus = null;
                        }
                        // NewMenu can be null here; in the no-switch branch it keeps whatever
                        // value it held before.
                        CurrUserLogin.GetInstance().AutoUpdateModelInfo.NewMenu = newMenu;
                    }
                    //套餐切换时的额外处理逻辑：重新加载商品（现只餐台管理中重新加载商品，因为需要分析右边区域的已点菜品）
                    if (CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsSwitchMenu)
                    {
                        // The goods cache and the cashier goods area are flagged for refresh only
                        // when HandleMenuSwitch returns true.
                        if (posWebBC.HandleMenuSwitch(CurrUserLogin.GetInstance().AutoUpdateModelInfo.NewMenu))
                        {
                            CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedReCacheCashierGoods = true;
                            CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedAutoRefreshCashierGoodsArea = true;
                        }
                    }



                    return;
                }
                catch (Exception e)
                {
                    // Errors are logged; flags already set before the failure are left as they
                    // are.
                    _log.Error("ReadMenuConfig 执行异常", e);
                    return;
                }
            }
        }
    }
}
