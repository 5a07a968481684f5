/*
 * Saves three kinds of bill scheme, with bill type ids 5, 6 and 7, from this form's controls into
 * the cashier database. Each save method takes the shared ReadAllOpt._dbLock, opens its own
 * connection, data context and transaction, and first updates or inserts the BillScheme row
 * matched by _SchemeID. It then updates or inserts one detail row keyed by that scheme id in a
 * table that depends on the bill type, and for type 5 it also rewrites the child area, category
 * and goods rows. After the last SubmitChanges it updates the scheme button, calls
 * ReadAllOpt.ReadNewCustomizeScheme with the still-open context and the bill type, and commits.
 * Any failure inside the transaction rolls back, logs and shows an error dialog, while failures
 * around it are only logged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosTrade;


using System.Data;
using System.Data.Linq;
using DbLinq.Data.Linq;
using System.Linq;
using System.Linq.Expressions;

using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using FrmCommonUtil = belbebex.wpos.App.Components.FrmCommonUtil;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    public partial class NewFrmSchemeSet
    {
        /// <summary>
        /// Saves a bill type 5 scheme: the BillScheme row, its BillSchemeProduce detail, and the
        /// area, category and goods rows that hang off the produce id held in _ChuDaExpandID.
        /// </summary>
        private void SaveChuDa()
        {
            // A null _SchemeID converts to 0, which matches no row and so leads to the insert
            // branch. This conversion runs before the lock and outside both try blocks, so a
            // conversion exception reaches the caller.
            int iSchemeID = Convert.ToInt32(_SchemeID);
            // Holding _dbLock for the whole method keeps the other save methods that take this
            // lock from running their database work at the same time.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection confCon = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext confData = new CashierDataContext(confCon))
                        {
                            // The connection from GetConnectionNew may already be open, so it is
                            // opened only when it is closed, before the transaction is begun.
                            if (confData.Connection.State == ConnectionState.Closed)
                                confData.Connection.Open();
                            //开始事务 
                            using (confData.Transaction = confData.Connection.BeginTransaction())
                            {
                                try
                                {
                                    // The scheme is looked up by id, and a null result means a new
                                    // scheme has to be created.
                                    var scheme = confData.BillScheme.Where(oo => oo.id == iSchemeID).FirstOrDefault();
                                    // printer_id stays 0 when the combo box text is empty, when
                                    // nothing is selected, or when the selected item can't be cast
                                    // to Printer (the catch below).
                                    int printer_id = 0;
                                    try
                                    {
                                        if (!string.IsNullOrEmpty(cbxChuDaSchemePrinter.Text) && cbxChuDaSchemePrinter.SelectedItem != null)
                                        {
                                            printer_id = ((Printer)cbxChuDaSchemePrinter.SelectedItem).id;
                                        }
                                    }
                                    catch
                                    {
                                        printer_id = 0;
                                    }

                                    if (scheme == null)
                                    {
                                        scheme = new BillScheme();
                                        scheme.bill_type_id = 5;
                                        // A new random GUID string becomes the scheme code. The
                                        // template id is fixed at 0.
                                        scheme.code = System.Guid.NewGuid().ToString();
                                        scheme.name = edtChuDaSchemeName.Text.Trim();
                                        scheme.printer_id = printer_id;
                                        scheme.print_num = (int)subaddChuDaSchemeCnt.InputValue;
                                        scheme.template_id = 0;
                                        confData.BillScheme.InsertOnSubmit(scheme);
                                        confData.SubmitChanges();
                                        // The new id is read back as the highest id in BillScheme
                                        // after the insert. For example, if the largest id is then
                                        // 13, _SchemeID becomes "13" and iSchemeID 13, so the
                                        // detail row below links to the new scheme.
                                        _SchemeID = confData.BillScheme.OrderBy(oo => oo.id).Last().id.ToString();
                                        iSchemeID = Convert.ToInt32(_SchemeID);
                                    }
                                    else
                                    {
                                        // For an existing scheme only the name, printer and print
                                        // count are changed. The code, bill type and template stay
                                        // as stored.
                                        scheme.name = edtChuDaSchemeName.Text.Trim();
                                        scheme.printer_id = printer_id;
                                        scheme.print_num = (int)subaddChuDaSchemeCnt.InputValue;
                                        confData.SubmitChanges();
                                    }

                                    // The flag is inverted, so a checked btnChuDaSum stores 0 and
                                    // an unchecked one stores 1.
                                    int iSum = btnChuDaSum.IsChecked ? 0 : 1;
                                    int iGoodsOrder = GetGoodsPrintOrder();
                                    // Three-way choice: btnChuDaPackHead gives 1, otherwise
                                    // btnChuDaPackDetail gives 2, and neither checked gives 0.
                                    // When both are checked, head wins.
                                    int iPackMethod = btnChuDaPackHead.IsChecked ? 1 : btnChuDaPackDetail.IsChecked ? 2 : 0;
                                    // Picks 1 for btnChuDaPrintCls, 2 for btnChuDaPrintGoods and 0
                                    // for neither. This value also decides which category and
                                    // goods rows are written further down.
                                    int iIncludeMethod = btnChuDaPrintCls.IsChecked ? 1 : btnChuDaPrintGoods.IsChecked ? 2 : 0;
                                    // The include type is kept in the field before any row is
                                    // written, so it is already set even when a later step fails.
                                    _ChuDaIncludeType = iIncludeMethod;
                                    // The separate rule is a pair of bit flags: chkChuDaZhengDan
                                    // adds 1 and chkChuDaFenDan adds 2. With both checked the
                                    // value is 3, with only the second it is 2.
                                    int iChuDaSeparateRules = 0;
                                    iChuDaSeparateRules = chkChuDaZhengDan.IsChecked ? 1 : 0;
                                    iChuDaSeparateRules += chkChuDaFenDan.IsChecked ? 2 : 0;
                                    int iNoCodeUnPrint = btnNoCodeUnPrint.IsChecked ? 1 : 0;
                                    int iNoTastePrice = btnNoTasetPrrice.IsChecked ? 1 : 0;
                                    // Inverted like iSum: checked btnWMPrint stores 0 and
                                    // unchecked stores 1.
                                    int iWmPrint = btnWMPrint.IsChecked ? 0 : 1;
                                    // Builds a four-character string of 0/1 digits in the order
                                    // Pos, Scan, WX, Three. For example, with only
                                    // chkChuDaPosOrder and chkChuDaWXOrder checked the result is
                                    // "1010".
                                    string iChuDaOrderType = "";
                                    iChuDaOrderType += chkChuDaPosOrder.IsChecked ? "1" : "0";
                                    iChuDaOrderType += chkChuDaScanOrder.IsChecked ? "1" : "0";
                                    iChuDaOrderType += chkChuDaWXOrder.IsChecked ? "1" : "0";
                                    iChuDaOrderType += chkChuDaThreeOrder.IsChecked ? "1" : "0";

                                    bool iPrintAreaScope = false;
                                    int iSometerCnt = 0;
                                    // Counts the areas that are not marked deleted and have a
                                    // non-null, non-zero id.
                                    iSometerCnt = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.FindAll(x => !x.isdeleted.GetValueOrDefault() && x.id != 0 && x.id.HasValue).Count;
                                    int iFeiItemCnt = _ChuDaArea.Count;
                                    // Only the counts are compared, not which areas are chosen.
                                    // For example, with 4 valid areas and 4 entries in _ChuDaArea
                                    // the scope counts as all areas, while 3 entries make it a
                                    // partial scope.
                                    iPrintAreaScope = (iSometerCnt == iFeiItemCnt);

                                    // At most one produce detail row is used per scheme, the first
                                    // one found for iSchemeID.
                                    var chuda = confData.BillSchemeProduce.Where(oo => oo.scheme_id == iSchemeID).FirstOrDefault();
                                    if (chuda == null)
                                    {
                                        chuda = new BillSchemeProduce();
                                        chuda.scheme_id = iSchemeID;
                                        chuda.summary_goods = iSum;
                                        chuda.takeaway_mapping = iWmPrint;
                                        chuda.no_code_print = iNoCodeUnPrint;
                                        chuda.print_taste_price = iNoTastePrice;
                                        chuda.order_type = iChuDaOrderType;
                                        chuda.goods_print_order = iGoodsOrder;
                                        chuda.package_rule = iPackMethod;
                                        // Stored inversely to the bool: 0 means all areas and 1
                                        // means only the areas written below.
                                        chuda.print_area_scope = iPrintAreaScope ? 0 : 1;
                                        chuda.separate_rule = iChuDaSeparateRules;
                                        chuda.include_goods_scope = iIncludeMethod;
                                        // exclude_goods_scope is written as 0 in both the insert
                                        // and the update branch.
                                        chuda.exclude_goods_scope = 0;
                                        confData.BillSchemeProduce.InsertOnSubmit(chuda);
                                        confData.SubmitChanges();
                                        // The new produce id is read back as the highest id in
                                        // BillSchemeProduce. The area, category and goods rows
                                        // below are keyed by _ChuDaExpandID, so it must be set
                                        // before them.
                                        _ChuDaExpandID = confData.BillSchemeProduce.OrderBy(oo => oo.id).Last().id;
                                    }
                                    else
                                    {
                                        chuda.summary_goods = iSum;
                                        chuda.takeaway_mapping = iWmPrint;
                                        chuda.no_code_print = iNoCodeUnPrint;
                                        chuda.print_taste_price = iNoTastePrice;
                                        chuda.order_type = iChuDaOrderType;
                                        chuda.goods_print_order = iGoodsOrder;
                                        chuda.package_rule = iPackMethod;
                                        chuda.print_area_scope = iPrintAreaScope ? 0 : 1;
                                        chuda.separate_rule = iChuDaSeparateRules;
                                        chuda.include_goods_scope = iIncludeMethod;
                                        chuda.exclude_goods_scope = 0;
                                        // For an existing row, its own id becomes _ChuDaExpandID.
                                        _ChuDaExpandID = chuda.id;
                                        confData.SubmitChanges();
                                    }

                                    // The old area rows are taken from the cached CustomizePrint
                                    // list, not queried from this context, and are queued for
                                    // deletion. Only rows already in that cache for this produce
                                    // id are removed.
                                    CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceArea.FindAll(x => x.produce_scheme_id == _ChuDaExpandID).ToList().ForEach(d => confData.BillSchemeProduceArea.DeleteOnSubmit(d));
                                    // Area rows are written only for a partial scope. When every
                                    // area is selected, none are stored and print_area_scope 0
                                    // stands for all.
                                    if (!iPrintAreaScope)
                                    {
                                        _ChuDaArea.ForEach(x =>
                                        {
                                            BillSchemeProduceArea ba = new BillSchemeProduceArea();
                                            ba.produce_scheme_id = _ChuDaExpandID;
                                            ba.area_id = x;
                                            ba.exclude = 0;
                                            confData.BillSchemeProduceArea.InsertOnSubmit(ba);
                                        });
                                    }
                                    // This SubmitChanges applies the area deletions and inserts
                                    // together.
                                    confData.SubmitChanges();

                                    // The old category and goods rows for this produce id are
                                    // queued for deletion from the cached lists in the same way,
                                    // and the new ones are then inserted according to
                                    // iIncludeMethod.
                                    CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceCategory.FindAll(x => x.produce_scheme_id == _ChuDaExpandID).ToList().ForEach(d => confData.BillSchemeProduceCategory.DeleteOnSubmit(d));
                                    CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceGoods.FindAll(x => x.produce_scheme_id == _ChuDaExpandID).ToList().ForEach(d => confData.BillSchemeProduceGoods.DeleteOnSubmit(d));
                                    // Include method 0 writes only exclusions. Entries of
                                    // _ChuDaUnPrintGoods with idtype 0 are categories and those
                                    // with idtype 1 are goods.
                                    if (iIncludeMethod == 0)
                                    {
                                        // Category exclusions get an empty category_level_code and
                                        // exclude 1.
                                        _ChuDaUnPrintGoods.FindAll(x => x.idtype == 0).ForEach(x =>
                                        {
                                            BillSchemeProduceCategory bsc = new BillSchemeProduceCategory();
                                            bsc.produce_scheme_id = _ChuDaExpandID;
                                            bsc.category_id = x.catid;
                                            bsc.category_level_code = "";
                                            bsc.exclude = 1;
                                            confData.BillSchemeProduceCategory.InsertOnSubmit(bsc);
                                        });
                                        _ChuDaUnPrintGoods.FindAll(x => x.idtype == 1).ForEach(x =>
                                        {
                                            BillSchemeProduceGoods bsp = new BillSchemeProduceGoods();
                                            bsp.produce_scheme_id = _ChuDaExpandID;
                                            // A null chooseid is stored as goods id 0.
                                            bsp.goods_id = x.chooseid.GetValueOrDefault();
                                            bsp.exclude = 1;
                                            confData.BillSchemeProduceGoods.InsertOnSubmit(bsp);
                                        });
                                        // In this mode there is no include list, so the print-show
                                        // text box is cleared.
                                        edtPrintShow.Text = "";
                                    }
                                    else if (iIncludeMethod == 1)
                                    {
                                        // Include method 1 writes the chosen categories (idtype 0
                                        // of _ChuDaPrintClsOrProd) with exclude 0, and then the
                                        // same category and goods exclusions as method 0.
                                        _ChuDaPrintClsOrProd.FindAll(x => x.idtype == 0).ForEach(x =>
                                        {
                                            BillSchemeProduceCategory bsc = new BillSchemeProduceCategory();
                                            bsc.produce_scheme_id = _ChuDaExpandID;
                                            bsc.category_id = x.catid;
                                            bsc.category_level_code = "";
                                            bsc.exclude = 0;
                                            confData.BillSchemeProduceCategory.InsertOnSubmit(bsc);
                                        });
                                        // These exclusion categories and goods come from
                                        // _ChuDaUnPrintGoods, the same list that mode 0 uses.
                                        _ChuDaUnPrintGoods.FindAll(x => x.idtype == 0).ForEach(x =>
                                        {
                                            BillSchemeProduceCategory bsc = new BillSchemeProduceCategory();
                                            bsc.produce_scheme_id = _ChuDaExpandID;
                                            bsc.category_id = x.catid;
                                            bsc.category_level_code = "";
                                            bsc.exclude = 1;
                                            confData.BillSchemeProduceCategory.InsertOnSubmit(bsc);
                                        });
                                        _ChuDaUnPrintGoods.FindAll(x => x.idtype == 1).ForEach(x =>
                                        {
                                            BillSchemeProduceGoods bsp = new BillSchemeProduceGoods();
                                            bsp.produce_scheme_id = _ChuDaExpandID;
                                            bsp.goods_id = x.chooseid.GetValueOrDefault();
                                            bsp.exclude = 1;
                                            confData.BillSchemeProduceGoods.InsertOnSubmit(bsp);
                                        });
                                    }
                                    else
                                    {
                                        // Any other include method, in practice 2, writes only the
                                        // chosen goods (idtype 1) with exclude 0 and writes no
                                        // exclusions.
                                        _ChuDaPrintClsOrProd.FindAll(x => x.idtype == 1).ForEach(x =>
                                        {
                                            BillSchemeProduceGoods bsp = new BillSchemeProduceGoods();
                                            bsp.produce_scheme_id = _ChuDaExpandID;
                                            bsp.goods_id = x.chooseid.GetValueOrDefault();
                                            bsp.exclude = 0;
                                            confData.BillSchemeProduceGoods.InsertOnSubmit(bsp);
                                        });
                                        // Goods exclusions are not saved in this mode, so their
                                        // text box is cleared.
                                        edtUnPrintGoods.Text = "";
                                    }
                                    // Writes the category and goods deletions and inserts in one
                                    // submit, still inside the transaction.
                                    confData.SubmitChanges();

                                    // The button is updated with the possibly new _SchemeID before
                                    // commit. If the commit below throws, the catch rolls back,
                                    // but this UI change has already been made.
                                    SetSchemeBtnAfterSave(edtChuDaSchemeName.Text.Trim(), Convert.ToInt32(_SchemeID));
                                    // Called with the same uncommitted context and bill type 5,
                                    // before Commit.
                                    ReadAllOpt.ReadNewCustomizeScheme(confData, 5);
                                    confData.Transaction.Commit();

                                    WindowsControl.ShowTextWindows(this, "方案保存成功");
                                }
                                catch (Exception ex)
                                {
                                    // Rolls back every insert, update and delete made through this
                                    // context, so the scheme and its detail rows are never left
                                    // half-saved in the database.
                                    confData.Transaction.Rollback();
                                    _log.Error("保存厨打单方案出错", ex);

                                    FrmCommonUtil.FrmHelper.ShowOkDialog(this, "保存方案出错。", false);
                                    return;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This outer catch handles failures outside the transaction, such as opening
                    // the connection or beginning the transaction. It only logs and shows no
                    // dialog.
                    _log.Error("SaveChuDa出错", ex);
                    return;
                }
            }
        }

        /// <summary>
        /// Saves a bill type 6 scheme: the BillScheme row plus one BillSchemeDistribution row, with
        /// the same lock, transaction and error handling as SaveChuDa.
        /// </summary>
        private void SavePeiSong()
        {
            int iSchemeID = Convert.ToInt32(_SchemeID);
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection confCon = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext confData = new CashierDataContext(confCon))
                        {
                            if (confData.Connection.State == ConnectionState.Closed)
                                confData.Connection.Open();

                            //开始事务 
                            using (confData.Transaction = confData.Connection.BeginTransaction())
                            {
                                try
                                {
                                    // Same lookup-then-insert-or-update pattern as SaveChuDa, but
                                    // using the PeiSong controls.
                                    var scheme = confData.BillScheme.Where(oo => oo.id == iSchemeID).FirstOrDefault();
                                    int printer_id = 0;
                                    try
                                    {
                                        // printer_id falls back to 0 when there is no text, no
                                        // selection, or the cast fails.
                                        if (!string.IsNullOrEmpty(cbxPeiSongSchemePrinter.Text) && cbxPeiSongSchemePrinter.SelectedItem != null)
                                        {
                                            printer_id = ((Printer)cbxPeiSongSchemePrinter.SelectedItem).id;
                                        }
                                    }
                                    catch
                                    {
                                        printer_id = 0;
                                    }

                                    if (scheme == null)
                                    {
                                        scheme = new BillScheme();
                                        // Bill type 6 marks the new scheme. As in SaveChuDa, the
                                        // code is a new GUID and the template id is 0.
                                        scheme.bill_type_id = 6;
                                        scheme.code = System.Guid.NewGuid().ToString();
                                        scheme.name = edtPeiSongSchemeName.Text.Trim();
                                        scheme.printer_id = printer_id;
                                        scheme.print_num = (int)subaddPeiSongSchemeCnt.InputValue;
                                        scheme.template_id = 0;
                                        confData.BillScheme.InsertOnSubmit(scheme);
                                        confData.SubmitChanges();
                                        // Reads back the highest BillScheme id as the new scheme
                                        // id, so the distribution row below is keyed to it.
                                        _SchemeID = confData.BillScheme.OrderBy(oo => oo.id).Last().id.ToString();
                                        iSchemeID = Convert.ToInt32(_SchemeID);
                                    }
                                    else
                                    {
                                        scheme.name = edtPeiSongSchemeName.Text.Trim();
                                        scheme.printer_id = printer_id;
                                        scheme.print_num = (int)subaddPeiSongSchemeCnt.InputValue;
                                        confData.SubmitChanges();
                                    }

                                    int iGoodsOrder = GetGoodsPrintOrder();
                                    // Only two values are possible here: 1 when btnPeiSongPackHead
                                    // is checked, else 0.
                                    int iPackMethod = 0;
                                    if (btnPeiSongPackHead.IsChecked)
                                        iPackMethod = 1;

                                    // One distribution row per scheme. It is inserted if missing,
                                    // otherwise its fields are overwritten.
                                    var conf2 = confData.BillSchemeDistribution.Where(oo => oo.scheme_id == iSchemeID).FirstOrDefault();
                                    if (conf2 == null)
                                    {
                                        conf2 = new BillSchemeDistribution();
                                        conf2.scheme_id = iSchemeID;
                                        conf2.goods_print_order = iGoodsOrder;
                                        conf2.package_rule = iPackMethod;
                                        // same_goods_rule is set to 1 only when the row is
                                        // created. The update branch leaves the stored value
                                        // unchanged.
                                        conf2.same_goods_rule = 1;
                                        // Any IsChecked value other than false stores 1.
                                        // print_takeout follows chkOrderThree and print_shop
                                        // follows chkOrderWX.
                                        conf2.print_takeout = chkOrderThree.IsChecked != false ? 1 : 0;
                                        conf2.print_shop = chkOrderWX.IsChecked != false ? 1 : 0;
                                        confData.BillSchemeDistribution.InsertOnSubmit(conf2);
                                    }
                                    else
                                    {
                                        conf2.goods_print_order = iGoodsOrder;
                                        conf2.package_rule = iPackMethod;
                                        conf2.print_takeout = chkOrderThree.IsChecked != false ? 1 : 0;
                                        conf2.print_shop = chkOrderWX.IsChecked != false ? 1 : 0;
                                    }
                                    // A single submit covers both the insert and the update
                                    // branch, because InsertOnSubmit only queues the new row.
                                    confData.SubmitChanges();

                                    // The button text and id come from the name box and _SchemeID,
                                    // which for a new scheme was just replaced by the read-back
                                    // id.
                                    SetSchemeBtnAfterSave(edtPeiSongSchemeName.Text.Trim(), Convert.ToInt32(_SchemeID));
                                    ReadAllOpt.ReadNewCustomizeScheme(confData, 6);
                                    // Commits only after ReadNewCustomizeScheme has run on this
                                    // context with bill type 6. An exception before this line goes
                                    // to the rollback catch.
                                    confData.Transaction.Commit();

                                    WindowsControl.ShowTextWindows(this, "方案保存成功");
                                }
                                catch (Exception ex)
                                {
                                    confData.Transaction.Rollback();
                                    _log.Error("保存配送单方案出错", ex);

                                    FrmCommonUtil.FrmHelper.ShowOkDialog(this, "保存方案出错。", false);
                                    return;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Outer catch for failures outside the transaction: logged only, with no
                    // dialog.
                    _log.Error("SavePeiSong出错", ex);
                    return;
                }
            }
        }

        /// <summary>
        /// Saves a bill type 7 scheme: the BillScheme row plus one BillSchemeExchangCheck row,
        /// following the same pattern as the other two save methods.
        /// </summary>
        private void SaveDuiZhang()
        {
            int iSchemeID = Convert.ToInt32(_SchemeID);
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection confCon = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext confData = new CashierDataContext(confCon))
                        {
                            if (confData.Connection.State == ConnectionState.Closed)
                                confData.Connection.Open();

                            //开始事务 
                            using (confData.Transaction = confData.Connection.BeginTransaction())
                            {
                                try
                                {
                                    var scheme = confData.BillScheme.Where(oo => oo.id == iSchemeID).FirstOrDefault();
                                    int printer_id = 0;
                                    try
                                    {
                                        // The printer falls back to 0 on empty text, no selection,
                                        // or a failed cast, as in the other save methods.
                                        if (!string.IsNullOrEmpty(cbxDuiZhangSchemePrinter.Text) && cbxDuiZhangSchemePrinter.SelectedItem != null)
                                        {
                                            printer_id = ((Printer)cbxDuiZhangSchemePrinter.SelectedItem).id;
                                        }
                                    }
                                    catch
                                    {
                                        printer_id = 0;
                                    }

                                    if (scheme == null)
                                    {
                                        scheme = new BillScheme();
                                        // Bill type 7 marks the new scheme. The print count is
                                        // read from subaddDuiZhanggSchemeCnt.
                                        scheme.bill_type_id = 7;
                                        scheme.code = System.Guid.NewGuid().ToString();
                                        scheme.name = edtDuiZhangSchemeName.Text.Trim();
                                        scheme.printer_id = printer_id;
                                        scheme.print_num = (int)subaddDuiZhanggSchemeCnt.InputValue;
                                        scheme.template_id = 0;
                                        confData.BillScheme.InsertOnSubmit(scheme);
                                        confData.SubmitChanges();
                                        // The new scheme id is again taken as the highest
                                        // BillScheme id after the insert.
                                        _SchemeID = confData.BillScheme.OrderBy(oo => oo.id).Last().id.ToString();
                                        iSchemeID = Convert.ToInt32(_SchemeID);
                                    }
                                    else
                                    {
                                        scheme.name = edtDuiZhangSchemeName.Text.Trim();
                                        scheme.printer_id = printer_id;
                                        scheme.print_num = (int)subaddDuiZhanggSchemeCnt.InputValue;
                                        confData.SubmitChanges();
                                    }

                                    // iPackMethod is never changed, so goods_rule is always
                                    // written as 0 on both insert and update.
                                    int iPackMethod = 0;
                                    // One exchange-check row per scheme, found by iSchemeID, which
                                    // for a new scheme is the read-back id.
                                    var conf3 = confData.BillSchemeExchangCheck.Where(oo => oo.scheme_id == iSchemeID).FirstOrDefault();
                                    if (conf3 == null)
                                    {
                                        conf3 = new BillSchemeExchangCheck();
                                        conf3.scheme_id = iSchemeID;
                                        conf3.goods_rule = iPackMethod;
                                        confData.BillSchemeExchangCheck.InsertOnSubmit(conf3);
                                    }
                                    else
                                    {
                                        conf3.goods_rule = iPackMethod;
                                    }
                                    // One submit applies whichever branch ran, either the queued
                                    // insert or the changed goods_rule.
                                    confData.SubmitChanges();

                                    SetSchemeBtnAfterSave(edtDuiZhangSchemeName.Text.Trim(), Convert.ToInt32(_SchemeID));
                                    // Runs for bill type 7 on the open context before commit, the
                                    // same order as in the other two methods.
                                    ReadAllOpt.ReadNewCustomizeScheme(confData, 7);
                                    confData.Transaction.Commit();

                                    WindowsControl.ShowTextWindows(this, "方案保存成功");
                                }
                                catch (Exception ex)
                                {
                                    // Rolls back both the scheme and exchange-check changes, then
                                    // logs and reports the failure.
                                    confData.Transaction.Rollback();
                                    _log.Error("保存对账单方案出错", ex);

                                    FrmCommonUtil.FrmHelper.ShowOkDialog(this, "保存方案出错。", false);
                                    return;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logged only, as in the other methods' outer catch.
                    _log.Error("SaveDuiZhang出错", ex);
                    return;
                }
            }
        }
    }
}
