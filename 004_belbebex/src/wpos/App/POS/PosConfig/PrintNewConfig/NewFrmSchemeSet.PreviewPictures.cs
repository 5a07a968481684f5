/*
 * Renders preview bitmaps of customized print templates and shows them in picView: bill types (by
 * a numeric type), kitchen, distribution and shift-handover slips. Each preview reads a plan list
 * and a template list from CurrUserLogin.CurrReadAllOpt.CustomizePrint, clones the templates into
 * the shared _customizeSettlementTemplates field and prepares them with sample values. It then
 * hands them to a PosCustomizeDriverPrintUtil with goods data, a computed height and a width
 * derived from the selected printer's paper width. _customizeSettlementTemplates is overwritten by
 * every preview method, so InitPrintList and the Fill helpers, which read that field, must run
 * after the clone.
 */
using BarcodeLib;
using QRCoder;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.ui.metro.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using log4net;
using Newtonsoft.Json;
using belbebex.pos.ui;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.POS;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    public partial class NewFrmSchemeSet : BaseForm
    {

        /// <summary>
        /// Looks up the paper width stored for the printer selected in the combo box; 0 means
        /// "unknown" and callers treat it as the narrow default width.
        /// </summary>
        private int GetPrinterPaperW(MetroComboBox printerCbx)
        {
            // A null combo box, an empty selection, an unrecognised type_id, a missing printer
            // record or any exception all end in 0.
            if (printerCbx == null)
            {
                return 0;
            }
            try
            {
                int paperW = 0;

                // Both the text and the selected item must be present; a typed text with no
                // matching item yields 0.
                if (!string.IsNullOrEmpty(printerCbx.Text) && printerCbx.SelectedItem != null)
                {
                    belbebex.pos.model.cashierdb.table.Printer printer = (belbebex.pos.model.cashierdb.table.Printer)printerCbx.SelectedItem;
                    int printerId = printer.id;
                    int printer_type_id = printer.type_id;
                    // type_id values 1 to 5 each pick a different printer list in PrinterInfo,
                    // matched by printer_id; only the first match is used.
                    if (printer_type_id == 1)
                    {
                        var model = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterNets
                            .Find(x => x.printer_id == printerId);
                        // No record for this printer in its list returns the still-zero paperW.
                        if (model == null)
                        {
                            return paperW;
                        }
                        paperW = model.paper_width;
                        return paperW;
                    }
                    if (printer_type_id == 2)
                    {
                        var model = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterUsbs
                            .Find(x => x.printer_id == printerId);
                        if (model == null)
                        {
                            return paperW;
                        }
                        paperW = model.paper_width;
                        return paperW;
                    }
                    if (printer_type_id == 3)
                    {
                        var model = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterDrivers
                            .Find(x => x.printer_id == printerId);
                        if (model == null)
                        {
                            return paperW;
                        }
                        paperW = model.paper_width;
                        return paperW;
                    }
                    if (printer_type_id == 4)
                    {
                        var model = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterSerials
                            .Find(x => x.printer_id == printerId);
                        if (model == null)
                        {
                            return paperW;
                        }
                        paperW = model.paper_width;
                        return paperW;
                    }
                    if (printer_type_id == 5)
                    {
                        var model = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterParallels.Find(
                            x => x.printer_id == printerId);
                        if (model == null)
                        {
                            return paperW;
                        }
                        paperW = model.paper_width;
                        return paperW;
                    }
                    // Any type_id outside 1–5 falls through to 0.
                    paperW = 0;
                }
                return paperW;
            }
            catch (Exception e)
            {
                _log.Error($"获取打印机对应纸张宽度出错。", e);
                return 0;
            }
        }

        /// <summary>
        /// type selects the bill template: 1 settlement, 2 advance statement, 3 refund, 4
        /// clear-food; any other value leaves the plan list null, so the method only logs and
        /// returns.
        /// </summary>
        private void GetBillViewPic(int type)
        {
            PosCustomPrintAPI posCustomPrintAPI = new PosCustomPrintAPI();
            List<CustomizeBillPrint> customizeBillPrints = null;
            if (type == 1)
            {
                customizeBillPrints = CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan;
            }
            else if (type == 2)
            {
                customizeBillPrints = CurrUserLogin.CurrReadAllOpt.CustomizePrint.AdvanceStatementPrintPlan;
            }
            else if (type == 3)
            {
                customizeBillPrints = CurrUserLogin.CurrReadAllOpt.CustomizePrint.RefundPrintPlan;
            }
            else if (type == 4)
            {
                customizeBillPrints = CurrUserLogin.CurrReadAllOpt.CustomizePrint.ClearFoodPrintPlan;
            }

            // An empty or missing plan list stops the preview before any template is loaded, and
            // picView keeps whatever image it had.
            if (customizeBillPrints != null && customizeBillPrints.Count > 0)
            {
                if (type == 1)
                {
                    // The working list that the later steps mutate is built from the stored
                    // template list, not the stored list itself.
                    _customizeSettlementTemplates =
                        JsonUtil.CloneList<CustomizeSettlementTemplate>(
                            CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintTemplate);
                }
                else if (type == 2)
                {
                    _customizeSettlementTemplates =
                        JsonUtil.CloneList<CustomizeSettlementTemplate>(
                            CurrUserLogin.CurrReadAllOpt.CustomizePrint.AdvanceStatementPrintTemplate);
                }
                else if (type == 3)
                {
                    _customizeSettlementTemplates =
                        JsonUtil.CloneList<CustomizeSettlementTemplate>(
                            CurrUserLogin.CurrReadAllOpt.CustomizePrint.RefundPrintTemplate);
                }
                else if (type == 4)
                {
                    _customizeSettlementTemplates =
                        JsonUtil.CloneList<CustomizeSettlementTemplate>(
                            CurrUserLogin.CurrReadAllOpt.CustomizePrint.ClearFoodPrintTemplate);
                }
            }
            else
            {
                _log.Debug($"无账单模板，未能生成预览图片,type = {type}");
                return;
            }

            // Strips refund-dish rows and fills the sample member, times-card and denomination
            // values into the working list before it is measured and drawn.
            InitPrintList();
            // Checked after InitPrintList, so the comment-row flag reflects the list actually
            // drawn.
            var isShowDishComment = _customizeSettlementTemplates.Find(x => x.id == "dish-comment") != null;

            HandleBillPreviewListValue(_customizeSettlementTemplates);
            // Height is measured on the list after HandleBillPreviewListValue has set its values,
            // so the bitmap fits the prepared content.
            int billPreviewContainerHeight = GetPreviewPicHeight(_customizeSettlementTemplates);
            PosCustomizeDriverPrintUtil customizeDriverPrintUtil = new PosCustomizeDriverPrintUtil(_customizeSettlementTemplates,
                _printGoodsInfos.DeepCopy(), null, isShowDishComment);

            // Paper width always comes from the settlement printer combo box, whichever of the
            // four bill types is previewed.
            int paperW = GetPrinterPaperW(cbxJieZhangSchemePrinter);
            // Any nonzero paper width selects 302, only 0 falls back to 220; e.g. an unselected
            // printer gives paperW 0 and width 220, while a record with paper_width 80 gives 302,
            // and paperW is also passed on unchanged.
            double posPrintWidth = paperW == 0 ? 220 : 302;
            int goodsPrintOrder = GetGoodsPrintOrder();
            // pAllPage defaults to 1; only settlement bills (type 1) let btnPrintPage switch it,
            // to 0 when checked and 1 when unchecked.
            int pAllPage = 1;
            if (type == 1)
            {
                pAllPage = !btnPrintPage.IsChecked ? 1 : 0;
            }
            customizeDriverPrintUtil.goods_print_order = goodsPrintOrder;
            // The bitmap replaces picView.Image directly; the previous image is not disposed here.
            Bitmap bitmap = customizeDriverPrintUtil.GenerateSettlementBitmapNotRefundList(posPrintWidth,
                billPreviewContainerHeight, paperW, 0, pAllPage);
            picView.Image = bitmap;
        }
        
        /// <summary>
        /// Kitchen-slip preview: unlike the bill preview, the templates pass through
        /// PosCustomPrintAPI, which is first loaded with the form's sample sale, details, specs and
        /// payments.
        /// </summary>
        private void GetChuDaViewPic()
        {
            PosCustomPrintAPI posCustomPrintAPI = new PosCustomPrintAPI();
            List<CustomizeBillPrint> customizeBillPrints = CurrUserLogin.CurrReadAllOpt.CustomizePrint.ProducePrintPlan;
            if (customizeBillPrints != null && customizeBillPrints.Count > 0)
            {
                _customizeSettlementTemplates =
                    JsonUtil.CloneList<CustomizeSettlementTemplate>(
                        CurrUserLogin.CurrReadAllOpt.CustomizePrint.ProducePrintTemplate);
            }
            else
            {
                _log.Debug("无厨打单模板，未能生成预览图片");
                return;
            }

            InitPrintList();
           
            // LoadPreviewData must run before GenerationPreviewTemplate, which builds the preview
            // templates from the data loaded here and the prepared working list.
            posCustomPrintAPI.LoadPreviewData(BillType.ChuDaDan, posSale, posSaleDetails,
                posSaleGoodsSpecs, 1, null, null, posSalePayments);
            var chuDaSettlementTemplates =
                posCustomPrintAPI.GenerationPreviewTemplate(null, _customizeSettlementTemplates);
            // A null result from GenerationPreviewTemplate shows nothing and logs nothing.
            if (chuDaSettlementTemplates != null)
            {
                // Kitchen slips use the dish-taste row as the flag passed to the print util, where
                // the other previews use dish-comment.
                var isShowDishTaste = chuDaSettlementTemplates.Find(x => x.id == "dish-taste") != null;

                PosCustomizeDriverPrintUtil customizeDriverPrintUtil = new PosCustomizeDriverPrintUtil();
                // Goods come from a deep copy of the form's _printGoodsInfos, so drawing cannot
                // alter the form's list.
                customizeDriverPrintUtil.LoadPreviewData(chuDaSettlementTemplates,
                    _printGoodsInfos.DeepCopy(), null, isShowDishTaste);
                int billPreviewContainerHeight = GetPreviewPicHeight(chuDaSettlementTemplates);

                // Width comes from the kitchen printer selection, using the same 220/302 rule as
                // the bill preview.
                int paperW = GetPrinterPaperW(cbxChuDaSchemePrinter);
                double posPrintWidth = paperW == 0 ? 220 : 302;
                int goodsPrintOrder = GetGoodsPrintOrder();
                customizeDriverPrintUtil.goods_print_order = goodsPrintOrder;
                Bitmap bitmap = customizeDriverPrintUtil.GenerateSettlementBitmapNotRefundList(posPrintWidth,
                    billPreviewContainerHeight, paperW, 0);
                picView.Image = bitmap;
            }
        }

        /// <summary>
        /// Distribution-slip preview; InitPrintList is not called here, so refund-dish rows stay in
        /// the list and the sample member values are not filled.
        /// </summary>
        private void GetPeiSongViewPic()
        {
            PosCustomPrintAPI posCustomPrintAPI = new PosCustomPrintAPI();
            List<CustomizeBillPrint> customizeBillPrints = CurrUserLogin.CurrReadAllOpt.CustomizePrint.DistributionPrintPlan;
            if (customizeBillPrints != null && customizeBillPrints.Count > 0)
            {
                _customizeSettlementTemplates =
                    JsonUtil.CloneList<CustomizeSettlementTemplate>(
                        CurrUserLogin.CurrReadAllOpt.CustomizePrint.DistributionPrintTemplate);
            }
            else
            {
                _log.Debug("无配送单模板，未能生成预览图片");
                return;
            }

            // Loaded as a distribution bill; the goods drawn later come from this API's
            // PrintGoodsInfos rather than the form's list.
            posCustomPrintAPI.LoadPreviewData(BillType.PeiSongDan, posSale, posSaleDetails,
                posSaleGoodsSpecs, 1, null, null, posSalePayments);
            var distributionTemplates =
                posCustomPrintAPI.GenerationPreviewTemplate(null, _customizeSettlementTemplates);
            if (distributionTemplates != null)
            {
                // When both the generated list and the working list have a "vip" entry, the
                // generated entry takes the working entry's child rows; otherwise the generated
                // children are kept.
                if (distributionTemplates.Where(x => x.id == "vip").FirstOrDefault() != null)
                {
                    if (_customizeSettlementTemplates.Where(x => x.id == "vip").FirstOrDefault() != null)
                    {
                        distributionTemplates.Where(x => x.id == "vip").FirstOrDefault().childs = _customizeSettlementTemplates.Where(x => x.id == "vip").FirstOrDefault().childs;
                    }
                }
                var isShowDishComment = distributionTemplates.Find(x => x.id == "dish-comment") != null;

                PosCustomizeDriverPrintUtil customizeDriverPrintUtil = new PosCustomizeDriverPrintUtil();
                // Goods are the API's PrintGoodsInfos from LoadPreviewData, passed without a copy.
                customizeDriverPrintUtil.LoadPreviewData(distributionTemplates,
                    posCustomPrintAPI.PrintGoodsInfos, null, isShowDishComment);
                int billPreviewContainerHeight = GetPreviewPicHeight(distributionTemplates);

                // Width follows the distribution printer selection.
                int paperW = GetPrinterPaperW(cbxPeiSongSchemePrinter);
                double posPrintWidth = paperW == 0 ? 220 : 302;
                int goodsPrintOrder = GetGoodsPrintOrder();
                customizeDriverPrintUtil.goods_print_order = goodsPrintOrder;
                Bitmap bitmap =
                    customizeDriverPrintUtil.GenerateSettlementBitmapNotRefundList(posPrintWidth,
                    billPreviewContainerHeight, paperW, 0);
                picView.Image = bitmap;
            }
        }

        /// <summary>
        /// Shift-handover preview; it reuses the loaded API flow but reshapes the totals rows and
        /// does not set goods_print_order.
        /// </summary>
        private void GetJiaoBanViewPic()
        {
            PosCustomPrintAPI posCustomPrintAPI = new PosCustomPrintAPI();
            List<CustomizeBillPrint> customizeBillPrints = CurrUserLogin.CurrReadAllOpt.CustomizePrint.ExchangCheckPrintPlan;
            if (customizeBillPrints != null && customizeBillPrints.Count > 0)
            {
                _customizeSettlementTemplates =
                    JsonUtil.CloneList<CustomizeSettlementTemplate>(
                        CurrUserLogin.CurrReadAllOpt.CustomizePrint.ExchangCheckPrintTemplate);
            }
            else
            {
                _log.Debug("无交班模板，未能生成预览图片");
                return;
            }
            InitPrintList();

            posCustomPrintAPI.LoadPreviewData(BillType.JiaoBanDuiZhangBiao, posSale, posSaleDetails,
                posSaleGoodsSpecs, 1, null, null, posSalePayments);
            var jiaoBanPreviewTemplates =
                posCustomPrintAPI.GenerationPreviewTemplate(null, _customizeSettlementTemplates);
            if (jiaoBanPreviewTemplates != null)
            {
                // Must run before the height is measured, because it adds rows to the
                // other-payment section.
                HandleJiaoBanPreviewListValue(jiaoBanPreviewTemplates);
                var isShowDishComment = jiaoBanPreviewTemplates.Find(x => x.id == "dish-comment") != null;

                PosCustomizeDriverPrintUtil customizeDriverPrintUtil = new PosCustomizeDriverPrintUtil();
                customizeDriverPrintUtil.LoadPreviewData(jiaoBanPreviewTemplates,
                    posCustomPrintAPI.PrintGoodsInfos, null, isShowDishComment);
                // The extra true argument is only passed for this slip type.
                int billPreviewContainerHeight = GetPreviewPicHeight(jiaoBanPreviewTemplates, true);

                // Width follows the reconciliation printer selection.
                int paperW = GetPrinterPaperW(cbxDuiZhangSchemePrinter);
                double posPrintWidth = paperW == 0 ? 220 : 302;
                Bitmap bitmap =
                    customizeDriverPrintUtil.GenerateSettlementBitmapNotRefundList(posPrintWidth,
                    billPreviewContainerHeight, paperW, 0);
                picView.Image = bitmap;
            }
        }
        /// <summary>
        /// Prepares the shared working list in place; it assumes _customizeSettlementTemplates has
        /// just been reloaded by the calling preview method.
        /// </summary>
        private void InitPrintList()
        {
            // Find returns null when a row is absent, and Remove(null) then simply removes
            // nothing.
            var CustomizeSettlementTemplate1 = _customizeSettlementTemplates.Find((CustomizeSettlementTemplate x) => x.id == "refund-dish");
            var CustomizeSettlementTemplate2 = _customizeSettlementTemplates.Find((CustomizeSettlementTemplate x) => x.id == "refund-dish-reason");
            _customizeSettlementTemplates.Remove(CustomizeSettlementTemplate1);
            _customizeSettlementTemplates.Remove(CustomizeSettlementTemplate2);
            // Sample member values are filled for every bill type.
            FillVipShowInfo();


            // Times-card and denomination samples are added only when the numeric value of
            // _BillType is 4 or less.
            if (Convert.ToInt32(_BillType) <= 4)
            {
                FillTimesCardShowInfo();

                FillDenominationShowInfo();
            }
        }
        /// <summary>
        /// Writes fixed sample values into the visible children of the "vip" entry so the preview
        /// has content to lay out.
        /// </summary>
        private void FillVipShowInfo()
        {
            CustomizeSettlementTemplate customizeSettlementTemplate = this._customizeSettlementTemplates.Find((CustomizeSettlementTemplate x) => x.id == "vip");
            if (customizeSettlementTemplate == null)
            {
                return;
            }
            // Only children with show set are filled; hidden children keep their values.
            var customizeSettlementTemplates = customizeSettlementTemplate.childs.FindAll((CustomizeSettlementTemplate x) => x.show);
            for (int i = 0; i < customizeSettlementTemplates.Count; i++)
            {
                var teimp = customizeSettlementTemplates[i];

                // Unlisted child ids keep their existing value.
                switch (teimp.id)
                {
                    case "vip-name":
                        teimp.value = "孙悟空";
                        break;
                    case "vip-phone":
                        teimp.value = "131****1234";
                        break;
                    case "vip-stored":
                        teimp.value = "100";
                        break;
                    case "vip-points-change":
                        teimp.value = "10";
                        break;
                    case "vip-points":
                        teimp.value = "100";
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Fills the times-card name with a sample string, but only on visible children of the
        /// "timesCard" entry; a missing entry leaves the list unchanged.
        /// </summary>
        private void FillTimesCardShowInfo()
        {
            CustomizeSettlementTemplate customizeSettlementTemplate = this._customizeSettlementTemplates.Find((CustomizeSettlementTemplate x) => x.id == "timesCard");
            if (customizeSettlementTemplate == null)
            {
                return;
            }
            var customizeSettlementTemplates = customizeSettlementTemplate.childs.FindAll((CustomizeSettlementTemplate x) => x.show);
            for (int i = 0; i < customizeSettlementTemplates.Count; i++)
            {
                var teimp = customizeSettlementTemplates[i];
                if (teimp.id == "times-card-name") teimp.value = "某某活动×8次";
            }
        }
        /// <summary>
        /// Fills the visible children of the "denomination" entry with fixed sample strings;
        /// children with other ids are skipped.
        /// </summary>
        private void FillDenominationShowInfo()
        {
            CustomizeSettlementTemplate customizeSettlementTemplate = this._customizeSettlementTemplates.Find((CustomizeSettlementTemplate x) => x.id == "denomination");
            if (customizeSettlementTemplate == null)
            {
                return;
            }
            var customizeSettlementTemplates = customizeSettlementTemplate.childs.FindAll((CustomizeSettlementTemplate x) => x.show);
            for (int i = 0; i < customizeSettlementTemplates.Count; i++)
            {
                var teimp = customizeSettlementTemplates[i];
                switch (teimp.id)
                {
                    case "denomination-card":
                        teimp.value = "20230129";
                        break;
                    case "denomination-name":
                        teimp.value = "200";
                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Reshapes two sections of the handover template in place: the goods-total row keeps only
        /// a spanning label, and the other-payment table gets an extra sample total row.
        /// </summary>
        private void HandleJiaoBanPreviewListValue(List<CustomizeSettlementTemplate> customizeSettlementTemplates)
        {
            var order = customizeSettlementTemplates.Find((CustomizeSettlementTemplate x) => x.id == "commodity-sum");
            if (order != null)
            {
                // A missing commodity-sum entry, null children or an empty child list skip this
                // step.
                if (order.childs != null && order.childs.Count > 0)
                {
                    foreach (var child in order.childs)
                    {
                        // Only the name cell may span columns and carries the total label, so the
                        // row reads as one label across the table.
                        if (child.id == "commodity-sum-name")
                        {
                            child.AllowedColSpan = true;
                            child.text = "合计";
                        }
                        else
                        {
                            // All other cells are blanked and cannot span, leaving room for the
                            // name cell.
                            child.AllowedColSpan = false;
                            child.text = "";
                        }
                    }
                }
            }

            // The same variable is reused for the other-payment entry.
            order = customizeSettlementTemplates.Find((CustomizeSettlementTemplate x) => x.id == "other-payment");
            if (order != null)
            {
                if (order.childs != null && order.childs.Count > 0)
                {
                    // First throws InvalidOperationException if either child id is absent, and
                    // nothing here catches it, so the preview call fails.
                    var otherPaymentTemplateName = order.childs.First(c => c.id == "other-payment-name");
                    var otherPaymentTemplatePrice = order.childs.First(c => c.id == "other-payment-price");

                    //其他支付-“合计”
                    CustomizeSettlementTemplate otherPaymentTemplateSumName = otherPaymentTemplateName.DeepCopy();
                    otherPaymentTemplateSumName.text = "  合计";
                    // Both copies are taken before the bottom lines are cleared below, so the
                    // appended total row keeps the original line settings.
                    order.childs.Add(otherPaymentTemplateSumName);
                    CustomizeSettlementTemplate otherPaymentTemplateSumPrice = otherPaymentTemplatePrice.DeepCopy();
                    otherPaymentTemplateSumPrice.GUID = otherPaymentTemplateSumName.GUID;//GUID ,以用于排序
                    // Fixed sample amount shown in the preview total row.
                    otherPaymentTemplateSumPrice.text = "285.00";
                    order.childs.Add(otherPaymentTemplateSumPrice);

                    //其他支付交班模板，去掉外层的表格框
                    otherPaymentTemplateName.attrs.lineBottom1 = otherPaymentTemplateName.attrs.lineBottom = false;
                    // Only the original name and price cells lose their bottom lines; the copies
                    // added above keep theirs.
                    otherPaymentTemplatePrice.attrs.lineBottom1 = otherPaymentTemplatePrice.attrs.lineBottom = false;
                }
            }
        }
    }
}
