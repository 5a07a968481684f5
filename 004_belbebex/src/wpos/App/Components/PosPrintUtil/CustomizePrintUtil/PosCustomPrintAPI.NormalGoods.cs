/*
 * Turns the sale's detail lines into printable goods rows and adjusts the receipt template items
 * that depend on them, then picks and opens the print backend for a bill scheme.
 * InitNormalGoodsList filters the details and resolves each row's unit, category, barcode, price,
 * subtotal, member price and discount into PrintGoodsInfos, after a title row built from the
 * template. It also hides or fills template items such as the totals, the refund detail and the
 * payment time. InitPrinterParameter hands whatever PrintGoodsInfos, the refund rows and the
 * single-note flag hold when it runs to the print utility matching the printer type.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosTrade;
using static belbebex.wpos.App.Components.PosTrade.CurrUserLogin;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    /// <summary>
    /// 自助小票打印工具类
    /// 该类旨在封装多个打印工具类的共性，实现对外的打印接口
    /// 
    /// 内部封装了多个单独的打印工具类，该类对过程密封，对打印结果密封
    /// 即不需要关心是那个打印工具类进行的打印，打印的结果如何
    /// 
    /// 方便扩展：
    ///     假如需要字增加一个打印工具类，可以直接在该类中添加
    /// 方便维护：
    ///     不管是增加，删除，修改哪个打印工具类，都不会对调用方造成影响
    /// </summary>
    public partial class PosCustomPrintAPI
    {
        /// <summary>
        /// 初始化普通商品列表
        /// </summary>
        /// <param name="list"></param>
        private void InitNormalGoodsList(List<CustomizeSettlementTemplate> list)
        {
            //单位使用“份”的特殊名称
            string spName = "|超级大龙虾|酸辣土豆丝|水煮鱼|";
            //全部退的情况下
            bool isTuiAll = false;
            // Lookups return null when the template lacks the type, hence the checks below. The
            // whole-refund item's show flag is read into isTuiAll and the item is then hidden, so
            // the flag still steers filtering here while that item itself does not show; the
            // original-price item is hidden whenever present.
            CustomizeSettlementTemplate tuidanall = list.Find(m => m.type == EnumSettlementTemplateType.tuidanall);
            CustomizeSettlementTemplate yuanjia = list.Find(m => m.type == EnumSettlementTemplateType.yuanjia);

            if (tuidanall != null)
            {
                isTuiAll = tuidanall.show;
                tuidanall.show = false;
            }
            if (yuanjia != null)
            {
                yuanjia.show = false;
            }

            // salePsdList is reassigned further down (filtered or emptied); those reassignments
            // leave the _posSaleDetails field pointing at its own list.
            var salePsdList = JsonUtil.CloneList(_posSaleDetails);


            //removecount和deleteman为true的商品删除
            if (!isTuiAll && !_posSale.isrefund && BillType == default(BillType))
            {
                // Lines flagged removecount or deleteman are dropped only on a default-type bill
                // that is neither a full refund nor a refund sale; every other case keeps them.
                salePsdList = salePsdList.FindAll(x => x.removecount == false && x.deleteman == false);
            }


            // totalCount feeds only the ChuDaDan "共 N 件" literal; quantity below feeds the
            // totalCount template item, and the two can differ.
            decimal totalCount = 0m;
            if (salePsdList != null && salePsdList.Count > 0)
            {
                // The title row is added first, so PrintGoodsInfos has at least one entry on this
                // path even if the wait-call check later empties salePsdList.
                PrintGoodsInfos = new List<PrintGoodsInfo>(){ GetTitleModelOfSale(list)};

                decimal quantity = 0;//总数量

                // A refund sale counts only refunded lines, each by absolute value: lines of -2
                // and -1.5 give 3.5. Otherwise lines whose isrefund is false or null are summed as
                // they are.
                if (_posSale.isrefund)
                {
                    quantity = Math.Round(salePsdList.FindAll(x => x.isrefund == true).Sum(r => Math.Abs(System.Convert.ToDecimal(r.quantity))), 2);

                }
                else
                {
                    quantity = Math.Round(salePsdList.FindAll(x => x.isrefund == false || x.isrefund == null).Sum(r => System.Convert.ToDecimal(r.quantity)), 2);
                }

                //验证是否显示起菜等信息
                var calledPosSaleDetail = list.FindAll(p => p.name == "等叫" || p.name == "起菜").FirstOrDefault();
                if (calledPosSaleDetail != null)
                {
                    // Runs after quantity is taken, so totals keep the full count. Goods lines are
                    // cleared unless an enabled option matches the text: 等叫 needs IsPrintWaitCall,
                    // 起菜 needs IsPrintCalled. Text holding only 等叫 with IsPrintWaitCall off clears
                    // the list.
                    if (calledPosSaleDetail.text.Contains("等叫") || calledPosSaleDetail.text.Contains("起菜"))
                    {
                        if ((!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintWaitCall || !calledPosSaleDetail.text.Contains("等叫")) && (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintCalled || !calledPosSaleDetail.text.Contains("起菜")))
                        {
                            salePsdList = new List<PosSaleDetail>();
                        }
                    }
                }

                // Set when any line is free of charge; it is read only when counting in-package
                // items, which then add nothing to totalCount.
                bool haveGiveGoods = false;

                //是否有赠送商品
                if (salePsdList.Find(m => m.isfreeofcharge == true) != null)
                {
                    haveGiveGoods = true;
                }

                for (int i = 0; i < salePsdList.Count; i++)
                {
                    PrintGoodsInfo currGoodsInfo = new PrintGoodsInfo();

                    currGoodsInfo.isRefund = salePsdList[i].isrefund == true;
                    // Names are matched whole between pipes, so a name that is only part of a
                    // listed name does not get 份; the others take the looked-up unit, and an empty
                    // result prints 无.
                    currGoodsInfo.UnitName = spName.Contains("|" + salePsdList[i].datailname.Trim() + "|") ? "份" : GetUnitNameByGoodsId(salePsdList[i].ispackage, salePsdList[i].goodsid, salePsdList[i].packageid);
                    currGoodsInfo.UnitName = String.IsNullOrEmpty(currGoodsInfo.UnitName) ? "无" : currGoodsInfo.UnitName;

                    currGoodsInfo.Id = salePsdList[i].id;
                    currGoodsInfo.GoodsId = salePsdList[i].goodsid == null ? 0 : (long)salePsdList[i].goodsid;
                    currGoodsInfo.GoodsName = salePsdList[i].datailname;
                    // PackageId falls back to parentpackagid and then 0, so an item inside a
                    // package carries its package's id; isPackageRetail marks such items.
                    currGoodsInfo.PackageId = (salePsdList[i].packageid == null) ? (salePsdList[i].parentpackagid ?? 0) : (long)salePsdList[i].packageid;
                    currGoodsInfo.isPackageRetail = (salePsdList[i].parentpackagid ?? 0) > 0;

                    // Category lookup order: current goods list, then all goods, then packages
                    // (fixed -9900), then the single uncoded goods entry, and finally -99999 when
                    // nothing matches.
                    var item1 = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(p => p.id == currGoodsInfo.GoodsId).Select(p => new { p.goodsunitname, p.saleprice, p.barcode, p.catid }).FirstOrDefault();
                    if (item1 == null)
                    {
                        //尝试在全部商品中查找
                        item1 = PosTrade.ReadAllOpt.GetAllGoodsInfo().Where(p => p.id == currGoodsInfo.GoodsId).Select(p => new { p.goodsunitname, p.saleprice, p.barcode, p.catid }).FirstOrDefault();
                    }
                    if (item1 != null)
                    {
                        currGoodsInfo.catId = item1.catid;
                    }
                    else
                    {
                        //尝试在套餐中查找
                        var pkg = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(p => p.id == currGoodsInfo.GoodsId).Select(p => new { p.goodsUnitName }).FirstOrDefault();
                        if (pkg != null)
                        {
                            //套餐错误归类
                            currGoodsInfo.catId = -9900;
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null && CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.id == currGoodsInfo.GoodsId)
                        {
                            //未编码商品
                            currGoodsInfo.catId = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.catid;
                        }
                        else
                        {
                            //问题商品归类                            
                            currGoodsInfo.catId = -99999;
                        }
                    }

                    // The detail's own barcode wins; null or empty falls back to the lookup by
                    // goods or package id.
                    currGoodsInfo.BarCode = string.IsNullOrEmpty(salePsdList[i].barcode) ? GetBarCodeByGoodsId(salePsdList[i].ispackage, salePsdList[i].goodsid, salePsdList[i].packageid) : salePsdList[i].barcode;
                    currGoodsInfo.Count = GetPrintGoodsCount(salePsdList[i].quantity);


                    currGoodsInfo.GiveReason = salePsdList[i].freereason;

                    // isfreeofcharge is nullable; null counts as not free, so no <赠> prefix.
                    if (salePsdList[i].isfreeofcharge != null && (bool)salePsdList[i].isfreeofcharge)
                    {
                        currGoodsInfo.GoodsName = "<赠>" + currGoodsInfo.GoodsName;
                    }


                    // With IsLaunchTable false on a refund sale, every line gets (退). Otherwise
                    // only ChuDaDan, QingDan, YuDaDan and default bills mark refunded lines, with
                    // (转) for status 4 and (退) for any other status.
                    if (!(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable == false && _posSale.isrefund == true))
                    {
                        if (this.BillType == BillType.ChuDaDan || this.BillType == BillType.QingDan || BillType == default(BillType) || this.BillType == BillType.YuDaDan)
                        {
                            if (salePsdList[i].isrefund != null && (bool)salePsdList[i].isrefund)
                            {
                                currGoodsInfo.GoodsName = (salePsdList[i].status == 4 ? "(转)" : "(退)") + currGoodsInfo.GoodsName;
                            }
                        }

                    }
                    else
                    {
                        currGoodsInfo.GoodsName = "(退)" + currGoodsInfo.GoodsName;
                    }

                    // Notes come from specInfo only when printing a single note.
                    if (_isPrintSingleNote)
                    {
                        currGoodsInfo.Note = salePsdList[i].specInfo;
                    }
                    //套餐内的菜品不需要显示实际售价
                    if ( salePsdList[i].parentpackagid > 0 && salePsdList[i].packageid > 0)
                    {
                        //套餐内的菜品不需要显示实际售价
                        currGoodsInfo.GoodsPrice = "0";
                        // Items inside a package (parentpackagid and packageid both positive; null
                        // compares false) print zero price and subtotal and skip all pricing
                        // below, because continue jumps to the next line.
                        currGoodsInfo.GoodsPriceActual = "0";
                        currGoodsInfo.Subtotal = "0";//小计
                        totalCount +=  haveGiveGoods == true? 0:Math.Abs(Convert.ToDecimal(currGoodsInfo.Count));
                        GetNotesOfCurrGoods(currGoodsInfo, false);
                        PrintGoodsInfos.Add(currGoodsInfo);
                        continue;
                    }
                    // For a package head, packagePrice sums its child lines' flavorprice and
                    // packageItemsPrice their salepriceactual; any other line uses its own
                    // flavorprice, with null as 0.
                    decimal packagePrice = 0;//套餐的价格
                    decimal packageItemsPrice = 0;
                    if (salePsdList[i].ispackage == true && salePsdList[i].packageid != null)//套餐主菜
                    {
                        packagePrice = salePsdList.Where(x => x.parentpackagid == salePsdList[i].packageid).Sum(x => x.flavorprice ?? 0);
                        packageItemsPrice = salePsdList.Where(x => x.parentpackagid == salePsdList[i].packageid).Sum(x => x.salepriceactual);
                    }
                    else
                    {
                        packagePrice = salePsdList[i].flavorprice ?? 0;
                    }

                    decimal taste = 0m;
                    // taste is the per-unit flavor charge rounded to two places: flavor 6 over
                    // quantity 3 gives 2. When packagePrice is zero no division happens and taste
                    // stays 0.
                    if (packagePrice != 0m)
                    {
                        taste = Math.Round(packagePrice / salePsdList[i].quantity, 2);
                    }
                    // Every priced line adds its absolute count, whether or not free items exist.
                    totalCount +=  Math.Abs(Convert.ToDecimal(currGoodsInfo.Count));//总数量

                    //使用当前菜品原价打印
                    decimal primeSaleprice = this.BillType == BillType.ChuDaDan || BillType == default(BillType) || this.BillType == BillType.YuDaDan ? salePsdList[i].primeSaleprice : salePsdList[i].saleprice;
                    // primeSaleprice is taken on ChuDaDan, YuDaDan and default bills, saleprice on
                    // the rest; it also drives the original sum. Rounding goes away from zero and
                    // "0.##" trims zeros: 12.345 prints 12.35, 12.50 prints 12.5.
                    currGoodsInfo.GoodsPrice = Math.Round(primeSaleprice, 2, MidpointRounding.AwayFromZero).ToString("0.##") ?? "";

                    // Package heads, and refunded lines on a non-refund sale, print
                    // Printpriceactual unchanged; other lines subtract taste, so 20 with taste 2
                    // prints 18.
                    if (salePsdList[i].ispackage == true && salePsdList[i].packageid != null)
                    {
                        //套餐主菜的打印价格要加上所有套餐配菜的价格
                        currGoodsInfo.GoodsPriceActual = Math.Round(salePsdList[i].Printpriceactual, 2, MidpointRounding.AwayFromZero).ToString("0.##");

                    }
                    else if (!_posSale.isrefund && salePsdList[i].isrefund == true)
                    {
                        currGoodsInfo.GoodsPriceActual = Math.Round(salePsdList[i].Printpriceactual, 2, MidpointRounding.AwayFromZero).ToString("0.##");
                    }
                    else
                    {
                        currGoodsInfo.GoodsPriceActual = Math.Round(salePsdList[i].Printpriceactual - taste, 2, MidpointRounding.AwayFromZero).ToString("0.##");
                    }

                    //赠送菜品的单价打印实际售价
                    if (salePsdList[i].coupnDsc != 0 && salePsdList[i].saleprice != salePsdList[i].salepriceactual - packageItemsPrice - taste)
                    {
                        // Applies when coupnDsc is non-zero and saleprice differs from
                        // salepriceactual less package items and taste; it parses the formatted
                        // price back and rounds it to two places again.
                        currGoodsInfo.GoodsPriceActual = Math.Round(Convert.ToDecimal(currGoodsInfo.GoodsPriceActual), 2).ToString("0.##"); ;
                    }

                    decimal currGoodsReceiveAmount = 0m;



                    // The received amount leaves out boxPrice; RoundingOff is subtracted on a
                    // refund sale and added otherwise. Received 50, box 2, rounding 0.5 on a sale
                    // gives 48.5.
                    if (_posSale.isrefund)
                    {
                        currGoodsReceiveAmount = Math.Round(Convert.ToDecimal(salePsdList[i].receivedamount - salePsdList[i].boxPrice - salePsdList[i].RoundingOff), 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        currGoodsReceiveAmount = Math.Round(Convert.ToDecimal(salePsdList[i].receivedamount - salePsdList[i].boxPrice + salePsdList[i].RoundingOff), 2, MidpointRounding.AwayFromZero);
                    }

                    //在整单打印（非反结账）打印时 ，需要减去让价金额packagePrice
                    if (!_isPrintSingleNote)
                    {
                        // For a whole-bill print the flavor spread is removed from the line
                        // subtotal. dscTotal then does not add it again, so the discount is not
                        // overstated.
                        currGoodsReceiveAmount -= packagePrice;
                    }

                    // Original sum is the chosen unit price times quantity, rounded: 15 × 2 gives
                    // 30.
                    decimal currGoodsOriginalPriceSum = Math.Round(primeSaleprice * salePsdList[i].quantity, 2, MidpointRounding.AwayFromZero);//商品原价

                    currGoodsInfo.Subtotal = currGoodsReceiveAmount.ToString("0.##");
                    currGoodsInfo.OriginalPriceSum = currGoodsOriginalPriceSum.ToString("0.##");

                    //会员价              

                    if (_posSale.vipid > 0)
                    {
                        // Member price applies only when vipid is positive. A stored vipPrice
                        // string prints as is. Otherwise VipDscPrice is spread per unit: 30 − 6 /
                        // 2 gives 27. A null VipDscPrice passes the non-zero test and yields the
                        // plain primeSaleprice; a negative result prints blank.
                        if (String.IsNullOrEmpty(salePsdList[i].vipPrice))
                        {
                            if (salePsdList[i].VipDscPrice != 0)
                            {
                                //会员优惠总额/数量
                                decimal vipPrice = Math.Round(salePsdList[i].primeSaleprice - (salePsdList[i].VipDscPrice ?? 0) / salePsdList[i].quantity, 2);

                                if (vipPrice >= 0)
                                {
                                    currGoodsInfo.GoodsVipPrice = vipPrice.ToString("0.##");
                                }
                                else
                                {
                                    currGoodsInfo.GoodsVipPrice = "";
                                }
                            }
                            else
                            {
                                currGoodsInfo.GoodsVipPrice = "";
                            }
                        }
                        else
                        {
                            currGoodsInfo.GoodsVipPrice = salePsdList[i].vipPrice;
                        }
                    }
                    else
                    {

                        currGoodsInfo.GoodsVipPrice = "";
                    }

                    // Tare comes from the goods id alone, also for package lines.
                    currGoodsInfo.GoodTare = GetGoodTareByGoodsId( salePsdList[i].goodsid);

                    // Discount is the original sum, plus the flavor spread on single notes, minus
                    // what was received. Original 30, flavor 0, received 25 gives 5. A value of
                    // zero or less prints as blank rather than a negative discount.
                    decimal dscTotal = currGoodsOriginalPriceSum + (_isPrintSingleNote ? packagePrice : 0m) - currGoodsReceiveAmount;

                    if (dscTotal <= 0)
                    {
                        currGoodsInfo.DscTotal = "";
                    }
                    else
                    {
                        currGoodsInfo.DscTotal = dscTotal.ToString("0.##");
                    }

                    // Priced rows get notes with the same false flag as in-package rows and are
                    // appended after the title row in detail order.
                    GetNotesOfCurrGoods(currGoodsInfo,false);
                    PrintGoodsInfos.Add(currGoodsInfo);
                }

                //交易流水的消息模板绑定方式会有问题，需要单独判断
                CustomizeSettlementTemplate totalCountModel = list.Find(m => m.type == EnumSettlementTemplateType.totalCount);
                // Refund bills show the absolute DetailsSaleQuantity in the total item, hidden
                // when there is no sale, and put quantity into srefundQty; other bills put
                // quantity into the total item.
                if (BillType == BillType.Refund)
                {
                    if (totalCountModel != null)
                    {
                        if (_posSale != null)
                        {
                            totalCountModel.value = Math.Abs(Convert.ToDecimal(_posSale.DetailsSaleQuantity)).ToString("0.##");
                        }
                        else
                        {
                            totalCountModel.show = false;
                        }
                    }

                    CustomizeSettlementTemplate totalProductCountModel = list.Find(m => m.type == EnumSettlementTemplateType.srefundQty);
                    if (totalProductCountModel != null)
                        totalProductCountModel.value = quantity.ToString("0.##");
                }
                else
                {
                    if (totalCountModel != null)
                        totalCountModel.value = quantity.ToString("0.##");
                }

                // On ChuDaDan the literal item loses name and text and shows totalCount: lines
                // counting 2, 1 and 1.5 give 共 4.5 件.
                if (BillType == BillType.ChuDaDan)
                {
                    CustomizeSettlementTemplate litertprice = list.Find(m => m.type == EnumSettlementTemplateType.totalLiteral);
                    if (litertprice != null)
                    {
                        litertprice.name = "";
                        litertprice.text = "";
                        litertprice.value = "共 " + totalCount.ToString() + " 件";
                    }
                }
            }
            else
            {
                // Reached when no lines survive the removal filter. Outside ChuDaDan and QingDan
                // the refund detail item is hidden, and PrintGoodsInfos is left as it was.
                if (BillType != BillType.ChuDaDan && BillType != BillType.QingDan) {
                    CustomizeSettlementTemplate tuidandetail = list.FirstOrDefault(m => m.type == EnumSettlementTemplateType.tuidandetail);
                    if (tuidandetail != null)
                    {
                        tuidandetail.show = false;
                    }

                    foreach (var btn in list.FindAll(m => m.type == EnumSettlementTemplateType.echomsg))
                    {
                        if (tuidandetail != null)
                        {
                            tuidandetail.show = false;
                        }
                    }
                }
            }


            // On default bills the payment time is hidden when there is no sale, it is a refund
            // sale or no lines remain, including lines cleared by the wait-call check.
            if (BillType == default(BillType))
            {
                if (_posSale == null || _posSale.isrefund || salePsdList == null || salePsdList.Count <= 0)
                {
                    CustomizeSettlementTemplate fukuantime = list.Find(m => m.type == EnumSettlementTemplateType.fukuantime);
                    if (fukuantime != null)
                    {
                        fukuantime.show = false;
                    }
                }
            }
        }


        /// <summary>
        /// 初始化打印相关的参数
        /// </summary>
        /// <param name="scheme"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        private bool InitPrinterParameter(BillScheme scheme, List<CustomizeSettlementTemplate> template)
        {
            // True only when the scheme's printer exists, its type-specific record exists and the
            // new utility reports a connection; driver printers (type 3) succeed on the record
            // alone. An unmatched type_id returns false without creating any utility.
            var result = false;
            var printerId = scheme.printer_id;
            var printer = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters.Find(x => x.id == printerId);
            if (printer == null)
            {
                // A missing printer is logged at debug level with the scheme name and printer id,
                // and nothing is created.
                _log.Debug("找不到打印方案中绑定的打印机，打印方案：" + scheme.name + ",打印机id：" + printerId);
                return result;
            }

            // Type 1 uses the network record and checks the socket; a missing record leaves result
            // false.
            if (printer.type_id == 1)
            {
                var printerNet = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterNets.Find(x => x.printer_id == printerId);
                if (printerNet != null)
                {
                    _customizeWebPrintUtil = new PosCustomizeWebPrintUtil(template, this.PrintGoodsInfos, this._printGoodsInfos_refund, this._isPrintSingleNote, printerNet);
                    if (_customizeWebPrintUtil == null)
                        return false;
                    if (_customizeWebPrintUtil.IsSocketConnected())
                    {
                        result = true;
                    }
                }
            }
            else if (printer.type_id == 2)
            {
                // A missing USB record returns before _customizeUSBPrintUtil is read, so
                // _IsConnect is only read on a newly built utility.
                var printerUsb = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterUsbs.Find(x => x.printer_id == printerId);
                if (printerUsb != null)
                {
                    _customizeUSBPrintUtil = new PosCustomizeUSBPrintUtil(template, this.PrintGoodsInfos, this._printGoodsInfos_refund, this._isPrintSingleNote, printerUsb);
                }
                else
                {
                    return false;
                }
                result = _customizeUSBPrintUtil._IsConnect;
                if (!result)
                {
                    // Connection failure is logged with the USB device name; result stays false.
                    _log.Debug("USB打印机连接失败，打印机名称:" + printerUsb.usb_device);
                }
            }
            else if (printer.type_id == 3)
            {
                var printerDriver = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterDrivers.Find(x => x.printer_id == printerId);
                if (printerDriver != null)
                {
                    result = true;
                    // No connection test is done for driver printers; the utility is created and
                    // true returned.
                    _customizeDriverPrintUtil = new PosCustomizeDriverPrintUtil(template, this.PrintGoodsInfos, this._printGoodsInfos_refund, this._isPrintSingleNote, printerDriver);
                }
            }
            else if (printer.type_id == 4)
            {
                // Type 4 is serial: a missing record returns false, otherwise IsOpen decides and
                // failure is logged with the port.
                var printerSerial = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterSerials.Find(x => x.printer_id == printerId);
                if (printerSerial != null)
                {
                    _customizeComPrintUtil = new PosCustomizeComPrintUtil(template, this.PrintGoodsInfos, this._printGoodsInfos_refund, this._isPrintSingleNote, printerSerial);
                }
                else
                {
                    return false;
                }

                result = _customizeComPrintUtil.IsOpen();
                if (!result)
                {
                    _log.Debug("串口打印机连接失败，串口号:" + printerSerial.port);
                }
            }
            else if (printer.type_id == 5)
            {
                // Type 5 is parallel and follows the USB pattern, reading _IsConnect and logging
                // the parallel port on failure.
                var printerParallel = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterParallels.Find(x => x.printer_id == printerId);
                if (printerParallel != null)
                {
                    _customizeParallelPrintUtil = new PosCustomizeParallelPrintUtil(template, this.PrintGoodsInfos, this._printGoodsInfos_refund, this._isPrintSingleNote, printerParallel);
                }
                else
                {
                    return false;
                }

                result = _customizeParallelPrintUtil._IsConnect;
                if (!result)
                {
                    _log.Debug("并口打印机连接失败，并口号:" + printerParallel.parallel_port);
                }
            }

            return result;
        }
    }
}
