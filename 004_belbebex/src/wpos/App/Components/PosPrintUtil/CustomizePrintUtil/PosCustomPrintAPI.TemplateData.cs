/*
 * Fills a custom-print template with bill data before it is printed. GetTemplate picks the first
 * print plan for the current BillType from the logged-in user's CustomizePrint settings.
 * TemplateDataHandler then walks the template's modules, sends each to a formatter by its id
 * string, and lets that formatter set text, value, show or ColumnCount. The formatters all read
 * state held on the partial class: BillType, _posSale, _posOrderInfo, _isRePrint, _isTimeCard and
 * the time and reserve fields. Some formatters also edit sibling modules such as barCode, so they
 * get the whole list. After every module has been visited, one per-bill-type finishing step runs,
 * and errors in either stage are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosTrade;
using static System.String;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public partial class PosCustomPrintAPI
    {
        #region 逻辑
        /// <summary>
        /// 获取当前打印模板
        /// </summary>
        /// <param name="currentPlans">模板数据</param>
        private void GetTemplate(ref CustomizeBillPrint currentPlans)
        {
            // The ref argument is reset to null first, so a bill type with no case, or a null or
            // empty plan list, always hands back null rather than what the caller passed in.
            currentPlans = null;
            // Each case takes only the first plan of its list, so any further plans configured for
            // that bill type are never used here.
            switch (BillType)
            {
                case BillType.PeiSongDan:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.DistributionPrintPlan != null
                        && CurrUserLogin.CurrReadAllOpt.CustomizePrint.DistributionPrintPlan.Count > 0)
                    {
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.DistributionPrintPlan.FirstOrDefault();
                    }

                    break;
                case BillType.JieZhangDan:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan != null
                        && CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan.Count > 0)
                    {
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan.FirstOrDefault();
                    }

                    break;
                case BillType.YuDaDan:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.AdvanceStatementPrintPlan != null
                        && CurrUserLogin.CurrReadAllOpt.CustomizePrint.AdvanceStatementPrintPlan.Count > 0)
                    {
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.AdvanceStatementPrintPlan.FirstOrDefault();
                    }

                    break;
                // ChuZhiDanJu and KuCunDanJu read SettlementPrintPlan, the same list as
                // JieZhangDan, so a change to that plan shows on all three bill types.
                case BillType.ChuZhiDanJu:
                case BillType.KuCunDanJu:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan != null
                        && CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan.Count > 0)
                    {
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan.FirstOrDefault();
                    }

                    break;
                case BillType.QingDan:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.ClearFoodPrintPlan != null
                        && CurrUserLogin.CurrReadAllOpt.CustomizePrint.ClearFoodPrintPlan.Count > 0)
                    {
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.ClearFoodPrintPlan.FirstOrDefault();
                    }

                    break;
                case BillType.ChuDaDan:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.ProducePrintPlan != null
                        && CurrUserLogin.CurrReadAllOpt.CustomizePrint.ProducePrintPlan.Count > 0)
                    {
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.ProducePrintPlan.FirstOrDefault();
                    }

                    break;
                case BillType.JiaoBanDuiZhangBiao:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.ExchangCheckPrintPlan != null
                        && CurrUserLogin.CurrReadAllOpt.CustomizePrint.ExchangCheckPrintPlan.Count > 0)
                    {
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.ExchangCheckPrintPlan.FirstOrDefault();
                    }

                    break;
                case BillType.ChongZhiPingZheng:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.RechargeCertificatePrintPlan != null
                        && CurrUserLogin.CurrReadAllOpt.CustomizePrint.RechargeCertificatePrintPlan.Count > 0)
                    {
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.RechargeCertificatePrintPlan.FirstOrDefault();
                    }

                    break;
                // The Refund condition is the same null-and-count check as the cases above, for
                // RefundPrintPlan.
                case BillType.Refund:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.RefundPrintPlan != null
                       && CurrUserLogin.CurrReadAllOpt.CustomizePrint.RefundPrintPlan.Count > 0)
                    {
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.RefundPrintPlan.FirstOrDefault();
                    }
                    break;
                // Any other bill type keeps the null set above.
                default:
                    break;
            }
        }

        /// <summary>
        /// 补充数据
        /// </summary>
        /// <param name="list">模板数据</param>
        private void TemplateDataHandler(List<CustomizeSettlementTemplate> list)
        {
            // The count is read once before the loop, so the loop visits exactly the modules
            // present when it starts.
            var count = list.Count;
            for (var i = 0; i < count; i++)
            {
                var model = list[i];
                // Each module gets its own try block, so a formatter that throws is logged and the
                // loop goes on to the next module instead of leaving the rest of the bill
                // unformatted.
                try
                {
                    // Ids are matched as exact, case-sensitive strings against what the template
                    // sends. An id spelled any other way falls to the default branch.
                    switch (model.id)
                    {
                        case "title-store-name": // 标题-门店名称
                            TitleStoreNameFormat(model);
                            break;
                        case "title-name": // 标题-名称
                            TitleNameFormat(list, model);
                            break;
                        case "title-type": // 标题-票据类型
                            TitleTypeFormat(model);
                            break;
                        case "base-table": // 基本-桌台
                            BaseTableFormat(model);
                            break;
                        case "base-number": // 基本-单据编号
                            BaseNumberFormat(model);
                            break;
                        case "base-date": // 基本-账单日期
                            BaseDateFormat(model);
                            break;
                        case "base-time":   // 基本-账单时间
                        // The bill time and the order time share one formatter, so both show the
                        // same kind of value.
                        case "creatOrderTime": // 基本-下单时间
                            BaseTimeFormat(model);
                            break;
                        case "reprint-time": // 基本-重打日期
                            RePrintTimeFormat(model);
                            break;
                        case "business-time": // 基本-营业时间
                        case "delivery-time":// 基本-配送时间
                        case "base-business-time": // 基本-营业时间
                        case "base-delivery-time":// 基本-配送时间
                            // All four business and delivery time ids get the same range,
                            // _startTime to _endTime, each formatted as a 24-hour timestamp with
                            // seconds.
                            OfficeTimeFormat(model, _startTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            break;
                        case "produceOrderTime":
                            ProductOrderTime(model);
                            break;
                        case "base-personnel": // 基本-服务人员
                        case "base-operator": // 基本-操作员
                            BaseOperatorFormat(model);
                            break;
                        case "shopping-guide": // 基本-导购员
                            ShoppingGuideFormat(model);
                            break;
                        case "base-pos-number": // 基本-POS机号
                            BasePosNumberFormat(model);
                            break;
                        case "base-bill-number": // 基本-订单编号、账单编号、退单单号
                            // This formatter gets the list because it also writes the barCode and
                            // base-refund-number modules, so those modules are finished here and
                            // not in their own cases.
                            BaseBillNumberFormat(list, model);
                            break;
                        case "dish-goods":
                            DishGoodsFormat(model);
                            break;
                        case "amount": // 金额
                            AmountFormat(model);
                            break;
                        case "dish-taste": // 菜品明细-口味
                        case "dish-comment": // 菜品明细-备注
                            DishCommentFormat(model);
                            break;
                        case "bills-remark":
                        case "comment":
                            CommentFormat(model);
                            break;
                        case "refund-dish-reason":
                            RefundDishReasonFormat(model);
                            break;
                        case "cost-list": // 费用明细-费用列表
                            CostListFormat(model);
                            break;
                        case "give-away": // 赠菜
                            GiveAwayFormat(model);
                            break;
                        case "original-price": // 原价
                            OriginalPriceFormat(model);
                            break;
                        case "autoOddment": // 抹零
                            AutoOddmentFormat(model);
                            break;
                        case "total-number": // 合计-共多少件
                            TotalNumberFormat(model);
                            break;
                        case "dish-price":
                            DishPriceFormat(model);
                            break;
                        case "receivable": // 费用明细-应收
                            ReceivableFormat(model);
                            break;
                        case "pay-list": // 实收列表
                            PayListFormat(list, model);
                            break;
                        case "changeOddment": // 找零
                            ChangeOddmentFormat(model);
                            break;
                        case "payed": // 已收款
                            PayedFormat(model);
                            break;
                        case "vip": // 会员
                            VIPFormat(list, model);
                            break;
                        case "creatOrderPer": // 下单员
                            CreatOrderPerFormat(model);
                            break;
                        case "printPerson": // 打印员
                            PrintPersonFormat(model);
                            break;
                        case "printTime": // 打印时间
                        case "base-print-time": // 打印时间
                            PrintTimeFormat(model);
                            break;
                        case "base-coin": // 备用金
                            BaseCoinFormat(model);
                            break;
                        case "store-state": // 记录类型--入库
                            StoreStateFormat(model);
                            break;
                        case "store-price": // 参考价格--入库
                            StorePriceFormat(model);
                            break;
                        case "store-gift": // 礼品赠送
                            StoreGiftFormat(model);
                            break;
                        case "store-retreat": // 礼品退货
                            SotreRetreatFormat(model);
                            break;
                        case "store-largess": // 礼品赠送
                            StoreLargessFormat(model);
                            break;
                        case "store-return": // 退货金额
                            StoreReturnFormat(model);
                            break;
                        case "store-summation": // 入库总计
                            StoreSummationFormat(model);
                            break;
                        case "store-pool": // 本次库存
                            StorePoolFormat(model);
                            break;
                        case "sell-state": // 记录类型--销售
                            SellStateFormat(model);
                            break;
                        case "sell-price": // 参考价格
                            SellPriceFormat(model);
                            break;
                        case "sell-return": // 退货金额
                            SellReturnFormat(model);
                            break;
                        case "sell-gift": // 赠菜
                            SellGiftFormat(model);
                            break;
                        case "sell-favour": // 优惠
                            SellFavourFormat(model);
                            break;
                        case "sell-small": // 酒币使用
                            SellSmallFormat(model);
                            break;
                        case "sell-summation": // 销售总计
                            SellSummationFormat(model);
                            break;
                        case "sell-pool": // 本次库存
                            SellPoolFormat(model);
                            break;
                        case "other-payment": // 支付方式
                            OtherPaymentFormat(model);
                            break;
                        case "other-analyse": // 交班分析
                            OtherAnalyseFormat(model);
                            break;
                        case "other-logoff": // 注销收银员
                            OtherLogoffFormat(model);
                            break;
                        case "other-average": // 均价
                            OtherAverageFormat(model);
                            break;
                        case "other-seat": // 交班席位
                            OtherSeatFormat(model);
                            break;
                        case "other-open": // 开台人操作员
                            OtherOpenFormat(model);
                            break;
                        case "other-order": // 下单人
                            OtherOrderFormat(model);
                            break;
                        case "subtotal": // 小计
                            SubtotalFormat(model);
                            break;
                        case "commodity": // 商品
                            CommodityFormat(model);
                            break;
                        case "commodity-sum": // 商品合计
                            CommoditySumFormat(model);
                            break;
                        case "packaging-fee": // 打包费
                            PackagingFeeFormat(model);
                            break;
                        case "delivery-fee": // 配送费
                            DeliveryFeeFormat(model);
                            break;
                        case "vip-cardno": // 会员卡号
                            VipCardnoFormat(model);
                            break;
                        case "vip-name": // 会员名称
                            VipNameFormat(model);
                            break;
                        case "vip-phone": // 会员手机号
                            VipPhoneFormat(model);
                            break;
                        case "vip-prepaid-time": // 计时卡 - 购买时间 会员充值时间
                            // For a time card, this module shows the card goods' buy time with the
                            // title set as in the call.
                            if (_isTimeCard)
                            {
                                BaseDateFormat(model, _timeCardGoodsInfoBuyTime, "yyyy.MM.dd HH:mm", "时间：");
                            }
                            else if (_isRePrint)
                            {
                                BaseDateFormat(model, _vipPrepaidTime, "yyyy.MM.dd HH:mm", "打印时间：");
                                // The companion module vip-prepaid-time-reprint is found by id,
                                // filled with _chuzhiTime and forced visible. Its own id has an
                                // empty case below, so visiting it later in the loop does not undo
                                // this.
                                var vipPrepaidTime2 = list.Find(x => x.id == "vip-prepaid-time-reprint");
                                if (vipPrepaidTime2 != null)
                                {
                                    BaseDateFormat(vipPrepaidTime2, _chuzhiTime, "yyyy.MM.dd HH:mm", "储值时间：");
                                    vipPrepaidTime2.show = true;
                                }
                            }
                            else
                            {
                                // For a plain first print, the prepaid time keeps the template's
                                // title and only its value is reformatted.
                                BaseDateFormat(model, _vipPrepaidTime, "yyyy.MM.dd HH:mm");
                            }
                            break;
                        case "vip-balance-prepaid-before": // 会员储值前余额 或 购买次数 时间卡不显示这个，显示购买次数
                            // For a time card, this slot holds a purchase count instead of the
                            // pre-charge balance. The next two cases swap in goods name and
                            // remaining count the same way.
                            if (_isTimeCard)
                            {
                                TimeCardAmountFormat(model);
                            }
                            else
                            {
                                VipBalancePrepaidBeforeFormat(model);
                            }
                            break;
                        case "vip-prepaid-amount": // 会员充值金额 或 商品名称
                            if (_isTimeCard)
                            {
                                TimeCardGoodsNameFormat(model);
                            }
                            else
                            {
                                VipPrepaidAmountFormat(model);
                            }
                            break;
                        case "vip-balance-prepaid-after": // 会员本次充值后余额 或 剩余次数
                            if (_isTimeCard)
                            {
                                TimeCardGoodsCountFormat(model);
                            }
                            else
                            {
                                VipBalancePrepaidAfterFormat(model);
                            }
                            break;
                        case "vip-prepaid-amount-detail": // 会员充值明细
                            VipPrepaidAmountDetailFormat(model);
                            break;
                        case "vip-prepaid-amount-detail-paid": // 会员充值明细--支付金额
                            VipPrepaidAmountDetailPaidFormat(model);
                            break;
                        case "vip-prepaid-amount-detail-gift": // 会员充值明细--赠送金额
                            VipPrepaidAmountDetailGiftFormat(model);
                            break;
                        case "vip-prepaid-amount-payments": // 会员充值明细--支付方式
                            VipPrepaidAmountPaymentsFormat(model);
                            break;
                        case "vip-prepaid-after-gift": // 会员本次充值礼品
                            VipPrepaidAfterGiftFormat(model);
                            break;
                        case "vip-prepaid-after-gift-coupon": // 会员本次充值礼品－优惠券
                            VipPrepaidAfterGiftCouponFormat(model);
                            break;
                        case "vip-prepaid-after-gift-integrals": // 会员本次充值礼品－积分
                            VipPrepaidAfterGiftIntegralsFormat(model);
                            break;
                        case "footer-words": // 底部语
                            FooterWordsFormat(model);
                            break;
                        case "denomination": // 缴款明细
                            DenominationFormat(list, model);
                            break;
                        case "timesCard": // 账单结算--次卡
                            TimesCardFormat(list, model);
                            break;
                        case "invoice": //开发票
                            InvoiceFormat(model);
                            break;
                        case "abnormal-order": //异常打印的订单
                            // AbnormalOrderFormat gets only the list, not the current module, so
                            // it works from the list itself.
                            AbnormalOrderFormat(list);
                            break;
                        // These ids need no formatting of their own. Listing them keeps them out
                        // of the default branch, so they keep the template's show setting. Several
                        // of them, such as barCode, base-refund-number and
                        // vip-prepaid-time-reprint, are filled by other formatters.
                        case "shipping-address":
                        case "footer-img":
                        case "goods-code":
                        case "print-page":
                        case "refund-dish":
                        case "dish-weight":
                        case "title-img":
                        case "refund-price":
                        case "takeout-code":
                        case "dish-vipPrice":
                        case "dish-discount":
                        case "base-refund-number":
                        case "dish-originalPrice":
                        case "oddmentToStored":
                        case "receiving-phone":
                        case "base-order-time":
                        case "barCode":
                        case "receiver":
                        case "vip-prepaid-time-reprint":
                        case "dish-originalPriceSum":
                            break;
                        default:
                            // An unknown id is hidden on every bill type except KuCunDanJu, where
                            // the template's own show flag is left as it was.
                            if (BillType != BillType.KuCunDanJu)
                            {
                                // 不支持的模块设置为不显示
                                model.show = false;
                            }

                            break;
                    }
                }
                catch (Exception e)
                {
                    // The failing module is written to the log as JSON, with dates in the given
                    // pattern, so the bad data can be seen. The exception is swallowed and the
                    // loop goes on.
                    _log.Error($"自定义打印数据出错，\r\n错误模型：{JsonUtil.ObjectToJson(model, "yyyy-MM-dd HH:mm:ss")}", e);
                }
            }

            // This second stage runs once, after every module has been visited. Its own try block
            // means a failure here is logged apart from the per-module errors.
            try
            {
                switch (BillType)
                {
                    // The order, delivery, advance, kitchen, list and refund bill types get a
                    // final pass over the whole list through Aftermath.
                    case BillType.JieZhangDan:
                    case BillType.PeiSongDan:
                    case BillType.YuDaDan:
                    case BillType.ChuDaDan:
                    case BillType.QingDan:
                    case BillType.Refund:
                        Aftermath(list);
                        break;
                    // KuCunDanJu prepares its goods list through InitKuCunGoodList instead of
                    // Aftermath. All other bill types skip this stage.
                    case BillType.KuCunDanJu:
                        InitKuCunGoodList();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                _log.Error("自定义额外打印数据出错。", e);
            }
        }

        private void AmountFormat(CustomizeSettlementTemplate model)
        {
            // Only for ChuZhiDanJu are the label and value cleared. The show flag is not touched,
            // and every other bill type keeps the template's amount module as it was.
            if (BillType == BillType.ChuZhiDanJu)
            {
                model.text = "";
                model.value = "";
            }
        }

        // 菜品明细-名称:
        private void DishGoodsFormat(CustomizeSettlementTemplate model)
        {
            // Only the label of the child whose id is "price" is renamed, based on bill type.
            // Other bill types and children are left alone, and a module with no price child is
            // skipped without error.
            switch (BillType)
            {
                case BillType.PeiSongDan:
                    // With no children there is nothing to rename, so the method returns.
                    if (model.childs == null) return;
                    var priceModel = model.childs.FirstOrDefault(x => x.id == "price");
                    if (priceModel != null)
                    {
                        priceModel.name = "价格";
                    }

                    break;
                case BillType.QingDan:
                case BillType.ChuDaDan:
                    if (model.childs != null)
                    {
                        var c = model.childs.FirstOrDefault(x => x.id == "price");
                        if (c != null)
                        {
                            c.name = "厨打金额";
                        }
                    }

                    break;
            }
        }

        private void ProductOrderTime(CustomizeSettlementTemplate model)
        {
            // With no linked order the module is hidden. Otherwise its label depends on ordermode
            // and its value comes from allocationdate.
            if (_posOrderInfo != null)
            {
                // ordermode is read through .Value, so the order must carry a mode. If it does
                // not, the exception ends in TemplateDataHandler's error log and the module keeps
                // its template values.
                switch (_posOrderInfo.ordermode.Value)
                {
                    case 1:
                        model.text = "就餐时间:";
                        break;
                    case 2:
                        model.text = "自提时间:";
                        break;
                    // Mode 11 takes its label from flashordertype: 1 gives the dining label, 2 the
                    // pickup label, and any other value the delivery label. For example, mode 11
                    // with flashordertype 2 prints "自提时间:".
                    case 11:
                        if (_posOrderInfo.flashordertype == 1)
                        {
                            model.text = "就餐时间:";
                        }
                        else if (_posOrderInfo.flashordertype == 2)
                        {
                            model.text = "自提时间:";
                        }
                        else
                        {
                            model.text = "配送时间:";
                        }

                        break;
                    default:
                        // Any mode other than 1, 2 or 11 is labelled as a delivery time.
                        model.text = "配送时间:";
                        break;
                }

                model.value = _posOrderInfo.allocationdate;
            }
            else
            {
                model.show = false;
            }
        }

        private void TotalNumberFormat(CustomizeSettlementTemplate model)
        {
            // YuDaDan and KuCunDanJu never show the item count, whatever the template says.
            if (BillType == BillType.YuDaDan || BillType == BillType.KuCunDanJu)
            {
                model.show = false;
                return;
            }

            // The module stays visible only if the template already shows it and a sale is loaded.
            // A hidden module is never turned back on here.
            if (model.show && _posSale != null)
            {
                // The count goes into text and value is cleared, so the whole line prints as one
                // string. For example, DetailsSaleQuantity 3 prints "共 3 件".
                model.text = $"共 {_posSale.DetailsSaleQuantity} 件";
                model.value = Empty;
            }
            else
            {
                model.show = false;
            }
        }

        private void AutoOddmentFormat(CustomizeSettlementTemplate model)
        {
            // A delivery bill that is being reprinted never shows the rounding amount.
            if (BillType == BillType.PeiSongDan && _isRePrint)
            {
                model.show = false;
                return;
            }

            // With no sale loaded the amount stays at zero, which hides the module below.
            var truncamount = default(decimal);
            if (_posSale != null)
            {
                truncamount = _posSale.truncamount;
            }

            // Zero and negative rounding amounts are hidden, so only a positive truncation prints.
            if (truncamount <= decimal.Zero)
            {
                model.show = false;
                return;
            }

            // "0.##" drops trailing zeros: 1.50 prints as "1.5" and 2.00 as "2".
            model.value = _posSale?.truncamount.ToString("0.##");
        }

        private void BaseBillNumberFormat(List<CustomizeSettlementTemplate> list, CustomizeSettlementTemplate model)
        {
            // 预达单===订单编号的号码和条码显示保持一致
            if (BillType == BillType.YuDaDan)
            {
                var billCode = _posSale?.salecode;
                var barCode = list.Find(s => s.id == "barCode");
                if (barCode != null)
                {
                    barCode.value = billCode;
                    // barCode visibility can only be turned off here, when the code is empty. A
                    // barcode the template hides stays hidden even when a code exists.
                    if (barCode.show)
                    {
                        barCode.show = !IsNullOrEmpty(billCode);
                    }
                }

                // A null code is turned into an empty string, and an empty value hides the module,
                // so no bare label prints.
                model.value = IsNullOrEmpty(billCode) ? "" : billCode;
                if (IsNullOrEmpty(model.value))
                {
                    model.show = false;
                }
            }
            else
            {
                string billCode;
                // 外卖配送单===订单编号的号码和条码显示保持一致
                if (BillType == BillType.PeiSongDan && !_isRePrint)
                {
                    // With no linked order the method returns at once, leaving this module and
                    // barCode exactly as the template set them.
                    if (_posOrderInfo == null) return;
                    billCode = _posOrderInfo.ordercode;
                    var barCode = list.Find(s => s.id == "barCode");
                    if (barCode != null)
                    {
                        barCode.value = billCode;
                        if (barCode.show)
                        {
                            barCode.show = !IsNullOrEmpty(billCode);
                        }
                    }
                }
                else if (BillType == BillType.Refund)
                {
                    if (!IsNullOrEmpty(_posSale?.OriginalRefundNumber))
                    {
                        billCode = _posSale?.OriginalRefundNumber;
                    }
                    else
                    {
                        billCode = "";
                    }

                    var baseRefundNumber = list.Find(s => s.id == "base-refund-number");
                    if (baseRefundNumber != null)
                    {
                        var refundNumber = _posSale?.salecode;
                        baseRefundNumber.value = refundNumber;
                        if (baseRefundNumber.show)
                        {
                            // As with the barcode, base-refund-number can only be hidden here when
                            // empty, never made visible.
                            baseRefundNumber.show = !IsNullOrEmpty(refundNumber);
                        }
                    }

                    var barCode = list.Find(s => s.id == "barCode");
                    if (barCode != null)
                    {
                        var refundNumber = _posSale?.salecode;
                        barCode.value = refundNumber;
                        if (barCode.show)
                        {
                            barCode.show = !IsNullOrEmpty(refundNumber);
                        }
                    }
                }
                else
                {
                    // Every other bill type, and a delivery reprint, uses the sale's salecode for
                    // both the number and the barcode.
                    billCode = _posSale?.salecode;
                    var barCode = list.Find(s => s.id == "barCode");
                    if (barCode != null)
                    {
                        barCode.value = billCode;
                        if (barCode.show)
                        {
                            barCode.show = !IsNullOrEmpty(billCode);
                        }
                    }
                }

                // This is the same empty-means-hidden rule as in the YuDaDan branch, applied to
                // whichever code the branches above chose.
                model.value = IsNullOrEmpty(billCode) ? "" : billCode;
                if (IsNullOrEmpty(model.value))
                {
                    model.show = false;
                }
            }
        }

        private void BaseCoinFormat(CustomizeSettlementTemplate model)
        {
            // ColumnCount is set to the number of children, so each child gets its own column. A
            // module with no children is left untouched.
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (var child in model.childs)
                {
                    // Only the base-coin-count child is filled. Other children keep their template
                    // text.
                    if (child.id == "base-coin-count")
                    {
                        // _reserveAmount is used when it has any non-blank text. Otherwise the
                        // current user's Reserve is formatted with two decimals, so 50 prints as
                        // "50.00".
                        child.text = IsNullOrWhiteSpace(_reserveAmount)
                            ? ServiceLocator.CurrentUser.Reserve.ToString("F2")
                            : _reserveAmount;
                    }
                }
            }
        }

        /// <summary>
        /// The date string is optional and defaults to the current time. The format defaults to a
        /// date with no time part, and the title only replaces the label when one is given.
        /// </summary>
        private void BaseDateFormat(CustomizeSettlementTemplate model, string dateTimeString = null, string stringFormat = "yyyy-MM-dd", string title = null)
        {
            if (dateTimeString == null)
            {
                model.value = DateTime.Now.ToString(stringFormat);
            }
            else
            {
                // A string that parses is rewritten in stringFormat, so "yyyy.MM.dd HH:mm" drops
                // any seconds. A string that does not parse, including an empty one, is printed as
                // it came.
                if (DateTime.TryParse(dateTimeString, out var date))
                {
                    model.value = date.ToString(stringFormat);
                }
                else
                {
                    model.value = dateTimeString;
                }
            }

            if (title != null)
            {
                model.text = title;
            }
        }

        private void BaseNumberFormat(CustomizeSettlementTemplate model)
        {
            // The table number only prints when the IsLaunchTable option is on. With it off, the
            // module is always hidden.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                // A delivery bill being reprinted returns here, so the module keeps whatever the
                // template set.
                if (BillType == BillType.PeiSongDan && _isRePrint)
                {
                    return;
                }

                // Both zero and null count as having no table amount and fall through to hiding
                // the module. For example, tableamount 4 prints "4", while 0 hides the module.
                if (_posSale != null && _posSale.tableamount != 0 && _posSale.tableamount != null)
                {
                    model.value = _posSale.tableamount.ToString() ?? "";
                    return;
                }
            }
            else
            {
                model.show = false;
                return;
            }
            // This is reached only when the option is on but no usable table amount exists.
            model.show = false;
        }
        #endregion
    }
}
