/*
 * Holds the till's shared calculation helpers for one sale: rounding off small change ("wipe-out")
 * per item and per payment, totals for weight barcodes, packing fees, goods lookup, the weighing
 * panel, and saving and uploading abnormal weighing records. Most methods read settings from
 * CurrUserLogin.CurrReadAllOpt.PosOptPrm and change the current sale in place, through
 * CurrUserLogin.CurrSaleTradeInfo and the RetailProdInfo list. Each wipe-out step stores what it
 * took off, in BarcodeSingleWipeOutAmount or AutoDscTotal, and has a Reset counterpart that adds
 * that amount back and sets it to zero. Database writes lock on ReadAllOpt._dbLock, so they run
 * one at a time with other code that takes the same lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.goods.models;
using belbebex.pos;
using belbebex.wpos.App.Components.PosTrade.Info;
using log4net;
using belbebex.wpos.App.Components;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using belbebex.pos.utils;
using belbebex.pos.cds.master;
using belbebex.wpos.App.Components.Interfaces;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {
        /// <summary>
        /// Maps an abnormal-operation code from 1 to 11 to its display name: delete item, open cash
        /// drawer outside a trade, hold order, recall order, change quantity, tare, cancel whole
        /// order, manual item discount, manual order discount, manual gift, and clear tare. Any
        /// other code returns an empty string.
        /// </summary>
        private static string GetOperationType(int abnormalType)
        {
            string operationName = string.Empty;
            switch (abnormalType)
            {
                case 1:
                    operationName = "删除商品";
                    break;
                case 2:
                    operationName = "非交易开钱箱";
                    break;
                case 3:
                    operationName = "挂单";
                    break;
                case 4:
                    operationName = "取单";
                    break;
                case 5:
                    operationName = "更改数量";
                    break;
                case 6:
                    operationName = "去皮";
                    break;
                case 7:
                    operationName = "整单取消";
                    break;
                case 8:
                    operationName = "手动单品优惠";
                    break;
                case 9:
                    operationName = "手动整单优惠";
                    break;
                case 10:
                    operationName = "手动赠送";
                    break;
                case 11:
                    operationName = "清皮";
                    break;
            }
            return operationName;
        }
        /// <summary>
        /// 保存称重异常数据
        /// </summary>
        /// <param name="scaleData">称重数据</param>
        public static void SaveScaleData(PosScaledata scaleData)
        {
            // A new GUID becomes the record's saleid, so any saleid already on the incoming
            // scaleData is not used. UpdateScaleDataSync later finds the row by this same id.
            string idNew = Guid.NewGuid().ToString();

            PosUpScaledata posUpScaleData = new PosUpScaledata();
            List<PosScaleDate> posScaleDateList = new List<PosScaleDate>();
            #region 保存称重数据
            PosScaledata posScaledata = new PosScaledata();
            // The whole save runs inside the shared database lock. The upload thread started below
            // calls UpdateScaleDataSync, which takes this lock too, so that update waits until
            // this method has committed and released the lock.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var connection = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(connection))
                        {
                            if (dataContext.Connection.State == System.Data.ConnectionState.Closed)
                                dataContext.Connection.Open();
                            using (var transaction = dataContext.Connection.BeginTransaction())
                            {
                                try
                                {
                                    dataContext.Transaction = transaction;
                                    // Only the date, goods id, weight data and operator are copied
                                    // from the argument. weightType is always set to 1 here.
                                    posScaledata.saleid = idNew;
                                    posScaledata.datetime = scaleData.datetime;
                                    posScaledata.goodsid = scaleData.goodsid;
                                    posScaledata.Scaledata = scaleData.Scaledata;
                                    posScaledata.updatedBy = scaleData.updatedBy;
                                    posScaledata.weightType = 1;
                                    dataContext.PosScaledata.InsertOnSubmit(posScaledata);
                                    // The upload payload is built from the same entity that is
                                    // inserted, so the local row and the uploaded record have the
                                    // same fields and the same id.
                                    PosScaleDate posScaleDate = PosConvert.SaveScaledata(posScaledata);
                                    posScaleDateList.Add(posScaleDate);
                                    posUpScaleData.PosScaledata = posScaleDateList;
                                    _log.Debug($"开始保存称重异常数据");
                                    // SubmitChanges runs inside the open transaction. The row only
                                    // becomes permanent at the Commit below, and any exception
                                    // before that goes to the rollback branch.
                                    dataContext.SubmitChanges();

                                    //发送称重异常
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode 
                                    && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                                    {
                                        // The upload runs only when the till is in online mode and
                                        // has a cloud connection. It uses a background thread, so
                                        // checkout does not wait for the network and the thread
                                        // does not keep the process alive on exit.
                                        Thread saveScaleDataThread = new Thread(() =>
                                        {
                                            _log.DebugFormat("Thread start: '{0}'", "SaveScaleData SaveJournalAccount");
                                            try
                                            {
                                                // Dates are serialized as "yyyy-MM-dd HH:mm:ss". An
                                                // exception from serializing, calling the API or
                                                // reading the reply is only logged, and the row then
                                                // keeps no upload time.
                                                var scaleJson = JsonUtil.ObjectToJson(posUpScaleData, "yyyy-MM-dd HH:mm:ss");
                                                _log.Debug($"称重异常数据上传，json={scaleJson}");
                                                var apiRst1 = JsonUtil.JsonToJObject(PosApi.SaveJournalAccount(scaleJson));
                                                // The row is marked as uploaded only when the
                                                // reply's Result field is exactly "SUCCESS". Any
                                                // other reply leaves lastupdateat as it was.
                                                if ("SUCCESS".Equals((string)apiRst1["Result"]))
                                                {
                                                    UpdateScaleDataSync(idNew);
                                                }
                                            }
                                            catch (Exception ec1)
                                            {
                                                _log.Debug("称重异常数据上传失败", ec1);
                                            }

                                            _log.DebugFormat("Thread end: '{0}'", "SaveScaleData SaveJournalAccount");
                                        })
                                        {
                                            IsBackground = true
                                        };
                                        saveScaleDataThread.Start();
                                    }

                                    // Commit runs after the thread has started but still inside
                                    // the lock, so the thread's database update cannot run before
                                    // the insert is committed.
                                    transaction.Commit();
                                }
                                catch (Exception ec)
                                {
                                    try
                                    {
                                        // A failed rollback is logged separately, so the original
                                        // save error below is still recorded. Nothing is rethrown,
                                        // and the caller gets no sign that the save failed.
                                        transaction.Rollback();
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception ec1)
                                    {
                                        _log.Error("事务回滚失败", ec1);
                                    }
                                    _log.Error("SaveScaleData", ec);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This catches failures from opening the connection or creating the context,
                    // which happen outside the transaction's own handler. They are logged and not
                    // passed on.
                    _log.Error("SaveScaleData", ex);
                }
            }
            #endregion
        }
        /// <summary>
        /// 上传称重异常数据后更新本地库中对应记录的上传时间
        /// </summary>
        /// <param name="idNew"></param>
        private static void UpdateScaleDataSync(string idNew)
        {
            // Uses the same lock as SaveScaleData. When called from its upload thread, this waits
            // until that save has released the lock.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    #region
                    using (var connection = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(connection))
                        {
                            if (dataContext.Connection.State == System.Data.ConnectionState.Closed)
                                dataContext.Connection.Open();

                            // Every row with this saleid gets the current local time as its upload
                            // time. When no row matches, SubmitChanges has nothing to write.
                            List<PosScaledata> lstScaledata = dataContext.PosScaledata.Where(o => o.saleid == idNew).ToList();

                            if (lstScaledata.Count > 0)
                            {
                                foreach (var scaledata in lstScaledata)
                                {
                                    scaledata.lastupdateat = DateTime.Now;
                                }
                            }
                            dataContext.SubmitChanges();
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    _log.Error($"UpdateScaleDataSync 产生异常，流水 id：{idNew}", ex);
                }
            }
        }

        /// <summary>
        /// Sets Retrospectivelastsyncat to the current time on the PosSale row whose id matches.
        /// When no row matches, nothing is written. Errors are logged with the id and not rethrown.
        /// </summary>
        private static void UpdateRetrospectiveSync(string idNew)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    #region
                    using (var connection = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(connection))
                        {
                            if (dataContext.Connection.State == System.Data.ConnectionState.Closed)
                                dataContext.Connection.Open();
                            PosSale lstPosSale = null;
                            // The id is the key being matched, so at most the first match is used.
                            List<PosSale> existPosSale = dataContext.PosSale.Where(oo => oo.id == idNew).ToList();
                            if (existPosSale.ToList().Any())
                            {
                                lstPosSale = existPosSale.First();
                            }
                            if (lstPosSale != null)
                            {
                                lstPosSale.Retrospectivelastsyncat = DateTime.Now;
                                dataContext.SubmitChanges();
                            }
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    _log.Error($"UpdateRetrospectiveSync 产生异常，流水 id：{idNew}", ex);
                }
            }
        }

        /// <summary>
        /// Returns the largest PosSaleOrderDetail id, or 0. When a context is passed in, the query
        /// runs on it and the caller keeps ownership: it is neither closed nor disposed here.
        /// Without one, a new connection and context are made and both are released in finally.
        /// </summary>
        private static int FindPosSaleOrderDetailId(CashierDataContext cashierData = null)
        {
            int id = 0;
            bool isEmbedded = cashierData != null;
            IDbConnection connect = null;
            try
            {
                #region
                if (!isEmbedded)
                {
                    connect = ReadAllOpt.GetConnectionNew();
                    cashierData = new CashierDataContext(connect);
                }
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    cashierData.Connection.Open();

                // Any exception from the query, including one from Max over no rows, is logged by
                // the catch below, and the method then returns 0.
                var maxRst = cashierData.PosSaleOrderDetail.Select(oo => oo.id).Max();
                if (maxRst != 0)
                {
                    id = maxRst;
                }
                #endregion
            }
            catch (Exception ex)
            {
                _log.Error($"获取 PosSaleOrderDetail 最大 id 产生异常", ex);
            }
            finally
            {
                if (!isEmbedded)
                {
                    cashierData?.Connection?.Close();
                    cashierData?.Dispose();
                    connect?.Close();
                    connect?.Dispose();
                }
            }
            return id;
        }

        /// <summary>
        /// PackageGroup - 单品优惠金额重置
        /// </summary>
        /// <param name="retailProds">零售商品记录</param>
        public static void BarcodeSingleWipeOutAmountReset(List<RetailProdInfo> retailProds)
        {
            // When the launch-table option is on, neither this reset nor
            // BarcodeSingleWipeOutAmount changes anything, so the two stay paired.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                //重置零售表记录until总金额
                retailProds.ForEach(item =>
                {
                  if (item.IsDel) return;
                    // Only weighed-barcode items whose barcode rounds are touched. These are the
                    // same items BarcodeSingleWipeOutAmount changes, so this reverses exactly what
                    // it did.
                    if (item.isTiWeight && _tradeProdBc.GetBarCodeIsRound(item.BarCode, item.IsAllowChangePrice))
                    {
                        // A free item only has its stored amount cleared; its Total and DscTotal
                        // are left alone.
                        if (item.IsFree)
                        {
                            item.BarcodeSingleWipeOutAmount = 0;
                            return;
                        }
                        // Undoes the wipe-out step: the stored amount goes back into Total and out
                        // of DscTotal, and is then cleared. Example: Total 12.00, DscTotal 0.35
                        // and amount 0.35 become Total 12.35, DscTotal 0 and amount 0.
                        item.Total += item.BarcodeSingleWipeOutAmount;
                        item.DscTotal -= item.BarcodeSingleWipeOutAmount;
                        item.BarcodeSingleWipeOutAmount = 0;
                    }
                });
            }
        }

        /// <summary>
        /// PackageGroup - 单品优惠计算
        /// 注事项：1.非赠送商品；2.无单品优惠；3. 条码商品
        /// </summary>
        /// <param name="retailProds"></param>
        public static void BarcodeSingleWipeOutAmount(List<RetailProdInfo> retailProds)
        {
            // Works out and applies the wipe-out for each weighed-barcode item, using the list
            // items in place.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                //计算单品优惠总金
                retailProds.ForEach(item =>
                {
                  if (item.IsDel) return;
                    // An item that already holds a nonzero amount is skipped, so calling this
                    // twice does not take the amount off twice. To work it out again, call
                    // BarcodeSingleWipeOutAmountReset first.
                    if (item.BarcodeSingleWipeOutAmount != 0) return;
                    if (item.isTiWeight && _tradeProdBc.GetBarCodeIsRound(item.BarCode, item.IsAllowChangePrice))
                    {
                        if (item.IsFree)
                        {
                            item.BarcodeSingleWipeOutAmount = 0;
                            return;
                        }
                        //重置抹零金额和总金额
                        decimal capping = 0;
                        // The base leaves out the amounts already recorded in MljTotal,
                        // DscZhengDan and DscQuantity, so the rounding is worked out on what
                        // remains of the line.
                        decimal autototal = item.Total - item.MljTotal - item.DscZhengDan - item.DscQuantity;
                        // A 13-character barcode uses the weighed-goods settings (WeightnAutoCut
                        // and WeightnCutDegree) and keeps 3 decimals when WeightnCutDegree is 4,
                        // otherwise 2. Any other length uses the general nAutoCut and nCutDegree
                        // settings at 2 decimals.
                        if (item.BarCode.Length == 13)
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree == 4)
                                capping =
                                    Math.Round(GetAutoDsc.GetAutoDscTotal(autototal, CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut,
                                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree), 3,
                                        MidpointRounding.AwayFromZero);
                            else
                                capping =
                                    Math.Round(GetAutoDsc.GetAutoDscTotal(autototal, CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut,
                                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree), 2,
                                        MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            capping =
                                Math.Round(GetAutoDsc.GetAutoDscTotal(autototal, CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut,
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree), 2,
                                    MidpointRounding.AwayFromZero);
                        }

                        // When TradeFlag is "R" the sign of the amount is flipped before it is
                        // applied. Example with any other flag: Total 12.35 and an amount of 0.35
                        // give Total 12.00, DscTotal up by 0.35, and 0.35 stored for the reset.
                        capping = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -capping : capping;
                        item.DscTotal = item.DscTotal + capping;
                        item.BarcodeSingleWipeOutAmount = capping;
                        item.Total = item.Total - capping;
                    }
                });
            }
        }

        /// <summary>
        /// 重量码取整
        /// </summary>
        /// <param name="price"></param>
        /// <param name="quantity"></param>
        /// <param name="isWeightCode13"></param>
        /// <param name="isAmountCode"></param>
        /// <param name="orgTotal"></param>
        /// <returns></returns>
        public static decimal Barcode13WeightCodeDeal(decimal price, decimal quantity, bool isWeightCode13 = false, bool isAmountCode = false, decimal orgTotal = 0)
        {
            // An amount-type code keeps the total it was given; price and quantity are ignored.
            if (isAmountCode) return orgTotal;
            decimal total = 0;
            // The 3-decimal wipe-out path applies only to a 13-digit weight code, with the global
            // isAmountCode option off, WeightnCutDegree set to 4, and WeightnAutoCut neither 0 nor
            // 4.
            bool _w13IsZero =
                    isWeightCode13 &&
                    !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode &&
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree == 4 &&
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut != 0 &&
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut != 4;
            // It is also skipped when the launch-table option is on, the same condition under
            // which the barcode item wipe-out is skipped.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && _w13IsZero)
            {
                decimal amount = 0;
                decimal real = 0;
                // Example: price 12.5 × quantity 0.347 = 4.3375, which rounds to 4.338 here. The
                // amount from GetAutoDscTotal is subtracted from that, or added when TradeFlag is
                // "R".
                total = Math.Round(price * quantity, 3, MidpointRounding.AwayFromZero);
                amount = Math.Round(GetAutoDsc.GetAutoDscTotal(total, CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut, CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree), 3, MidpointRounding.AwayFromZero);
                real = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -amount : amount;
                total = Decimal.Subtract(total, real);
            }
            else
            {
                // On the ordinary path the same 4.3375 rounds away from zero to 4.34, with no
                // wipe-out taken.
                total = Math.Round(price * quantity, 2, MidpointRounding.AwayFromZero);
            }
            return total;
        }

        /// <summary>
        /// 抹零金额重置
        /// </summary>
        /// <param name="retailProds">零售商品记录</param>
        public static void SingleWipeOutAmountReset(List<RetailProdInfo> retailProds)
        {
            // These are the same four conditions SingleWipeOutAmount checks. Item-level wipe-out
            // needs RoundRange 1, while payment-level wipe-out (PaymentRound) needs RoundRange 2.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 &&
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 &&
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 &&
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)
            {
                //重置零售表记录until总金额
                retailProds.ForEach(item =>
                {
                    if (item.IsDel) return;
                    //条码称
                    if (item.Isweigh == "1" && item.isTiWeight &&
                        !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode) return;
                    //加菜购
                    if (!string.IsNullOrEmpty(item.JHTGCode)) return;
                    if (item.IsFree)
                    {
                        item.BarcodeSingleWipeOutAmount = 0;
                        return;
                    }
                    // Package-retail lines are skipped here as well as in the calculation, so
                    // their Total is never changed.
                    if (item != null && !item.IsPackageRetail)
                    {
                        // Adds the stored amount back to Total, or takes it away when TradeFlag is
                        // "R", which reverses the sign used in SingleWipeOutAmount. The amount is
                        // also removed from the sale-wide AutoDscTotal.
                        item.Total += CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -item.BarcodeSingleWipeOutAmount : item.BarcodeSingleWipeOutAmount;
                        CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal -= item.BarcodeSingleWipeOutAmount;
                        item.BarcodeSingleWipeOutAmount = 0;
                    }
                });
            }
        }

        /// <summary>
        /// 计算抹零金额
        /// 注意事项：1.非赠送商品；2.没有单品优惠；3.分权单；4.套菜
        /// </summary>
        /// <param name="retailProds">零售商品记录</param>
        public static void SingleWipeOutAmount(List<RetailProdInfo> retailProds)
        {
            // Takes each eligible item's Total down to the rounding result and records what was
            // taken. It has no guard on an amount that is already set, so SingleWipeOutAmountReset
            // has to run before it is called again, or Total is rounded a second time from its
            // reduced value.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 &&
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 &&
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 &&
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)
            {
                #region 计算抹零金额

                //计算抹零
                retailProds.ForEach(item =>
                {
                    if (item.IsDel) return;
                    //条码称
                    if (item.Isweigh == "1" && item.isTiWeight &&
                        !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode) return;
                    //加菜购
                    if (!string.IsNullOrEmpty(item.JHTGCode)) return;

                    // A free item gets no wipe-out and its stored amount is cleared.
                    if (item.IsFree)
                    {
                        item.BarcodeSingleWipeOutAmount = 0;
                        return;
                    }
                    if (item != null && !item.IsPackageRetail)
                    {
                        //重置抹零金额和总金额
                        decimal capping = 0;
                        // The rounding base is Total minus MljTotal, DscZhengDan and DscQuantity,
                        // worked out with the general nAutoCut and nCutDegree settings at 2
                        // decimals.
                        capping =
                            Math.Round(GetAutoDsc.GetAutoDscTotal(item.Total - item.MljTotal - item.DscZhengDan - item.DscQuantity, CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut, CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree), 2,
                                MidpointRounding.AwayFromZero);
                        item.BarcodeSingleWipeOutAmount = capping;
                        // Total is first rounded to 2 decimals. The amount is then subtracted, or
                        // added when TradeFlag is "R". Example with any other flag: Total 23.456
                        // becomes 23.46, and an amount of 0.46 gives 23.00.
                        item.Total = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R"
                            ? Math.Round(item.Total, 2, MidpointRounding.AwayFromZero) + capping
                            : Math.Round(item.Total, 2, MidpointRounding.AwayFromZero) - capping;
                    }
                });

                #endregion
            }
        }

        /// <summary>
        /// Resolves an id first against all goods, comparing as text, and then against packages.
        /// When the item is a package that needs a choice, it asks the cashier. It returns null
        /// when nothing matches or when the choice dialog is cancelled.
        /// </summary>
        public static GoodTemp GetGoodTemp(string id, Form ownerForm)
        {
            GoodTemp goodsTemp = null;
            Item item = ReadAllOpt.GetAllGoodsInfo().FirstOrDefault(g => g.id.ToString() == id);
            if (item != null)
            {
                goodsTemp = new GoodTemp(item);
            }
            else
            {
                PosConfigBC posConfigbc = new PosConfigBC();
                // This branch runs only when no goods item matched. The id is converted with
                // Convert.ToInt32, so an id that is not numeric throws here.
                belbebex.pos.model.cashierdb.table.Package package = posConfigbc.GetPackage(Convert.ToInt32(id));
                if (package != null)
                {
                    goodsTemp = new GoodTemp(package);
                }
            }
            //处理快餐套菜
            if (goodsTemp != null && 1 == goodsTemp.From && (CurrUserLogin.Business == "1" || CurrUserLogin.Business == "5"))
            {
                var packageGroups = CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups.FindAll(p => p.packageid == goodsTemp.Id);
                // The dialog is shown when the package groups need a choice, or when
                // IsShowConfirmBox is "1". Otherwise _tradeProdBc.GetPackage fills in the package
                // without asking.
                if (NewClsProdController.IsChoosePackage(packageGroups) ||CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox=="1")
                {
                    using (FrmNewPackageChoice form = FrmNewPackageChoice.GetInstance())
                    {
                        form.SetInit(_tradeProdBc, goodsTemp);
                        if (form.ShowDialog(ownerForm) != DialogResult.OK)
                        {
                            return null;
                        }
                        // The dialog returns the configured item through its Tag. A Tag that is
                        // not a GoodTemp makes the result null.
                        goodsTemp = form.Tag as GoodTemp;
                    }
                }
                else
                {
                    _tradeProdBc.GetPackage(goodsTemp, packageGroups);
                }
            }

            return goodsTemp;
        }
        /// <summary>
        /// 老代码
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static GoodTemp GetGoodTemp(int id)
        {
            GoodTemp goodsTemp = null;
            Item item = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(g => g.id == id);
            if (null != item)
            {
                goodsTemp = new GoodTemp(item);
            }
            else
            {
                belbebex.pos.model.cashierdb.table.Package package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(p => p.id == id);
                if (null != package)
                {
                    goodsTemp = new GoodTemp(package);
                }
            }
            //绑定电子菜单价格到临时对象
            if (null != goodsTemp && null != CurrUserLogin.CurrReadAllOpt.PosMenuGoodses && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Count > 0)
            {
                PosMenuGoods posMenuGoods = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.FirstOrDefault(p => p.goodsid == goodsTemp.Id);
                if (null != posMenuGoods)
                {
                    // The first three prices are nullable and become 0 when missing. The fourth to
                    // sixth member prices are copied as they are.
                    goodsTemp.SalePrice = posMenuGoods.saleprice??0;
                    goodsTemp.Memprice = posMenuGoods.vipprice??0;
                    goodsTemp.Memprice2 = posMenuGoods.vipprice2??0;
                    goodsTemp.Memprice3 = posMenuGoods.vipPrice3;
                    goodsTemp.Memprice4 = posMenuGoods.vipPrice4;
                    goodsTemp.Memprice5 = posMenuGoods.vipPrice5;
                }
            }
            return goodsTemp;
        }

        /// <summary>
        /// 获取零售商品信息
        /// </summary>
        /// <param name="id">商品id</param>
        /// <returns></returns>
        public static RetailProdInfo GetRetailProdInfo(string id, Form ownerForm)
        {
            // A null from GetGoodTemp, when nothing was found or the choice was cancelled, is
            // passed on to the RetailProdInfo constructor as is.
            GoodTemp goodsTemp = GetGoodTemp(id, ownerForm);
            return new RetailProdInfo(goodsTemp) { CashierID = CurrUserLogin.CurrentUserRight.CashierID };
        }

        /// <summary>
        /// 设置称重相关控件激活状态
        /// </summary>
        /// <param name="weighing"></param>
        /// <param name="btnEnabled">激活状态</param>
        public static void ResetWeighingWidget(IWeighing weighing, Boolean btnEnabled)
        {
            // Disabling also clears the display back to zero weight, zero prices and the "put
            // goods on the scale pan" prompt, and drops the bound Tag. Enabling leaves the shown
            // values as they are.
            if (!btnEnabled)
            {
                weighing.Weight = "0"; //重量
                weighing.Tag = null;
                weighing.UnitPrice = "0.00";//单价
                weighing.TotalAmount = "0.00";//总价
                weighing.GoodsName = "将商品放入秤盘";
            }

            // The same flag turns all four scale buttons on or off together: zero, tare, read
            // weight and clear recognised goods.
            weighing.ZeroEnabled = btnEnabled;
            weighing.PeelOffEnabled = btnEnabled;
            weighing.GetWeightEnabled = btnEnabled;
            weighing.ClearAIGoodsEnabled = btnEnabled;
        }

        /// <summary>
        /// 等叫菜品提示
        /// </summary>
        public static bool WaitGoodsPrompt(Form ownerForm)
        {
            bool result = true;
            // Looks for any line with Status 3 that has a positive quantity and is neither
            // refunded nor deleted. The prompt says such dishes will all be served after checkout.
            RetailProdInfo item =
                    CurrUserLogin.CurrRetailProdInfo.FindAll(
                        x => x.Status == 3 && x.Quantity > 0 && !x.IsRefund && !x.IsDel).FirstOrDefault();
            if (item != null)
            {
                DialogResult rest = FrmCommonUtil.FrmHelper.ShowCancelOkDialog(ownerForm, "当前桌台存在等叫菜品，结账完成后将全部起菜，是否结账？");
                // Only an explicit OK continues the checkout; closing or cancelling the dialog
                // returns false.
                if (DialogResult.OK != rest)
                {
                    return false;
                }
            }
            return result;
        }

        /// <summary>
        /// 处理打包价，包括商品和套菜的子菜，不包含套菜
        /// </summary>
        /// <param name="isDaBao"></param>
        public static void DealBoxPrice(bool isDaBao, ref decimal PreTotal)
        {
            decimal _bzTotal = 0.0M;
            // Deleted and package-retail lines are left out, and so are refunded lines when
            // TradeFlag is "T". Package-retail lines are skipped because their sub-dishes are
            // handled as their own lines.
            foreach (var item in CurrUserLogin.CurrRetailProdInfo.FindAll(x => !x.IsDel && !x.IsPackageRetail && !(x.IsRefund && CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "T")))
            {
                // A weighed item is charged one box regardless of its weight. Example: boxPrice
                // 1.5 on a counted line of 3 adds 4.5, while on a weighed line of 0.8 kg it adds
                // 1.5.
                decimal quantity = item.Isweigh == "1" ? 1 : item.Quantity;
                // The adjustment is not tracked per line, so calling this twice with the same flag
                // adds or removes the fee twice. Callers have to alternate true and false.
                if (isDaBao)
                {
                    item.Total += item.boxPrice * quantity;
                    _bzTotal += item.boxPrice * quantity;
                    PreTotal = PreTotal + (item.boxPrice * quantity);
                }
                else
                {
                    item.Total -= item.boxPrice * quantity;
                    PreTotal = PreTotal - (item.boxPrice * quantity);
                }
                // PreTotal is reset to the new Total on every line this method touches.
                item.PreTotal=item.Total;
            }
            //计算打包费合计
            CurrUserLogin.CurrSaleTradeInfo.boxPrice = _bzTotal;
        }

        /// <summary>
        /// 进行支付方式包抹零
        /// </summary>
        /// <param name="payment"></param>
        public static void PaymentRound(PosPayment payment)
        {
            // Payment-level wipe-out applies only when RoundRange is 2, and only before any
            // payment has been taken (TotalPay is 0).
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 2)
            {
                if ((payment != null) &&
                    payment.isRound && CurrUserLogin.CurrSaleTradeInfo.TotalPay == 0)
                {
                    // The amount comes from the sale Total and the payment's rounding flag,
                    // through the GetAutoDscTotal overload on this class. It is stored in
                    // AutoDscTotal so that PaymentRoundReset can reverse it.
                    CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal =
                        Math.Round(GetAutoDscTotal(CurrUserLogin.CurrSaleTradeInfo.Total, payment.isRound), 2,
                            MidpointRounding.AwayFromZero);
                    // When TradeFlag is "R" the amount is added to Total; otherwise it is
                    // subtracted. Example: Total 58.70 and an amount of 0.70 give 58.00.
                    if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
                    {
                        CurrUserLogin.CurrSaleTradeInfo.Total = Math.Round(
                            (CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal), 2,
                            MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        CurrUserLogin.CurrSaleTradeInfo.Total = Math.Round(
                            (CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal), 2,
                            MidpointRounding.AwayFromZero);
                    }
                    // The customer display is refreshed only when the double-screen option is 1.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                    {
                        CdsMaster.SendPaymentInformation(null);
                    }
                }
                else
                {
                    // A payment that does not round, no payment, or a sale that already has
                    // payments removes any earlier payment wipe-out.
                    PaymentRoundReset();
                }
            }
        }

        /// <summary>
        /// 支付方式抹零重置
        /// </summary>
        public static void PaymentRoundReset()
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 2)
            {
                // Reverses PaymentRound only while no payment has been taken and an amount is
                // recorded. Example: Total 58.00 with AutoDscTotal 0.70 goes back to 58.70, and
                // AutoDscTotal is cleared.
                if (CurrUserLogin.CurrSaleTradeInfo.TotalPay == 0 &&
                    CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal != 0)
                {
                    if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
                    {
                        CurrUserLogin.CurrSaleTradeInfo.Total = Math.Round(
                            (CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal), 2,
                            MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        CurrUserLogin.CurrSaleTradeInfo.Total = Math.Round(
                            (CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal), 2,
                            MidpointRounding.AwayFromZero);
                    }
                    CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0;
                }
                // The double-screen refresh runs even when there was nothing to reverse, so the
                // customer display always shows the current totals.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                {
                    CdsMaster.SendPaymentInformation(null);
                }
            }
        }

    }
}
