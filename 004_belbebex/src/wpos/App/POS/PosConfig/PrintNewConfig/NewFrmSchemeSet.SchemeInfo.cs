/*
 * Handles the bill-type and scheme buttons of the print-scheme settings form and fills the detail
 * panel for the chosen scheme. BindEvent wires the buttons and builds _schBtnList. A bill-type
 * click stores _BillType, restyles the buttons and then clicks the first scheme button in code;
 * that click stores _SchemeID and calls ShowSchemeInfo. ShowSchemeInfo finds the scheme in
 * CustomizePrint.NewBillSchemes and picks a display method by _BillType. The settlement-family and
 * kitchen-print methods read the scheme's type-specific record, use defaults when it is missing,
 * and replay the stored options through ExBtnClick; the kitchen path also sets _ChuDaExpandID,
 * _ChuDaIncludeType and _ChuDaArea, which the area and category helpers read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.PosConfig.PrintNewConfig;


namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    public partial class NewFrmSchemeSet : BaseForm
    {
        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvent()
        {
            this.cbLeft.Controls.OfType<BtnEx>().ToList().ForEach(x =>
            {
                // Removing the handler before adding it leaves each button with a single BtnClick
                // handler, even if BindEvent runs more than once.
                x.BtnClick -= SchemeTypeBtnClick;
                x.BtnClick += SchemeTypeBtnClick;
            });
            this.pnlBtnScheme.Controls.OfType<BtnEx>().ToList().ForEach(x =>
            {
                x.BtnClick -= SchemeBtnClick;
                x.BtnClick += SchemeBtnClick;
            });
            // The order here matters: SchemeTypeBtnClick clicks _schBtnList.First(), so btnSch1 is
            // the scheme shown by default, and the buttons in _schMoreBtnList come after the seven
            // fixed ones.
            _schBtnList.Add(btnSch1);
            _schBtnList.Add(btnSch2);
            _schBtnList.Add(btnSch3);
            _schBtnList.Add(btnSch4);
            _schBtnList.Add(btnSch5);
            _schBtnList.Add(btnSch6);
            _schBtnList.Add(btnSch7);
            _schBtnList.AddRange(_schMoreBtnList);
            this.cbxChuDaPrintArea.txt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cbxChuDaPrintAreaTxt_MouseDown);
            this.edtPrintShow.txt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edtPrintShow_MouseDown);
            this.edtUnPrintGoods.txt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edtUnPrintGoods_MouseDown);
        }

        /// <summary>
        /// 单据类型按钮点击
        /// </summary>
        private void SchemeTypeBtnClick(object sender, EventArgs e)
        {
            BtnEx btn = (BtnEx)sender;
            if(_themeColor == ThemeColorEnum.WHITE)
            {
                // Every bill-type button is first reset to the unselected look for the current
                // theme, so only the clicked one ends up highlighted below.
                this.cbLeft.Controls.OfType<BtnEx>().ToList().ForEach(x =>
                {
                    x.FillColor = Color.White;
                    x.ForeColor = Color.Black;
                    x.IsShowRect = false;
                });
            }
            else
            {
                this.cbLeft.Controls.OfType<BtnEx>().ToList().ForEach(x =>
                {
                    x.FillColor = Color.FromArgb(24, 32, 40);
                    x.ForeColor = Color.White;
                    x.IsShowRect = false;
                });
            }
            
            btn.IsShowRect = true;
            // The selected button takes its own RectColor as its text colour, so the text matches
            // the outline turned on just above.
            btn.ForeColor = btn.RectColor;
            if (_themeColor == ThemeColorEnum.WHITE)
            {
                btn.FillColor = Color.FromArgb(218, 232, 254);
            }
            else
            {
                btn.FillColor = Color.FromArgb(43, 68, 79);
            }
            // The Tag holds the bill type as a string, "1" to "7", and these are the values
            // matched by the switch in ShowSchemeInfo.
            string type = btn.Tag.ToString();
            _BillType = type;
            _log.Debug($"选择了单据类型：{_BillType}");
            ShowPnlAndSchemeInfoByType(type);
            // A scheme is shown right away for the new type by sending the first scheme button to
            // SchemeBtnClick. If that button has no text, SchemeBtnClick returns early, and
            // _SchemeID and the detail panel keep their previous values.
            SchemeBtnClick(_schBtnList.First(), null);
        }

        /// <summary>
        /// 方案按钮点击
        /// </summary>
        private void SchemeBtnClick(object sender, EventArgs e)
        {
            BtnEx btn = (BtnEx)sender;
            // A button with empty text is ignored. The selection, _SchemeID, _schBtnEx and the
            // details all stay unchanged.
            if (string.IsNullOrEmpty(btn.BtnText))
            {
                return;
            }
            // The Tag holds the scheme id as a string. ShowSchemeInfo converts it with
            // Convert.ToInt32 and compares it with BillScheme.id.
            _SchemeID = btn.Tag.ToString();
            _log.Debug($"选择的打印方案ID：{_SchemeID}");
            // The clicked button is kept in _schBtnEx as the current scheme selection.
            _schBtnEx = btn;
            if (_themeColor == ThemeColorEnum.WHITE)
            {
                this.pnlBtnScheme.Controls.OfType<BtnEx>().ToList().ForEach(x =>
                {
                    x.FillColor = Color.Transparent;
                    x.ForeColor = Color.Black;
                });
            }
            else
            {
                this.pnlBtnScheme.Controls.OfType<BtnEx>().ToList().ForEach(x =>
                {
                    x.FillColor = Color.Transparent;
                    x.ForeColor = Color.White;
                });
            }
            if(_themeColor == ThemeColorEnum.WHITE)
            {
                btn.FillColor = Color.White;
                btn.ForeColor = Color.FromArgb(24, 144, 255);
            }
            else
            {
                // In the dark theme the selected scheme gets a half-transparent black fill (alpha
                // 120) instead of white.
                btn.FillColor = Color.FromArgb(120, 0, 0, 0);
                btn.ForeColor = Color.FromArgb(0, 192, 188);
            }
            // The detail panel is filled first and the preview second, because ShowViewPic takes
            // only the bill type.
            ShowSchemeInfo(_SchemeID);
            ShowViewPic(_BillType);
        }
        /// <summary>
        /// 显示方案详情
        /// </summary>
        /// <param name="iSchemeId"></param>
        private void ShowSchemeInfo(string iSchemeId)
        {
            _log.Debug($"显示方案详情,单据类型：{_BillType}，方案ID：{iSchemeId}");
            // Find returns null when no scheme has this id. Each display method called below
            // treats null as a blank scheme with default options.
            BillScheme scheme = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.Find(x => x.id == Convert.ToInt32(iSchemeId));
            // Types 1 to 4 share one settlement-style panel. Any _BillType outside 1 to 7 leaves
            // the panel untouched.
            switch (_BillType)
            {
                case "1"://结账单
                case "2"://预结单
                case "3"://退菜单
                case "4"://清台单
                    ShowJieZhangInfo(scheme, _BillType);
                    break;
                case "5"://厨打单
                    ShowChuDaInfo(scheme);
                    break;
                case "6"://配送单
                    ShowPeiSongInfo(scheme);
                    break;
                case "7"://对账单
                    ShowDuiZhangInfo(scheme);
                    break;
            }
        }

        #region 结账单
        /// <summary>
        /// 显示结账单方案
        /// </summary>
        private void ShowJieZhangInfo(BillScheme scheme, string billtype)
        {
            try
            {
                // Only the settlement bill (type 1) has the print-page row. For the other types
                // that row is hidden and the order and package rows move up by 51 pixels, for
                // example the label at y 242 moves to 191 and its buttons from 236 to 185.
                if (billtype == "1")
                {
                    this.lblprintpage.Visible = this.btnPrintPage.Visible = this.btnUnPrintPage.Visible = true;
                    lbl4.Location = new Point(8, 242);
                    this.btnJieZhangAsc.Location = new Point(139, 236);
                    this.btnJieZhangDesc.Location = new Point(261, 236);
                    this.btnJieZhangCls.Location = new Point(383, 236);
                    lbl5.Location = new Point(8, 296);
                    this.btnJieZhangPackAll.Location = new Point(139, 290);
                    this.btnJieZhangPackHead.Location = new Point(322, 290);
                }
                else
                {
                    this.lblprintpage.Visible = this.btnPrintPage.Visible = this.btnUnPrintPage.Visible = false;
                    lbl4.Location = new Point(8, 191);
                    this.btnJieZhangAsc.Location = new Point(139, 185);
                    this.btnJieZhangDesc.Location = new Point(261, 185);
                    this.btnJieZhangCls.Location = new Point(383, 185);
                    lbl5.Location = new Point(8, 245);
                    this.btnJieZhangPackAll.Location = new Point(139, 239);
                    this.btnJieZhangPackHead.Location = new Point(322, 239);
                }
                // For a missing scheme the name is blank, no printer is selected and the copy
                // count is 1.
                if (scheme == null)
                {
                    this.edtJieZhangSchemeName.Text = "";
                    this.cbxJieZhangSchemePrinter.SelectedIndex = -1;
                    this.subaddJieZhangSchemeCnt.InputValue = 1;
                }
                else
                {
                    this.edtJieZhangSchemeName.Text = scheme.name;
                    // The printer is matched by id against the combo's DataSource, which is
                    // expected to be a List<Printer>.
                    this.cbxJieZhangSchemePrinter.SelectedItem = (this.cbxJieZhangSchemePrinter.DataSource as List<Printer>).Find(x => x.id == scheme.printer_id);
                    this.subaddJieZhangSchemeCnt.InputValue = scheme.print_num;
                }
                // The name can be edited for a new scheme and for any scheme not named "默认方案", so
                // that scheme's name stays fixed here.
                this.edtJieZhangSchemeName.Enabled = scheme == null || scheme.name != "默认方案";

                // These defaults apply when there is no scheme or no extension record. Order 0
                // selects ascending, pack rule 0 selects the whole package, and print page 1
                // selects btnUnPrintPage.
                int iNewOrder = 0;
                int iPackRule = 0;
                int iPrintPage = 1;
                if (scheme != null)
                {
                    // Each bill type keeps its options in its own list, linked by scheme_id. Only
                    // the settlement record has print_page.
                    switch (billtype)
                    {
                        case "1":
                            BillSchemeSettlement bss = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeSettlement.Find(x => x.scheme_id == scheme.id);
                            if (bss != null)
                            {
                                iNewOrder = bss.goods_print_order;
                                iPackRule = bss.package_rule;
                                iPrintPage = bss.print_page;
                            }
                            break;
                        case "2":
                            BillSchemeAdvanceStatement bsas = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeAdvanceStatement.Find(x => x.scheme_id == scheme.id);
                            if (bsas != null)
                            {
                                iNewOrder = bsas.goods_print_order;
                                iPackRule = bsas.package_rule;
                            }
                            break;
                        case "3":
                            BillSchemeRefund bsr = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeRefund.Find(x => x.scheme_id == scheme.id);
                            if (bsr != null)
                            {
                                iNewOrder = bsr.goods_print_order;
                                iPackRule = bsr.package_rule;
                            }
                            break;
                        case "4":
                            BillSchemeClearGoods bsc = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeClearGoods.Find(x => x.scheme_id == scheme.id);
                            if (bsc != null)
                            {
                                iNewOrder = bsc.goods_print_order;
                                iPackRule = bsc.package_rule;
                            }
                            break;
                    }
                }
                if (billtype == "1")
                {
                    // print_page 0 selects btnPrintPage and any other value selects
                    // btnUnPrintPage.
                    if (iPrintPage == 0)
                    {
                        ExBtnClick(btnPrintPage, null);
                    }
                    else
                    {
                        ExBtnClick(btnUnPrintPage, null);
                    }
                }
                // goods_print_order 1 gives descending and 2 gives by category. Any other value,
                // such as 0 or 5, falls back to ascending.
                if (iNewOrder == 1)
                {
                    ExBtnClick(btnJieZhangDesc, null);
                }
                else if (iNewOrder == 2)
                {
                    ExBtnClick(btnJieZhangCls, null);
                }
                else
                {
                    ExBtnClick(btnJieZhangAsc, null);
                }
                // For these bill types package_rule 1 selects head-only and any other value
                // selects the whole package. Unlike the kitchen bill, there is no detail option.
                if (iPackRule == 1)
                {
                    ExBtnClick(btnJieZhangPackHead, null);
                }
                else
                {
                    ExBtnClick(btnJieZhangPackAll, null);
                }
            }
            catch (Exception exp)
            {
                _log.Error($"显示方案详情出错,单据类型：{billtype}，方案ID：{scheme.id.ToString()}", exp);
            }
        }
        #endregion

        /// <summary>
        /// 显示厨打单方案
        /// </summary>
        private void ShowChuDaInfo(BillScheme scheme)
        {
            try
            {
                if (scheme == null)
                {
                    this.edtChuDaSchemeName.Text = "";
                    this.cbxChuDaSchemePrinter.SelectedIndex = -1;
                    this.subaddChuDaSchemeCnt.InputValue = 1;
                }
                else
                {
                    this.edtChuDaSchemeName.Text = scheme.name;
                    this.cbxChuDaSchemePrinter.SelectedItem = (this.cbxChuDaSchemePrinter.DataSource as List<Printer>).Find(x => x.id == scheme.printer_id);
                    this.subaddChuDaSchemeCnt.InputValue = scheme.print_num;
                }
                this.edtChuDaSchemeName.Enabled = scheme == null || scheme.name != "默认方案";

                // These are the defaults when no produce record exists. "1111" ticks all four
                // order-source boxes, split rule 1 ticks only the whole-order box, and takeaway
                // mapping 1 selects btnWMUnPrint.
                int iNewOrder = 0;
                int iPackRule = 0;
                int iSplit = 1; // 拆单规则，1：按单拆单 2：按区域拆单 3：两者都有
                int iIsSum = 0;
                string strOrderType = "1111";
                int iWMPrint = 1;
                int iNoCodePrint = 0;
                int iTastePrice = 0;
                // The shared fields are reset before loading so that values from the previously
                // shown scheme do not carry over. A _ChuDaExpandID of 0 later means "no produce
                // record" to GetChuDaSchemaArea and GetChuDaPrintClsOrProd.
                _ChuDaExpandID = 0;
                _ChuDaIncludeType = 0;
                if (scheme != null)
                {
                    belbebex.pos.model.cashierdb.table.BillSchemeProduce model = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduce.Find(x => x.scheme_id == scheme.id);
                    if(model != null)
                    {
                        iNewOrder = model.goods_print_order;
                        iPackRule = model.package_rule;
                        iSplit = model.separate_rule;
                        _ChuDaIncludeType = model.include_goods_scope;
                        iIsSum = model.summary_goods;
                        strOrderType = model.order_type;
                        iWMPrint = model.takeaway_mapping;
                        iNoCodePrint = model.no_code_print;
                        iTastePrice = model.print_taste_price;
                        // _ChuDaExpandID takes the produce record's own id, not the scheme id.
                        // Area and category rows point to it through produce_scheme_id.
                        _ChuDaExpandID = model.id;
                    }
                    GetChuDaSchemaArea(_ChuDaExpandID);
                }
                else
                {
                    GetChuDaSchemaArea(0);
                }
                _tmpChuDaIncludeType = _ChuDaIncludeType;
                // The mapping is inverted by button name: summary_goods 1 clicks btnChuDaUnSum,
                // and any other value clicks btnChuDaSum.
                if (iIsSum == 1)
                {
                    ExBtnClick(btnChuDaUnSum, null);
                }
                else
                {
                    ExBtnClick(btnChuDaSum, null);
                }
                // takeaway_mapping 1 selects btnWMUnPrint and any other value selects btnWMPrint.
                if (iWMPrint == 1)
                {
                    ExBtnClick(btnWMUnPrint, null);
                }
                else
                {
                    ExBtnClick(btnWMPrint, null);
                }

                // This depends on GetChuDaSchemaArea above having already filled _ChuDaArea.
                this.cbxChuDaPrintArea.Text = GetChuDaSchemeAreaStr();

                if (iNewOrder == 1)
                {
                    ExBtnClick(btnChuDaDesc, null);
                }
                else if (iNewOrder == 2)
                {
                    ExBtnClick(btnChuDaCls, null);
                }
                else
                {
                    ExBtnClick(btnChuDaAsc, null);
                }
                // The kitchen bill has three package options: 1 head-only, 2 detail, and anything
                // else the whole package.
                if (iPackRule == 1)
                {
                    ExBtnClick(btnChuDaPackHead, null);
                }
                else if(iPackRule == 2)
                {
                    ExBtnClick(btnChuDaPackDetail, null);
                }
                else
                {
                    ExBtnClick(btnChuDaPackAll, null);
                }
                // no_code_print 1 selects btnNoCodeUnPrint and print_taste_price 1 selects
                // btnNoTasetPrrice; any other value selects the opposite button.
                if (iNoCodePrint == 1)
                {
                    ExBtnClick(btnNoCodeUnPrint, null);
                }
                else
                {
                    ExBtnClick(btnNoCodePrint, null);
                }
                if (iTastePrice == 1)
                {
                    ExBtnClick(btnNoTasetPrrice, null);
                }
                else
                {
                    ExBtnClick(btnTastePrice, null);
                }
                // separate_rule works as two flags: 1 ticks the whole-order box, 2 ticks the area
                // box, and 3 ticks both. Any other value, such as 0, ticks neither.
                chkChuDaZhengDan.IsChecked = iSplit == 1 || iSplit == 3;
                chkChuDaFenDan.IsChecked = iSplit == 2 || iSplit == 3;

                // order_type is read by position, and each of its first four characters ticks one
                // order-source box when it is '1'. For example, "1010" ticks the POS and WX boxes.
                // A string shorter than four characters throws here, the catch logs it, and the
                // controls after this point stay as they were.
                chkChuDaPosOrder.IsChecked = strOrderType[0] == '1';
                chkChuDaScanOrder.IsChecked = strOrderType[1] == '1';
                chkChuDaWXOrder.IsChecked = strOrderType[2] == '1';
                chkChuDaThreeOrder.IsChecked = strOrderType[3] == '1';

                // include_goods_scope 1 selects by category, 2 selects by goods, and anything else
                // selects all goods.
                if (_ChuDaIncludeType == 1)
                {
                    ExBtnClick(btnChuDaPrintCls, null);
                }
                else if (_ChuDaIncludeType == 2)
                {
                    ExBtnClick(btnChuDaPrintGoods, null);
                }
                else
                {
                    ExBtnClick(btnChuDaPrintAll, null);
                }
            }
            catch (Exception exp)
            {
                _log.Error($"显示厨打方案详情出错，方案ID：{scheme.id.ToString()}", exp);
            }
        }

        /// <summary>
        /// 获取厨打单打印区域
        /// </summary>
        private void GetChuDaSchemaArea(int schemeExpanId)
        {
            // A non-zero id means a produce record exists. Its print_area_scope is looked up again
            // through _SchemeID, so _SchemeID must still name the scheme that owns schemeExpanId.
            if (schemeExpanId != 0)
            {
                if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduce.Find(x => x.scheme_id == Convert.ToInt32(_SchemeID)).print_area_scope == 0)
                {
                    // Scope 0 means every live area, meaning not marked deleted and with a
                    // non-null, non-zero id, the same filter used in GetChuDaSchemeAreaStr.
                    this._ChuDaArea = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.FindAll(x => x.isdeleted != true && x.id != 0 && x.id.HasValue).Select(x => x.id.Value).ToList();
                }
                else
                {
                    // Any other scope uses the area rows stored for this produce record, which may
                    // be none.
                    this._ChuDaArea = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceArea.FindAll(x => x.produce_scheme_id == schemeExpanId).Select(x => x.area_id).ToList();
                    if(this._ChuDaArea == null)
                    {
                        this._ChuDaArea = new List<int>();
                    }
                }
                return;
            }
            // With no produce record (id 0), every live area counts as selected.
            this._ChuDaArea = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.FindAll(x => x.isdeleted != true && x.id != 0 && x.id.HasValue).Select(x => x.id.Value).ToList();
        }
        /// <summary>
        /// 获取厨打单打印区域字符串
        /// </summary>
        /// <returns></returns>
        private string GetChuDaSchemeAreaStr()
        {
            string area = "";
            // Live areas are counted with the same filter GetChuDaSchemaArea uses for "all areas",
            // so a scheme that covers every area gets one label instead of a name list.
            int areaCount = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.FindAll(x => x.isdeleted != true && x.id != 0 && x.id.HasValue).Count();
            int selAreaCount = this._ChuDaArea.Count;
            // Example: with 4 live areas and 4 ids in _ChuDaArea, the result is "全部区域".
            if (areaCount == selAreaCount)
            {
                area = "全部区域";
                return area;
            }
            // Otherwise the names are joined with "、". Ids with no matching area are skipped, so
            // ids [2, 9] with only area 2 present give just that area's name.
            foreach (int item in this._ChuDaArea)
            {
                PosArea posArea = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.Find(x => x.id == item);                
                if (posArea != null)
                    area += posArea.name + "、";
            }
            if (!string.IsNullOrEmpty(area))
            {
                // This removes the final "、". An empty or unmatched selection returns "".
                area = area.Substring(0, area.Length - 1);
            }
            return area;
        }

        /// <summary>
        /// 获取指定菜品，或菜类集合
        /// </summary>
        /// <param name="i">1：菜类，2：菜品</param>
        private void GetChuDaPrintClsOrProd(int i)
        {
            // 0 means no category or goods restriction, so nothing is loaded and
            // _ChuDaPrintClsOrProd keeps its contents.
            if (i == 0)
            {
                return;
            }
            // The list is rebuilt from scratch for the record in _ChuDaExpandID, so ShowChuDaInfo
            // must have set that field first.
            _ChuDaPrintClsOrProd.Clear();
            // Only included rows (exclude == 0) are taken. Each category becomes an entry with
            // idtype 0 and chooseid 0.
            var clsOrProdList = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceCategory.FindAll(x => x.produce_scheme_id == _ChuDaExpandID && x.exclude == 0);
            if (clsOrProdList != null)
            {
                clsOrProdList.ForEach(x =>
                {
                    _ChuDaPrintClsOrProd.Add(new PosPrintPlanGoodr() { chooseid = 0, choosename = "", catid = x.category_id, idtype = 0 });
                });
            }
            // In goods mode the categories are kept, and the goods are added after them with
            // idtype 1.
            if(i == 2)
            {
                var goodsProdList = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceGoods.FindAll(x => x.produce_scheme_id == _ChuDaExpandID && x.exclude == 0);
                if(goodsProdList!=null)
                {
                    // The join drops goods missing from allGoods and takes each item's catid.
                    // Distinct compares the anonymous pairs by value, so a repeated goods row is
                    // added once.
                    var list = goodsProdList.Join(allGoods, p => p.goods_id, itm => itm.id, (p, itm) => new { goods_id = p.goods_id, catid = itm.catid }).Distinct().ToList();
                    list.ForEach(x =>
                    {
                        PosPrintPlanGoodr model = new PosPrintPlanGoodr()
                        {
                            chooseid = x.goods_id,
                            catid = x.catid,
                            choosename = "",
                            idtype = 1
                        };
                        _ChuDaPrintClsOrProd.Add(model);
                    });
                }
            }
            // true shows the category text (mode 1) and false shows the goods text (mode 2).
            SetChuDaPrintClsOrGoodsText(i == 1);//1：菜类，2：菜品
        }
    }
}
