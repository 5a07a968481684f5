/*
 * Builds the shift-handover reconciliation records for upload. It first reads the shift's sales,
 * sale details, card-logout history and cashier work record. A PrintFormatController then lays
 * that data out as transfer-print template items, and the code turns each recognised item into a
 * HandoverReconciliationUploadModel with a fixed Id and display name. Most sections copy count and
 * amount rows from the item's children. The sell-pool, store-pool and abnormal-order sections
 * instead build their rows from the caller's payments, VIP trade history and abnormal payment
 * info. The result pairs the list of top-level records with a dictionary that maps each record,
 * and each child it holds, to its template item's show flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.models;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    partial class LocalPrintApi
    {

        /// <summary>
        /// Returns a tuple of the records in template order (Item1) and a visibility map (Item2).
        /// abnormalPaymentInfo may be null, and its count and amount then upload as zero.
        /// posPrintPayments feeds both the layout and the sell-pool rows, so it must not be null
        /// when a sell-pool item is produced. vipTradeHistories is joined against the login's
        /// payment list for store-pool. printKind, paperType, bottomBlankNum and print only shape
        /// the layout step.
        /// </summary>
        public Tuple<List<HandoverReconciliationUploadModel>, Dictionary<HandoverReconciliationUploadModel, bool>> UploadPrintData(
            List<PosPrintPayment> posPrintPayments,
            List<VipTradeHistory> vipTradeHistories,
            Tuple<string, int, decimal> abnormalPaymentInfo
            , PrintKind printKind
            , int paperType,
            int bottomBlankNum,
            object print
        )
        {
            _log.Debug("UploadPrintData enter");
            // The controller is built for PrintType.TransferPrint with the shared _leftMargin
            // field. Only its GenerateUploadPrintData output is used below, and nothing is printed
            // here.
            PrintFormatController printFormatController = new PrintFormatController(PrintType.TransferPrint, printKind, paperType, _leftMargin, bottomBlankNum, print, true, true,false);
            List<PosSale> posSales = new List<PosSale>();
            List<PosSaleDetail> posSaleDetails = new List<PosSaleDetail>();
            List<LogoutCardHistory> logoutCardHistories = new List<LogoutCardHistory>();
            PosCashierWork posCashierWork = new PosCashierWork();
            // This clears the goods list held on the shared login options before the sales are
            // read. GetPosSales2 and anything else that reads AllGoodses after this line sees null
            // until something reloads it.
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.AllGoodses = null;
            // The four freshly created containers are passed by ref, so GetPosSales2 may fill them
            // or replace them. The replaced references are what reach the layout call.
            GetPosSales2(ref posSales, ref posSaleDetails, ref logoutCardHistories, ref posCashierWork);
            // Each returned item has an id that selects a branch below, a value or text, an
            // optional childs list, and a show flag that is copied into the map. The four empty
            // strings are passed through unchanged.
            var result = printFormatController.GenerateUploadPrintData(posSales, posSaleDetails,
                posPrintPayments, vipTradeHistories, logoutCardHistories, posCashierWork, "", "", "", "", abnormalPaymentInfo);
            // Holds only top-level records, except that a shown other-order section adds its rows
            // here directly. Child rows are reached only through each record's Childs.
            List<HandoverReconciliationUploadModel> modles = new List<HandoverReconciliationUploadModel>();
            // Dictionary.Add throws on a key that is already present. Each record added here is
            // created new in this call.
            Dictionary<HandoverReconciliationUploadModel, bool> modlesmap = new Dictionary<HandoverReconciliationUploadModel, bool>();
            // Items are handled in the order the layout produced them, so the uploaded list keeps
            // the template's section order.
            foreach (var item in result)
            {
             
                HandoverReconciliationUploadModel models = new HandoverReconciliationUploadModel();
                // Several template ids map to one upload Id. For example, both base-operator and
                // base-personnel upload as base-cashier, so the receiver sees one id whichever
                // template variant was used.
                switch (item.id)
                {
                    case "base-operator":
                    case "base-personnel":
                        models.Name = "收银员";
                        models.Id = "base-cashier";
                        models.Value = item.value;
                        break;
                    // These header fields copy item.value as it is, with no parsing or formatting.
                    case "business-time":
                    case "base-business-time":
                        models.Name = "上班时间";
                        models.Id = "business-time";
                        models.Value = item.value;
                        break;
                    case "delivery-time":
                    case "base-delivery-time":
                        models.Name = "交班时间";
                        models.Id = "delivery-time";
                        models.Value = item.value;
                        break;
                    case "base-coin":
                        // The float amount comes from the child whose id is base-coin-count, not
                        // from the item itself. When no such child exists, "0" is sent.
                        var res = item.childs.FirstOrDefault(c => c.id == "base-coin-count");
                        models.Name = "备用金";
                        models.Id = "base-coin";
                        models.Value = res == null ? "0" : res.value;
                        break;
                    // The children of this section come in GUID groups: a name row and a price row
                    // per payment, plus a total price row. For example, for rows [A name, A price,
                    // B name, B price, T price], T's text becomes the section total, T's group is
                    // removed, and A and B each become one child.
                    case "other-payment":
                        var childs = item.childs;
                        var otherPaymentPrice = "0";

                        // With no children, the total stays "0" and Childs ends up empty.
                        if (childs != null && childs.Count > 0)
                        {
                            // The last price row in the list is taken as the total. The list is
                            // searched from the end, so every price row that comes before it is
                            // treated as a per-payment price.
                            var lastItem = childs.LastOrDefault(c => c.id == "other-payment-price");
                            otherPaymentPrice = lastItem.text;
                            // Removing by GUID takes the total out of the grouping below. Because
                            // this mutates item.childs, the controller's returned item loses that
                            // row too.
                            childs.RemoveAll(p => p.GUID == lastItem.GUID);

                        }

                        models.Name = "班次交款";
                        models.Id = "other-payment-amount";
                        // DataType is set only on this section. Every other record leaves it at
                        // its default.
                        models.DataType = "1";
                        // Rows are paired by GUID: each group must hold exactly one name child and
                        // one price child. A group missing either one makes First throw. The list
                        // is built here, so the records the map holds are the ones uploaded.
                        models.Childs = (childs ?? new List<CustomizeSettlementTemplate>())
                        .GroupBy(c => c.GUID)
                       .Select(groupChilds =>
                       {
                           // Both the name text and the price text are trimmed, and the name is
                           // used for both Name and Tag, so the receiver can match the pair by
                           // Tag.
                           var name = groupChilds.First(gcc => gcc.id == "other-payment-name").text.Trim();
                           var price = groupChilds.First(gcc => gcc.id == "other-payment-price").text.Trim();
                           return new HandoverReconciliationUploadModel()
                           {
                               Id = "other-payment-price",
                               Name = name,
                               Tag = name,
                               Value = price
                           };
                       }).ToList();
                        // The section value is the total row's text, taken untrimmed.
                        models.Value = otherPaymentPrice;
                        break;
                    // The sell, return, gift, favour, small-change and store sections share one
                    // pattern. The X-count child uploads its text with any trailing '笔' characters
                    // removed (for example, "12笔" becomes "12"). The X-price child uploads its
                    // text unchanged, and any other child is dropped.
                    case "sell-price":
                        var selfPriceChilds = item.childs;
                        models.Name = "销售金额";
                        models.Id = "sell-price";
                        // Each child maps to either a new record or null, and the Where that
                        // follows removes the nulls. Children with other ids (such as labels)
                        // therefore never reach the upload.
                        models.Childs = selfPriceChilds.Select(c =>
                        {
                            HandoverReconciliationUploadModel model = null;
                            // These rows read c.text rather than c.value, so the count comes from
                            // the displayed text.
                            if (c.id == "sell-price-count")
                            {
                                model = new HandoverReconciliationUploadModel()
                                {
                                    Name = "数量",
                                    Id = "sell-price-count",
                                    Value = c.text.TrimEnd(new char[] { '笔' })
                                };
                            }
                            else if (c.id == "sell-price-price")
                            {
                                model = new HandoverReconciliationUploadModel
                                {
                                    Name = "金额",
                                    Id = "sell-price-price",
                                    Value = c.text
                                };
                            }

                            return model;
                        }).Where(c => c != null).ToList();
                        break;
                    // This branch works the same way as sell-price, but Childs here is the lazy
                    // Where sequence itself, not a list built with ToList.
                    case "sell-return":
                        var sellReturnChilds = item.childs;
                        models.Name = "退货金额";
                        models.Id = "sell-return";
                        models.Childs = sellReturnChilds.Select(c =>
                        {
                            HandoverReconciliationUploadModel model = null;
                            if (c.id == "sell-return-count")
                            {
                                model = new HandoverReconciliationUploadModel()
                                {
                                    Name = "数量",
                                    Id = "sell-return-count",
                                    Value = c.text.TrimEnd(new char[] { '笔' })
                                };
                            }
                            else if (c.id == "sell-return-price")
                            {
                                model = new HandoverReconciliationUploadModel
                                {
                                    Name = "金额",
                                    Id = "sell-return-price",
                                    Value = c.text
                                };
                            }

                            return model;
                        }).Where(c => c != null);
                        break;
                    // This section maps the gift count and amount children in the same way as the
                    // sections above.
                    case "sell-gift":
                        var sellGiftCounts = item.childs;
                        models.Name = "赠送金额";
                        models.Id = "sell-gift";
                        models.Childs = sellGiftCounts.Select(c =>
                         {
                             HandoverReconciliationUploadModel model = null;
                             if (c.id == "sell-gift-count")
                             {
                                 model = new HandoverReconciliationUploadModel()
                                 {
                                     Name = "数量",
                                     Id = "sell-gift-count",
                                     Value = c.text.TrimEnd(new char[] { '笔' })
                                 };
                             }
                             else if (c.id == "sell-gift-price")
                             {
                                 model = new HandoverReconciliationUploadModel
                                 {
                                     Name = "金额",
                                     Id = "sell-gift-price",
                                     Value = c.text
                                 };
                             }

                             return model;
                         }).Where(c => c != null);
                        break;
                    // This section maps the discount count and amount children in the same way.
                    case "sell-favour":
                        var sellFavourChilds = item.childs;
                        models.Name = "优惠金额";
                        models.Id = "sell-favour";
                        models.Childs = sellFavourChilds.Select(c =>
                        {
                            HandoverReconciliationUploadModel model = null;
                            if (c.id == "sell-favour-count")
                            {
                                model = new HandoverReconciliationUploadModel()
                                {
                                    Name = "数量",
                                    Id = "sell-favour-count",
                                    Value = c.text.TrimEnd(new char[] { '笔' })
                                };
                            }
                            else if (c.id == "sell-favour-price")
                            {
                                model = new HandoverReconciliationUploadModel
                                {
                                    Name = "金额",
                                    Id = "sell-favour-price",
                                    Value = c.text
                                };
                            }

                            return model;
                        }).Where(c => c != null);
                        break;
                    // This section maps the small-change count and amount children in the same
                    // way.
                    case "sell-small":
                        var selfSmallChilds = item.childs;
                        models.Name = "抹零金额";
                        models.Id = "sell-small";
                        models.Childs = selfSmallChilds.Select(c =>
                        {
                            HandoverReconciliationUploadModel model = null;
                            if (c.id == "sell-small-count")
                            {
                                model = new HandoverReconciliationUploadModel()
                                {
                                    Name = "数量",
                                    Id = "sell-small-count",
                                    Value = c.text.TrimEnd(new char[] { '笔' })
                                };
                            }
                            else if (c.id == "sell-small-price")
                            {
                                model = new HandoverReconciliationUploadModel
                                {
                                    Name = "金额",
                                    Id = "sell-small-price",
                                    Value = c.text
                                };
                            }

                            return model;
                        }).Where(c => c != null);
                        break;
                    // This section ignores item.childs and rebuilds four rows per caller payment,
                    // all tagged with the payment name. The receiver can group them by Tag.
                    case "sell-pool":
                        var sellPoolChilds = item.childs;
                        models.Name = "销售收入汇总";
                        models.Id = "sell-pool";
                        var modelPools = new List<HandoverReconciliationUploadModel>();
                        // An empty posPrintPayments leaves Childs empty, but the section record is
                        // still uploaded.
                        foreach (var posPrintPayment in posPrintPayments)
                        {
                            modelPools.Add(new HandoverReconciliationUploadModel()
                            {
                                Id = "sell-pool-name",
                                Name = "名称",
                                Tag = posPrintPayment.Paymentname,
                                Value = posPrintPayment.Paymentname,
                            });
                            modelPools.Add(new HandoverReconciliationUploadModel()
                            {
                                Id = "sell-pool-count",
                                Name = "数量",
                                Tag = posPrintPayment.Paymentname,
                                Value = posPrintPayment.Count.ToString(),
                            });
                            // Formatting with F2 always gives two decimals. For example, 12.5
                            // becomes "12.50".
                            modelPools.Add(new HandoverReconciliationUploadModel()
                            {
                                Id = "sell-pool-price",
                                Name = "金额",
                                Tag = posPrintPayment.Paymentname,
                                Value = posPrintPayment.Value.ToString("F2"),
                            });
                            // The payment's Id travels as a fourth row with the same Name as the
                            // name row. It is told apart by its Id value, sell-pool-pid.
                            modelPools.Add(new HandoverReconciliationUploadModel()
                            {
                                Id = "sell-pool-pid",
                                Name = "名称",
                                Tag = posPrintPayment.Paymentname,
                                Value = posPrintPayment.Id.ToString()
                            });
                        }
                        models.Childs = modelPools;
                        break;
                    // For the store-value sections, the gift, largess and return branches keep
                    // only their price child. Their count children are dropped.
                    case "store-price":
                        var storePriceChilds = item.childs;
                        models.Name = "储值金额";
                        models.Id = "store-price";
                        models.Childs = storePriceChilds.Select(c =>
                        {
                            HandoverReconciliationUploadModel model = null;
                            if (c.id == "store-price-count")
                            {
                                model = new HandoverReconciliationUploadModel()
                                {
                                    Name = "数量",
                                    Id = "store-price-count",
                                    Value = c.text.TrimEnd(new char[] { '笔' })
                                };
                            }
                            else if (c.id == "store-price-price")
                            {
                                model = new HandoverReconciliationUploadModel
                                {
                                    Name = "金额",
                                    Id = "store-price-price",
                                    Value = c.text
                                };
                            }

                            return model;
                        }).Where(c => c != null);
                        break;
                    // Only the store-gift-price child is mapped. Any other child of this section
                    // becomes null and is filtered out.
                    case "store-gift":
                        var storeGiftChilds = item.childs;
                        models.Name = "储值赠送";
                        models.Id = "store-gift";
                        models.Childs = storeGiftChilds.Select(c =>
                        {
                            HandoverReconciliationUploadModel model = null;

                            if (c.id == "store-gift-price")
                            {
                                model = new HandoverReconciliationUploadModel
                                {
                                    Name = "金额",
                                    Id = "store-gift-price",
                                    Value = c.text
                                };
                            }

                            return model;
                        }).Where(c => c != null);
                        break;
                    // The retreat section maps both count and price children, and trims '笔' from
                    // the count.
                    case "store-retreat":
                        var storeRetreatChilds = item.childs;
                        models.Name = "冲正实退";
                        models.Id = "store-retreat";
                        models.Childs = storeRetreatChilds.Select(c =>
                          {
                              HandoverReconciliationUploadModel model = null;
                              if (c.id == "store-retreat-count")
                              {
                                  model = new HandoverReconciliationUploadModel()
                                  {
                                      Name = "数量",
                                      Id = "store-retreat-count",
                                      Value = c.text.TrimEnd(new char[] { '笔' })
                                  };
                              }
                              else if (c.id == "store-retreat-price")
                              {
                                  model = new HandoverReconciliationUploadModel
                                  {
                                      Name = "金额",
                                      Id = "store-retreat-price",
                                      Value = c.text
                                  };
                              }

                              return model;
                          }).Where(c => c != null);
                        break;
                    // As with store-gift, only the price child survives the mapping.
                    case "store-largess":
                        var storeLargessChilds = item.childs;
                        models.Name = "冲正赠送";
                        models.Id = "store-largess";
                        models.Childs = storeLargessChilds.Select(c =>
                          {
                              HandoverReconciliationUploadModel model = null;

                              if (c.id == "store-largess-price")
                              {
                                  model = new HandoverReconciliationUploadModel()
                                  {
                                      Name = "金额",
                                      Id = "store-largess-price",
                                      Value = c.text
                                  };
                              }

                              return model;
                          }).Where(c => c != null);
                        break;
                    // Only the refund amount child is kept for this section.
                    case "store-return":
                        var storeReturnChilds = item.childs;
                        models.Name = "储值退款";
                        models.Id = "store-return";
                        models.Childs = storeReturnChilds.Select(c =>
                         {
                             HandoverReconciliationUploadModel model = null;

                             if (c.id == "store-return-price")
                             {
                                 model = new HandoverReconciliationUploadModel()
                                 {
                                     Name = "金额",
                                     Id = "store-return-price",
                                     Value = c.text
                                 };
                             }

                             return model;
                         }).Where(c => c != null);
                        break;
                    // This section is rebuilt from vipTradeHistories rather than from the template
                    // children. Each history is matched to the login's payment entries by pay-way
                    // code.
                    case "store-pool":
                        models.Name = "储值收入汇总";
                        models.Id = "store-pool";
                        var modelStorePools = new List<HandoverReconciliationUploadModel>();
                        // This is an inner join, so a history whose paywaycode matches no payment
                        // entry is left out. A code that appears twice in PayInfoList yields the
                        // history twice.
                        var groups = vipTradeHistories.Join(CurrUserLogin.CurrReadAllOpt.PayInfoList,
                         h => h.paywaycode, pil => pil.paymentcode, (h, pil) =>
                         {
                             // A blank payment name falls back to the raw pay-way code. Histories
                             // are then grouped under that code.
                             var name = string.IsNullOrWhiteSpace(pil.paymentname) ? h.paywaycode : pil.paymentname;
                             var payamount = h.payamount;
                             // Store types "2" and "3" count as money going out. For example, one
                             // history of 100 with type "1" and one of 30 with type "2" on the
                             // same payment give a count of "2" and an amount of "70.00".
                             var minus = h.storetype == "2" || h.storetype == "3" ? -1 : 1;
                             return new
                             {
                                 Name = name,
                                 Value = payamount * minus,
                                 Id = pil.id
                             };
                         });
                        if (groups != null)
                        {
                            // The grouping key is the display name, so two payment entries that
                            // share a name merge into one group.
                            foreach (var group in groups.GroupBy(g => g.Name))
                            {
                                modelStorePools.Add(new HandoverReconciliationUploadModel
                                {
                                    Id = "store-pool-name",
                                    Name = "名称",
                                    Tag = group.Key,
                                    Value = group.Key
                                });
                                modelStorePools.Add(new HandoverReconciliationUploadModel
                                {
                                    Id = "store-pool-count",
                                    Name = "数量",
                                    Tag = group.Key,
                                    Value = group.Count().ToString()
                                });
                                // A history with a null amount adds zero to the sum.
                                modelStorePools.Add(new HandoverReconciliationUploadModel
                                {
                                    Id = "store-pool-price",
                                    Name = "金额",
                                    Tag = group.Key,
                                    Value = group.Sum(v => v.Value ?? 0).ToString("F2")
                                });
                                // When a group spans several payment entries, the pid comes from
                                // the first element only.
                                modelStorePools.Add(new HandoverReconciliationUploadModel
                                {
                                    Id = "store-pool-pid",
                                    Name = "名称",
                                    Tag = group.Key,
                                    Value = group.FirstOrDefault().Id.ToString()
                                });
                            }
                        }

                        // With no matching histories, Childs is empty, but the store-pool record
                        // is still uploaded.
                        models.Childs = modelStorePools;
                        break;
                    case "other-order":
                        // When the section is hidden, the blank record created at the top of the
                        // loop is left in place. It is then added at the end with false in the
                        // map.
                        if (!item.show)
                        {
                            break;
                        }
                        // Once the section is shown, it is uploaded flat. Each order row becomes
                        // its own top-level record, and models is set to null so the common add at
                        // the end is skipped.
                        models = null;
                        var jdongModels = new List<HandoverReconciliationUploadModel>();
                        CustomizeSettlementTemplate orderItem = null;
                        if (item.show)
                        {
                            // A missing JD.com row is created by deep-copying the matching WeChat
                            // row, then renaming its id and label. This gives the upload a full
                            // set of count, price and paid rows. The copy is appended to
                            // item.childs, so it also appears in the controller's item.
                            if (item.childs.FindAll(x => x.id == "other-order-jdong-count").FirstOrDefault() == null)
                            {
                                orderItem = item.childs.FindAll(x => x.id == "other-order-wechat-count").FirstOrDefault().DeepCopy();
                                orderItem.id = "other-order-jdong-count";
                                orderItem.text = "京东订单笔数:";
                                orderItem.attrs.nameText = "京东订单笔数:";
                                item.childs.Add(orderItem);
                            }
                            if (item.childs.FindAll(x => x.id == "other-order-jdong-price").FirstOrDefault() == null)
                            {
                                orderItem = item.childs.FindAll(x => x.id == "other-order-wechat-price").FirstOrDefault().DeepCopy();
                                orderItem.id = "other-order-jdong-price";
                                orderItem.text = "京东订单金额:";
                                orderItem.attrs.nameText = "京东订单金额:";
                                item.childs.Add(orderItem);
                            }
                            if (item.childs.FindAll(x => x.id == "other-order-jdong-paid").FirstOrDefault() == null)
                            {
                                orderItem = item.childs.FindAll(x => x.id == "other-order-wechat-paid").FirstOrDefault().DeepCopy();
                                orderItem.id = "other-order-jdong-paid";
                                orderItem.text = "京东订单实收:";
                                orderItem.attrs.nameText = "京东订单实收:";
                                item.childs.Add(orderItem);
                            }
                        }
                        // Each child becomes a record whose Id is the child's own id. The Name
                        // joins a fixed label with that id, so each platform's row stays distinct.
                        foreach (var orderChild in item.childs)
                        {
                            var orders = new HandoverReconciliationUploadModel();
                            orders.Id = orderChild.id;
                            switch (orderChild.id)
                            {
                                case "other-order-wechat-count":
                                case "other-order-ele-count":
                                case "other-order-ebai-count":
                                case "other-order-meituan-count":
                                case "other-order-jdong-count":
                                case "takeOut-count":
                                    // Only the takeOut rows carry a Tag, and it is taken from the
                                    // child's text.
                                    orders.Name = "数量" + orderChild.id;
                                    if (orderChild.id == "takeOut-count")
                                    {
                                        orders.Tag = orderChild.text;
                                    }
                                    // These rows read value, not text. A null count becomes "0",
                                    // and any trailing '笔' is removed.
                                    orders.Value = (orderChild.value ?? "0").TrimEnd(new char[] { '笔' });
                                    break;

                                case "other-order-wechat-price":
                                case "other-order-ele-price":
                                case "other-order-ebai-price":
                                case "other-order-jdong-price":
                                case "other-order-meituan-price":
                                    orders.Name = "金额" + orderChild.id;
                                    // Platform amounts are parsed as decimals and then given two
                                    // places (for example, "12.5" becomes "12.50"). A non-numeric
                                    // value makes Convert.ToDecimal throw.
                                    orders.Value = Convert.ToDecimal(orderChild.value ?? "0.00").ToString("0.00");
                                    break;
                                case "takeOut-price":
                                    orders.Name = "金额" + orderChild.id;
                                    orders.Tag = orderChild.text;
                                    // The take-out amount is passed through unparsed, and "0.00"
                                    // is used only when the value is null.
                                    orders.Value = orderChild.value ?? "0.00";
                                    break;
                                case "other-order-wechat-paid":
                                case "other-order-ele-paid":
                                case "other-order-ebai-paid":
                                case "other-order-jdong-paid":
                                case "other-order-meituan-paid":
                                    orders.Name = "实付" + orderChild.id;
                                    // Paid amounts are normalised in the same way as platform
                                    // prices, and they throw in the same way on non-numeric text.
                                    orders.Value = Convert.ToDecimal(orderChild.value ?? "0.00").ToString("0.00");
                                    break;
                                case "takeOut-paid":
                                    orders.Name = "实付" + orderChild.id;
                                    orders.Tag = orderChild.text;
                                    orders.Value = orderChild.value ?? "0.00";
                                    break;
                                // Children with any other id, such as headings, are not uploaded.
                                default:
                                    orders = null;
                                    break;
                            }
                            // Each shown order row goes into both the list and the map, with the
                            // section's show flag.
                            if (orders != null)
                            {
                                modles.Add(orders);
                                modlesmap.Add(orders, item.show);
                                if (orders.Childs?.Count() > 0)
                                {
                                    foreach (var opSmall in orders.Childs)
                                    {
                                        modlesmap.Add(opSmall, item.show);
                                    }
                                }
                            }
                        }
                        break;
                    // The children here only decide which rows exist. Their values come from
                    // abnormalPaymentInfo, so a null tuple uploads a count of "0" and an amount of
                    // "0.00".
                    case "abnormal-order":
                        var abnOrderChilds = item.childs;
                        models.Name = "异常支付订单";
                        models.Id = "abnormal-order";
                        models.Childs = abnOrderChilds.Select(c =>
                        {
                            HandoverReconciliationUploadModel model = null;
                            if (c.id == "abnormal-order-name")
                            {
                                model = new HandoverReconciliationUploadModel()
                                {
                                    Name = "异常支付订单",
                                    Id = c.id,
                                    Value = "异常支付订单",
                                };
                            }
                            else if (c.id == "abnormal-order-count")
                            {
                                // The count is Item2 of the tuple, taken from the caller rather
                                // than from the template text.
                                model = new HandoverReconciliationUploadModel()
                                {
                                    Name = "数量",
                                    Id = c.id,
                                    Value = abnormalPaymentInfo == null ? "0" : abnormalPaymentInfo.Item2.ToString().TrimEnd(new char[] { '笔' })
                                };
                            }
                            else if (c.id == "abnormal-order-price")
                            {
                                // The amount is Item3 formatted with two decimals, so 8 becomes
                                // "8.00".
                                model = new HandoverReconciliationUploadModel
                                {
                                    Name = "金额",
                                    Id = c.id,
                                    Value = abnormalPaymentInfo == null ? "0.00" : abnormalPaymentInfo.Item3.ToString("F2")
                                };
                            }

                            return model;
                        }).Where(c => c != null);

                        break;
                    // Template items with any id not listed above are left out of the upload
                    // entirely.
                    default:
                        models = null;
                        break;
                }
                // Every record that reaches this point goes into the list. The record and each
                // child it enumerates are recorded in the map under the item's show flag.
                if (models != null)
                {
                    modles.Add(models);
                    modlesmap.Add(models, item.show);
                    // Lazy Childs sequences are enumerated here. Records with no children add only
                    // themselves to the map.
                    if (models.Childs?.Count() > 0)
                    {
                        foreach (var opSmall in models.Childs)
                        {
                            modlesmap.Add(opSmall, item.show);
                        }
                    }
                }
            }

            // Item1 keeps the template order for upload. Item2 lets the caller look up, for any
            // record or child, whether its section was shown.
            var info = new Tuple<List<HandoverReconciliationUploadModel>, Dictionary<HandoverReconciliationUploadModel, bool>>(modles, modlesmap);
            _log.Debug("UploadPrintData exit");
            return info;
        }

    }
}
