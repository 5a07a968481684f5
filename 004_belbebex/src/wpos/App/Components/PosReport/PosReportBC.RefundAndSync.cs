/*
 * Builds refund sale records and new serial numbers, and reads or updates single records in the
 * cashier database. CreateNewPosSale calls CreateNewLsNo, which moves
 * CurrUserLogin.CurrSaleTradeInfo.LsNo forward after copying its old value to LastLsNo; the refund
 * then takes LastLsNo as its salecode. Each database method opens its own connection and
 * CashierDataContext and disposes both when it returns. The methods that write hold
 * ReadAllOpt._dbLock, while GetVipTradeInfo and GetLastPosSale read without it. Exceptions are
 * logged and turned into null or false, or ignored, rather than passed to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.orderdb;

namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {
        /// <summary>
        /// One logger for PosReportBC, used for the error and info messages in every method below.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosReportBC));

        /// <summary>
        /// 创建一个退单
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        /// <param name="DateTimeNow"></param>
        /// <param name="isWholeSingle"></param>
        /// <param name="TotalPrice"></param>
        private PosSale CreateNewPosSale(PosSale p, DateTime DateTimeNow, bool isWholeSingle = false, decimal TotalPrice = 0)
        {
            // Builds a refund header from sale p. Most fields are copied from p, but the serial
            // number, id, cashier and timestamps are new.
            PosSale posSale = new PosSale();
            // Must run before LastLsNo is read. CreateNewLsNo copies the current LsNo into
            // LastLsNo and only then moves LsNo forward, so the refund gets the serial number that
            // was current before this call.
            CreateNewLsNo();
            posSale.salecode = CurrUserLogin.CurrSaleTradeInfo.LastLsNo;

            // A fresh GUID keeps the refund row separate from the original sale row, which keeps
            // its own id.
            posSale.id = Guid.NewGuid().ToString();
            // Marks the refund as cancelled, together with isrefund set further down.
            posSale.iscancel = true;

            posSale.salemode = p.salemode;
            posSale.tableid = p.tableid;
            posSale.tableamount = p.tableamount;
            posSale.tablecode = p.tablecode;
            posSale.poscode = p.poscode;

            // When isWholeSingle is true, the caller's TotalPrice becomes both the total and the
            // received amount, and the discount, give, truncation, change and flavor amounts are
            // set to zero. Otherwise every amount is copied from the original sale. The two
            // branches also write different retreatreason texts.
            if (isWholeSingle)
            {
                posSale.totalamount = TotalPrice;
                posSale.receivedamount = TotalPrice;
                posSale.discountamount = 0;
                posSale.giveamount = 0;
                posSale.truncamount = 0;
                posSale.changeamount = 0;
                posSale.flavorprice = 0;
                posSale.retreatreason = "从流水号：" + p.salecode + "退款退货";
            }
            else
            {
                posSale.totalamount = p.totalamount;
                posSale.discountamount = p.discountamount;
                posSale.giveamount = p.giveamount;
                posSale.truncamount = p.truncamount;
                posSale.changeamount = p.changeamount;
                posSale.receivedamount = p.receivedamount;
                posSale.flavorprice = p.flavorprice;
                posSale.retreatreason = "从流水号：" + p.salecode + "整单退货";
            }
            //原始流水号
            posSale.OriginalRefundNumber = p.salecode;

            posSale.isfreeofcharge = p.isfreeofcharge;
            posSale.servicefee = p.servicefee;
            posSale.orderattendant = p.orderattendant;
            posSale.serviceattendant = p.serviceattendant;
            posSale.tableopenat = p.tableopenat;
            posSale.openattendant = p.openattendant;
            // The cashier is the user logged in now, not the cashier of the original sale.
            posSale.cashier = CurrUserLogin.CurrentUserRight.CashierID;
            // checkoutat, payat and createat all get the same DateTimeNow passed in by the caller,
            // so records built in one operation share one timestamp.
            posSale.checkoutat = DateTimeNow;
            posSale.promotionid = p.promotionid;
            posSale.isrefund = true;
            posSale.orderstatus = p.orderstatus;
            posSale.deliverystatus = p.deliverystatus;
            posSale.saleordercode = p.saleordercode;
            posSale.possalecol = p.possalecol;
            posSale.payat = DateTimeNow;
            posSale.createat = DateTimeNow;
            posSale.des = p.des;
            posSale.vipid = p.vipid;
            posSale.vipname = p.vipname;
            posSale.viptel = p.viptel;
            posSale.guideId = p.guideId;
            posSale.TransTerminal = p.TransTerminal;
            posSale.PayType = p.PayType;
            posSale.SaleType = p.SaleType;
            posSale.boxPrice = p.boxPrice;
            posSale.oddmentToStored = p.oddmentToStored;
            return posSale;
        }

        /// <summary>
        /// 创建退货的明细
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private PosSaleDetail CreateNewPosSaleDetail(PosSaleDetail p)
        {
            // Copies line p into a refund line. Only two fields change: isrefund is flipped, so an
            // original line with false becomes true, and localid gets a new GUID. The initializer
            // does not set saleid.
            PosSaleDetail saledetail = new PosSaleDetail()
            {

                Printpriceactual = p.Printpriceactual,
                batchId = p.batchId,
                packageid = p.packageid,
                goodsid = p.goodsid,
                ispackage = p.ispackage,
                promotionid = p.promotionid,
                quantity = p.quantity,
                saleprice = p.saleprice,
                salepriceactual = p.salepriceactual,
                totalamount = p.totalamount,
                isfreeofcharge = p.isfreeofcharge,
                receivedamount = p.receivedamount,
                isrefund = !p.isrefund,
                isprinted = p.isprinted,
                isproduced = p.isproduced,
                isserved = p.isserved,
                lastsyncat = p.lastsyncat,
                coupnDsc = p.coupnDsc,
                parentpackagid = p.parentpackagid,
                remark = p.remark,
                lastupdateat = p.lastupdateat,
                changedprice = p.changedprice,
                cashierdiscount = p.cashierdiscount,
                addprice = p.addprice,
                createat = p.createat,
                freereason = p.freereason,
                datailname = p.datailname,
                DetailLocalCode = p.DetailLocalCode,
                primeSaleprice = p.primeSaleprice,
                localid = Guid.NewGuid().ToString(),
                DscRate = p.DscRate,
                VipDscPrice = p.VipDscPrice,
                vipPrice = p.vipPrice,
                flavorprice = p.flavorprice,
                packagerealprice = p.packagerealprice,
                discountamount = p.discountamount,
                vipid = p.vipid,
                cashier = p.cashier,
                TransTerminal = p.TransTerminal,
                PayType = p.PayType,
                guideId = p.guideId,
                specInfo = p.specInfo,
                BarcodeSingleWipeOutAmount = p.BarcodeSingleWipeOutAmount,
                AmountReturned = p.AmountReturned,
                QuantityReturned = p.QuantityReturned,
                boxPrice = p.boxPrice
            };
            return saledetail;
        }

        /// <summary>
        /// 
        /// 创建一个最新的流水号
        /// </summary>
        public void CreateNewLsNo()
        {
            // Stays 0 only until the try block sets it. On a failed parse it becomes 1.
            int num = 0;
            // With IsLaunchTable on and no serial number yet, a starting value is fetched from
            // TradeProdBC.GetMaxLsNo using the current time formatted as yyyyMMddHHmmss.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.LsNo))
            {
                CurrUserLogin.CurrSaleTradeInfo.LsNo = TradeProdBC.GetMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
            }
            // Keeps the value from before the advance. CreateNewPosSale reads this as the new
            // sale's code.
            CurrUserLogin.CurrSaleTradeInfo.LastLsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
            try
            {
                // Reads the last four characters as a counter and adds one, so an ending of "0041"
                // gives 42. A value that is not numeric or is shorter than four characters throws,
                // and the counter falls back to 1.
                num = Convert.ToInt32(CurrUserLogin.CurrSaleTradeInfo.LsNo
                    .Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4)) + 1;
            }
            catch (Exception err)
            {
                _log.Error("CreateNewLsNo", err);
                num = 1;
            }

            string strnew = num.ToString();
            if (strnew.Length > 6)
            {
                strnew = strnew.Substring(strnew.Length - 6, 6);
            }
            else
            {
                // Pads the counter through PosPub.StrByRightFormat with width 4 and "0", so that
                // 42 becomes a four-character suffix.
                strnew = PosPub.StrByRightFormat(strnew, 4, "0");
            }
            // Replaces the last ten characters with the current HHmmss plus the counter. For
            // example, prefix + "0930150041" becomes prefix + current time + "0042", and the
            // length stays the same. LsNo must have at least ten characters here, because this
            // line is outside the try.
            CurrUserLogin.CurrSaleTradeInfo.LsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(0, CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 10) + DateTime.Now.ToString("HHmmss") + strnew;
            _log.Info("已创建新的流水号CurrUserLogin.CurrSaleTradeInfo.LsNo=" + CurrUserLogin.CurrSaleTradeInfo.LsNo);
        }

        /// <summary>
        /// 根据会员id取小票
        /// </summary>
        /// <returns></returns>
        public VipTradeHistory GetVipTradeInfo(long vipid)
        {
            // Returns the newest VipTradeHistory row whose id equals vipid and whose tradetype is
            // 1, ordered by createat. It returns null when nothing matches or when the query
            // throws.
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew(0))
                {
                    using (var dbc = new CashierDataContext(conn))
                    {
                        // The connection is opened only if it is still closed. The using blocks
                        // close the context and the connection when the method returns, so no
                        // connection is shared between calls.
                        if (dbc.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            dbc.Connection.Open();
                        }
                        return dbc.VipTradeHistory.Where(o => o.id == vipid && o.tradetype == 1).OrderByDescending(o => o.createat).FirstOrDefault();
                    }
                }

            }
            catch (Exception ex)
            {
                _log.Error("GetVipTradeInfo 执行异常", ex);
                return null;
            }

        }

        /// <summary>
        /// 更新时间中间表 需要更新lastsyncat
        /// </summary>
        /// <param name="id">账单ID</param>
        public void UpdateSync(string id)
        {
            // Locks on the same object as the other write methods here, so these database writes
            // happen one at a time.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew(0))
                    {
                        using (var dbc = new CashierDataContext(conn))
                        {
                            if (dbc.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                dbc.Connection.Open();
                            }
                            // If no sale has this id, nothing is changed and SubmitChanges is
                            // never called.
                            PosSale item = dbc.PosSale.Where(ps => ps.id == id).FirstOrDefault();
                            if (item != null)
                            {
                                // DateTime.Now is read again for each detail row, so the header
                                // and detail timestamps can differ slightly.
                                item.lastsyncat = DateTime.Now;
                                List<PosSaleDetail> details = dbc.PosSaleDetail.Where(psd => psd.saleid == id).ToList();
                                if (details.Count > 0)
                                {
                                    foreach (var p in details)
                                    {
                                        p.lastsyncat = DateTime.Now;
                                    }
                                }
                                // A single SubmitChanges writes the header and all its details
                                // together.
                                dbc.SubmitChanges();
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // The error is only logged. The caller gets no return value and cannot tell
                    // whether the update happened.
                    _log.Error("UpdateSync 执行异常", ex);
                }
            }
        }

        /// <summary>
        /// 插入会员流水
        /// </summary>
        /// <param name="viptrade"></param>
        public void InsertVipTrade(VipTradeHistory viptrade)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew(0))
                    {
                        using (var dbc = new CashierDataContext(conn))
                        {
                            if (dbc.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                dbc.Connection.Open();
                            }
                            // Queues the row and writes it at once. A failed insert is logged and
                            // ignored.
                            dbc.VipTradeHistory.InsertOnSubmit(viptrade);
                            dbc.SubmitChanges();
                        }
                    }

                }
                catch (Exception ex)
                {
                    _log.Error("InsertVipTrade 执行异常", ex);
                }
            }
        }

        /// <summary>
        /// Returns the cached LastPosSale when its salecode equals the argument, without touching
        /// the database. Otherwise an empty salecode returns the newest sale by createat, and any
        /// other value returns the first sale with that code. It returns null on error.
        /// </summary>
        public PosSale GetLastPosSale(string salecode = "")
        {
            try
            {
                if (CurrUserLogin.CurrSaleTradeInfo.LastPosSale != null && CurrUserLogin.CurrSaleTradeInfo.LastPosSale.salecode == salecode)
                {
                    return CurrUserLogin.CurrSaleTradeInfo.LastPosSale;
                }
                using (var conn = ReadAllOpt.GetConnectionNew(0))
                {
                    using (var dbc = new CashierDataContext(conn))
                    {
                        if (dbc.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            dbc.Connection.Open();
                        }
                        if (string.IsNullOrEmpty(salecode))
                        {
                            return dbc.PosSale.OrderByDescending(ps => ps.createat).FirstOrDefault();
                        }
                        else
                        {
                            return dbc.PosSale.FirstOrDefault(x => x.salecode == salecode);
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                _log.Error("获取账单最新数据失败;问题原因：", ex);
                return null;
            }

        }

        /// <summary>
        /// 修改账单支付确认状态
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool ChangePosSalePaymentHZFHandMarkState(int ID, int State, string remark = "")
        {
            // Sets HZFHandMarkState and remark on the payment with this id. It returns true after
            // SubmitChanges even when no payment matched, and false only when an exception is
            // thrown.
            _log.Debug("支付ID：" + ID + "  状态：" + State);
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew(0))
                    {
                        using (var dbc = new CashierDataContext(conn))
                        {
                            if (dbc.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                dbc.Connection.Open();
                            }
                            // Pos is a query, not a loaded row, so each FirstOrDefault call below
                            // runs it again against the context.
                            var Pos = dbc.PosSalePayment.Where(oo => oo.id == ID);
                            if (Pos.FirstOrDefault() != null)
                            {
                                Pos.FirstOrDefault().HZFHandMarkState = State;
                                Pos.FirstOrDefault().remark = remark;
                            }
                            dbc.SubmitChanges();
                            return true;
                        }
                    }

                }
                catch (Exception ex)
                {
                    _log.Error("修改支付确认状态;问题原因：", ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// 重新上传　posCashierwork
        /// </summary>
        /// <param name="localId"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public bool ReUploadPosCashierWork(string localId, ref string errorMsg)
        {
            // Sends the stored uploaddata of the PosCashierWork row with this localid again. A
            // missing row or empty data returns false and leaves errorMsg as it was.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew(0))
                    {
                        using (var dbc = new CashierDataContext(conn))
                        {
                            if (dbc.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                dbc.Connection.Open();
                            }
                            var temp = dbc.PosCashierWork.Where(pcw => pcw.localid == localId).FirstOrDefault();
                            if (temp != null && !string.IsNullOrEmpty(temp.uploaddata))
                            {
                                // The remote upload runs while ReadAllOpt._dbLock is held, so
                                // other writers in this class wait until the call returns.
                                JObject res = JsonUtil.JsonToJObject(PosApi.UploadPrintData(temp.uploaddata));
                                // Putting the literal first means a missing or null result field
                                // simply fails the comparison instead of throwing.
                                if ("SUCCESS".Equals((string)res["result"]))
                                {
                                    // lastsyncat is set only after the server reports SUCCESS. It
                                    // is what marks the row as synced.
                                    temp.lastsyncat = DateTime.Now;
                                    dbc.SubmitChanges();
                                    return true;
                                }
                                else
                                {
                                    // The server's message is passed back to the caller through
                                    // the ref parameter. If data or message is missing, the
                                    // indexing throws, and the catch returns false with errorMsg
                                    // unchanged.
                                    errorMsg = (string)res["data"]["message"];
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Network, JSON and database errors all end here and return false without
                    // setting errorMsg.
                    _log.Error("ReUploadPosCashierWork 执行异常", ex);
                    return false;
                }
            }
        }

    }
}
