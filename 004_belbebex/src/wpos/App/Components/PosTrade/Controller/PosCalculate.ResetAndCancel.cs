/*
 * Resets the shared sale state between transactions, cancels the current sale, decides whether
 * non-product functions may run, and routes the saving of a sale. All of it works on static state
 * in CurrUserLogin (CurrSaleTradeInfo, CurrRetailProdInfo, CurrHistLsPayDetailEntityInfo) and in
 * eFutureMember, so each call changes what the rest of the till sees. The TradeDataReset overloads
 * clear totals, discounts, member and payment data, then either fetch a fresh ticket number or
 * roll the current one forward. TradeCancle flags the sale as cancelled, releases the IC card and
 * stock locks, and calls TradeReset while keeping both ticket numbers. CanOtherFun cancels a
 * leftover sale before letting a function run, and SaveSaleInfo chooses a table or retail save
 * path.
 */
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.POS.POSMain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {
        /// <param name="isFirst">设置取消是否不重新创建小票号</param>
        /// <param name="haveCreateLsNo">设置新交易是否重新创建小票号</param>
        public static void TradeDataReset(bool isFirst, bool haveCreateLsNo, NewRetailstProdView myRetailListProdView)
        {  //设置交易标志
            // Prepack mode (IfContinuousPrepack) starts the next sale as prepack with the YUSHEN
            // flag; otherwise it is an ordinary transaction. TradeCancle later reads Mstep "预包装"
            // to decide whether a cancel keeps that flag.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IfContinuousPrepack)
            {
                CurrUserLogin.Mstep = "预包装";
                CurrUserLogin.CurrSaleTradeInfo.TradeFlag = PosPub.TRADE_FLAG_YUSHEN;
            }
            else
            {
                CurrUserLogin.Mstep = "交易";
                CurrUserLogin.CurrSaleTradeInfo.TradeFlag = PosPub.TRADE_FLAG_TRAN;
            }

            // 设置vip ID
            CurrUserLogin.CurrSaleTradeInfo.VipID = 0;

            // Clears the discount, change, stored-value and print counters carried over from the
            // previous sale.
            CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.Change = 0;
            CurrUserLogin.CurrSaleTradeInfo.ChangeStr = "";
            CurrUserLogin.CurrSaleTradeInfo.stored = 0;
            CurrUserLogin.CurrSaleTradeInfo.CurrCountp = 0;
            CurrUserLogin.CurrSaleTradeInfo.CustType = "0";
            CurrUserLogin.CurrSaleTradeInfo.DscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.DscPer = 0;
            CurrUserLogin.CurrSaleTradeInfo.DscAmt = 0;
            CurrUserLogin.CurrSaleTradeInfo.DscPerAmt = 0;
            CurrUserLogin.CurrSaleTradeInfo.printCount = 0;
            CurrUserLogin.CurrSaleTradeInfo.PayVipId = 0;
            // In table (catering) mode the desk number survives a reset when isFirst is true, so
            // the next order stays on the same table. The !isFirst branch below clears it in every
            // mode.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";
            }
            // isFirst asks the data layer for the next ticket number and for the current maximum,
            // both keyed by the current time as yyyyMMddHHmmss. DateTime.Now is read separately
            // for each call, so the two stamps can differ if a second boundary passes between
            // them.
            if (isFirst)
                CurrUserLogin.CurrSaleTradeInfo.LsNo = TradeProdBC.GetMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (isFirst)
                CurrUserLogin.CurrSaleTradeInfo.LastLsNo = TradeProdBC.GetCurrMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
            //不新建小票号
            if (!isFirst)
            {
                // A reset that is not the first drops the table binding: the desk number becomes
                // empty and TableId becomes -999.
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";
                CurrUserLogin.CurrSaleTradeInfo.TableId = -999;
                // With haveCreateLsNo false, LsNo and LastLsNo stay as they are, and only the
                // table binding is cleared.
                if (haveCreateLsNo) //需要重新创建小票号
                {
                    // The outgoing number becomes LastLsNo before LsNo is overwritten. Reversing
                    // these two steps would store the new number in both fields.
                    CurrUserLogin.CurrSaleTradeInfo.LastLsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                    string CurrLsNo = "";
                    int lsNo = 0;
                    try
                    {
                        // The running counter is the last four characters of LsNo plus one, e.g. a
                        // tail of 0099 gives 100. A null LsNo, one shorter than four characters,
                        // or a non-numeric tail throws inside the try, and the counter restarts at
                        // 1.
                        lsNo = Convert.ToInt32(CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4)) + 1;
                    }
                    catch (Exception ex)
                    {
                        lsNo = 1;
                    }
                    CurrLsNo = lsNo.ToString();
                    // A counter longer than six digits keeps its last six. Otherwise it goes to
                    // PosPub.StrByRightFormat with width 4 and fill "0", the zero padding of the
                    // POS serial that the inline comment names.
                    if (CurrLsNo.Length > 6)
                    {
                        CurrLsNo = CurrLsNo.Substring(CurrLsNo.Length - 6, 6);
                    }
                    else
                    {
                        CurrLsNo = PosPub.StrByRightFormat(CurrLsNo, 4, "0"); //设置pos机流水不足串位0
                    }
                    // The new number keeps the first nine characters of the old one, then the
                    // current time as HHmmss, then the counter, e.g. the nine-character prefix +
                    // 143005 + the padded counter.
                    CurrUserLogin.CurrSaleTradeInfo.LsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(0, 9) + DateTime.Now.ToString("HHmmss") + CurrLsNo;
                }
            }

            // The view passed in becomes the shared current list view that TradeCancle and
            // CanOtherFun read.
            CurrUserLogin.CurrNewRetailListProdView = myRetailListProdView;

            // Zeroes the sale totals and the current-line figures. Some of these fields were
            // already cleared above and are set to the same values again here.
            CurrUserLogin.CurrSaleTradeInfo.Total = 0;
            CurrUserLogin.CurrSaleTradeInfo.DscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.TranDsc = 0;
            CurrUserLogin.CurrSaleTradeInfo.TotalPay = 0;
            CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.FreeTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.Change = 0;
            CurrUserLogin.CurrSaleTradeInfo.currCount = 0;
            CurrUserLogin.CurrSaleTradeInfo.currDscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.currTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.CurrCountp = 0;

            // Detaches the member and customer details: code, ID, name, phones, address, remark
            // and return reason. RetreatReason gets a new empty GiveBackReason rather than null.
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
            CurrUserLogin.CurrSaleTradeInfo.VipName = "";
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            CurrUserLogin.CurrSaleTradeInfo.VipDscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
            CurrUserLogin.CurrSaleTradeInfo.Address = "";
            CurrUserLogin.CurrSaleTradeInfo.Des = "";
            CurrUserLogin.CurrSaleTradeInfo.RetreatReason = new GiveBackReason();
            CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring = "";
            CurrUserLogin.CurrSaleTradeInfo.boxPrice = 0;
            CurrUserLogin.CurrSaleTradeInfo.SaleType = "";

            // eFutureMember holds static member-card state shared across sales, so its card fields
            // are blanked here. The card sequence numbers and the stored-value card (eFutureCZK)
            // on the sale are cleared along with them.
            eFutureMember.CardNo = "";
            eFutureMember.MemberName = "";
            eFutureMember.CardStatus = "";
            eFutureMember.CardMaxDate = "";
            eFutureMember.CardTrack = "";
            eFutureMember.MemberValue = 0;
            eFutureMember.IsMember = "";
            eFutureMember.IsAddValue = "";
            CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno = 0;
            CurrUserLogin.CurrSaleTradeInfo.eFutureCZKVseqno = 0;
            CurrUserLogin.CurrSaleTradeInfo.eFutureCZK = null;
            // Empties the payment lines and the product lines of the current sale in place, rather
            // than replacing the lists.
            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
            CurrUserLogin.CurrRetailProdInfo.Clear();
            //重置描述清空
            CurrUserLogin.Description = null;

            //清除提交标志
            CurrUserLogin.CurrSaleTradeInfo.version = 0;
        }
        /// <param name="isFirst">设置取消是否不重新创建小票号</param>
        /// <param name="haveCreateLsNo">设置新交易是否重新创建小票号</param>
        public static void TradeDataReset(bool isFirst, bool haveCreateLsNo, NewRetailstProdView myRetailListProdView, NewCommodity mynewCommodity = null)
        {
            //设置交易标志
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IfContinuousPrepack)
            {
                // Same reset as the overload above, but C# picks that overload for any
                // three-argument call because it needs no default value. This one runs only when a
                // NewCommodity argument is passed explicitly. It also rebinds the views and
                // replaces the member utility at the end.
                CurrUserLogin.Mstep = "预包装";
                CurrUserLogin.CurrSaleTradeInfo.TradeFlag = PosPub.TRADE_FLAG_YUSHEN;
            }
            else
            {
                CurrUserLogin.Mstep = "交易";
                CurrUserLogin.CurrSaleTradeInfo.TradeFlag = PosPub.TRADE_FLAG_TRAN;
            }

            // 设置vip ID
            CurrUserLogin.CurrSaleTradeInfo.VipID = 0;

            CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.Change = 0;
            CurrUserLogin.CurrSaleTradeInfo.ChangeStr = "";
            CurrUserLogin.CurrSaleTradeInfo.stored = 0;
            CurrUserLogin.CurrSaleTradeInfo.CurrCountp = 0;
            CurrUserLogin.CurrSaleTradeInfo.CustType = "0";
            CurrUserLogin.CurrSaleTradeInfo.DscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.DscPer = 0;
            // The reset stops at DscAmt here: DscPerAmt, printCount and PayVipId, which the other
            // two overloads zero, keep their previous values.
            CurrUserLogin.CurrSaleTradeInfo.DscAmt = 0;
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";
            }
            // When table mode and scan ordering (ReadAllOpt.isScanOrder) are both on, the existing
            // LsNo is kept, so the scanned order keeps its ticket number. LastLsNo is still
            // fetched fresh.
            if (isFirst)
                CurrUserLogin.CurrSaleTradeInfo.LsNo = (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder) ? CurrUserLogin.CurrSaleTradeInfo.LsNo : TradeProdBC.GetMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (isFirst)
                CurrUserLogin.CurrSaleTradeInfo.LastLsNo = TradeProdBC.GetCurrMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
            //不新建小票号
            if (!isFirst)
            {
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";
                CurrUserLogin.CurrSaleTradeInfo.TableId = -999;
                if (haveCreateLsNo) //需要重新创建小票号
                {
                    CurrUserLogin.CurrSaleTradeInfo.LastLsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                    string CurrLsNo = "";
                    int lsNo = 0;
                    try
                    {
                        // OrderNumberRule 2 makes the step random: Random.Next(1, 6) returns 1 to
                        // 5, so a tail of 0099 becomes 100 to 104. Any other rule steps by 1, as
                        // in the other overloads.
                        int randomNumber = 1;
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule == 2)
                        {
                            randomNumber = new Random().Next(1, 6);
                        }
                        lsNo = Convert.ToInt32(CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4)) + randomNumber;
                    }
                    catch (Exception ex)
                    {
                        lsNo = 1;
                    }
                    // After formatting, the counter and the current HHmmss replace the last ten
                    // characters of LsNo (six of time, four of counter), so a prefix of any length
                    // is kept. This differs from the fixed nine-character prefix the other two
                    // overloads use.
                    CurrLsNo = lsNo.ToString();
                    if (CurrLsNo.Length > 6)
                    {
                        CurrLsNo = CurrLsNo.Substring(CurrLsNo.Length - 6, 6);
                    }
                    else
                    {
                        CurrLsNo = PosPub.StrByRightFormat(CurrLsNo, 4, "0"); //设置pos机流水不足串位0
                    }
                    // 时间戳一致更改小票号生成规则
                    CurrUserLogin.CurrSaleTradeInfo.LsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(0, CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 10) + DateTime.Now.ToString("HHmmss") + CurrLsNo;
                }
            }

            // Stores both views for later use. NewCommodity is null unless the caller passed one.
            CurrUserLogin.CurrNewRetailListProdView = myRetailListProdView;
            CurrUserLogin.NewCommodity = mynewCommodity;
            CurrUserLogin.CurrSaleTradeInfo.Total = 0;
            CurrUserLogin.CurrSaleTradeInfo.DscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.TranDsc = 0;
            CurrUserLogin.CurrSaleTradeInfo.TotalPay = 0;
            CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.FreeTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.Change = 0;
            CurrUserLogin.CurrSaleTradeInfo.currCount = 0;
            CurrUserLogin.CurrSaleTradeInfo.currDscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.currTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.CurrCountp = 0;

            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
            CurrUserLogin.CurrSaleTradeInfo.VipName = "";
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            CurrUserLogin.CurrSaleTradeInfo.VipDscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
            CurrUserLogin.CurrSaleTradeInfo.Address = "";
            CurrUserLogin.CurrSaleTradeInfo.Des = "";
            CurrUserLogin.CurrSaleTradeInfo.RetreatReason = new GiveBackReason();
            CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring = "";
            CurrUserLogin.CurrSaleTradeInfo.boxPrice = 0;
            CurrUserLogin.CurrSaleTradeInfo.SaleType = "";

            eFutureMember.CardNo = "";
            eFutureMember.MemberName = "";
            eFutureMember.CardStatus = "";
            eFutureMember.CardMaxDate = "";
            eFutureMember.CardTrack = "";
            eFutureMember.MemberValue = 0;
            eFutureMember.IsMember = "";
            eFutureMember.IsAddValue = "";
            CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno = 0;
            CurrUserLogin.CurrSaleTradeInfo.eFutureCZKVseqno = 0;
            CurrUserLogin.CurrSaleTradeInfo.eFutureCZK = null;

            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
            CurrUserLogin.CurrRetailProdInfo.Clear();
            //重置描述清空
            CurrUserLogin.Description = null;

            //清除提交标志
            CurrUserLogin.CurrSaleTradeInfo.version = 0;

            // Once the data is cleared, the bound list view is rebound. The commodity panel is
            // rebound as well, but only in the retail edition with table mode off and IsExpend on;
            // that path uses the NewCommodity stored just above.
            if (CurrUserLogin.CurrNewRetailListProdView != null)
            {
                CurrUserLogin.CurrNewRetailListProdView.SetBindingSource("", false);
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == (int)SaleEdition.零售版 && (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend)
                {
                    CurrUserLogin.NewCommodity.SetBindingSource("", false);
                }
            }

            // Each reset gives CurrTransactionInfo a new PosMemberUtil, so member state held by
            // the previous instance is not carried into the next sale.
            CurrTransactionInfo.CurrPosMemberUtil = new PosMemberUtil(); 
        }

        /// <summary>
        /// Self-service variant. It always starts an ordinary transaction, with no prepack check,
        /// and rebuilds the number with the same nine-character prefix rule as the first overload.
        /// It stores the self-service product view and payment screen instead of the retail list
        /// view, and it neither rebinds views nor replaces the member utility.
        /// </summary>
        public static void TradeDataReset(bool isFirst, bool haveCreateLsNo, SelfProdView selfProdView, SelfPayment selfPayment)
        {
            //设置交易标志
            CurrUserLogin.Mstep = "交易";
            CurrUserLogin.CurrSaleTradeInfo.TradeFlag = PosPub.TRADE_FLAG_TRAN;

            // 设置vip ID
            CurrUserLogin.CurrSaleTradeInfo.VipID = 0;

            CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.Change = 0;
            CurrUserLogin.CurrSaleTradeInfo.ChangeStr = "";
            CurrUserLogin.CurrSaleTradeInfo.stored = 0;
            CurrUserLogin.CurrSaleTradeInfo.CurrCountp = 0;
            CurrUserLogin.CurrSaleTradeInfo.CustType = "0";
            CurrUserLogin.CurrSaleTradeInfo.DscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.DscPer = 0;
            CurrUserLogin.CurrSaleTradeInfo.DscAmt = 0;
            CurrUserLogin.CurrSaleTradeInfo.DscPerAmt = 0;
            CurrUserLogin.CurrSaleTradeInfo.printCount = 0;
            CurrUserLogin.CurrSaleTradeInfo.PayVipId = 0;
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";
            }
            if (isFirst)
                CurrUserLogin.CurrSaleTradeInfo.LsNo = TradeProdBC.GetMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (isFirst)
                CurrUserLogin.CurrSaleTradeInfo.LastLsNo = TradeProdBC.GetCurrMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
            //不新建小票号
            if (!isFirst)
            {
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";
                CurrUserLogin.CurrSaleTradeInfo.TableId = -999;
                if (haveCreateLsNo) //需要重新创建小票号
                {
                    CurrUserLogin.CurrSaleTradeInfo.LastLsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                    string CurrLsNo = "";
                    int lsNo = 0;
                    try
                    {
                        // Same counter step as the first overload: the last four characters plus
                        // one, or 1 if parsing fails.
                        lsNo = Convert.ToInt32(CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4)) + 1;
                    }
                    catch (Exception ex)
                    {
                        lsNo = 1;
                    }
                    CurrLsNo = lsNo.ToString();
                    if (CurrLsNo.Length > 6)
                    {
                        CurrLsNo = CurrLsNo.Substring(CurrLsNo.Length - 6, 6);
                    }
                    else
                    {
                        CurrLsNo = PosPub.StrByRightFormat(CurrLsNo, 4, "0"); //设置pos机流水不足串位0
                    }
                    CurrUserLogin.CurrSaleTradeInfo.LsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(0, 9) + DateTime.Now.ToString("HHmmss") + CurrLsNo;
                }
            }

            CurrUserLogin.SelfProdView = selfProdView;
            CurrUserLogin.SelfPayment = selfPayment;
            CurrUserLogin.CurrSaleTradeInfo.Total = 0;
            CurrUserLogin.CurrSaleTradeInfo.DscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.TranDsc = 0;
            CurrUserLogin.CurrSaleTradeInfo.TotalPay = 0;
            CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.FreeTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.Change = 0;
            CurrUserLogin.CurrSaleTradeInfo.currCount = 0;
            CurrUserLogin.CurrSaleTradeInfo.currDscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.currTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.CurrCountp = 0;

            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
            CurrUserLogin.CurrSaleTradeInfo.VipName = "";
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            CurrUserLogin.CurrSaleTradeInfo.VipDscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
            CurrUserLogin.CurrSaleTradeInfo.Address = "";
            CurrUserLogin.CurrSaleTradeInfo.Des = "";
            CurrUserLogin.CurrSaleTradeInfo.RetreatReason = new GiveBackReason();
            CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring = "";
            CurrUserLogin.CurrSaleTradeInfo.boxPrice = 0;
            CurrUserLogin.CurrSaleTradeInfo.SaleType = "";

            eFutureMember.CardNo = "";
            eFutureMember.MemberName = "";
            eFutureMember.CardStatus = "";
            eFutureMember.CardMaxDate = "";
            eFutureMember.CardTrack = "";
            eFutureMember.MemberValue = 0;
            eFutureMember.IsMember = "";
            eFutureMember.IsAddValue = "";
            CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno = 0;
            CurrUserLogin.CurrSaleTradeInfo.eFutureCZKVseqno = 0;
            CurrUserLogin.CurrSaleTradeInfo.eFutureCZK = null;
            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
            CurrUserLogin.CurrRetailProdInfo.Clear();
            CurrUserLogin.Description = null;

            //清除提交标志
            CurrUserLogin.CurrSaleTradeInfo.version = 0;
        }

        /// <summary>
        /// 交易取消
        /// </summary>
        /// <returns></returns>
        public static bool TradeCancle()
        {
            
            // Clears the customer display before any check, so even a refused cancel leaves it
            // blank. The method returns true when there is nothing to cancel or the cancel
            // completes, and false when the IC card release fails or an exception is caught.
            belbebex.wpos.App.Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayClear(false);
            // This branch is taken when the view exists and shows no rows. A null view, or a grid
            // with rows, goes to the full cancel in the else branch.
            if ((CurrUserLogin.CurrNewRetailListProdView != null && CurrUserLogin.CurrNewRetailListProdView.Rows <= 0) ||
                (CurrUserLogin.CurrNewRetailListProdView != null && CurrUserLogin.CurrNewRetailListProdView.Rows <= 0))
            {
                // Product lines can remain in CurrRetailProdInfo while the grid shows none; only
                // in that case is the sale flagged and reset. With no lines at all, nothing
                // changes and true is returned.
                if (CurrUserLogin.CurrRetailProdInfo.Count > 0)
                {
                    try
                    { 
                        //设置订单状态
                        if (CurrUserLogin.Mstep != "预包装")
                        {
                            // A prepack sale keeps its YUSHEN flag and its Mstep, while any other
                            // sale is flagged as cancelled. No card release, stock unlock or log
                            // entry happens on this path.
                            CurrUserLogin.CurrSaleTradeInfo.TradeFlag = PosPub.TRADE_FLAG_CANCEL;
                            CurrUserLogin.Mstep = "取消";
                        }
                        else
                        {
                            CurrUserLogin.CurrSaleTradeInfo.TradeFlag = PosPub.TRADE_FLAG_YUSHEN;
                        }
                        CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();

                        // The ticket numbers are saved before TradeReset(true) and written back
                        // after it. The sale that follows therefore keeps the cancelled sale's
                        // LsNo and LastLsNo, whatever the reset assigns.
                        string LsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                        string LastLsNo=CurrUserLogin.CurrSaleTradeInfo.LastLsNo;
                        TradeReset(true);
                        CurrUserLogin.CurrSaleTradeInfo.LsNo = LsNo;
                        CurrUserLogin.CurrSaleTradeInfo.LastLsNo = LastLsNo;

                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // Full cancel. Totals are recalculated by NewPayOutController.CalTotal, and Total
                // becomes the sum over lines not marked IsDel; e.g. lines of 10 and 5 plus a
                // deleted line of 3 give 15. That figure is written into the log text below.
                try
                { 
                    //计算当前价格
                    NewPayOutController.CalTotal(true, CurrUserLogin.CurrRetailProdInfo,true,true);
                    //统计商品的合计
                    CurrUserLogin.CurrSaleTradeInfo.Total = CurrUserLogin.CurrRetailProdInfo.FindAll(p => !p.IsDel).Sum(pp => pp.Total);
                    //解除IC卡的锁定
                    if (NewPayOutController.BackICInfo())
                    {
                        // Reached only when NewPayOutController.BackICInfo reports the IC card
                        // released. Otherwise the method returns false and leaves the sale, its
                        // flags and its lines as they were.
                        CurrUserLogin.Mstep = "取消";

                        //设置订单状态

                        CurrUserLogin.CurrSaleTradeInfo.TradeFlag = PosPub.TRADE_FLAG_CANCEL;
                        CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
                        //解除商品锁定
                        foreach (PosStackSell PosStack in CurrUserLogin.CurrReadAllOpt.PosStackList)
                        {
                            // Releases the stock locks by zeroing lockquantity on every entry in
                            // PosStackList.
                            PosStack.lockquantity = 0;
                        }
                        // Writes a POS log entry with function code 1000 that carries the
                        // cancelled amount, before the reset. The before and after log lines
                        // record the ticket numbers around TradeReset.
                        string Desp = "交易取消，取消金额" + CurrUserLogin.CurrSaleTradeInfo.Total.ToString();
                        string FuncCode = "1000";
                        TradeProdBC.WritePosLog(Desp, FuncCode);//增加日志
                        _log.Info("处理前CurrUserLogin.CurrSaleTradeInfo.LsNo:" + CurrUserLogin.CurrSaleTradeInfo.LsNo);
                        _log.Info("处理前CurrUserLogin.CurrSaleTradeInfo.LastLsNo:" + CurrUserLogin.CurrSaleTradeInfo.LastLsNo);
                        string LsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                        string LastLsNo = CurrUserLogin.CurrSaleTradeInfo.LastLsNo;
                        //新建交易
                        TradeReset(true);
                        CurrUserLogin.CurrSaleTradeInfo.LsNo = LsNo;
                        CurrUserLogin.CurrSaleTradeInfo.LastLsNo = LastLsNo;
                        _log.Info("处理后CurrUserLogin.CurrSaleTradeInfo.LsNo:" + CurrUserLogin.CurrSaleTradeInfo.LsNo);
                        _log.Info("处理后CurrUserLogin.CurrSaleTradeInfo.LastLsNo:" + CurrUserLogin.CurrSaleTradeInfo.LastLsNo);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    // Any exception from the total calculation, card release, logging or reset
                    // yields false. State changed before the throw stays changed.
                    return false;
                }
            }
        }

        /// <summary>
        /// 判断是否可以执行其他功能【无法管理商品的按钮，如：充值卡，修改备注等】
        /// </summary>
        /// <param name="isReturn">是否查看退货小票权限</param>
        /// <returns></returns>
        public static bool CanOtherFun(bool isReturn = false)
        {
            // Returns false while the grid has rows. With isReturn true it also returns false on
            // an empty grid, so a return check refuses whenever Rows is 0 or more. The view must
            // be set, because Rows is read without a null test.
            if (CurrUserLogin.CurrNewRetailListProdView.Rows > 0 || (isReturn && CurrUserLogin.CurrNewRetailListProdView.Rows == 0))
            {
                return false;
            }
            else
            {
                // With an empty grid but leftover product lines, the sale is cancelled through
                // TradeCancle before the function is allowed. TradeCancle's result is ignored, and
                // true is returned either way.
                if (CurrUserLogin.CurrRetailProdInfo.Count > 0)
                {
                    TradeCancle();
                    return true;
                }
                else
                {
                    //不做任何处理
                    return true;
                }
            }
        }

        /// <summary>
        /// Logs the sale, its products and its payments as JSON at debug level, then chooses a save
        /// path. Table mode without bDirectBill or TableFastCollectmoney uses the post-pay table
        /// save, table mode otherwise uses the direct-bill save, and retail uses the non-table
        /// save. Exceptions are logged and return false.
        /// </summary>
        public static bool SaveSaleInfo(int sign,
            List<RetailProdInfo> retailProdInfos,
            PosMemberUtil posMemberUtil,
            bool bDirectBill = false,
            string saleType = "",
            int dishStatus = 1,
            Form ownerForm = null,
            bool isTransferDishes = false)
        {
            try
            {
                _log.Debug("SaveSaleInfo 当前销售信息:" + JsonUtil.ObjectToJson(CurrUserLogin.CurrSaleTradeInfo, "yyyy-MM-dd HH:mm:ss"));
                _log.Debug("SaveSaleInfo 当前商品信息:" + JsonUtil.ObjectToJson(retailProdInfos, "yyyy-MM-dd HH:mm:ss"));
                _log.Debug("SaveSaleInfo 当前支付信息:" + JsonUtil.ObjectToJson(CurrUserLogin.CurrHistLsPayDetailEntityInfo, "yyyy-MM-dd HH:mm:ss"));

                // Only SaveSaleInfoTable receives dishStatus and isTransferDishes. The retail path
                // receives neither sign nor those flags.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)//餐饮
                {
                    //快餐与KDS保存方法是不一样的。
                    if (!bDirectBill && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableFastCollectmoney)//不直接下单
                    {
                        _log.Info("开始后结结算");
                        return SaveSaleInfoTable(sign, retailProdInfos, posMemberUtil, saleType, dishStatus, ownerForm, isTransferDishes);
                    }
                    else
                    {
                        return SaveSaleInfoTableDirectBill(sign, retailProdInfos, posMemberUtil, saleType,ownerForm);
                    }
                }
                else//零售
                {
                    return SaveSaleInfoNotTable(retailProdInfos, posMemberUtil, saleType, ownerForm);
                }
            }
            catch(Exception ex)
            {
                _log.Error("数据库操作失败", ex);
                return false;
            }
            finally
            {
                // The finally block runs after the chosen save returns or throws. It replaces the
                // selected guide (CurrGuide) with a new PosEmployee, except in table mode with
                // sign 3, where the current guide is left in place.
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable || sign != 3)
                    belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
            }
        }
      
    }
}
