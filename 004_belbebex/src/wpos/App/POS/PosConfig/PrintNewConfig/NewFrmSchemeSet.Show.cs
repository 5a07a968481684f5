using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    /// <summary>
    /// 打印方案设置：面板切换、方案按钮、选项按钮、预览和厨打商品范围的显示
    /// （其它各部分调用、但不在各部分里的成员）
    /// </summary>
    public partial class NewFrmSchemeSet : BaseForm
    {
        /// <summary>
        /// 把 TabControl 各页里的 panel 移到它的父容器里，由 ShowPnlAndSchemeInfoByType 按单据类型切换显示
        /// </summary>
        /// <param name="tabCtrl">设计器里放各单据参数 panel 的 TabControl</param>
        private void GetPnl(TabControl tabCtrl)
        {
            // The parent is read before the loop because the TabControl is detached from it at the
            // end.
            Control parent = tabCtrl.Parent;
            foreach (TabPage page in tabCtrl.TabPages)
            {
                // Take a snapshot with ToList, since removing panels from page.Controls while
                // enumerating it would break the enumeration.
                var lstPnl = page.Controls.OfType<Panel>().ToList();
                _panels.AddRange(lstPnl);
                lstPnl.ForEach(p =>
                {
                    page.Controls.Remove(p);
                    parent.Controls.Add(p);
                    // Every moved panel starts hidden; ShowPnlAndSchemeInfoByType makes exactly
                    // one of them visible.
                    p.Visible = false;
                });
            }
            parent.Controls.Remove(tabCtrl);
        }

        /// <summary>
        /// 设置各参数 panel 里的控件：选项按钮按 RadioButtonGroup 单选，鼠标移入移出变色；深色主题下标签用白字
        /// </summary>
        private void SetCtrl()
        {
            _panels.ForEach(p =>
            {
                // Only direct children of each panel that have a RadioButtonGroup are wired.
                // Buttons nested in inner containers are not.
                p.Controls.OfType<BtnEx>().Where(b => !string.IsNullOrEmpty(b.RadioButtonGroup)).ToList().ForEach(b =>
                {
                    // Each handler is removed before it is added, so calling SetCtrl again never
                    // attaches it twice.
                    b.BtnClick -= ExBtnClick;
                    b.BtnClick += ExBtnClick;
                    b.MouseEffecting -= btnEx_MouseEnter;
                    b.MouseEffected -= btnEx_MouseLeave;
                    b.MouseEffecting += btnEx_MouseEnter;
                    b.MouseEffected += btnEx_MouseLeave;
                });
                if (ThemeColor != ThemeColorEnum.White)
                {
                    // Only labels whose Tag is "themeColor" switch to white, and only on non-white
                    // themes.
                    p.Controls.OfType<Label>().Where(l => l.Tag != null && l.Tag.ToString() == "themeColor").ToList().ForEach(l => l.ForeColor = Color.White);
                }
            });
        }

        /// <summary>
        /// 选项按钮点击：同一 RadioButtonGroup 里只选中点击的按钮（颜色与 btnEx_MouseLeave 的选中/未选中一致）
        /// </summary>
        private void ExBtnClick(object sender, EventArgs e)
        {
            BtnEx btn = (BtnEx)sender;
            bool isBlue = ThemeColor == ThemeColorEnum.BULE;
            // The group covers only siblings under the same Parent. The clicked button is reset
            // here along with the others, then set as checked below.
            btn.Parent.Controls.OfType<BtnEx>().Where(b => b.RadioButtonGroup == btn.RadioButtonGroup).ToList().ForEach(b =>
            {
                b.IsChecked = false;
                b.IsShowRect = true;
                b.BtnForeColor = isBlue ? Color.FromArgb(128, 128, 128) : Color.FromArgb(179, 149, 149);
                b.RectColor = Color.FromArgb(221, 221, 221);
                b.FillColor = Color.Transparent;
            });
            btn.IsChecked = true;
            btn.IsShowRect = false;
            btn.BtnForeColor = Color.White;
            btn.FillColor = isBlue ? Color.FromArgb(24, 144, 255) : Color.FromArgb(0x00, 0xC0, 0xBC);

            if (btn.RadioButtonGroup == "ChuDaArea")
            {
                // 打印商品范围：1 指定菜类，2 指定菜品，0 全部商品（无需选择）；按菜品打印时没有不打印范围
                int type = btn == btnChuDaPrintCls ? 1 : (btn == btnChuDaPrintGoods ? 2 : 0);
                // Type 0 (all goods) locks the print-range box, and type 2 (by dish) locks the
                // not-printed box.
                edtPrintShow.Enabled = type != 0;
                edtUnPrintGoods.Enabled = type != 2;
                if (type == 0)
                {
                    edtPrintShow.Text = "";
                }
                // GetChuDaUnPrintGoods clears its list for type 2, so switching to by-dish also
                // empties the not-printed range.
                GetChuDaPrintClsOrProd(type);
                GetChuDaUnPrintGoods(type);
            }
            else if (e != null && (btn.RadioButtonGroup.EndsWith("OrderBy") || btn.RadioButtonGroup == "JieZhangPrintPage"))
            {
                // 用户改了商品排序或分页打印后刷新预览（显示方案时由 SchemeBtnClick 刷新）
                ShowViewPic(_BillType);
            }
        }

        /// <summary>
        /// 当前单据类型选中的商品打印顺序：0 升序，1 降序，2 按类别（goods_print_order）
        /// </summary>
        private int GetGoodsPrintOrder()
        {
            BtnEx btnDesc;
            BtnEx btnCls;
            switch (_BillType)
            {
                case "5":
                    btnDesc = btnChuDaDesc;
                    btnCls = btnChuDaCls;
                    break;
                case "6":
                    btnDesc = btnPeiSongDesc;
                    btnCls = btnPeiSongCls;
                    break;
                default:
                    btnDesc = btnJieZhangDesc;
                    btnCls = btnJieZhangCls;
                    break;
            }
            // Descending wins if both buttons are somehow checked. If neither is checked, the
            // result is 0 (ascending).
            if (btnDesc.IsChecked)
            {
                return 1;
            }
            if (btnCls.IsChecked)
            {
                return 2;
            }
            return 0;
        }

        /// <summary>
        /// 按单据类型显示参数 panel，并把该类型的方案排到方案按钮上（其后一个为“新增方案”，Tag 为 0）
        /// </summary>
        /// <param name="type">单据类型 "1"～"7"</param>
        private void ShowPnlAndSchemeInfoByType(string type)
        {
            Panel show;
            switch (type)
            {
                case "5":
                    show = pnlChuDa;
                    break;
                case "6":
                    show = pnlPeiSong;
                    break;
                case "7":
                    show = pnlJiaoBan;
                    break;
                default:
                    show = pnlJieZhang;
                    break;
            }
            // Exactly one panel stays visible. Unknown types fall back to the checkout panel.
            _panels.ForEach(p => p.Visible = p == show);

            // A non-numeric type makes Convert.ToInt32 throw here.
            int billType = Convert.ToInt32(type);
            // Ordering by id keeps the button order stable between calls.
            List<BillScheme> schemes = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == billType).OrderBy(x => x.id).ToList();
            // Example: with 3 schemes and 6 buttons, buttons 0–2 show the schemes, 3 is "新增方案",
            // and 4–5 are hidden. If there are as many schemes as buttons, no add button is shown.
            for (int i = 0; i < _schBtnList.Count; i++)
            {
                BtnEx btn = _schBtnList[i];
                if (i < schemes.Count)
                {
                    btn.Visible = true;
                    btn.BtnText = schemes[i].name;
                    btn.Tag = schemes[i].id;
                }
                else if (i == schemes.Count)
                {
                    btn.Visible = true;
                    btn.BtnText = "新增方案";
                    btn.Tag = 0;
                }
                else
                {
                    btn.Visible = false;
                    btn.BtnText = "";
                    btn.Tag = 0;
                }
            }
            pnlBtnScheme.Refresh();
        }

        /// <summary>
        /// 按单据类型生成预览图
        /// </summary>
        /// <param name="billType">单据类型 "1"～"7"</param>
        private void ShowViewPic(string billType)
        {
            // Preview errors are only logged, and an unknown bill type draws nothing.
            try
            {
                switch (billType)
                {
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                        GetBillViewPic(Convert.ToInt32(billType));
                        break;
                    case "5":
                        GetChuDaViewPic();
                        break;
                    case "6":
                        GetPeiSongViewPic();
                        break;
                    case "7":
                        GetJiaoBanViewPic();
                        break;
                }
            }
            catch (Exception ex)
            {
                _log.Error($"生成预览图片出错,单据类型：{billType}", ex);
            }
        }

        /// <summary>
        /// 显示配送单方案
        /// </summary>
        private void ShowPeiSongInfo(BillScheme scheme)
        {
            try
            {
                if (scheme == null)
                {
                    this.edtPeiSongSchemeName.Text = "";
                    this.cbxPeiSongSchemePrinter.SelectedIndex = -1;
                    this.subaddPeiSongSchemeCnt.InputValue = 1;
                }
                else
                {
                    this.edtPeiSongSchemeName.Text = scheme.name;
                    // If the printer is not in the list, Find yields null and the combo ends up
                    // with no selection.
                    this.cbxPeiSongSchemePrinter.SelectedItem = (this.cbxPeiSongSchemePrinter.DataSource as List<Printer>).Find(x => x.id == scheme.printer_id);
                    this.subaddPeiSongSchemeCnt.InputValue = scheme.print_num;
                }
                // A scheme named "默认方案" cannot be renamed. A new scheme (null) can be named.
                this.edtPeiSongSchemeName.Enabled = scheme == null || scheme.name != "默认方案";

                int iNewOrder = 0;
                int iPackRule = 0;
                bool printTakeout = true;
                bool printShop = true;
                // With no distribution row, the defaults apply: ascending order, the whole-package
                // rule, and both sources printed.
                BillSchemeDistribution bsd = scheme == null ? null : CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeDistribution.Find(x => x.scheme_id == scheme.id);
                if (bsd != null)
                {
                    iNewOrder = bsd.goods_print_order;
                    iPackRule = bsd.package_rule;
                    printTakeout = bsd.print_takeout == 1;
                    printShop = bsd.print_shop == 1;
                }
                if (iNewOrder == 1)
                {
                    // Passing e as null selects the button without refreshing the preview.
                    ExBtnClick(btnPeiSongDesc, null);
                }
                else if (iNewOrder == 2)
                {
                    ExBtnClick(btnPeiSongCls, null);
                }
                else
                {
                    ExBtnClick(btnPeiSongAsc, null);
                }
                if (iPackRule == 1)
                {
                    ExBtnClick(btnPeiSongPackHead, null);
                }
                else
                {
                    ExBtnClick(btnPeiSongPackAll, null);
                }
                chkOrderThree.IsChecked = printTakeout;
                chkOrderWX.IsChecked = printShop;
            }
            catch (Exception exp)
            {
                // This logs the form's _SchemeID, not the id of the scheme passed in.
                _log.Error($"显示配送单方案详情出错，方案ID：{_SchemeID}", exp);
            }
        }

        /// <summary>
        /// 显示对账单（交班）方案
        /// </summary>
        private void ShowDuiZhangInfo(BillScheme scheme)
        {
            try
            {
                if (scheme == null)
                {
                    this.edtDuiZhangSchemeName.Text = "";
                    this.cbxDuiZhangSchemePrinter.SelectedIndex = -1;
                    this.subaddDuiZhanggSchemeCnt.InputValue = 1;
                }
                else
                {
                    this.edtDuiZhangSchemeName.Text = scheme.name;
                    this.cbxDuiZhangSchemePrinter.SelectedItem = (this.cbxDuiZhangSchemePrinter.DataSource as List<Printer>).Find(x => x.id == scheme.printer_id);
                    this.subaddDuiZhanggSchemeCnt.InputValue = scheme.print_num;
                }
                this.edtDuiZhangSchemeName.Enabled = scheme == null || scheme.name != "默认方案";
            }
            catch (Exception exp)
            {
                _log.Error($"显示对账单方案详情出错，方案ID：{_SchemeID}", exp);
            }
        }

        /// <summary>
        /// 取当前厨打方案的不打印菜类和菜品（exclude 为 1 的行），SaveChuDa 保存时整体替换它们；按菜品打印(2)时没有不打印范围
        /// </summary>
        /// <param name="includeType">打印商品范围：0 全部，1 菜类，2 菜品</param>
        private void GetChuDaUnPrintGoods(int includeType)
        {
            // Cleared first, so the list holds only the rows for the current type.
            _ChuDaUnPrintGoods.Clear();
            if (includeType != 2)
            {
                // Category rows carry no name (idtype 0). GetClsOrGoodsNames looks the names up
                // later.
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceCategory.FindAll(x => x.produce_scheme_id == _ChuDaExpandID && x.exclude == 1)
                    .ForEach(x => _ChuDaUnPrintGoods.Add(new PosPrintPlanGoodr() { chooseid = 0, choosename = "", catid = x.category_id, idtype = 0 }));
                // Only goods rows flagged exclude == 1 count as not printed.
                var goodsList = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceGoods.FindAll(x => x.produce_scheme_id == _ChuDaExpandID && x.exclude == 1);
                // 已不在商品资料里的商品不取
                goodsList.Join(allGoods, p => p.goods_id, itm => itm.id, (p, itm) => new { goods_id = p.goods_id, catid = itm.catid }).Distinct().ToList()
                    .ForEach(x => _ChuDaUnPrintGoods.Add(new PosPrintPlanGoodr() { chooseid = x.goods_id, catid = x.catid, choosename = "", idtype = 1 }));
            }
            SetChuDaUnPrintGoodsText();
        }

        /// <summary>
        /// 显示厨打单的打印商品范围（菜类或菜品名称，顿号分隔）
        /// </summary>
        /// <param name="isClass">true：菜类；false：菜品</param>
        private void SetChuDaPrintClsOrGoodsText(bool isClass)
        {
            // idtype 0 entries are categories and 1 entries are goods; the other kind is left out
            // of the text.
            edtPrintShow.Text = GetClsOrGoodsNames(_ChuDaPrintClsOrProd.FindAll(x => x.idtype == (isClass ? 0 : 1)));
        }

        /// <summary>
        /// 显示厨打单的不打印商品范围（不打印的菜类和菜品名称，顿号分隔）
        /// </summary>
        private void SetChuDaUnPrintGoodsText()
        {
            edtUnPrintGoods.Text = GetClsOrGoodsNames(_ChuDaUnPrintGoods);
        }

        /// <summary>
        /// 菜类(idtype 0)/菜品(idtype 1)的名称；从方案读出的没有名称，按 Id 到分类和商品里取
        /// </summary>
        private string GetClsOrGoodsNames(List<PosPrintPlanGoodr> goodrs)
        {
            List<string> names = new List<string>();
            foreach (PosPrintPlanGoodr x in goodrs)
            {
                // A stored choosename takes priority over a lookup by id.
                string name = x.choosename;
                if (string.IsNullOrEmpty(name))
                {
                    if (x.idtype == 0)
                    {
                        Category cat = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.Find(c => c.id == x.catid);
                        name = cat == null ? null : cat.catname;
                    }
                    else
                    {
                        belbebex.pos.goods.models.Item goods = allGoods == null ? null : allGoods.Find(g => g.id == x.chooseid);
                        name = goods == null ? null : goods.goodsname;
                    }
                }
                // Ids that resolve to no name are skipped, and an empty list gives an empty
                // string.
                if (!string.IsNullOrEmpty(name))
                {
                    names.Add(name);
                }
            }
            return string.Join("、", names);
        }
    }
}
