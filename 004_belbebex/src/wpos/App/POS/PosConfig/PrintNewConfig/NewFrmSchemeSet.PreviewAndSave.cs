/*
 * Supports a print-scheme settings window in five parts. It fills preview templates with fixed
 * sample values and sizes the preview image from the template rows. It sets the hover and resting
 * colours of the scheme buttons. It edits the ChuDa area list and the ChuDa goods lists through
 * modal dialogs, and it checks that each scheme name is filled in. It also saves a
 * settlement-style scheme to the cashier database. The preview helpers change the template nodes
 * in place. Saving uses _SchemeID, _schBtnEx and _schBtnList: in one transaction it writes the
 * scheme row, then that scheme's per-type settings row, then relabels the current button and
 * reloads the cached schemes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.product;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.CommonControl;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    /// <summary>
    /// 打印方案设置
    /// </summary>
    public partial class NewFrmSchemeSet : BaseForm
    {

        #region 预览图数据处理

        /// <summary>
        /// 将打印样式模拟成JavaScript处理的json数据
        ///<remarks>
        /// 因为auto-oddment和change-oddment需要在loadPreview之前做运算，但是模拟的数据没法运算，直接赋了固定的值
        ///</remarks>
        /// </summary>
        /// <param name="customizeSettlementTemplates">打印模板list数据 </param>
        private void HandleBillPreviewListValue(List<CustomizeSettlementTemplate> customizeSettlementTemplates)
        {
            // The list must be non-null, because Find is called on it directly. Each id below is
            // looked up with Find, which returns only the first node with that id. An id missing
            // from the template is skipped, so a template may hold any subset of these fields.
            CustomizeSettlementTemplate title = customizeSettlementTemplates.Find(x => x.id == "title-store-name");

            if (title != null)
            {
                // Only the store-name node has its label text cleared. Every other node keeps its
                // own text and only has its value replaced.
                title.text = string.Empty;
                // With no branch name the header falls back to the application name plus a fixed
                // suffix, so the title line is never blank in the preview.
                title.value = string.IsNullOrEmpty(CurrUserLogin.BranchName)
                    ? POSInformation.ApplicationName + "旗舰店"
                    : CurrUserLogin.BranchName;
            }

            // The variable title is reused as the cursor for every lookup below, so each block
            // acts only on the node just found.
            title = customizeSettlementTemplates.Find(x => x.id == "base-table");

            if (title != null)
            {
                title.value = "999";
            }

            title = customizeSettlementTemplates.Find(x => x.id == "base-time");

            if (title != null)
            {
                // The fixed time uses the same yyyy-MM-dd HH:mm:ss layout that printTime uses
                // further down.
                title.value = "2020-01-01 08:00:00";
            }

            title = customizeSettlementTemplates.Find(x => x.id == "base-operator");

            if (title != null)
            {
                title.value = POSInformation.ApplicationName;
            }

            title = customizeSettlementTemplates.Find(x => x.id == "base-bill-number");

            if (title != null)
            {
                // A fixed sample bill number, stored as text and never parsed here.
                title.value = "001201501010999";
            }

            title = customizeSettlementTemplates.Find(x => x.id == "base-pos-number");

            if (title != null)
            {
                title.value = "001";
            }

            // The sample amounts agree with each other: original-price 20 less cost-list 4 equals
            // amount and receivable 16, and payed 20 less receivable 16 equals changeOddment 4.
            title = customizeSettlementTemplates.Find(x => x.id == "original-price");

            if (title != null)
            {
                title.value = "20";
            }

            title = customizeSettlementTemplates.Find(x => x.id == "give-away");

            if (title != null)
            {
                title.value = "0";
            }

            title = customizeSettlementTemplates.Find(x => x.id == "amount");

            if (title != null)
            {
                title.value = "16";
            }

            title = customizeSettlementTemplates.Find(x => x.id == "cost-list");

            if (title != null)
            {
                title.value = "4";
            }

            title = customizeSettlementTemplates.Find(x => x.id == "receivable");

            if (title != null)
            {
                title.value = "16";
            }

            // The ids from here on are camelCase rather than hyphenated. Find compares them
            // exactly and case-sensitively, so they must match the template ids as written.
            title = customizeSettlementTemplates.Find(x => x.id == "changeOddment");

            if (title != null)
            {
                title.value = "4";
            }

            title = customizeSettlementTemplates.Find(x => x.id == "autoOddment");

            if (title != null)
            {
                title.value = "0";
            }

            title = customizeSettlementTemplates.Find(x => x.id == "payed");

            if (title != null)
            {
                title.value = "20";
            }

            title = customizeSettlementTemplates.Find(x => x.id == "printTime");

            if (title != null)
            {
                // Print time is the only live value; every other field is fixed so the preview
                // looks the same on every open.
                title.value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // The pay-list node gets both a label and a value, so the sample shows one payment
            // line of 20 that matches payed.
            title = customizeSettlementTemplates.Find(x => x.id == "pay-list");

            if (title != null)
            {
                title.text = "现金：";
                title.value = "20";
            }
        }

        /// <summary>
        /// 通过预览样式模板数据计算预览页面需要的高度
        ///<remarks>
        /// 详细计算规则代码都写在这里，方便维护
        /// </remarks>
        /// </summary>
        /// <param name="customizeSettlementTemplates">打印模板list数据</param>
        /// <param name="needChild">是否需要统计变量名数据里面的元素的高度</param>
        private int GetPreviewPicHeight(List<CustomizeSettlementTemplate> customizeSettlementTemplates, bool needChild = false)
        {
            // Without needChild, nodes that have childs are left out entirely, so grouped rows add
            // nothing to the height.
            var heightList = needChild ? customizeSettlementTemplates : customizeSettlementTemplates?.FindAll(x => x.childs == null);

            // A null input list gives a null heightList whichever way needChild is set, so a
            // missing list returns the 660 floor.
            if (heightList == null)
            {
                return 660;
            }

            // An empty list returns 660 directly, without the 200 allowance. This includes a list
            // where every node has childs and needChild is false.
            if (heightList.Count == 0)
            {
                return 660;
            }

            int height = 0;

            foreach (CustomizeSettlementTemplate node in heightList)
            {
                // Every counted node must carry attrs; a null attrs throws a
                // NullReferenceException on the checks below.
                Attrs nodeAttrs = node.attrs;

                // Each unit of top spacing is one blank 15-pixel line.
                if (nodeAttrs.spaceTop > 0)
                {
                    // A zero or negative spaceTop adds nothing. For example, spaceTop 2 adds 30.
                    height += node.attrs.spaceTop * 15;
                }

                // The bottom line adds 15 on top of the font height, whatever the font.
                if (nodeAttrs.lineBottom)
                {
                    height += 15;
                }

                // WH3 is triple height (45), WH and H double (30), any other font one line (15).
                if (nodeAttrs.font == "WH3")
                {
                    height += 45;
                }
                else if (nodeAttrs.font == "WH" || nodeAttrs.font == "H")
                {
                    height += 30;
                }
                else
                {
                    height += 15;
                }

                // Images, barcodes, takeout codes and invoice blocks add a fixed block on top of
                // their text line, e.g. a single-line custom image counts 15 + 150 = 165.
                if (node.name == "自定义图片")
                {
                    height += 150;
                }
                else if (node.id == "takeout-code")
                {
                    // A takeout code adds 165, which is 15 more than the other fixed blocks.
                    // Because the checks are an else-if chain, a node gets at most one of these
                    // extras.
                    height += 165;
                }
                else if (node.name == "单据号条形码")
                {
                    height += 150;
                }
                else if (node.id == "elec-invoice" || node.id == "invoice")
                {
                    height += 150;
                }

                //如果变量名里面有数据，也加一下每个key value的十五点高度
                if (needChild && node.childs != null && node.childs.Count > 0 && node.ColumnCount != 0)
                {
                    // This adds 15 once for each qualifying node, however many children it has.
                    // For example, an H node with three children and ColumnCount 2 counts 30 + 15
                    // = 45.
                    height += 15;
                }
            }

            // Every bill type except "7" gets 200 extra pixels of allowance.
            if (_BillType != "7")
            {
                // _BillType is held as a string, so this is a text comparison with "7".
                height += 200;
            }

            // Example: three plain lines with one bottom rule give 15*3 + 15 = 60, plus 200 = 260,
            // which is raised to the 660 floor.
            if (height < 660)
            {
                // The floor means small templates still get a 660-high canvas. Only totals of 660
                // or more come back unchanged.
                height = 660;
            }

            return height;
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// sender must be a BtnEx; the direct cast throws an InvalidCastException for any other
        /// control.
        /// </summary>
        private void btnEx_MouseLeave(object sender, EventArgs e)
        {
            // Restores the resting look on leave: a checked button is filled with the theme colour
            // and has no border, an unchecked one is transparent with a grey border.
            BtnEx btnEx = (BtnEx)sender;
            // BULE and every other theme differ only in the checked fill colour and the unchecked
            // text colour. The grey border colour is the same in both.
            if (ThemeColor == ThemeColorEnum.BULE)
            {
                if (btnEx.IsChecked)
                {
                    // RectColor is left unchanged when checked because the border is hidden.
                    btnEx.IsShowRect = false;
                    btnEx.BtnForeColor = Color.White;
                    btnEx.FillColor = Color.FromArgb(24, 144, 255);
                }
                else
                {
                    btnEx.IsShowRect = true;
                    btnEx.BtnForeColor = Color.FromArgb(128, 128, 128);
                    btnEx.RectColor = Color.FromArgb(221, 221, 221);
                    btnEx.FillColor = Color.Transparent;
                }
            }
            else
            {
                if (btnEx.IsChecked)
                {
                    btnEx.IsShowRect = false;
                    btnEx.BtnForeColor = Color.White;
                    // The non-blue checked fill is the same colour that MouseEnter uses for the
                    // hover border.
                    btnEx.FillColor = Color.FromArgb(0x00, 0xC0, 0xBC);
                }
                else
                {
                    btnEx.IsShowRect = true;
                    btnEx.BtnForeColor = Color.FromArgb(179, 149, 149);
                    btnEx.RectColor = Color.FromArgb(221, 221, 221);
                    btnEx.FillColor = Color.Transparent;
                }
            }

        }

        private void btnEx_MouseEnter(object sender, EventArgs e)
        {
            // The blue theme uses the button's own hover style; other themes set the hover colours
            // here.
            BtnEx btnEx = (BtnEx)sender;
            if (ThemeColor == ThemeColorEnum.BULE)
            {
                btnEx.BtnMouseEnter();
            }
            else
            {
                // All four look properties are overwritten here, so MouseLeave has to set them
                // back. It does so for each checked state.
                btnEx.IsShowRect = true;
                btnEx.BtnForeColor = Color.White;
                btnEx.RectColor = Color.FromArgb(0x00, 0xC0, 0xBC);
                btnEx.FillColor = Color.FromArgb(43, 68, 79);
            }
        }

        #endregion

        #region 出单配置处理

        /// <summary>
        /// 出单打印区域选择双击
        /// </summary>
        private void cbxChuDaPrintAreaTxt_MouseDown(object sender, MouseEventArgs e)
        {
            // The chooser is given the current areas, and the list is replaced only on OK, so
            // cancelling keeps the earlier choice.
            using (NewChuDaAreaChoose frm = new NewChuDaAreaChoose(_ChuDaArea))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // Clear followed by AddRange replaces the contents in place, so the field
                    // keeps the same list object.
                    _ChuDaArea.Clear();
                    _ChuDaArea.AddRange(frm.BillArea);
                    // The text is rebuilt only after the list is updated, so it reflects the new
                    // choice.
                    cbxChuDaPrintArea.Text = GetChuDaSchemeAreaStr();
                }
            }
        }

        /// <summary>
        /// 含商品和含类别文本框点击事件
        /// </summary>
        private void edtPrintShow_MouseDown(object sender, MouseEventArgs e)
        {
            // isClass is read before the dialog opens, and the same value later picks the label
            // text.
            bool isClass = btnChuDaPrintCls.IsChecked;

            using (NewFrmGoodsPrintConfig frmGoodsPrintConfig = new NewFrmGoodsPrintConfig(isClass, true))
            {
                // Mode 1 is by class, 2 is by goods, 0 is neither; mode 0 applies when neither
                // button is checked.
                int tmpType = btnChuDaPrintCls.IsChecked ? 1 : (btnChuDaPrintGoods.IsChecked ? 2 : 0);
                // When the mode has changed since the list was last edited, the old entries belong
                // to the other mode, so the dialog opens empty instead of showing them.
                if (_tmpChuDaIncludeType != tmpType)
                {
                    frmGoodsPrintConfig.PosPrintPlanGoodrs = new List<PosPrintPlanGoodr>();
                }
                else
                {
                    // A deep copy is handed to the dialog so edits made there do not change the
                    // saved list before it returns.
                    frmGoodsPrintConfig.PosPrintPlanGoodrs = JsonUtil.DeepCopy(_ChuDaPrintClsOrProd);
                }
                frmGoodsPrintConfig.ShowDialog(this);
                // The list is replaced however the dialog closes, so returnLst decides the result
                // even on cancel.
                _ChuDaPrintClsOrProd.Clear();
                _ChuDaPrintClsOrProd.AddRange(frmGoodsPrintConfig.returnLst);
                // The text is rebuilt from isClass as it was when the dialog opened, not from the
                // buttons' state afterwards.
                SetChuDaPrintClsOrGoodsText(isClass);
                // Records the mode the list now belongs to, for the next mismatch check.
                _tmpChuDaIncludeType = tmpType;
            }
        }

        /// <summary>
        /// 不打印商品文本框点击
        /// </summary>
        private void edtUnPrintGoods_MouseDown(object sender, MouseEventArgs e)
        {
            // This uses the same 1/2/0 mode calculation as the include list. The dialog is always
            // opened with false as its first argument, whatever the mode.
            int type = btnChuDaPrintCls.IsChecked ? 1 : (btnChuDaPrintGoods.IsChecked ? 2 : 0);
            using (NewFrmGoodsPrintConfig frmGoodsPrintConfig = new NewFrmGoodsPrintConfig(false, true))
            {
                // Excluded goods are cleared on a mode change by the same rule as included ones,
                // but the stored mode is not updated here.
                if (_tmpChuDaIncludeType != type)
                {
                    frmGoodsPrintConfig.PosPrintPlanGoodrs = new List<PosPrintPlanGoodr>();
                }
                else
                {
                    frmGoodsPrintConfig.PosPrintPlanGoodrs = JsonUtil.DeepCopy(_ChuDaUnPrintGoods);
                }
                frmGoodsPrintConfig.ShowDialog(this);
                _ChuDaUnPrintGoods.Clear();
                // As with the include list, the returned list replaces the stored one whatever
                // result the dialog closes with.
                _ChuDaUnPrintGoods.AddRange(frmGoodsPrintConfig.returnLst);
                SetChuDaUnPrintGoodsText();
            }
        }

        #endregion

        #region 验证输入数据

        /// <summary>
        /// Each Check method returns false after moving focus and showing a message, and true when
        /// the input passes.
        /// </summary>
        private bool CheckJieZhangValue()
        {
            // The name is trimmed, so a name of only spaces counts as empty.
            if (string.IsNullOrEmpty(edtJieZhangSchemeName.Text.Trim()))
            {
                // CanFocus is false when the box or one of its parents is hidden or disabled, so
                // focus is moved only when it can land.
                if (edtJieZhangSchemeName.CanFocus)
                {
                    edtJieZhangSchemeName.Focus();
                }
                FrmHelper.ShowOkDialog(this, "方案名称不能为空。", false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same name rule as the settlement scheme, applied to the ChuDa scheme name box.
        /// </summary>
        private bool CheckChuDaValue()
        {
            if (string.IsNullOrEmpty(edtChuDaSchemeName.Text.Trim()))
            {
                if (edtChuDaSchemeName.CanFocus)
                {
                    edtChuDaSchemeName.Focus();
                }
                FrmHelper.ShowOkDialog(this, "方案名称不能为空。", false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the name first, so an empty name is reported before a missing order source.
        /// </summary>
        private bool CheckPeisongValue()
        {
            if (string.IsNullOrEmpty(edtPeiSongSchemeName.Text.Trim()))
            {
                if (edtPeiSongSchemeName.CanFocus)
                {
                    edtPeiSongSchemeName.Focus();
                }
                FrmHelper.ShowOkDialog(this, "方案名称不能为空。", false);
                return false;
            }

            // A delivery scheme needs at least one order source ticked.
            if (!chkOrderThree.IsChecked && !chkOrderWX.IsChecked)
            {
                // No control is focused for this message, unlike the empty-name case.
                FrmHelper.ShowOkDialog(this, "请选择订单来源。", false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same name rule, applied to the DuiZhang scheme name box.
        /// </summary>
        private bool CheckDuiZhangValue()
        {
            if (string.IsNullOrEmpty(edtDuiZhangSchemeName.Text.Trim()))
            {
                if (edtDuiZhangSchemeName.CanFocus)
                {
                    edtDuiZhangSchemeName.Focus();
                }
                FrmHelper.ShowOkDialog(this, "方案名称不能为空。", false);
                return false;
            }
            return true;
        }

        #endregion

        #region 方案保存相关

        /// <summary>
        /// 方案保存成功后设置当前按钮
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="id">id</param>
        private void SetSchemeBtnAfterSave(string name, int id)
        {

            // Saving the "new" button (Tag 0) reveals the next hidden button as a fresh "new"
            // slot, except when it is the last button in the list.
            if (_schBtnEx.Tag.ToString() == "0" && _schBtnList.IndexOf(_schBtnEx) != _schBtnList.Count - 1)
            {
                // The first hidden button in list order is revealed. If no button is hidden, none
                // is added.
                BtnEx btnEx = _schBtnList.FirstOrDefault(x => x.Visible == false);
                if (btnEx != null)
                {
                    btnEx.Visible = true;
                    btnEx.BtnText = "新增方案";
                    // Tag is set to the int 0 but is compared through ToString with "0", so both
                    // forms mark a new-scheme slot.
                    btnEx.Tag = 0;
                }
            }
            _schBtnEx.BtnText = name;
            // After this the Tag holds the saved id, not 0, so saving the same button again
            // reveals no further button.
            _schBtnEx.Tag = id;
            // Refresh repaints the panel so the new label and the revealed button show at once.
            pnlBtnScheme.Refresh();
        }

        /// <summary>
        /// 保存结算
        /// </summary>
        /// <param name="type">类型</param>
        private void SaveJieZhang(string type)
        {
            // A null _SchemeID converts to 0. A non-numeric value throws here, before the lock and
            // outside both try blocks. An id with no matching row takes the insert path below.
            int id = Convert.ToInt32(_SchemeID);
            // Serializes this save with any other code that locks ReadAllOpt._dbLock.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew(0))
                    {
                        using (var myCashier = new CashierDataContext(conn))
                        {
                            // The connection must be open before BeginTransaction can be called.
                            if (myCashier.Connection.State == ConnectionState.Closed)
                            {
                                myCashier.Connection.Open();
                            }
                            // The transaction is assigned to the context, so every SubmitChanges
                            // in this block runs inside it. The using disposes it after the commit
                            // or the rollback.
                            using (myCashier.Transaction = myCashier.Connection.BeginTransaction())
                            {
                                try
                                {
                                    //先保存方案
                                    BillScheme scheme = myCashier.BillScheme.Where(oo => oo.id == id).FirstOrDefault();
                                    int printerid = 0;
                                    try
                                    {
                                        // A missing or unselected printer is saved as printer id
                                        // 0.
                                        if (!string.IsNullOrEmpty(cbxJieZhangSchemePrinter.Text) && (cbxJieZhangSchemePrinter.SelectedItem as Printer) != null)
                                            printerid = (cbxJieZhangSchemePrinter.SelectedItem as Printer).id;
                                    }
                                    catch
                                    {
                                        printerid = 0;
                                    }
                                    // A new scheme gets a fresh GUID code and template_id 0.
                                    // bill_type_id comes from type, so a non-numeric type throws
                                    // here and the catch below rolls back.
                                    if (scheme == null)
                                    {
                                        scheme = new BillScheme
                                        {
                                            bill_type_id = Convert.ToInt32(type),
                                            code = Guid.NewGuid().ToString(),
                                            name = edtJieZhangSchemeName.Text.Trim(),
                                            printer_id = printerid,
                                            print_num = (int)subaddJieZhangSchemeCnt.InputValue,
                                            template_id = 0
                                        };
                                        myCashier.BillScheme.InsertOnSubmit(scheme);
                                        // The insert is submitted at once so the generated id is
                                        // available for the settings row written below.
                                        myCashier.SubmitChanges();
                                        // The new id is read back from the inserted row after
                                        // SubmitChanges.
                                        _SchemeID = scheme.id.ToString();
                                        // id is refreshed so the settings lookup and the scheme_id
                                        // of the new row point at the inserted scheme.
                                        id = Convert.ToInt32(_SchemeID);
                                    }
                                    else
                                    {
                                        // An update changes only the name, printer and print
                                        // count. bill_type_id, code and template_id keep their
                                        // stored values.
                                        scheme.name = edtJieZhangSchemeName.Text.Trim();
                                        scheme.printer_id = printerid;
                                        scheme.print_num = (int)subaddJieZhangSchemeCnt.InputValue;
                                        myCashier.SubmitChanges();
                                    }
                                    //在保存结算 打印配置
                                    var GoodsPrintOrder = GetGoodsPrintOrder();
                                    // Package rule is 1 when the pack-head button is checked,
                                    // otherwise 0.
                                    var PackageRule = 0;
                                    if (btnJieZhangPackHead.IsChecked)
                                    {
                                        PackageRule = 1;
                                    }
                                    // Same-goods rule is set to 1 only when the settings row is
                                    // created; updates leave the stored value alone.
                                    var same_goods_rule = 1;
                                    var print_page = 1;
                                    // Page printing applies only to type "1": ticking the button
                                    // stores 0, otherwise 1.
                                    if (type == "1" && btnPrintPage.IsChecked)
                                    {
                                        print_page = 0;
                                    }

                                    // Types "1" to "4" each have their own settings table. Any
                                    // other type saves only the scheme row.
                                    switch (type)
                                    {
                                        case "1":
                                            // Case "1" looks up the row with
                                            // FirstOrDefault(predicate). The other cases use
                                            // Where().FirstOrDefault(), which gives the same
                                            // result.
                                            BillSchemeSettlement billSchemeSettlement = myCashier.BillSchemeSettlement.FirstOrDefault(oo => oo.scheme_id == id);
                                            if (billSchemeSettlement == null)
                                            {
                                                billSchemeSettlement = new BillSchemeSettlement();
                                                billSchemeSettlement.scheme_id = id;
                                                billSchemeSettlement.goods_print_order = GoodsPrintOrder;
                                                billSchemeSettlement.package_rule = PackageRule;
                                                billSchemeSettlement.same_goods_rule = same_goods_rule;
                                                billSchemeSettlement.print_page = print_page;
                                                myCashier.BillSchemeSettlement.InsertOnSubmit(billSchemeSettlement);
                                            }
                                            else
                                            {
                                                billSchemeSettlement.goods_print_order = GoodsPrintOrder;
                                                billSchemeSettlement.package_rule = PackageRule;
                                                // Only the settlement row stores print_page. Cases
                                                // "2" to "4" write just the package rule and goods
                                                // order on update.
                                                billSchemeSettlement.print_page = print_page;
                                            }
                                            break;
                                        case "2":
                                            BillSchemeAdvanceStatement billschemeadvancestatement = myCashier.BillSchemeAdvanceStatement.Where(x => x.scheme_id == id).FirstOrDefault();
                                            if (billschemeadvancestatement == null)
                                            {
                                                var newbillschemeadvancestatement = new BillSchemeAdvanceStatement();
                                                newbillschemeadvancestatement.scheme_id = id;
                                                newbillschemeadvancestatement.package_rule = PackageRule;
                                                newbillschemeadvancestatement.goods_print_order = GoodsPrintOrder;
                                                newbillschemeadvancestatement.same_goods_rule = same_goods_rule;
                                                myCashier.BillSchemeAdvanceStatement.InsertOnSubmit(newbillschemeadvancestatement);
                                            }
                                            else
                                            {
                                                billschemeadvancestatement.package_rule = PackageRule;
                                                billschemeadvancestatement.goods_print_order = GoodsPrintOrder;
                                            }
                                            break;
                                        case "3":
                                            BillSchemeRefund billschemerefund = myCashier.BillSchemeRefund.Where(x => x.scheme_id == id).FirstOrDefault();
                                            if (billschemerefund == null)
                                            {
                                                var newbillschemerefund = new BillSchemeRefund();
                                                newbillschemerefund.scheme_id = id;
                                                newbillschemerefund.package_rule = PackageRule;
                                                newbillschemerefund.goods_print_order = GoodsPrintOrder;
                                                newbillschemerefund.same_goods_rule = same_goods_rule;
                                                myCashier.BillSchemeRefund.InsertOnSubmit(newbillschemerefund);
                                            }
                                            else
                                            {
                                                billschemerefund.package_rule = PackageRule;
                                                billschemerefund.goods_print_order = GoodsPrintOrder;
                                            }
                                            break;
                                        case "4":
                                            BillSchemeClearGoods billschemecleargoods = myCashier.BillSchemeClearGoods.Where(x => x.scheme_id == id).FirstOrDefault();
                                            if (billschemecleargoods == null)
                                            {
                                                var newbillschemecleargoods = new BillSchemeClearGoods();
                                                newbillschemecleargoods.scheme_id = id;
                                                newbillschemecleargoods.package_rule = PackageRule;
                                                newbillschemecleargoods.goods_print_order = GoodsPrintOrder;
                                                newbillschemecleargoods.same_goods_rule = same_goods_rule;
                                                myCashier.BillSchemeClearGoods.InsertOnSubmit(newbillschemecleargoods);
                                            }
                                            else
                                            {
                                                billschemecleargoods.package_rule = PackageRule;
                                                billschemecleargoods.goods_print_order = GoodsPrintOrder;
                                            }
                                            break;
                                    }
                                    // A single SubmitChanges writes whichever settings insert or
                                    // update the switch prepared.
                                    myCashier.SubmitChanges();
                                    // The button is updated and the cached schemes reloaded before
                                    // Commit, so if the commit throws, the button already shows
                                    // the name and id while the data is rolled back.
                                    SetSchemeBtnAfterSave(edtJieZhangSchemeName.Text.Trim(), Convert.ToInt32(_SchemeID));
                                    // The cached schemes for this bill type are reloaded from the
                                    // same context, so the reload sees the uncommitted rows.
                                    ReadAllOpt.ReadNewCustomizeScheme(myCashier, Convert.ToInt32(type));
                                    myCashier.Transaction.Commit();
                                    WindowsControl.ShowTextWindows(this, "方案保存成功");
                                }
                                catch (Exception ex)
                                {
                                    // The rollback undoes the scheme write and the settings write
                                    // together, since both ran in this transaction. The failure is
                                    // logged with the type and scheme id, and the user is told the
                                    // save failed.
                                    myCashier.Transaction.Rollback();
                                    _log.Error($"保存方案出错,单据类型：{type}，方案ID：{_SchemeID}", ex);
                                    FrmHelper.ShowOkDialog(this, "保存方案出错。", false);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The outer catch takes failures from opening the connection, beginning the
                    // transaction or rolling back. These are only logged, with no message to the
                    // user.
                    _log.Error("SaveJieZhang出错", ex);
                }
            }
        }

        #endregion
    }
}
