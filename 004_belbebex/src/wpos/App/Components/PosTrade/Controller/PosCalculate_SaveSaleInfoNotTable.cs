/*
 * Saves one finished checkout or refund into the local cashier database in a single transaction,
 * then queues follow-up work. The item lines passed in and the shared trade state on CurrUserLogin
 * become these rows: an order row, a detail row per non-deleted line plus component rows for
 * bundles, spec, payment, wallet-history and promotion rows, and last the sale header. All of this
 * runs under ReadAllOpt._dbLock. AutoDscTotal is spread over eligible lines by their received
 * amount, and bundle amounts are split among their components. Any exception in the transaction
 * rolls it back and returns false. After a commit it queues clean-up and uploads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.pos.model.cashierdb;
using System.Data.OleDb;
using System.Data.SqlClient;
using DbLinq.Data.Linq;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using belbebex.wpos.App.Components.PosPrintUtil;
using System.Windows.Forms;
using belbebex.pos.@extension;
using belbebex.wpos.App.Components.PosPayOut.View;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {

        /// <summary>
        /// 收银交易的提交保存方法（带过台信息）
        /// </summary>
        /// <param name="ownerForm">当前会员页面表单</param>
        /// \param posMemberUtil 会员信息 
        public static bool SaveSaleInfoNotTable(List<RetailProdInfo> retailProdInfos, PosMemberUtil posMemberUtil, string saleType = "", Form ownerForm = null)
        {

            _log.Info("开始进入SaveSaleInfoNotTable方法");
            // IDNew keys the whole sale. It becomes posSale.id, the saleid of every header, plain
            // and component detail row, and the possaleid of each payment row, and the component
            // lookup further down filters on it. DateTimeNow is read once, so payat on the sale
            // and the order and createat/lastupdateat on the detail rows carry the same instant.
            // checkoutat and the sale's createat read the clock again.
            var IDNew = Guid.NewGuid().ToString();
            var DateTimeNow = DateTime.Now;

            PosSale posSale = new PosSale();
            // The trade number is read once, before the transaction. It is reused as the sale
            // code, as each payment row's salecode and as each wallet-history tradeno, so every
            // row of one save shares it.
            string lsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
            long VipIDTemp = 0;

            posSale.id = IDNew;
            posSale.SaleType = saleType;//外卖标识
            // These lists collect every detail row in insert order (bundle headers, components and
            // plain lines) and every inserted payment row. The component remainder step searches
            // mPosSaleDetail, the points query receives both lists, and the online upload reads
            // them after the commit.
            var mPosSaleDetail = new List<PosSaleDetail>();
            var mlistPosSalePayment = new List<PosSalePayment>();
            // The lock is held across the whole database section, from getting the connection to
            // commit or rollback. Other code locking the same object therefore cannot write
            // between the steps of this save. The return false paths inside leave the lock through
            // the lock statement.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                   
                    // Both the connection and the data context are disposed when this block ends,
                    // including on the return false paths below.
                    using (var connection = ReadAllOpt.GetConnectionNew())
                    using (var cashierData = new CashierDataContext(connection))
                    {
                        // BeginTransaction needs an open connection, so a closed one is opened
                        // first. One that is already open is used as it is.
                        if (cashierData.Connection.State == ConnectionState.Closed)
                        {
                            cashierData.Connection.Open();
                        }

                        using (var transaction = cashierData.Connection.BeginTransaction())
                        {
                            try
                            {
                                // Attaching the transaction to the context makes every
                                // SubmitChanges in this method run inside it. That includes the
                                // intermediate ones for stock rows and bundle components, so a
                                // later failure and rollback also undo those rows.
                                cashierData.Transaction = transaction;
                               
                                try
                                {
                                    // Pay_Type, Trans_Terminal and the guide id are copied from
                                    // the current options. When the options object is null, or
                                    // reading it throws (for example through CurrGuide), PayType
                                    // and TransTerminal fall back to 1. guideId is set only for a
                                    // positive guide id and otherwise keeps its default. The same
                                    // pattern repeats for each detail, component and payment row
                                    // below.
                                    if (CurrUserLogin.CurrReadAllOpt != null)
                                    {
                                        posSale.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                        posSale.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                        if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id>0)
                                        {
                                            posSale.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                        }

                                    }
                                    else
                                    {
                                        posSale.PayType = 1;
                                        posSale.TransTerminal = 1;
                                    }
                                }
                                catch (Exception)
                                {
                                    posSale.PayType = 1;

                                    posSale.TransTerminal = 1;
                                }
                                
                                posSale.salecode = lsNo;
                                posSale.salemode = 0; //自助 ,普通
                                posSale.tableid = CurrUserLogin.CurrSaleTradeInfo.TableId;
                                posSale.tablecode = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                                posSale.poscode = CurrUserLogin.PosCode.ToString();

                                posSale.totalamount = CurrUserLogin.CurrSaleTradeInfo.Total;
                                // On a sale the discount excludes the free-goods amount; the
                                // refund branch below adds it instead. Example: DscTotal 10.00 and
                                // FreeTotal 3.00 give 7.00 here and 13.00 for a refund, with
                                // giveamount 3.00 in both cases.
                                posSale.discountamount = CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                                posSale.giveamount = CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                                // The sign follows the step. AutoDscTotal 0.30 stores 0.30 on a
                                // sale and -0.30 when Mstep is the refund step. This signed value
                                // also enters the divisor of each line's rounding share further
                                // down.
                                posSale.truncamount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal * (CurrUserLogin.Mstep == "退货" ? -1 : 1);//抹零金额

                                posSale.isfreeofcharge = CurrUserLogin.CurrSaleTradeInfo.IsFreeofCharge;
                                posSale.changeamount = CurrUserLogin.CurrSaleTradeInfo.Change;
                                posSale.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                posSale.boxPrice = CurrUserLogin.CurrSaleTradeInfo.boxPrice;
                                posSale.oddmentToStored = CurrUserLogin.CurrSaleTradeInfo.stored; //零头金额进储值卡 ，isFreeofCharge = true ,discountAmount = discountAmount-stored
                                try
                                {
                                    if (posSale.vipid == 0)
                                    {
                                        posSale.vipid = VipIDTemp;
                                    }
                                }
                                catch (Exception)
                                {
                                }

                                // isScore takes the member type's tosavepoints as a string when a
                                // member type is present. With no member type it is "0".
                                if (CurrUserLogin.CurrSaleTradeInfo.VipType != null && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipType.tosavepoints.ToString()))
                                {
                                    posSale.isScore = CurrUserLogin.CurrSaleTradeInfo.VipType.tosavepoints.ToString(); //会员消费商品给予百分比换积分
                                                                                                                       //传0则不赠送积分，传1则正常赠送
                                }
                                else
                                {
                                    posSale.isScore = "0";
                                } //会员消费商品给予百分比换积分

                                
                                posSale.servicefee = 0;
                                posSale.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                                posSale.des = CurrUserLogin.CurrSaleTradeInfo.Des;
                                posSale.retreatreason = CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring;
                                posSale.orderattendant = 1;
                                posSale.serviceattendant = 1;
                                posSale.tableopenat = CurrUserLogin.CurrSaleTradeInfo.TableopenAt;
                                posSale.openattendant = 0;
                                posSale.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                posSale.checkoutat = DateTime.Now;
                                posSale.promotionid = 1;
                                posSale.vipPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
                                posSale.isrefund = false;
                                // Only non-deleted lines count. Example: lines with flavor_price
                                // 2.00 × quantity 3 and 0.50 × 2, plus a deleted line, give 7.00.
                                posSale.flavorprice = retailProdInfos.FindAll(p => !p.IsDel).Sum(p => p.flavor_price * p.Quantity);
                                // The refund step marks the sale as a refund and recomputes the
                                // discount with FreeTotal added. posSale.isrefund also stops
                                // promotion rows from being built for any line and sets the refund
                                // flag on bundle components.
                                if (CurrUserLogin.Mstep == "退货")
                                {
                                    posSale.isrefund = true;
                                    posSale.discountamount = CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.FreeTotal;

                                }   

                                posSale.orderstatus = (int)PosOrderStatusEnum.POS_ORDER_CLOSE;

                                //结账时间
                                posSale.payat = DateTimeNow;
                                                            //创建时间
                                posSale.createat = DateTime.Now;
                                #region 电子发票
                                posSale.eFutureRcode = CurrUserLogin.CurrSaleTradeInfo.eFutureRcode;//电子发票之平台传入的流水号
                                posSale.eFutureVseqno = CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno;
                                #endregion

                                //新增备注记录
                                posSale.remark = CurrUserLogin.Description;

                                posSale.zhengdanyouhui = CurrUserLogin.CurrSaleTradeInfo.DscAmt;//单商品整单优惠
                                posSale.zhengdanzhekou = CurrUserLogin.CurrSaleTradeInfo.DscPerAmt;//单商品整单折扣


                                // The order row is created from posSale here, before the details,
                                // member fields and points fields are set on posSale. Its status,
                                // received amount, pay time and phone are then set explicitly. It
                                // is queued first, so the first SubmitChanges that runs on
                                // cashierData also sends it.
                                var mPosSaleOrder = JsonUtil.CopyToT<PosSaleOrder>(posSale, new PosSaleOrder());

                                mPosSaleOrder.status = 1;
                                mPosSaleOrder.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                                mPosSaleOrder.payat = DateTimeNow;
                                mPosSaleOrder.vipPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
                                cashierData.PosSaleOrder.InsertOnSubmit(mPosSaleOrder);
                                // Quantity total over all lines. Deleted and bundle-component
                                // lines count 0, a weighed line (Isweigh "1") with PriceType "0"
                                // counts 1, and others count their quantity. Each value is rounded
                                // to NumShow decimals away from zero and negated for refund lines.
                                // Example with NumShow 2: quantity 2, a weighed line with
                                // PriceType "0", quantity 1.255 and a refunded 1 give 2 + 1 + 1.26
                                // - 1 = 3.26.
                                posSale.DetailsSaleQuantity = retailProdInfos.Sum(item => Math.Round(((item.IsDel || item.IsPackageRetail) ? 0 : (item.Isweigh == "1" && item.PriceType == "0") ? (decimal)1 : item.Quantity), CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow, MidpointRounding.AwayFromZero) * (item.IsRefund ? -1 : 1));
                                var xid = 0;

                                // autoDscTotals is the part of the rounding amount not yet
                                // assigned to a line. Each line that gets a share subtracts it
                                // here, and whatever is left when the lastIndex position is
                                // reached is added to that line.
                                var autoDscTotals = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                                //商品卷不参与抹零金额计算
                                var payCopones = retailProdInfos.FindAll(x => !string.IsNullOrEmpty(x.JHTGCode)).Sum(x => x.CoupnSalePrice);
                                // totalCalc is the received amount minus the sale price of lines
                                // carrying a JHTG code. Example: TotalPay 99.70, no such lines and
                                // truncamount 0.30 make the divisor totalCalc + truncamount =
                                // 100.00, so each share is AutoDscTotal / 100.00 times the line's
                                // received amount.
                                var totalCalc = posSale.receivedamount - payCopones;
                                var promotionList = new List<PromotionList>();

                                // Position among the non-deleted lines of the last non-deleted,
                                // non-component line without a JHTG code. Coupon lines take no
                                // rounding, so the rounding remainder is settled against this position.
                                int lastIndex = retailProdInfos.Where(p => !p.IsDel).ToList().IndexOf(retailProdInfos.Where(p => !p.IsDel && !p.IsPackageRetail && string.IsNullOrEmpty(p.JHTGCode)).LastOrDefault());

                                // xid counts every non-deleted line, including bundle-component
                                // lines that are skipped later. It therefore equals the line's
                                // 1-based position among non-deleted lines and matches lastIndex +
                                // 1 exactly at the position chosen above. When no such position
                                // exists, lastIndex is -1 and no line takes the remainder. Deleted
                                // lines produce no rows.
                                foreach (RetailProdInfo p in retailProdInfos)
                                {
                                    _log.Info("商品ID" + p.GoodsId);

                                    if (!p.IsDel)
                                    {
                                        xid++;

                                        #region 调整时需要删除、回插数据库信息到显示项中，使用lock防止调整过程中保存
                                        // One detail row per non-deleted line; bundle-component
                                        // lines leave before it is inserted. The fields set from
                                        // here to the bundle check are common to bundle headers
                                        // and plain lines.
                                        var posSaleDetail = new PosSaleDetail();
                                        posSaleDetail.saleid = IDNew;
                                        posSaleDetail.saleTaxRate = p.saleTaxRate;
                                        posSaleDetail.createat = DateTimeNow;
                                        posSaleDetail.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                        posSaleDetail.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                        posSaleDetail.lastupdateat = DateTimeNow;
                                        posSaleDetail.flavorprice = p.flavor_price * p.Quantity;
                                        posSaleDetail.zhengdanyouhui = p.zhengdanyouhui;
                                        posSaleDetail.zhengdanzhekou = p.zhengdanzhekou;
                                        posSaleDetail.barcode = p.BarCode;
                                        posSaleDetail.isTiWeight = p.isTiWeight;
                                        posSaleDetail.isUnPayRefund = p.isUnPayRefund;
                                        posSaleDetail.priceType = Convert.ToInt32(p.PriceType);
                                        posSaleDetail.limitQuantity = p.limitQuantity;
                                        posSaleDetail.changedPriceType = p.changedPriceType;
                                        posSaleDetail.changedprice = p.changedPrice;
                                        #region 解决打包金额无法扣除店铺优惠问题
                                        // The box charge applies only when saleType is "打包". It is
                                        // the per-unit boxPrice times the quantity, or times 1 for
                                        // weighed lines. Example: boxPrice 1.50 with quantity 3
                                        // gives 4.50, while a weighed 0.8 line gives 1.50. priD
                                        // and cou reappear in every price formula below.
                                        var priD = saleType == "打包" ? p.boxPrice : 0;
                                        var cou = p.Isweigh == "1" ? 1 : p.Quantity;
                                        var totaMoney = priD * cou;
                                        posSaleDetail.boxPrice = totaMoney;
                                        #endregion
                                        try
                                        {
                                            // When trace data is loaded, the batch code comes from
                                            // the trace record for this goods id with the highest
                                            // id. Any exception here is only logged, and batchId
                                            // stays unset.
                                            if (CurrUserLogin.CurrReadAllOpt.Tracestallinfo != null
                                                && (CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail != null
                                                & CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail.Count > 0))
                                            {
                                                if (CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail.FindAll(pp => pp.goodsid == p.GoodsId).OrderByDescending(pp => pp.id).ToList().FirstOrDefault() != null)
                                                {
                                                    posSaleDetail.batchId = CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail.FindAll(pp => pp.goodsid == p.GoodsId).OrderByDescending(pp => pp.id).ToList().FirstOrDefault().batchcode;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            _log.Info("查询追溯码错误" + ex.ToString());
                                        }
                                        try
                                        {
                                            if (CurrUserLogin.CurrReadAllOpt != null)
                                            {
                                                posSaleDetail.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                                posSaleDetail.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                                if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                                {
                                                    posSaleDetail.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                                }

                                            }
                                            else
                                            {
                                                posSaleDetail.PayType = 1;

                                                posSaleDetail.TransTerminal = 1;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            posSaleDetail.PayType = 1;
                                            posSaleDetail.TransTerminal = 1;
                                        }
                                        var goodsid = p.GoodsId;
                                        // Stock is touched only for lines with an entry in the
                                        // cached PosStackList. Bundles and bundle components are
                                        // excluded by the IsPackage and IsPackageRetail checks
                                        // inside the filter.
                                        var retail = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(v => v.goodsid == goodsid && !p.IsPackage && !p.IsPackageRetail).FirstOrDefault();
                                        if (retail != null)
                                        {
                                            var item1 = cashierData.PosStackSell.FirstOrDefault(a => a.goodsid == goodsid);
                                            if (item1 != null)
                                            {
                                                // The stored stock becomes the cached quantity minus
                                                // the locked quantity, and the lock is cleared. The
                                                // cache is then updated from the row. Example:
                                                // cached 10 with 2 locked stores 8 with 0 locked.
                                                // This SubmitChanges runs inside the transaction and
                                                // also sends every insert queued before it.
                                                item1.quantity = retail.quantity - retail.lockquantity;
                                                item1.lockquantity = 0;
                                                cashierData.SubmitChanges();
                                                retail.quantity = item1.quantity;
                                                retail.lockquantity = item1.lockquantity;
                                            }
                                        }

                                        posSaleDetail.specInfo = p.Taste;

                                        #region 套裹组件和普通商品主信息转换
                                        // A bundle line gets a header row with goodsid 0 and its
                                        // own goods id as packageid. Then one component row
                                        // follows per entry in GoodTemps. Component lines in the
                                        // input are skipped later and appear only through these
                                        // generated rows.
                                        if (p.IsPackage)
                                        {
                                            decimal total = 0;
                                            // detailLocalCode is shared by the header row and all
                                            // of its component rows. The remainder step uses it,
                                            // together with packageid, to find the components of
                                            // this exact bundle instance when the same bundle
                                            // occurs more than once in a sale.
                                            var detailLocalCode = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0).ToString();
                                            //添加子商品

                                            var localId = Guid.NewGuid().ToString();
                                            posSaleDetail.packageid = p.GoodsId;
                                            posSaleDetail.goodsid = 0;
                                            posSaleDetail.ispackage = true;
                                            posSaleDetail.isprinted = false;
                                            posSaleDetail.promotionid = p.PromotionInfo.PromotionId; //消费信息里面必填项不能为0
                                            posSaleDetail.promotiontype = p.PromotionInfo.PromotionType;

                                            posSaleDetail.quantity = p.Quantity;
                                            posSaleDetail.saleprice = p.SalePrice;
                                            posSaleDetail.primeSaleprice = p.PrimeSalePrice;
                                            posSaleDetail.datailname = p.GoodsName;
                                            posSaleDetail.isfreeofcharge = p.IsFree;
                                            posSaleDetail.freegoodsid = p.FreeGoodsId;
                                            // PackageRetail holds the bundle line itself and its
                                            // component lines with the same IsFree flag. When the
                                            // header has no parentpackagid, their flavor amounts
                                            // are summed into total; otherwise total is the
                                            // header's own flavorprice. Example: components with
                                            // flavor_price 1.00 × 2 and 0.50 × 4 give total 4.00.
                                            var PackageRetail = retailProdInfos.FindAll(u => (u.ParentRetailLocalId == p.RetailLocalId || u.RetailLocalId == p.RetailLocalId) && u.IsFree == p.IsFree);
                                            if (posSaleDetail.ispackage == true && posSaleDetail.parentpackagid == null)
                                            {
                                                total = Convert.ToDecimal(PackageRetail.FirstOrDefault() == null ? 0 : PackageRetail.Sum(p2 =>
                                                        p2.flavor_price * p2.Quantity));
                                            }
                                            else
                                            {
                                                total = Convert.ToDecimal(posSaleDetail.flavorprice);

                                            }
                                            _log.Info("posSaleDetail.salepriceactual::" + posSaleDetail.salepriceactual + "p.Quantity" + p.Quantity + "行数：1032");
                                            // Initial average actual price: the rate-discounted
                                            // list value plus flavor total and box charge, minus
                                            // every line discount, divided by quantity. Example:
                                            // quantity 2, PrimeSalePrice 30.00, DscRate 100, total
                                            // 4.00, no box charge, DscZhengDan 6.00 and no other
                                            // discounts give (60 + 4 - 6) / 2 = 29.00. Free
                                            // bundles overwrite this below.
                                            posSaleDetail.salepriceactual = (p.Quantity * p.PrimeSalePrice * p.DscRate / 100 + total + priD * cou - p.MljTotal - p.DscZhengDan - p.DscTran - p.DscQuantity - p.VipDscPrice - p.CoupnDsc) / p.Quantity;//处理注意金额                                                              
                                            //计算整单优惠
                                            var dscZhengDanss = retailProdInfos.FindAll(v => v.IsPackageRetail && v.ParentRetailLocalId == p.RetailLocalId).Sum(v => v.DscZhengDan);

                                            // cashierdiscount starts as DscTran + DscZhengDan +
                                            // MljTotal + DscQuantity. The rounding share is added
                                            // to it on a sale and subtracted from it on a refund
                                            // further down.
                                            posSaleDetail.cashierdiscount = (p.DscTran + p.DscZhengDan + p.MljTotal + p.DscQuantity);
                                            posSaleDetail.DetailLocalCode = detailLocalCode;
                                            posSaleDetail.localid = localId;
                                            posSaleDetail.DscRate = p.DscRate;
                                            posSaleDetail.coupnDsc = p.CoupnDsc;
                                            posSaleDetail.VipDscPrice = p.VipDscPrice;
                                            posSaleDetail.vipPrice = p.VipPrice;
                                            // A free bundle is charged only for its flavor total
                                            // and box charge. totalamount is still built from
                                            // Barcode13WeightCodeDeal plus those parts, while
                                            // receivedamount is total + priD × cou and the average
                                            // price is that amount per unit. A zero quantity gives
                                            // an average of 0.
                                            if (p.IsFree)
                                            {
                                                posSaleDetail.totalamount = Math.Round(Barcode13WeightCodeDeal(posSaleDetail.primeSaleprice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total + p.DscTran)
                                                    + total + priD * cou, 2, MidpointRounding.AwayFromZero);
                                                //小票打印附属品金额计算方式不变，并根据receivedamount反算数量
                                                posSaleDetail.receivedamount = total + priD * cou; //实付总额
                                                posSaleDetail.salepriceactual = posSaleDetail.quantity == 0 ? 0 : Math.Round((decimal)posSaleDetail.receivedamount / p.Quantity, 2, MidpointRounding.AwayFromZero); //实际销售均价
                                            }
                                            else
                                            {

                                                // totalamount is the Barcode13WeightCodeDeal value
                                                // plus flavor total and box charge, rounded to cents
                                                // away from zero.
                                                posSaleDetail.totalamount = Math.Round(Barcode13WeightCodeDeal(posSaleDetail.primeSaleprice, posSaleDetail.quantity, p.isWeightCode13, p.isAmountCode, p.Total + p.DscTran)
                                                    + total + priD * cou, 2, MidpointRounding.AwayFromZero);//付款

                                                // Received amount is chosen in order. A line with
                                                // IsJHTGLeft takes its Total as is. Next, unless
                                                // Isweigh is "1" with isTiWeight, the amount is
                                                // rebuilt when RoundRange is 1, nCutDegree and
                                                // nAutoCut are non-zero and nAutoCut is not 4. In
                                                // every other case it is totalamount minus the
                                                // discounts.
                                                if (p.IsJHTGLeft)
                                                {
                                                    posSaleDetail.receivedamount = p.Total;
                                                } 
                                                else if (!(p.Isweigh == "1" && p.isTiWeight) &&
                                                    (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 &&
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 &&
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 &&
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4))
                                                {
                                                    // Besides the line discounts, this subtracts the
                                                    // component lines' DscZhengDan summed in
                                                    // dscZhengDanss, the rate discount and
                                                    // BarcodeSingleWipeOutAmount. Example for the rate
                                                    // part: DscRate 90, SalePrice 20.00 and quantity 3
                                                    // take off (100 - 90) / 100 × 20 × 3 = 6.00.
                                                    posSaleDetail.receivedamount = Math.Round(Barcode13WeightCodeDeal(posSaleDetail.primeSaleprice, posSaleDetail.quantity, p.isWeightCode13, p.isAmountCode, p.Total + p.DscTran)
                                                        + total + priD * cou

                                                        - p.DscTran - p.VipDscPrice - p.DscZhengDan - p.DscQuantity - p.CoupnDsc - p.MljTotal - dscZhengDanss

                                                        - Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2, MidpointRounding.AwayFromZero)
                                                       
                                                        - p.BarcodeSingleWipeOutAmount,
                                                        2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    // Same subtractions as above, except
                                                    // BarcodeSingleWipeOutAmount, but starting from the
                                                    // already rounded totalamount.
                                                    posSaleDetail.receivedamount = Math.Round(posSaleDetail.totalamount - p.DscTran - p.VipDscPrice - p.DscZhengDan - p.DscQuantity - p.CoupnDsc - p.MljTotal
                                                     - dscZhengDanss 
                                                    - Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2, MidpointRounding.AwayFromZero)
                                                    , 2, MidpointRounding.AwayFromZero); //实付总额
                                                }

                                            }

                                            // Printpriceactual keeps the line's own
                                            // SalePriceActual, independent of the recalculated
                                            // salepriceactual.
                                            posSaleDetail.Printpriceactual = p.SalePriceActual;
                                            _log.Info("posSaleDetail.salepriceactual::" + posSaleDetail.salepriceactual + "posSaleDetail.quantity" + posSaleDetail.quantity + "行数：1072");
                                            var roundingOff = (decimal)0; //抹零
                                            
                                            // A line gets a share of AutoDscTotal only when three
                                            // things hold. It has no JHTG code. Either it is
                                            // Isweigh "1" with isTiWeight while isAmountCode is
                                            // off, or the RoundRange/nCutDegree/nAutoCut condition
                                            // does not hold. And either isTiWeight is off or
                                            // GetBarCodeIsRound returns false for its barcode.
                                            // Other lines record their BarcodeSingleWipeOutAmount
                                            // instead.
                                            if (string.IsNullOrEmpty(p.JHTGCode) && (p.Isweigh == "1" && p.isTiWeight && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode ||
                                                    !(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 &&
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 &&
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 &&
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)) && (!p.isTiWeight || _tradeProdBc.GetBarCodeIsRound(p.BarCode, p.IsAllowChangePrice) == false))
                                            {
                                                // The share also requires a non-zero remainder and
                                                // the RoundRange/nCutDegree/nAutoCut condition to be
                                                // false. It then requires a non-zero sale received
                                                // amount and a non-null, non-zero line received
                                                // amount.
                                                if (Math.Abs(autoDscTotals) > 0 && !(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4))
                                                {
                                                    if (posSale.receivedamount != 0 && posSaleDetail.receivedamount != 0 && posSaleDetail.receivedamount != null)
                                                    {
                                                        // Share = AutoDscTotal / (totalCalc + truncamount) ×
                                                        // line received amount, rounded to cents. Example:
                                                        // AutoDscTotal 0.30, TotalPay 99.70 and no coupon
                                                        // lines give a divisor of 100.00. A line that
                                                        // received 60.00 gets 0.18, and 0.12 remains for
                                                        // later lines.
                                                        roundingOff = Math.Round(((decimal)(CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal / (totalCalc + posSale.truncamount))) * (decimal)posSaleDetail.receivedamount, 2, MidpointRounding.AwayFromZero);
                                                        posSaleDetail.RoundingOff = roundingOff;
                                                        autoDscTotals = autoDscTotals - roundingOff;
                                                        // Rounding each share to cents can leave cents
                                                        // unassigned, and the line at the lastIndex position
                                                        // takes them if it gets a share itself. Example:
                                                        // AutoDscTotal 0.10 over lines of 33.33, 33.33 and
                                                        // 33.34 with divisor 100.00 gives 0.03 each. The
                                                        // last of them ends with 0.04.
                                                        if ((autoDscTotals != 0) && (xid == (lastIndex + 1))) //等于条码数组最后一条数据处理尾差
                                                        {
                                                            roundingOff += autoDscTotals;
                                                            posSaleDetail.RoundingOff += autoDscTotals;
                                                        }
                                                    }

                                                }
                                            }
                                            else
                                            {

                                                posSaleDetail.BarcodeSingleWipeOutAmount = p.BarcodeSingleWipeOutAmount;

                                            }

                                            // On the refund step the share is added back to the
                                            // received amount and removed from cashierdiscount; on
                                            // a sale it is taken off. Example for a sale: received
                                            // 60.00, share 0.18 and quantity 3 give 59.82
                                            // received, cashierdiscount up by 0.18 and an average
                                            // price down by 0.06. A zero quantity leaves the
                                            // average unchanged.
                                            if (CurrUserLogin.Mstep == "退货")
                                            {
                                                posSaleDetail.salepriceactual = posSaleDetail.salepriceactual + ((posSaleDetail.quantity == 0) ? 0 : (roundingOff / posSaleDetail.quantity));
                                                posSaleDetail.cashierdiscount = posSaleDetail.cashierdiscount - roundingOff;//退货
                                                posSaleDetail.receivedamount = posSaleDetail.receivedamount + roundingOff;//退货

                                                posSaleDetail.isrefund = true;//退货
                                            }
                                            else
                                            {
                                                posSaleDetail.salepriceactual = posSaleDetail.salepriceactual - ((posSaleDetail.quantity == 0) ? 0 : (roundingOff / posSaleDetail.quantity));
                                                posSaleDetail.cashierdiscount = posSaleDetail.cashierdiscount + roundingOff;//消费
                                                posSaleDetail.receivedamount = posSaleDetail.receivedamount - roundingOff;//消费
                                                posSaleDetail.isrefund = p.IsRefund;
                                            }

                                            posSaleDetail.freereason = p.FreeReasonString; //小票退货原因
                                            // Free bundle headers take VipDscPrice plus DscTotal
                                            // as discount. Promotion type 6 sums member discount,
                                            // rate discount and the component lines' DscZhengDan
                                            // and DscQuantity, without cashierdiscount. Every
                                            // other bundle also adds cashierdiscount, which
                                            // includes the rounding share.
                                            if (p.IsFree)
                                            {
                                                posSaleDetail.discountamount = p.VipDscPrice + p.DscTotal;
                                            }
                                            else if (p.PromotionInfo.PromotionType == 6) //内购品销售
                                            {
                                                posSaleDetail.discountamount = posSaleDetail.VipDscPrice ?? 0;
                                                // Rate discount on the sale price. Example: quantity
                                                // 2, saleprice 15.00 and DscRate 80 give 2 × 15 × 20
                                                // / 100 = 6.00.
                                                posSaleDetail.discountamount += Convert.ToDecimal(((decimal)posSaleDetail.quantity) * posSaleDetail.saleprice * (100 - posSaleDetail.DscRate) / 100);
                                                posSaleDetail.discountamount += retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).FirstOrDefault() == null ? 0 : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).Sum(vv => vv.DscZhengDan);
                                                posSaleDetail.discountamount += retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).FirstOrDefault() == null ? 0 : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).Sum(vv => vv.DscQuantity);
                                            }
                                            else
                                            {
                                                posSaleDetail.discountamount = Convert.ToDecimal(posSaleDetail.VipDscPrice ?? 0) + Convert.ToDecimal(posSaleDetail.cashierdiscount);
                                                posSaleDetail.discountamount += Convert.ToDecimal(((decimal)posSaleDetail.quantity) * posSaleDetail.saleprice * (100 - posSaleDetail.DscRate) / 100);
                                                posSaleDetail.discountamount += retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).FirstOrDefault() == null ? 0 : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).Sum(vv => vv.DscZhengDan);
                                                posSaleDetail.discountamount += retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).FirstOrDefault() == null ? 0 : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).Sum(vv => vv.DscQuantity);
                                            }
                                            // The header row is queued and tracked before its
                                            // components are built. By the time the remainder step
                                            // searches mPosSaleDetail, the list holds this header
                                            // and all of its components.
                                            cashierData.PosSaleDetail.InsertOnSubmit(posSaleDetail);
                                            mPosSaleDetail.Add(posSaleDetail);
                                            // Promotion rows are built only when the sale is not a
                                            // refund. They are collected here and inserted
                                            // together with the sale header at the end.
                                            if (!posSale.isrefund)
                                            {
                                                var listpromotionList = PosWeb.PosConvert.NewSaleListPromotion(posSaleDetail.localid,
                                               posSaleDetail.guideId ?? 0, p, posSaleDetail);
                                                if (listpromotionList.Count > 0)
                                                {
                                                    promotionList.AddRange(listpromotionList);
                                                }
                                            }

                                            #region 小商品过大或过小记录
                                            // Component rows come from GoodTemps, not from the
                                            // component lines of the input. goodsTotal, the
                                            // quantity × SalePrice sum over one bundle's contents,
                                            // is the basis for splitting the header's price. With
                                            // no GoodTemps, no component rows are written.
                                            if (p.GoodTemps != null && p.GoodTemps.Count > 0)
                                            {
                                                decimal totalDecimals;
                                                totalDecimals = 0;
                                                decimal goodsTotal = p.GoodTemps.Sum(oo => oo.Quantity * oo.SalePrice);
                                                decimal differenceM = 0;
                                                foreach (var g in p.GoodTemps)
                                                {
                                                    // Each component row takes the refund flag, free
                                                    // flag, reason and limits from the bundle. It points
                                                    // to the bundle through packageid and
                                                    // parentpackagid. Its boxPrice is 0, while the
                                                    // header row carries the box charge.
                                                    PosSaleDetail mPosSaleDetailpackge = new PosSaleDetail();
                                                    mPosSaleDetailpackge.saleid = IDNew;
                                                    mPosSaleDetailpackge.goodsid = g.Id;
                                                    mPosSaleDetailpackge.quantity = g.Quantity;
                                                    mPosSaleDetailpackge.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                                    mPosSaleDetailpackge.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                                    mPosSaleDetailpackge.isrefund = posSale.isrefund;
                                                    mPosSaleDetailpackge.isfreeofcharge = posSaleDetail.isfreeofcharge;
                                                    mPosSaleDetailpackge.freereason = p.FreeReasonString;
                                                    mPosSaleDetailpackge.datailname = g.ProdName; //显示项
                                                    mPosSaleDetailpackge.ispackage = true;  //是否是套裹商品
                                                    mPosSaleDetailpackge.packageid = p.GoodsId;
                                                    mPosSaleDetailpackge.parentpackagid = p.GoodsId;
                                                    mPosSaleDetailpackge.createat = DateTimeNow;
                                                    mPosSaleDetailpackge.lastupdateat = DateTimeNow;
                                                    mPosSaleDetailpackge.addprice = g.AddPrice;
                                                    mPosSaleDetailpackge.isUnPayRefund = p.isUnPayRefund;
                                                    mPosSaleDetailpackge.limitQuantity = p.limitQuantity;
                                                    mPosSaleDetailpackge.boxPrice = 0;
                                                    try
                                                    {
                                                        // Components look up their batch code by their own
                                                        // goods id, with the same newest-record rule and
                                                        // logging as the header.
                                                        if (CurrUserLogin.CurrReadAllOpt.Tracestallinfo != null
                                                && (CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail != null
                                                & CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail.Count > 0))
                                                        {
                                                            if (CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail.FindAll(pp => pp.goodsid == g.Id).OrderByDescending(pp => pp.id).ToList().FirstOrDefault() != null)
                                                            {
                                                                mPosSaleDetailpackge.batchId = CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail.FindAll(pp => pp.goodsid == g.Id).OrderByDescending(pp => pp.id).ToList().FirstOrDefault().batchcode;
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        _log.Info("查询追溯码错误" + ex.ToString());
                                                    }

                                                    try
                                                    {
                                                        if (CurrUserLogin.CurrReadAllOpt != null)
                                                        {
                                                            mPosSaleDetailpackge.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                                            mPosSaleDetailpackge.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                                            {
                                                                mPosSaleDetailpackge.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                                            }

                                                        }
                                                        else
                                                        {
                                                            mPosSaleDetailpackge.PayType = 1;

                                                            mPosSaleDetailpackge.TransTerminal = 1;
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {
                                                        mPosSaleDetailpackge.PayType = 1;
                                                        mPosSaleDetailpackge.TransTerminal = 1;
                                                    }
                                                    /*商品组件*/
                                                    mPosSaleDetailpackge.localid = Guid.NewGuid().ToString();
                                                    mPosSaleDetailpackge.DetailLocalCode = detailLocalCode;
                                                    mPosSaleDetailpackge.isrefund = posSaleDetail.isrefund;
                                                    // The matching input line supplies the component's
                                                    // DscZhengDan as cashierdiscount and its flavor
                                                    // amount. It is either a child of this bundle with
                                                    // this component's local id, or the bundle line
                                                    // itself, and in both cases has the same goods id.
                                                    // With no match, both values are 0.
                                                    var packgeDetial = retailProdInfos.FindAll(u => ((u.ParentRetailLocalId == p.RetailLocalId && u.RetailLocalId == g.RetailLocalId) ||
                                                    (u.RetailLocalId == p.RetailLocalId)) && u.GoodsId == g.Id).FirstOrDefault();
                                                    mPosSaleDetailpackge.cashierdiscount = packgeDetial == null ? 0 : packgeDetial.DscZhengDan;
                                                    mPosSaleDetailpackge.flavorprice = Math.Round((packgeDetial == null ? 0 : packgeDetial.flavor_price * packgeDetial.Quantity), 2, MidpointRounding.AwayFromZero);
                                                    _log.Info("realprice"
                                                              + g.Quantity * posSaleDetail.quantity +
                                                              "total" + goodsTotal + "posSaleDetail.quantity" + posSaleDetail.quantity +
                                                              "(g.Amount * posSaleDetail.quantity)" + g.Quantity * posSaleDetail.quantity);
                                                    // 计算套餐内各明细实付金额
                                                    decimal packagerealprice = 0;
                                                    if (goodsTotal != 0)
                                                    {
                                                        // The header's received amount without the flavor
                                                        // total, per bundle unit, is split by each
                                                        // component's unit price over goodsTotal. The
                                                        // component's own flavor amount per unit is then
                                                        // added. Example: bundle quantity 1, received 10.00,
                                                        // total 0 and three components of quantity 1 at 1.00
                                                        // (goodsTotal 3.00) give 3.3333 each. A zero bundle
                                                        // quantity is divided as 1 here.
                                                        decimal realprice = (Convert.ToDecimal(g.SalePrice) / goodsTotal) * (((posSaleDetail.receivedamount ?? 0) -
                                                                                              total) / (posSaleDetail.quantity == 0 ? 1 : posSaleDetail.quantity));
                                                        packagerealprice = realprice + Convert.ToDecimal(mPosSaleDetailpackge.flavorprice ?? 0) /
                                                                           ((g.Quantity == 0 ? 1 : g.Quantity) * posSaleDetail.quantity);
                                                    }
                                                    else
                                                    {
                                                        // With goodsTotal 0 the price rests only on the
                                                        // component's flavor amount. A zero component
                                                        // quantity counts as 1.
                                                        packagerealprice =
                                                            Convert.ToDecimal(mPosSaleDetailpackge.flavorprice ?? 0) /
                                                            ((g.Quantity == 0 ? 1 : g.Quantity) * posSaleDetail.quantity);
                                                    }

                                                    // Prices are cut, not rounded, to cents with
                                                    // Math.Floor, which moves negative values downward:
                                                    // 3.3333 becomes 3.33 and -3.3333 becomes -3.34. The
                                                    // received amount below is rounded from the uncut
                                                    // price, so the two can differ.
                                                    mPosSaleDetailpackge.packagerealprice =
                                                        Math.Floor(packagerealprice * 100) / 100;

                                                    decimal primeSalePrice;
                                                    if (goodsTotal != 0)
                                                    {
                                                        // The component's list price is its share of the
                                                        // header's primeSaleprice. Example: a component
                                                        // price of 1.00 out of goodsTotal 3.00 with a bundle
                                                        // price of 12.00 gives 4.00.
                                                        primeSalePrice = Convert.ToDecimal(g.SalePrice) / goodsTotal *
                                                                         Convert.ToDecimal(posSaleDetail.primeSaleprice);
                                                    }
                                                    else
                                                    {
                                                        primeSalePrice = Convert.ToDecimal(mPosSaleDetailpackge.flavorprice ?? 0) / ((g.Quantity == 0 ? 1 : g.Quantity) * posSaleDetail.quantity);
                                                    }
                                                    mPosSaleDetailpackge.primeSaleprice = primeSalePrice;
                                                    mPosSaleDetailpackge.saleprice = Math.Floor(primeSalePrice * 100) / 100;

                                                    mPosSaleDetailpackge.salepriceactual = Math.Floor(packagerealprice * 100) / 100;
                                                    // Component value = unit list price × component
                                                    // quantity × bundle quantity + flavor amount,
                                                    // rounded to cents. Component received = uncut real
                                                    // price × the same quantities. In the
                                                    // three-component example this gives totalamount
                                                    // 4.00 and receivedamount 3.33 per component.
                                                    mPosSaleDetailpackge.totalamount = (Math.Round((primeSalePrice * g.Quantity * posSaleDetail.quantity )+ Convert.ToDecimal(mPosSaleDetailpackge.flavorprice), 2, MidpointRounding.AwayFromZero));
                                                    mPosSaleDetailpackge.receivedamount = Math.Round((packagerealprice * (g.Quantity) * posSaleDetail.quantity), 2, MidpointRounding.AwayFromZero); //实付总额


                                                    // Components of a free bundle get a discount of 0.
                                                    // Otherwise the discount is value minus received,
                                                    // 0.67 in the example.
                                                    if (posSaleDetail.isfreeofcharge.Value)
                                                    {
                                                        mPosSaleDetailpackge.discountamount = 0;
                                                    }
                                                    else
                                                    {
                                                        mPosSaleDetailpackge.discountamount = mPosSaleDetailpackge.totalamount - mPosSaleDetailpackge.receivedamount;

                                                    }
                                                    // totalDecimals adds up the components' received
                                                    // amounts, so the gap to the header's received
                                                    // amount can be settled after the loop.
                                                    totalDecimals += Convert.ToDecimal(mPosSaleDetailpackge.receivedamount);
                                                    cashierData.PosSaleDetail.InsertOnSubmit(mPosSaleDetailpackge);
                                                    mPosSaleDetail.Add(mPosSaleDetailpackge);

                                                    // Submitting inside the loop writes each component
                                                    // row within the transaction before its spec rows
                                                    // are built. The remainder step later finds the row
                                                    // again by querying the table.
                                                    cashierData.SubmitChanges();
                                                    //添加组件商品规格信息
                                                    var mListGoodsSpec = new List<GoodsSpec>();
                                                    // Spec rows come from the component's matching input
                                                    // line: same goods id and local id, with a
                                                    // ParentRetailLocalId equal to the bundle's
                                                    // RetailLocalId or to the bundle's own
                                                    // ParentRetailLocalId. Each spec row is linked to
                                                    // the component row by id and localid. No match or
                                                    // no GoodsSpecs means no spec rows.
                                                    var packg = retailProdInfos.FindAll(v => (v.ParentRetailLocalId == p.RetailLocalId || v.ParentRetailLocalId == p.ParentRetailLocalId) &&
                                                               v.GoodsId == g.Id && v.RetailLocalId == g.RetailLocalId).FirstOrDefault();
                                                    if (packg != null)
                                                    {
                                                        if (packg.GoodsSpecs != null)
                                                        {
                                                            mListGoodsSpec = packg.GoodsSpecs.ToList();
                                                        }

                                                        foreach (var item in mListGoodsSpec)
                                                        {
                                                            var mPosSaleGoodsSpec = new PosSaleGoodsSpec();
                                                            mPosSaleGoodsSpec.saledetailid = mPosSaleDetailpackge.id;//小商品的销售明细ID
                                                            mPosSaleGoodsSpec.goodsspectype = item.id;
                                                            mPosSaleGoodsSpec.goodsspecdescription = item.goodsspectype;
                                                            mPosSaleGoodsSpec.price = Convert.ToDecimal(item.price);
                                                            mPosSaleGoodsSpec.saledetaillocalid = mPosSaleDetailpackge.localid;
                                                            cashierData.PosSaleGoodsSpec.InsertOnSubmit(mPosSaleGoodsSpec);
                                                        }
                                                    }
                                                }

                                                #region 尾差处理

                                                // The gap comes from cutting and rounding each
                                                // component. In the example it is 10.00 - 3 × 3.33 =
                                                // 0.01.
                                                differenceM = (Convert.ToDecimal(posSaleDetail.receivedamount) - totalDecimals); //根据差额调整小商品总金额
                                                if (differenceM != 0)
                                                {
                                                    // Components of this bundle instance, matched by
                                                    // DetailLocalCode, absorb the difference; free
                                                    // components only when the bundle itself is free.
                                                    var listDetially = mPosSaleDetail.Where(v => Convert.ToBoolean(v.ispackage) && v.parentpackagid == posSaleDetail.packageid
                                                                                    && v.DetailLocalCode == posSaleDetail.DetailLocalCode && (!Convert.ToBoolean(v.isfreeofcharge) || Convert.ToBoolean(posSaleDetail.isfreeofcharge))).ToList();
                                                    // The component with the largest received amount, as
                                                    // rounded to an integer by Convert.ToInt32 (to
                                                    // nearest, ties to even), absorbs the gap. On equal
                                                    // values the first in insert order wins; in the
                                                    // example all round to 3, so the first component is
                                                    // chosen. If no component passes the filter, Max
                                                    // throws and the whole save rolls back.
                                                    var maxId = listDetially.Max(x => Convert.ToInt32(x.receivedamount));
                                                    var mPosSaleDetailpackge = listDetially.Where(x => Convert.ToInt32(x.receivedamount) == maxId).FirstOrDefault();
                                                    decimal tempQ = mPosSaleDetailpackge.quantity;
                                                    if (tempQ == 0)
                                                    {
                                                        tempQ = 1;
                                                    }
                                                    // The gap is spread over the component's units in
                                                    // every bundle: it is divided by the component
                                                    // quantity (0 treated as 1) and by the bundle
                                                    // quantity. In the example 3.33 + 0.01 / 1 / 1 =
                                                    // 3.34. Received becomes 3.34 and value 4.01.
                                                    mPosSaleDetailpackge.salepriceactual = mPosSaleDetailpackge.salepriceactual + differenceM / tempQ / posSaleDetail.quantity;
                                                    var packgeReal = mPosSaleDetailpackge.salepriceactual;
                                                    decimal packgeMoney = Convert.ToDecimal(mPosSaleDetailpackge.receivedamount) + differenceM;
                                                    decimal totalmoney = Convert.ToDecimal(mPosSaleDetailpackge.totalamount) + differenceM;


                                                    // The row submitted earlier is looked up by goods
                                                    // id, sale id, package id and the bundle-instance
                                                    // code. If found, its prices and amounts are
                                                    // replaced with the adjusted values and submitted
                                                    // again. In the example the discount stays 4.01 -
                                                    // 3.34 = 0.67.
                                                    var posSaledetailpackge = cashierData.PosSaleDetail.Where(a => a.goodsid == mPosSaleDetailpackge.goodsid &&
                                                                                             a.saleid == IDNew && a.packageid == posSaleDetail.packageid && a.DetailLocalCode == detailLocalCode
                                                                                        ).FirstOrDefault();
                                                    if (posSaledetailpackge != null)
                                                    {
                                                        posSaledetailpackge.packagerealprice = packgeReal;
                                                        posSaledetailpackge.salepriceactual = packgeReal;
                                                        posSaledetailpackge.receivedamount = packgeMoney;
                                                        // Discount is kept equal to total minus received
                                                        // after the adjustment, and 0 for free components.
                                                        posSaledetailpackge.discountamount = Convert.ToBoolean(posSaledetailpackge.isfreeofcharge) ? 0 : totalmoney - packgeMoney;
                                                        posSaledetailpackge.totalamount = totalmoney;


                                                        cashierData.SubmitChanges();
                                                    }

                                                }

                                                #endregion

                                            }

                                            #endregion

                                        }
                                        else if (p.IsPackageRetail)
                                        {
                                            // Component lines of a bundle write no row of their
                                            // own and skip the detaillocalid write-back at the end
                                            // of the loop. xid was already counted for them.
                                            continue;
                                        }
                                        else
                                        {
                                            // Plain line: goodsid is set and packageid is 0. The
                                            // price rules below mirror the bundle header's, with
                                            // the flavor amount taken from this line alone.
                                            posSaleDetail.packageid = 0;
                                            posSaleDetail.goodsid = p.GoodsId;
                                            posSaleDetail.ispackage = false;
                                            posSaleDetail.isprinted = false;
                                            posSaleDetail.promotionid = p.PromotionInfo.PromotionId; //消费信息里面必填项不能为0
                                            posSaleDetail.promotiontype = p.PromotionInfo.PromotionType;
                                            posSaleDetail.quantity = p.Quantity;
                                            posSaleDetail.saleprice = p.SalePrice;
                                            posSaleDetail.primeSaleprice = p.PrimeSalePrice;

                                            posSaleDetail.freegoodsid = p.FreeGoodsId;
                                            posSaleDetail.des = p.Description;
                                            posSaleDetail.promotiontype = p.PromotionInfo.PromotionType;//促销机制类型
                                            posSaleDetail.DscRate = p.DscRate;
                                            // Average price as for bundles, but with this line's
                                            // flavor amount and the rate discount rounded to cents
                                            // inside. DecRound(2) is applied afterwards. Example
                                            // with Barcode13WeightCodeDeal giving 60.00, no flavor
                                            // or box charge, a rate discount of 6.00 and
                                            // DscZhengDan 3.00 at quantity 3: (60 - 6 - 3) / 3 =
                                            // 17.00.
                                            posSaleDetail.salepriceactual = (Barcode13WeightCodeDeal(posSaleDetail.primeSaleprice, p.Quantity,
                                                p.isWeightCode13, p.isAmountCode, p.Total) + p.flavor_price * p.Quantity + priD * cou - Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2, MidpointRounding.AwayFromZero)
                                                - p.MljTotal - p.DscZhengDan - p.DscTran - p.VipDscPrice - p.DscQuantity - p.CoupnDsc) / p.Quantity;//处理注意金额

                                            posSaleDetail.salepriceactual = posSaleDetail.salepriceactual.DecRound(2);
                                            posSaleDetail.datailname = p.GoodsName;
                                            posSaleDetail.isfreeofcharge = p.IsFree;

                                            posSaleDetail.VipDscPrice = p.VipDscPrice;
                                            posSaleDetail.vipPrice = p.VipPrice;
                                            posSaleDetail.localid = Guid.NewGuid().ToString();
                                            posSaleDetail.coupnDsc = p.CoupnDsc;
                                            #region 新-面金额,反算数量
                                            // A free line is charged only for its flavor amount
                                            // and box charge. The average price becomes
                                            // flavor_price + priD, and received is flavorprice +
                                            // priD × cou, while totalamount still carries the full
                                            // value.
                                            if (p.IsFree)
                                            {
                                                posSaleDetail.salepriceactual = Convert.ToDecimal(p.flavor_price + priD);
                                                posSaleDetail.totalamount = Math.Round(Barcode13WeightCodeDeal(posSaleDetail.primeSaleprice, p.Quantity, p.isWeightCode13
                                                 , p.isAmountCode, p.Total + p.DscTran) + (posSaleDetail.flavorprice ?? 0) + priD * cou, 2, MidpointRounding.AwayFromZero);
                                                posSaleDetail.receivedamount = (posSaleDetail.flavorprice ?? 0) + priD * cou; //实付总额
                                            }
                                            else
                                            {
                                                posSaleDetail.totalamount = Math.Round(Barcode13WeightCodeDeal(posSaleDetail.primeSaleprice, posSaleDetail.quantity, p.isWeightCode13, p.isAmountCode, p.Total + p.DscTran)
                                                                                    + p.flavor_price * p.Quantity + priD * cou, 2, MidpointRounding.AwayFromZero);


                                                // Same order of choices as for bundles, except that
                                                // an isTiWeight line with Isweigh "1" leaves the
                                                // rebuilt-amount branch only when isAmountCode is
                                                // also off.
                                                if (p.IsJHTGLeft)
                                                {
                                                    posSaleDetail.receivedamount = p.Total;
                                                }
                                                else if (!(p.Isweigh == "1" && p.isTiWeight && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode) &&
                                                    (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 &&
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 &&
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 &&
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4))
                                                {
                                                    // The sign factor subtracts
                                                    // BarcodeSingleWipeOutAmount on a sale and adds it
                                                    // back on a refund. Example: 0.04 lowers received by
                                                    // 0.04 on a sale and raises it by 0.04 on a refund.
                                                    posSaleDetail.receivedamount = Math.Round(Barcode13WeightCodeDeal(posSaleDetail.primeSaleprice, posSaleDetail.quantity, p.isWeightCode13, p.isAmountCode, p.Total + p.DscTran)
                                                        + p.flavor_price * p.Quantity + priD * cou - p.DscTran - p.VipDscPrice - p.MljTotal
                                                        - Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2, MidpointRounding.AwayFromZero)
                                                        - p.DscZhengDan - p.DscQuantity - p.CoupnDsc - (decimal)(posSale.isrefund ? -1 : 1) * p.BarcodeSingleWipeOutAmount, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    // No BarcodeSingleWipeOutAmount is applied in this
                                                    // branch; the isTiWeight step further down may apply
                                                    // it.
                                                    posSaleDetail.receivedamount = Math.Round(posSaleDetail.totalamount - p.DscTran - p.VipDscPrice - p.DscQuantity
                                                                    - p.CoupnDsc - p.MljTotal - Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2, MidpointRounding.AwayFromZero) - p.DscZhengDan
                                                                    , 2, MidpointRounding.AwayFromZero);
                                                }

                                            }
                                            #endregion
                                            posSaleDetail.Printpriceactual = p.SalePriceActual;
                                            var roundingOff = (decimal)0; //抹零
                                            #region 左右抹零归类计算逻辑

                                            // Eligibility and share follow the same rules as for
                                            // bundle headers. Both kinds of line draw from the
                                            // same autoDscTotals remainder in list order.
                                            if (string.IsNullOrEmpty(p.JHTGCode) && (p.Isweigh == "1" && p.isTiWeight && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode ||
                                                    !(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 &&
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 &&
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 &&
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)) && (!p.isTiWeight || _tradeProdBc.GetBarCodeIsRound(p.BarCode, p.IsAllowChangePrice) == false))
                                            {
                                                if (Math.Abs(autoDscTotals) > 0 && !(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4))
                                                {
                                                    if (posSale.receivedamount != 0 && posSaleDetail.receivedamount != 0 && posSaleDetail.receivedamount != null)
                                                    {
                                                        roundingOff = Math.Round(((decimal)(CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal / (totalCalc + posSale.truncamount))) * ((decimal)posSaleDetail.receivedamount), 2, MidpointRounding.AwayFromZero);
                                                        posSaleDetail.RoundingOff = roundingOff;
                                                        autoDscTotals = autoDscTotals - roundingOff;
                                                        if ((autoDscTotals != 0) && (xid == (lastIndex + 1))) //等于条码数组最后一条数据处理尾差
                                                        {
                                                            roundingOff += autoDscTotals;
                                                            posSaleDetail.RoundingOff += autoDscTotals;
                                                        }
                                                    }

                                                }
                                            }
                                            else
                                            {

                                                posSaleDetail.BarcodeSingleWipeOutAmount = p.BarcodeSingleWipeOutAmount;

                                            }
                                            #endregion

                                            #region 退货金额处理

                                            // cashierdiscount on plain lines is set here from
                                            // DscTran, DscZhengDan and DscQuantity only, without
                                            // MljTotal, with the share applied with the same sign
                                            // rule as for bundles. The average price is rounded to
                                            // cents after the share.
                                            if (CurrUserLogin.Mstep == "退货")
                                            {
                                                posSaleDetail.isrefund = true;//退货
                                                posSaleDetail.salepriceactual = Math.Round(posSaleDetail.salepriceactual + ((posSaleDetail.quantity == 0) ? 0 : (roundingOff / posSaleDetail.quantity)), 2, MidpointRounding.AwayFromZero);

                                                posSaleDetail.cashierdiscount = (p.DscTran + p.DscZhengDan + p.DscQuantity) - roundingOff;//退货
                                                posSaleDetail.receivedamount = posSaleDetail.receivedamount + roundingOff;//退货
                                            }
                                            else
                                            {
                                                posSaleDetail.salepriceactual = Math.Round(posSaleDetail.salepriceactual - ((posSaleDetail.quantity == 0) ? 0 : (roundingOff / posSaleDetail.quantity)), 2, MidpointRounding.AwayFromZero);

                                                posSaleDetail.cashierdiscount = (p.DscTran + p.DscZhengDan + p.DscQuantity) + roundingOff;//消费
                                                posSaleDetail.receivedamount = posSaleDetail.receivedamount - roundingOff;//消费
                                                posSaleDetail.isrefund = p.IsRefund;
                                            }
                                            // For isTiWeight lines with a non-zero
                                            // BarcodeSingleWipeOutAmount, the amount moves from
                                            // received into cashierdiscount only in two cases. One
                                            // is a 13-character barcode with isAmountCode off and
                                            // WeightnCutDegree and WeightnAutoCut non-zero. The
                                            // other is an 18-character barcode with ScaleTotalType
                                            // 1, or 2 when IsAllowChangePrice is off, while the
                                            // RoundRange/nCutDegree/nAutoCut condition holds.
                                            if (p.isTiWeight && p.BarcodeSingleWipeOutAmount != 0) //负金额
                                            {
                                                if ((p.BarCode.Length == 13 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode == false && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut != 0) ||
                                                    (p.BarCode.Length == 18 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 1 || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && !p.IsAllowChangePrice)) && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)))
                                                {
                                                    // With a 13-character barcode and WeightnCutDegree
                                                    // 4, the amount is first passed through DecRound(2)
                                                    // and written back onto the input line.
                                                    if (p.BarCode.Length == 13 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree == 4)
                                                    {
                                                        p.BarcodeSingleWipeOutAmount = p.BarcodeSingleWipeOutAmount.DecRound(2);
                                                    }

                                                    // Example: 0.03 on a line of quantity 0.5 lowers the
                                                    // average price by 0.06, raises cashierdiscount by
                                                    // 0.03 and lowers received by 0.03. Null amounts
                                                    // count as 0.
                                                    posSaleDetail.salepriceactual = Math.Round(posSaleDetail.salepriceactual - p.BarcodeSingleWipeOutAmount / p.Quantity, 2, MidpointRounding.AwayFromZero);
                                                    posSaleDetail.cashierdiscount = (posSaleDetail.cashierdiscount ?? 0) + p.BarcodeSingleWipeOutAmount;//消费
                                                    posSaleDetail.receivedamount = (posSaleDetail.receivedamount ?? 0) - p.BarcodeSingleWipeOutAmount;//消费
                                                }
                                            }
                                            //原条码秤抹零自动4舍5入功能，现去除本地4舍5入功能
                                            if (p.isTiWeight && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
                                                && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut != 4)
                                            {
                                                // Under these weight settings, WeightnCutDegree 3 or
                                                // 5 rounds the received amount to cents away from
                                                // zero, so 12.345 becomes 12.35. Other values leave
                                                // it unrounded.
                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree == 3 ||
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree == 5)
                                                {
                                                    posSaleDetail.receivedamount = Math.Round(posSaleDetail.receivedamount ?? 0, 2, MidpointRounding.AwayFromZero);
                                                }
                                            }
                                            #endregion
                                            #region 商品优惠明细记录		
                                            posSaleDetail.freereason = p.FreeReasonString; //小票退货原因

                                            if (p.IsFree)
                                            {
                                                // Free lines take member discount plus DscTotal.
                                                // Other lines take member discount, cashierdiscount
                                                // and the rate discount, plus MljTotal under the
                                                // next condition.
                                                posSaleDetail.discountamount = p.VipDscPrice + p.DscTotal;
                                            }
                                            else
                                            {
                                                posSaleDetail.discountamount = Convert.ToDecimal(posSaleDetail.VipDscPrice ?? 0) + Convert.ToDecimal(posSaleDetail.cashierdiscount);
                                                posSaleDetail.discountamount += Convert.ToDecimal(((decimal)posSaleDetail.quantity) * posSaleDetail.saleprice * (100 - posSaleDetail.DscRate) / 100);
                                                // && binds tighter than ||, so this reads as
                                                // (freegoodsid > 0 and free) or freegoodsid == 0.
                                                if (posSaleDetail.freegoodsid > 0 && posSaleDetail.isfreeofcharge == true || posSaleDetail.freegoodsid == 0) //增加特价剩余付金额抹零优惠项
                                                {
                                                    posSaleDetail.discountamount += p.MljTotal;
                                                }
                                            }

                                            //将当前单据字段内容放到当前商品明细中
                                            cashierData.PosSaleDetail.InsertOnSubmit(posSaleDetail);
                                            // The plain row is tracked for the points query and
                                            // the upload. Promotions follow the same non-refund
                                            // rule as for bundles.
                                            mPosSaleDetail.Add(posSaleDetail);
                                            if (!posSale.isrefund)
                                            {
                                                var listpromotionList = PosWeb.PosConvert.NewSaleListPromotion(posSaleDetail.localid,
                                               posSaleDetail.guideId ?? 0, p, posSaleDetail);
                                                if (listpromotionList.Count > 0)
                                                {
                                                    promotionList.AddRange(listpromotionList);
                                                }
                                            }
                                            // Each GoodsSpec on the line becomes a spec row linked
                                            // by the detail's id and localid.
                                            if (p.GoodsSpecs != null)
                                            {
                                                foreach (var item in p.GoodsSpecs)
                                                {
                                                    var mPosSaleGoodsSpec = new PosSaleGoodsSpec();
                                                    mPosSaleGoodsSpec.saledetailid = posSaleDetail.id;
                                                    mPosSaleGoodsSpec.goodsspectype = item.id;
                                                    mPosSaleGoodsSpec.goodsspecdescription = item.goodsspectype;
                                                    mPosSaleGoodsSpec.price = Convert.ToDecimal(item.price);
                                                    mPosSaleGoodsSpec.saledetaillocalid = posSaleDetail.localid;
                                                    cashierData.PosSaleGoodsSpec.InsertOnSubmit(mPosSaleGoodsSpec);
                                                }
                                            }
                                            #endregion
                                        }
                                        #endregion
                                        try
                                        {
                                            // The new row's localid is written back onto the input
                                            // line, so the caller's list carries the link to the
                                            // saved row. A failure here is ignored.
                                            p.detaillocalid = posSaleDetail.localid;
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        #endregion
                                    }

                                       
                                    
                                }

           
                                //处理继续收银商品明细相同信息获取问题
                                #region 支付方式记录
                                foreach (HistLsPayDetailEntityInfo p in CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(p => p.IsPay == 1))
                                {

                                    // One payment row per pay entry with IsPay 1; entries with
                                    // IsPay 2 are handled after the commit. Payment type and
                                    // terminal use the same fallback as the sale.
                                    var mPosSalePayment = new PosSalePayment();
                                    try
                                    {
                                        if (CurrUserLogin.CurrReadAllOpt != null)
                                        {
                                            mPosSalePayment.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                            mPosSalePayment.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id>0)
                                            {
                                                mPosSalePayment.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                            }

                                        }
                                        else
                                        {
                                            mPosSalePayment.PayType = 1;

                                            mPosSalePayment.TransTerminal = 1;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        mPosSalePayment.PayType = 1;
                                        mPosSalePayment.TransTerminal = 1;
                                    }
                                    mPosSalePayment.possaleid = IDNew;
                                    mPosSalePayment.isHzfCscanBPaymenCode = p.isHzfCscanBPaymenCode;
                                    mPosSalePayment.receiptAmount = p.ReceiptAmount;
                                    mPosSalePayment.platDiscountAmount = p.PlatDiscountAmount;
                                    mPosSalePayment.merchantDiscountAmount = p.MerchantDiscountAmount;
                                    mPosSalePayment.discountAmount = p.DiscountAmount;
                                    mPosSalePayment.salecode = lsNo;
                                    mPosSalePayment.pospaymentid = p.id;
                                    mPosSalePayment.paymentcode = p.PayType;
                                    mPosSalePayment.pospaymentname = p.PayName;
                                    mPosSalePayment.OtherCode = p.otherCode;
                                    mPosSalePayment.isscore = p.IsScore ? 1 : 0;
                                    mPosSalePayment.YHQCode = p.YHQCode;
                                    mPosSalePayment.YHQType = p.YHQType;
                                    // Entries with IsByHand get isManualMark 1 and state 2; all
                                    // others get state 1.
                                    if (p.IsByHand)
                                    {
                                        mPosSalePayment.isManualMark = 1; //hzf标记打印
                                        mPosSalePayment.HZFHandMarkState = 2; //标记成功
                                    }
                                    else
                                    {
                                        mPosSalePayment.HZFHandMarkState = 1; //默认改为已主动勾兑
                                    }

                                    // On the refund step, or for a balance entry whose PayName
                                    // contains "ZDY", the row is a refund. With TradeFlag "R" and
                                    // either PayType "0" or a balance entry, the amount is stored
                                    // positive, otherwise negative. Example on a refund with
                                    // TradeFlag "R": PayTotal 50 stores 50 for PayType "0" and -50
                                    // for any other non-balance PayType. All other rows store
                                    // PayTotal unchanged.
                                    if (CurrUserLogin.Mstep == "退货" || (p.IsBalance && p.PayName.Contains("ZDY")))
                                    {
                                        if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" && (p.PayType.Equals("0") || p.IsBalance))
                                        {
                                            mPosSalePayment.amount = Math.Abs(p.PayTotal);
                                        }
                                        else
                                        {
                                            mPosSalePayment.amount = -1 * Math.Abs(p.PayTotal);
                                        }

                                        mPosSalePayment.isrefund = true;
                                    }
                                    else
                                    {
                                        mPosSalePayment.amount = p.PayTotal;
                                        mPosSalePayment.isrefund = false;
                                    }

                                    // The trade's member id wins; when it is 0, the pay entry's
                                    // VipID is used. The pay entry's own member data is kept in
                                    // the payVip fields either way.
                                    mPosSalePayment.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID == 0 ? p.VipID : CurrUserLogin.CurrSaleTradeInfo.VipID;
                                    mPosSalePayment.payVipId = p.VipID.ToString();
                                    mPosSalePayment.payVipCardNo = p.vipCardNo;
                                    mPosSalePayment.payVipName = p.VipName;
                                    mPosSalePayment.payVipTel = p.vipTel;// 在小票上打印付款的会员手机号

                                    mPosSalePayment.memo = p.Memo;
                                    mPosSalePayment.lastupdateat = p.LastUpdateAt;
                                    mPosSalePayment.isbalance = p.IsBalance;
                                    mPosSalePayment.localid = Guid.NewGuid().ToString();
                                    mPosSalePayment.saleType = "";
                                    //交行通工具游泳若要根据OtherCode判断要注意
                                    if (p.PayType.Contains("JHTG") || p.PayType.Contains("ZFB") || p.PayType.Contains("WX") || p.PayType.Contains("HZF")
                                        || p.PayType.Contains("MZK") || p.PayType.Contains("MYQ"))
                                    {

                                        // For these pay codes the external trade number is kept.
                                        // Some codes then move channel fields into memo, OtherCode
                                        // and saleType, replacing the values set above. The checks
                                        // are independent ifs, so a PayType containing several
                                        // codes gets each matching assignment in order, with the
                                        // DYQ one last.
                                        mPosSalePayment.outtradeno = p.OutTradeNo;

                                        if (p.PayType.Contains("HZF"))
                                        {
                                            mPosSalePayment.memo = p.belbebexChannelCode;
                                            mPosSalePayment.OtherCode = p.orderNo;
                                            mPosSalePayment.saleType = p.belbebexChannel;
                                        }
                                        if (p.PayType.Contains("MZK"))
                                        {
                                            mPosSalePayment.storeamount = p.OldBalance;
                                        }
                                        if (p.PayType.Contains("JHTG"))
                                        {
                                            mPosSalePayment.memo = p.belbebexChannelCode;
                                            mPosSalePayment.OtherCode = p.belbebexChannel;
                                        }
                                    }

                                    // For "HYQB" and "JF" codes, OldBalance goes to oldbanlance;
                                    // the "MZK" branch above puts the same value into storeamount
                                    // instead.
                                    if (p.PayType.Contains("HYQB") || p.PayType.Contains("JF"))
                                    {
                                        mPosSalePayment.oldbanlance = p.OldBalance;
                                    }


                                    if (p.PayType.Contains("DYQ"))
                                    {
                                        mPosSalePayment.OtherCode = p.belbebexChannelCode;
                                        mPosSalePayment.memo = p.belbebexChannel;
                                    }
                                    // Entries without IsNeedInsert produce no payment row. They
                                    // are absent from the lists used by the points query and
                                    // upload, and their wallet history row below is built but not
                                    // inserted.
                                    if (p.IsNeedInsert)
                                    {
                                        cashierData.PosSalePayment.InsertOnSubmit(mPosSalePayment);
                                        mlistPosSalePayment.Add(mPosSalePayment);
                                    }
                                    // A "HYQB" payment also builds a wallet history row. Missing
                                    // vipCode and VipName are filled from the trade and written
                                    // back onto the pay entry itself.
                                    if (p.PayType.Contains("HYQB"))
                                    {
                                        var vipTradeHistory = new VipTradeHistory();
                                        vipTradeHistory.localid = Guid.NewGuid().ToString();
                                        vipTradeHistory.tradeno = lsNo;
                                        //hzf优惠券退货时，会员信息可能为空
                                        if (String.IsNullOrEmpty(p.vipCode))
                                        {
                                            p.vipCode = CurrUserLogin.CurrSaleTradeInfo.VipCode;
                                        }
                                        vipTradeHistory.vipcode = p.vipCode;
                                        vipTradeHistory.cardno = p.vipCardNo;
                                        if (String.IsNullOrEmpty(p.VipName))
                                        {
                                            p.VipName = CurrUserLogin.CurrSaleTradeInfo.VipName;
                                        }
                                        vipTradeHistory.vipname = p.VipName;
                                        vipTradeHistory.payamount = p.PayTotal;
                                        vipTradeHistory.tradedate = DateTime.Now;
                                        vipTradeHistory.tradetype = (int)VipTradeEnum.TradeCheckout; //TradeSave
                                        vipTradeHistory.id = p.VipID;
                                        vipTradeHistory.makeid = CurrUserLogin.CurrentUserRight.CashierID;
                                        vipTradeHistory.createby = CurrUserLogin.CurrentUserRight.CashierCode;
                                        vipTradeHistory.createat = DateTime.Now;
                                        vipTradeHistory.lastupdateat = DateTime.Now;
                                        vipTradeHistory.lastupdateby = CurrUserLogin.CurrentUserRight.CashierCode;
                                        vipTradeHistory.payvipid = p.VipID;
                                        if (p.IsNeedInsert)
                                        {
                                            cashierData.VipTradeHistory.InsertOnSubmit(vipTradeHistory);
                                        }
                                    }
                                }
                                // Member fields and points are filled only when the sale has a
                                // member id. The caller's member object is preferred; otherwise
                                // the member is fetched by id. A reply without "SUCCESS" leaves
                                // the fields unset while the save continues.
                                if (posSale.vipid != 0)
                                {
                                    if (posMemberUtil != null && posMemberUtil.posMember != null)
                                    {
                                        posSale.vipname = posMemberUtil.posMember.vipname;
                                        posSale.viptel = posMemberUtil.posMember.phone1;
                                        // A missing vipstore is stored as "0". The card number
                                        // prefers idcode and falls back to vipcode, just as the
                                        // fetched data prefers cardCode over vipCode.
                                        posSale.vipStore = posMemberUtil.posMember.vipstore.GetValueOrDefault().ToString();
                                        posSale.vipCardNo = !string.IsNullOrEmpty(posMemberUtil.posMember.idcode) ? posMemberUtil.posMember.idcode : posMemberUtil.posMember.vipcode;
                                        _log.Info("SaveSaleInfoNotTable使用传入的posMemberUtil对会员信息进行赋值");
                                    }
                                    else
                                    {
                                        var qryVipInfo = PosWeb.PosApi.QryVipById(posSale.vipid.ToString());
                                        var jobjVipInfo = JsonUtil.JsonToJObject(qryVipInfo);
                                        if ("SUCCESS".Equals((string)jobjVipInfo["result"]))
                                        {
                                            JObject jo = (JObject)jobjVipInfo["data"];
                                            posSale.vipname = (string)jo["vipName"];
                                            posSale.viptel = (string)jo["phone"];
                                            posSale.vipStore = (string)jo["vipStore"];
                                            posSale.vipCardNo = !string.IsNullOrEmpty((string)jo["cardCode"]) ? (string)jo["cardCode"] : (string)jo["vipCode"];
                                        }
                                        _log.Info("SaveSaleInfoNotTable使用查询的会员信息对会员信息进行赋值");
                                    }
                                   

                                    //会员积分变动
                                    var strIntegralChange = string.Empty;
                                    var strIntegralBalance = string.Empty;
                                    //增加get会员信息，校验
                                    PosPrintController pp = new PosPrintController();
                                    // The points query receives the sale, every detail row
                                    // collected so far and the payment list passed through
                                    // JsonUtil.DeepCopy. A null reply leaves the points fields
                                    // unset, and an exception from the call rolls back the whole
                                    // save.
                                    var jobj_Integral = pp.getIntegralChange(posSale.vipid.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 0, posSale, mPosSaleDetail, JsonUtil.DeepCopy(mlistPosSalePayment));
                                    if (jobj_Integral != null)
                                    {
                                        strIntegralBalance = (string)jobj_Integral["remainScore"];
                                        strIntegralChange = (string)jobj_Integral["addScore"];
                                        // When nothing was added but points were spent, the change
                                        // is stored as the negative cost. Example: addScore "0"
                                        // and costScore "120" store "-120", while costScore "0"
                                        // keeps "0".
                                        if (strIntegralChange == "0" && DataExtensions.Obj2String(jobj_Integral["costScore"], "") != "0")
                                            strIntegralChange = (Convert.ToDecimal(jobj_Integral["costScore"]) * -1).ToString();
                                        posSale.integralChange = strIntegralChange;
                                        posSale.integralBalance = strIntegralBalance;

                                    }

                                }
                                #endregion

                                // The header is queued last, so it carries the member and points
                                // fields set above. Promotions go in with it.
                                cashierData.PosSale.InsertOnSubmit(posSale);
                                if (promotionList.Count > 0)
                                {
                                    cashierData.PromotionList.InsertAllOnSubmit(promotionList);
                                }
                                _log.Info("查询会员积分变动之后存入posSale表" + mPosSaleOrder.id);
                                _log.Info("SaveSaleInfoNotTable 开始提交");
                                // This SubmitChanges sends the header, promotions, payments, spec
                                // and history rows still pending. Commit then makes everything
                                // written in this transaction permanent, including rows sent by
                                // earlier SubmitChanges calls.
                                cashierData.SubmitChanges();
                                transaction.Commit();
                                
                            }
                            catch (Exception ex)
                            {
                                // 取消事务
                                try
                                {
                                    // A failing rollback is only logged, so the original error is
                                    // still logged and false is still returned.
                                    transaction.Rollback();
                                    _log.Info("事务已回滚");
                                }
                                catch (Exception rollbackEx)
                                {
                                    _log.Error("事务回滚失败", rollbackEx);
                                }
                                                                                                                            
                                // The error is logged and not rethrown, and the method returns
                                // false without the cleanup and upload steps below.
                                _log.Error("插入或更新商品信息失败", ex);
                                return false;

                            }
                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    // Failures outside the inner try, such as getting or opening the connection,
                    // creating the context, beginning the transaction or disposing, are logged
                    // here and also return false.
                    _log.Error("BatchInsertPosPrintPlanGoodsR", ex);
                    return false;
                }
            }
            // The trade number is read into a local now. The queued delegate therefore works on
            // this sale's number even if the current trade changes before it runs.
            string lsNoForDel = JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo).LsNo;
            // The removal is handed to EnqueuePostSaveDel as a delegate rather than run here.
            EnqueuePostSaveDel(() =>
            {
                _log.DebugFormat("SaveSaleInfoNotTable DelCurrTransactionInfo lsNo={0}", lsNoForDel);
                CurrTransactionInfo.DelCurrTransactionInfo(lsNoForDel);
            });
            // Set after the sale was saved.
            CurrUserLogin.CurrSaleTradeInfo.LastPosSale = posSale;
            _log.Info("SaveSaleInfoNotTable 开始上传");
            try
            {
                // Uploads are queued only when both IsOnlineMode and IsYunConnect are set. A null
                // options object here throws an exception that the catch below does not handle.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                  



                    // The queued delegate reads these locals for the sale, its rows and its id
                    // instead of going back to CurrUserLogin.
                    var posSaleCopy = posSale;
                    var mPosSaleDetailCopy = mPosSaleDetail;

                    var mlistPosSalePaymentCopy = mlistPosSalePayment;

                    var IDNewCopy = IDNew;
                    EnqueuePostSaveUpload(() =>
                    {
                        _log.Debug("SaveSaleInfoNotTable SaveJournalAccount");
                        try
                        {

                            #region 上传质尊追溯码
                            // The trace upload runs only when the trace platform code is "ZZ".
                            // Each detail row becomes one entry with quantity, received amount,
                            // actual price, price type and barcode, and each payment row one entry
                            // with amount and code. A "SUCCESS" under the "Result" key leads to
                            // UpdateRetrospectiveSync for this sale id.
                            if (CurrUserLogin.CurrReadAllOpt.Tracestallinfo != null
                                && CurrUserLogin.CurrReadAllOpt.Tracestallinfo.platCode == "ZZ")
                            {
                                var objData = new uploadSaleData();
                                var foutdes = new List<detail>();
                                foreach (PosSaleDetail item in mPosSaleDetailCopy)
                                {
                                    var des = new detail();
                                    des.quantity = item.quantity.ToString();
                                    des.receivedAmount = item.receivedamount.ToString();
                                    des.saleActualPrice = item.salepriceactual.ToString();
                                    try
                                    {
                                        // priceType 0 maps to "1" and any other value to "2". A
                                        // failure leaves saleType and barCode unset.
                                        des.saleType = item.priceType == 0 ? "1" : "2";
                                        des.barCode = item.barcode;
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    foutdes.Add(des);
                                }
                                objData.detail = foutdes;

                                var listpay = new List<pay>();
                                foreach (var p in mlistPosSalePaymentCopy)
                                {
                                    var pp = new pay();
                                    pp.amount = p.amount.ToString();
                                    pp.payCode = p.paymentcode;
                                    listpay.Add(pp);
                                }
                                objData.pay = listpay;
                                objData.isRefund = posSaleCopy.isrefund ? "1" : "0";
                                objData.discountAmount = posSaleCopy.discountamount.ToString();
                                // orgSaleCode and saleCode both carry the sale code of this sale.
                                objData.orgSaleCode = posSaleCopy.salecode;
                                objData.saleCode = posSaleCopy.salecode;
                                objData.saleTime = posSaleCopy.checkoutat.ToString();
                                objData.totalAmount = posSaleCopy.totalamount.ToString();
                                objData.receivedAmount = posSaleCopy.receivedamount.ToString();

                                var resultZZ = PosWeb.PosApi.SaveZZ(JsonUtil.ObjectToJson(objData, "yyyy-MM-dd HH:mm:ss"));
                                _log.Debug("质尊追溯返回结果：" + resultZZ);
                                var jobjZZ = JsonUtil.JsonToJObject(resultZZ);
                                if ("SUCCESS".Equals((string)jobjZZ["Result"]))
                                {
                                    UpdateRetrospectiveSync(IDNewCopy);
                                }
                            }
                            #endregion


                            // The main upload sends the GetSaleCheck result for the header as JSON
                            // with dates as "yyyy-MM-dd HH:mm:ss". An "isSuccess" of true in any
                            // letter case triggers UpdateSync. A missing key, or an exception in
                            // the trace part above (both share one try), ends in the catch below
                            // with only a log entry.
                            string jsonStr = JsonUtil.ObjectToJson(posReportBc.GetSaleCheck(posSaleCopy), "yyyy-MM-dd HH:mm:ss");
                            _log.Debug("流水上传json=" + jsonStr);


                            if (JsonUtil.JsonToJObject(PosWeb.PosApi.SaveUploadDate(jsonStr))["isSuccess"].ToString().ToUpper() == "TRUE")
                            {
                                //更新条码秤流水打印表同步状态信息
                                UpdateSync(IDNewCopy);
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error("SaveSaleInfoNotTable SaveJournalAccount", ex);
                        }
                    });
                    
                    
                }
            }
            catch (AggregateException ex)
            {
                // Only AggregateException is caught here. Any other exception from this block
                // leaves the method after the sale was already committed.
                _log.Error("交易流水上传请求失败", ex);
            }

            #region 自动上传异常支付记录
            try
            {
                // Pay entries with IsPay 2 get no payment row. When any exist, they are handed on
                // for a separate upload, which runs whether or not online mode is on.
                var tempListTempPosPayDetail = CurrUserLogin.CurrHistLsPayDetailEntityInfo
                    .Where(x => x.IsPay == 2)
                    .ToList();
                if (tempListTempPosPayDetail != null && tempListTempPosPayDetail.Count > 0)
                {
                    _log.Info("惠支付异常支付记录开始上传");
                    // The delegate gets the DeepCopy results plus the remark and sale mode read
                    // now, rather than reading CurrUserLogin when it runs. Its own exceptions are
                    // only logged.
                    var currSaleTradeInfo = JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo);
                    var currRetailProdInfos = JsonUtil.DeepCopy(retailProdInfos);
                    var currHistLsPayDetail = JsonUtil.DeepCopy(tempListTempPosPayDetail);
                    var remark = CurrUserLogin.Description;
                    var salemode = posSale.salemode;
                    EnqueuePostSaveUpload(() =>
                    {
                        _log.Debug("SaveSaleInfoNotTable SaveHZFAbnormalPaymentRecords");
                        try
                        {
                            HZFupLoad cmd = new HZFupLoad();
                            cmd.SaveHZFAbnormalPaymentRecords(currSaleTradeInfo, currRetailProdInfos, currHistLsPayDetail, salemode, 0, 2, remark);
                        }
                        catch (Exception ex)
                        {
                            _log.Error("SaveSaleInfoNotTable SaveHZFAbnormalPaymentRecords", ex);
                        }
                    });

                }
            }
            catch (AggregateException ex)
            {
                _log.Error("惠支付异常支付记录上传请求失败", ex);
            }

            #endregion
            // Reached only when the save succeeded.
            return true;
        }
    }
}
