/*
 * Bill-history screen logic for a point-of-sale form. It reprints a kitchen ticket for the
 * selected sale through PosPrintController.TablePrint, pages and date-filters the sale list, and
 * fills the detail grid and info panel for the selected sale. It also saves a refund and handles
 * keyboard moves in the sale grid. The selected sale is held in _currentPosSale: the reprint sets
 * it, the detail view reads it, and the refund save writes a new sale from it. Detail, payment and
 * spec rows all come from _posReportBc, and the info panel is built one row per CreatePanel call
 * in flpInfoPanel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;


using belbebex.wpos.App.Components.PosBill.View;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosReport.ReportView;

using MetroGrid = belbebex.pos.ui.Controls.MetroGrid;
using BtnEx = belbebex.pos.ui.UserControls.BtnEx;





using belbebex.wpos.App.Common.PosPublic;


using System.Collections.Concurrent;
using System.Linq;
using belbebex.pos.goods.models;
using belbebex.pos.vip.models;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade.Info.Payment;

namespace belbebex.wpos.App.POS.PosBill
{
    public partial class FrmNewPosBill : BaseUC
    {
        /// <summary>
        /// 重打厨打单
        /// </summary>
        private void RePrintClickChu(object sender, EventArgs eventArgs)
        {
            // The cashier right is checked first; without it a text window is shown and nothing is
            // looked up or printed.
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(Components.PosTrade.AuthorityRight.reprintchuda, true,
                        this.FindForm()))
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作！");
                return;
            }
            // The selected row's sale is stored in _currentPosSale and then passed to the delegate
            // as its argument, so the background work keeps this sale even if the field changes
            // later.
            _currentPosSale = GetCurrRowSale();
            if (_currentPosSale != null) {
                // The whole reprint runs through a delegate's BeginInvoke, which queues it on a
                // thread-pool thread so loading and printing do not block the UI thread; nothing
                // waits for it to finish.
                new Action<PosSale>((mPosSale) => {
                    List<PosSaleDetail> posSaleDetail = _posReportBc.GetPosSaleDetail(mPosSale.id);
                    // For a refund sale with a table id above zero, only rows whose isrefund is
                    // exactly false are dropped; rows flagged true or null stay. For every other
                    // sale all rows are kept.
                    posSaleDetail = posSaleDetail.FindAll(item => {
                        if (mPosSale.isrefund && mPosSale.tableid > 0) {
                            if (item.isrefund == false) {
                                return false;
                            }
                        } return true;
                    });
                    // Free-of-charge rows get a zero total before printing, so their stored amount
                    // never reaches the printer.
                    posSaleDetail.Where(x => x.isfreeofcharge.GetValueOrDefault()).ToList().ForEach(item => { item.totalamount = 0;  });
                    if (posSaleDetail != null && posSaleDetail.Count > 0) {
                        bool needReplace = false;
                        bool needSetBool = false;
                        // Walks neighbouring pairs: whenever row i has a non-null DetailLocalCode
                        // equal to that of row i+1, row i+1 gets ispackage set to null. With codes
                        // A, A, A, B, rows 1 and 2 become null while rows 0 and 3 keep their
                        // value; a null code on row i leaves row i+1 untouched.
                        for (int i = 0; i < posSaleDetail.Count - 1; i++) {
                            if (posSaleDetail[i].DetailLocalCode != null) {
                                if (posSaleDetail[i].DetailLocalCode == posSaleDetail[i + 1].DetailLocalCode) {
                                    needSetBool = true;
                                } else {
                                    needReplace = false;
                                    needSetBool = false;
                                }
                                if (needSetBool && !needReplace) {
                                    needReplace = true;
                                }
                                posSaleDetail[i + 1].ispackage = needReplace ? null : posSaleDetail[i + 1].ispackage;
                            } else {
                                needReplace = false;
                            }
                        }
                    }

                    // Payments and specs are loaded after the filtering above, so the spec lookup
                    // only sees the detail rows that were kept.
                    List<PosSalePayment> posSalePayments = _posReportBc.GetPosSalePayment(mPosSale.id);
                    List<PosSaleGoodsSpec> posSaleGoodsSpec = _posReportBc.GetPosSaleGoodsSpec(posSaleDetail);
                    var posPrint = new PosPrintController();
                    var tradeInfo = new CurrTradeInfo();
                    var localretails = new List<RetailProdInfo>();
                    try {
                        
                        // The trade number given to the printer is the salecode of the first
                        // payment row.
                        tradeInfo.LsNo = posSalePayments.FirstOrDefault().salecode;
                        // Each kept detail row becomes one RetailProdInfo; this list is what the
                        // print call receives as its product lines.
                        foreach (PosSaleDetail positem in posSaleDetail)
                        {
                            var localretail = new RetailProdInfo();
                            // A line counts as a package item only when both goodsid and packageid
                            // are positive.
                            localretail.IsPackageRetail = positem.goodsid > 0 && positem.packageid > 0 ? true : false;
                            localretail.GoodsId = Convert.ToInt32(positem.goodsid);
                            localretail.GoodsName = positem.datailname;
                            localretail.SalePriceActual = positem.salepriceactual;
                            // A null refund flag counts as not refunded.
                            localretail.IsRefund = positem.isrefund.GetValueOrDefault();
                            localretail.Total = positem.isfreeofcharge.GetValueOrDefault() ? 0 : positem.totalamount;
                            localretail.SalePrice = positem.saleprice;

                            // The price-tag and weigh flags come from the cached goods list,
                            // matched by goods id. An unknown id gives false and "0", and any
                            // exception during the lookup, such as reading an empty ispricetag,
                            // also gives false.
                            bool IsPricetag = true;
                            try
                            {
                                Item PosBillGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(p => p.id == positem.goodsid).FirstOrDefault();
                                IsPricetag = PosBillGoods != null && PosBillGoods.ispricetag.Value ? true : false;
                                localretail.Isweigh = PosBillGoods != null ? PosBillGoods.toweigh.ToString() : "0";
                            }
                            catch (Exception)
                            {
                                IsPricetag = false;
                            }
                            localretail.IsPricetag = IsPricetag;
                            localretail.Quantity = positem.quantity;
                            try
                            {
                                //自定义口味不为null时
                                List<GoodsSpec> goodsSpecs = new List<GoodsSpec>();
                                // Specs come from one of two sources. A non-null specInfo is split
                                // on commas into one entry per piece with no price, so "a,b" gives
                                // two entries. Otherwise the loaded spec rows whose saledetailid
                                // equals this detail's id are used, and those carry their price.
                                // Every entry gets a fresh GUID localid.
                                if (positem.specInfo != null)
                                {
                                    foreach (string str in positem.specInfo.ToString().Split(','))
                                    {
                                        var tmpinfo = new GoodsSpec();
                                        tmpinfo.id = positem.id;
                                        tmpinfo.goodsspectype = str;
                                        tmpinfo.orderkey = 0;
                                        tmpinfo.isdeleted = false;
                                        tmpinfo.localid = Guid.NewGuid().ToString();
                                        goodsSpecs.Add(tmpinfo);
                                    }

                                    localretail.GoodsSpecs = goodsSpecs;
                                } else if (posSaleGoodsSpec != null && posSaleGoodsSpec.Count > 0)
                                {
                                    foreach (var pitem in posSaleGoodsSpec.FindAll((s) =>
                                    {
                                        return s.saledetailid == positem.id;
                                    }).ToList())
                                    {
                                        var temGoodsSpec = new GoodsSpec();
                                        temGoodsSpec.id = positem.id;
                                        temGoodsSpec.goodsspectype = pitem.goodsspecdescription;
                                        temGoodsSpec.orderkey = 0;
                                        temGoodsSpec.price = pitem.price;
                                        temGoodsSpec.isdeleted = false;
                                        temGoodsSpec.localid = Guid.NewGuid().ToString();
                                        goodsSpecs.Add(temGoodsSpec);
                                    }

                                    localretail.GoodsSpecs = goodsSpecs;
                                }
                            }
                            catch (Exception err)
                            {
                                // A failure while building specs is logged, and the line is still
                                // added, only without specs.
                                _log.Error("口味添加错误", err);
                            }
                            localretails.Add(localretail);
                        }
                    }
                    catch (Exception err)
                    {
                        // An error outside the spec step ends the loop; the print call below still
                        // runs with whatever lines were built so far.
                        _log.Error("重打标签错误", err);
                    }

                    // Only price-tagged lines with a positive quantity are passed as product
                    // lines, while the detail, payment and spec lists go to the printer
                    // unfiltered.
                    posPrint.TablePrint(mPosSale, posSaleDetail, posSalePayments, posSaleGoodsSpec, tradeInfo,
                        localretails.FindAll(p => p.IsPricetag == true && p.Quantity > 0), "厨打单-重打", 0, false, "", false, "");
                }).BeginInvoke(_currentPosSale, null, null);
            }
            else
            {
                // With no row selected, a confirm dialog asks the user to pick a bill first, and
                // nothing is printed.
                string stra = "请先选择账单！";
                FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                frm.SetInit(stra, false, false);
                frm.ShowDialog(this.FindForm());
                frm.Dispose();
                return;
            }

        }


        private void Paging_tbCurrPageNumChanged(object sender, EventArgs e)
        {
            // With nMaxPageNum at 5, entering 7 shows the warning and puts the pager back to the
            // last accepted page held in nCurrPageNum. Entering 3 stores 3 and rebinds the grid
            // with that page of AllPosSales.
            var currPage = newPaging1.CurrPage;
            if (currPage > nMaxPageNum)
            {
                string strT = "当前页号设置已超过当前最大页数：" + nMaxPageNum + "，请重新设置！";
                var frmT = new FrmNewConfirmDialog(true, true, false);
                frmT.SetInit(strT, false, false);
                frmT.ShowDialog(this.FindForm());
                frmT.Dispose();
                newPaging1.CurrPage = nCurrPageNum;
                return;
            }
            nCurrPageNum = currPage;
            SetBindingSource(GetCurrPageData(AllPosSales));
        }

        /// <summary>
        /// 选择日期
        /// </summary>
        private void TimePickClick(object sender, EventArgs e)
        {

            var btnEx = sender as BtnEx;
            // Both button texts and both date fields are saved before the dialog opens, so they
            // can be restored if the chosen range turns out invalid.
            string tBtnStartDantTimeText = newPosBillTopControlView1.starttime.Text;
            string tBtnEndDantTimeText = newPosBillTopControlView1.endtime.Text;
            var tStartTime = _startTime;
            var tEndTime = _endTime;
            // A sender that is not a BtnEx does nothing.
            if (btnEx != null)
            {
                object tBtnTag = btnEx.Tag;
                var frmDatetimePicker = new NewFrmDateTimePicker();
                frmDatetimePicker.PickTime = btnEx.Tag as string;
                // The picker is set up with type 1 for the button named "endtime" and 0 for any
                // other button.
                int type = 0;
                if (btnEx.Name.Equals("endtime"))
                {
                    type = 1;
                }
                frmDatetimePicker.SetInit(type);
                frmDatetimePicker.SetVisible(false);
                if (frmDatetimePicker.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // The pick is applied only when the picker's From is null. The button Tag
                    // keeps the raw pick, its text shows the pick as yyyy-MM-dd, and the button
                    // name decides which date field is set.
                    if (frmDatetimePicker.From == null)
                    {
                        btnEx.Tag = frmDatetimePicker.PickTime;
                        btnEx.Text = Convert.ToDateTime(frmDatetimePicker.PickTime).ToString("yyyy-MM-dd");

                        if (btnEx.Name.Equals("starttime"))
                            _startTime = Convert.ToDateTime(frmDatetimePicker.PickTime);
                        else if (btnEx.Name.Equals("endtime"))
                            _endTime = Convert.ToDateTime(frmDatetimePicker.PickTime);
                    }
                    // The new date has already been stored in _startTime or _endTime at this
                    // point; the button texts, the button Tag and the fields are rolled back.
                    if (_startTime > _endTime)
                    {
                        string strT = "选择的开始日期不能大于结束日期！";
                        var frmT = new FrmNewConfirmDialog(true, true, false);
                        frmT.SetInit(strT, false, false);
                        frmT.ShowDialog(this.FindForm());
                        frmT.Dispose();
                        newPosBillTopControlView1.starttime.Text = tBtnStartDantTimeText;
                        newPosBillTopControlView1.endtime.Text = tBtnEndDantTimeText;
                        btnEx.Tag = tBtnTag;
                        _startTime = tStartTime;
                        _endTime = tEndTime;
                        return;
                    }
                }
            }
        }

        private void ClearPanel()
        {
            // Clears the detail grid and the info panel together, so the two never show different
            // sales.
            metroGrid2.Rows.Clear();
            ClearFlpInfoPanel();
        }

        private void CreatePanel(string title, string content, bool isBoldTitlePanel = false,
            string linkContent = null, Action<object, EventArgs> linkClicked = null)
        {
            // Each control name ends with a new GUID in "N" format (32 hex digits), so repeated
            // calls never produce clashing names.
            var itemPanel = new Panel()
            {
                Name = "pnlTitle" + Guid.NewGuid().ToString("N"),
                Location = new System.Drawing.Point(13, 13)
            };
            var titleLabel = new LabelEx()
            {
                AutoSize = true,
                Name = "lblTitle" + Guid.NewGuid().ToString("N"),
                Text = title,
                TextAlign = ContentAlignment.MiddleLeft,
                IsThemeTxt = true,
                LabelType = LabelType.Label_2,
                ThemeColor = ThemeColorEnum.Default
            };
            var contentLabel = new LabelEx()
            {
                AutoSize = title == "原单号",
                Name = "contentLabel" + Guid.NewGuid().ToString("N"),
                Text = content,
                TextAlign = ContentAlignment.MiddleRight,
                IsThemeTxt = true,
                LabelType = LabelType.Label_2,
                ThemeColor = ThemeColorEnum.Default
            };

            var linkLabel = new LabelEx()
            {
                AutoSize = false,
                Name = "linkLabel" + Guid.NewGuid().ToString("N"),
                Text = linkContent ?? "",
                TextAlign = ContentAlignment.MiddleRight,
                IsThemeTxt = true,
                LabelType = LabelType.Label_2,
                ThemeColor = ThemeColorEnum.Default
            };
            // The click handler is attached even when no callback is given, in which case a click
            // does nothing.
            linkLabel.Click += (sender, e) =>
            {
                if (linkClicked != null)
                {
                    linkClicked(sender, e);
                }
            };
            // Title and content use the theme's input text colour only under a non-default theme
            // other than BlackTheme.
            if (!themeInfo.IsDefaultTheme && themeInfo.ThemeColor != "BlackTheme")
            {
                titleLabel.ForeColor = themeInfo.TxtTheme.ForeColorInput;
                contentLabel.ForeColor = themeInfo.TxtTheme.ForeColorInput;
            }

            // Link text "支付失败" is drawn red; any other link text, including an empty one, is blue.
            if (linkLabel.Text != "支付失败")
            {
                linkLabel.ForeColor = Color.FromArgb(36, 116, 255);
            }
            else
            {
                linkLabel.ForeColor = Color.Red;
            }
            // On bold rows the content starts at x 110 for the original-number row and at 130
            // otherwise. The link follows right after the content, e.g. at 130 + 155 = 285, and
            // the row is a fixed 400 by 26.
            if (isBoldTitlePanel)
            { //粗体
                titleLabel.Location = new Point(10, 0);
                titleLabel.Size = new System.Drawing.Size(69, 26);
                titleLabel.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));

                contentLabel.Location = title == "原单号" ? new Point(110, 0) : new Point(130, 0);
                contentLabel.Size = new System.Drawing.Size(155, 26);
                contentLabel.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));

                linkLabel.Location = new Point(contentLabel.Location.X + contentLabel.Width, 0);
                linkLabel.Size = new System.Drawing.Size(80, 26);
                linkLabel.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));

                itemPanel.Size = new Size(400, 26);
            }
            else
            {
                // On normal rows the content sits at x 145 and is 175 wide, and the link starts at
                // 145 + 175 + 30 = 350. The row is as wide as flpInfoPanel and 21 high.
                titleLabel.Location = new Point(30, 0);
                titleLabel.Size = new System.Drawing.Size(38, 21);
                titleLabel.Font = new System.Drawing.Font("微软雅黑", 12F, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(134)));

                contentLabel.Location = new Point(145, 0);
                contentLabel.Size = new System.Drawing.Size(175, 21);
                contentLabel.Font = new System.Drawing.Font("微软雅黑", 12F, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(134)));

                linkLabel.Location = new Point(contentLabel.Location.X + contentLabel.Width + 30, 0);
                linkLabel.Size = new System.Drawing.Size(80, 21);
                linkLabel.Font = new System.Drawing.Font("微软雅黑", 12F, FontStyle.Regular,GraphicsUnit.Point, ((byte)(134)));

                itemPanel.Size = new Size(flpInfoPanel.Width, 21);
            }

            itemPanel.Controls.Add(titleLabel);
            itemPanel.Controls.Add(contentLabel);
            itemPanel.Controls.Add(linkLabel);
            // Rows are appended to flpInfoPanel in the order CreatePanel is called.
            flpInfoPanel.Controls.Add(itemPanel);
        }

        private void flpInfoPanel_Layout(object sender, LayoutEventArgs e)
        {
            // Every layout pass of the info panel reruns the splitter adjustment.
            FlowPanelChanged(sender);
        }

        private void FlowPanelChanged(object sender)
        {
            var flowLayoutPanel = sender as FlowLayoutPanel;
            if (flowLayoutPanel != null)
            {
                var splitcontainer = flowLayoutPanel.Parent as SplitContainer;
                if (splitcontainer != null)
                {
                    // Sets the splitter so the area below it is exactly as tall as the flow panel:
                    // a container height of 600 and a panel height of 220 give a splitter distance
                    // of 380. Nothing happens if the sender is not a FlowLayoutPanel or its parent
                    // is not a SplitContainer.
                    splitcontainer.SplitterDistance = splitcontainer.Height - flowLayoutPanel.Height;
                }
            }
        }

        /// <summary>
        /// 字符串有内容时为 true
        /// </summary>
        private static bool CheckNull(string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        private void DetailedInformation2Grid()
        {
            // With no selected sale nothing changes, not even the clearing of the grid and panel.
            if (_currentPosSale != null)
            {
                try
                {
                    // Package headers are rows with a non-zero packageid and no parentpackagid;
                    // their children are the rows whose parentpackagid equals the header's
                    // packageid.
                    List<PosSaleDetail> posSaleDetails = _posReportBc.GetPosSaleDetails(_currentPosSale.id);

                    //获取套餐子菜，每小项应该增加的数量
                    foreach (PosSaleDetail pack in posSaleDetails.FindAll(p => p.packageid != null && p.packageid != 0 && p.parentpackagid == null))
                    {
                        // Each child is shown at zero amounts and not as a package, with its
                        // quantity scaled by the header's: a header quantity of 2 and a child
                        // quantity of 3 shows the child as 6.
                        foreach (PosSaleDetail item in posSaleDetails.FindAll(p => p.parentpackagid == pack.packageid))
                        {
                            item.datailname = item.datailname;
                            item.salepriceactual = 0;
                            item.totalamount = 0;
                            item.receivedamount = 0;
                            item.ispackage = false;
                            item.primeSaleprice = 0;
                            item.quantity = item.quantity * pack.quantity;
                        }
                    }

                    // Clearing comes only after loading, so an exception while loading leaves the
                    // previous sale on screen; the empty catch below ends the fill at whatever was
                    // already added.
                    ClearPanel();
                    metroGrid2.SuspendLayout();
                    if (posSaleDetails.Count > 0)
                    {
                        var posSaleGoodsSpec = _posReportBc.GetPosSaleGoodsSpec(posSaleDetails);
                        posSaleDetails.ForEach((item) =>
                        {
                            // The last column shows the absolute total when extractPrice is above
                            // zero, so -12.50 shows as 12.50; otherwise the stored total keeps its
                            // sign.
                            metroGrid2.Rows.Add(new object[] {
                                item.datailname,
                                item.saleprice,
                                item.salepriceactual,
                                item.quantity,
                                item.extractPrice > 0 ? Math.Abs(item.totalamount) : item.totalamount
                            });
                        });
                        metroGrid2.ResumeLayout();
                    }

                    var posSalePayments = _posReportBc.GetPosSalePayment(_currentPosSale.id);

                    // The info panel is filled only when the sale has at least one payment row.
                    if (posSalePayments.Count > 0)
                    {
                        if (_currentPosSale.isrefund)
                        {
                            CreatePanel("原单号", _currentPosSale.OriginalRefundNumber, true);
                        }

                        // val multiplies every shown amount; at 1 the stored amounts are shown
                        // unchanged.
                        decimal val = 1;
                        decimal zongxiaoshoue = 0;
                        // Sales total = total + truncation + discount + gift. For a refund the
                        // discount is added as its absolute value: total 88, truncation 2,
                        // discount -10 and gift 0 give 100.00, where a normal sale with the same
                        // values gives 80.00.
                        if (_currentPosSale.isrefund)
                        {
                            zongxiaoshoue = (_currentPosSale.totalamount +
                                          _currentPosSale.truncamount + Math.Abs(_currentPosSale.discountamount) + _currentPosSale.giveamount) * val;
                        }
                        else
                        {
                            zongxiaoshoue = (_currentPosSale.totalamount +
                                          _currentPosSale.truncamount + _currentPosSale.discountamount + _currentPosSale.giveamount) * val;
                        }


                        // A null vipid counts as -1, so only a positive member id adds the member
                        // rows.
                        if (_currentPosSale.vipid.GetValueOrDefault(-1) > 0)
                        {
                            CreatePanel("会员信息", "", true);
                            // Shows the card number or, when it is empty, the phone passed through
                            // PosFuncPub.GetVipEncryptPhone.
                            CreatePanel("卡号", String.IsNullOrEmpty(_currentPosSale.vipCardNo) ? PosFuncPub.GetVipEncryptPhone(_currentPosSale.vipPhone) : _currentPosSale.vipCardNo);
                            CreatePanel("名字", _currentPosSale.vipname);
                        }

                        CreatePanel("销售额", zongxiaoshoue.ToString("0.00"), true);
                        CreatePanel("折扣", (_currentPosSale.discountamount * val).ToString("0.00"));
                        CreatePanel("赠送", (_currentPosSale.giveamount * val).ToString("0.00"));
                        CreatePanel("抹零", (_currentPosSale.truncamount * val).ToString("0.00"));
                        // The received amount is the sum of all payment amounts, computed
                        // separately from the sales total above.
                        CreatePanel("实收额", posSalePayments.Sum(p => p.amount).ToString("0.00"), true);
                        if (posSalePayments.Count > 0)
                        {
                            posSalePayments.ForEach(p =>
                            {
                                // For each payment, textStr becomes the row title and content
                                // becomes the row's link text.
                                string textStr = "";
                                string content = "";
                                // For sale category "3", a non-empty TuiJianRen goes first into
                                // the link text, followed by "|".
                                if (_currentPosSale.SaleCategory == "3")
                                {
                                    if (CheckNull(_currentPosSale.TuiJianRen))
                                    {
                                        content += _currentPosSale.TuiJianRen + "|";
                                    }
                                }
                                // The payment code picks the title; a code matching none of the
                                // branches leaves the title empty.
                                if (p.paymentcode == TradePayment.SALEDETAIL_SalePaymentType_CashPayment)
                                {
                                    textStr = "现金";
                                }
                                else if (p.paymentcode == TradePayment.SALEDETAIL_SalePaymentType_WechatPayment)
                                {
                                    textStr = "微信";
                                }
                                else if (p.paymentcode == TradePayment.SALEDETAIL_SalePaymentType_ALiPayment)
                                {
                                    textStr = "支付宝";

                                } 
                                else if (p.paymentcode == TradePayment.SALEDETAIL_SalePaymentType_MemberPayment)
                                {
                                    textStr = "会员";
                                    // For member payments, the paying card number is appended to
                                    // the link text with "|" when it is non-empty.
                                    var xfkzfInfo = new XfkZhifu { skCardNo = p.payVipCardNo };
                                    if (xfkzfInfo != null)
                                    {
                                        if (CheckNull(xfkzfInfo.skCardNo))
                                        {
                                            content += xfkzfInfo.skCardNo + "|";
                                        }

                                    }
                                }
                                else if (p.paymentcode == TradePayment.SALEDETAIL_SalePaymentType_BankPayment)
                                {
                                    textStr = "银行刷卡";
                                }
                                else if (p.paymentcode == TradePayment.SALEDETAIL_SalePaymentType_XianJinQuan)
                                {
                                    textStr = "现金券";
                                }
                                else if (p.paymentcode == TradePayment.SALEDETAIL_SalePaymentType_MiddlePay)
                                {
                                    textStr = "其它";
                                }
                                // A zero-amount payment gets "(找零)" appended to its title.
                                if (p.amount==0)
                                {
                                    textStr += "(找零)";
                                }
                                CreatePanel(textStr, p.amount.ToString("0.00"), false, content);
                            });
                            // An empty row closes the payment list.
                            CreatePanel("", "");
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void SaveBill(PosSale posSale, int refundType)
        {
            //大订单退款——需要更新PosSaleDetail里的数据
            List<PosSaleDetail> _posSaleDetails = _posReportBc.GetPosSaleDetails(posSale.id);
            // refundsRecord collects the reloaded detail rows that received a refund entry.
            var refundsRecord = new List<PosSaleDetail>();

            foreach (Refunds refunds1 in _mRefunds)
            {
                // Price text that cannot be parsed counts as 0, and an entry with neither amount
                // nor quantity above zero is skipped.
                if (!decimal.TryParse(refunds1.txtPrice.Text, out var result))
                {
                    result = 0;
                }

                var num = refunds1.ucQuantity.InputValue;
                var detail = refunds1.Tag as PosSaleDetail;
                if ((result > 0 || num > 0) && detail != null)
                {
                    // The control's detail is replaced by the freshly loaded row with the same id
                    // and localid, so the edits land in the list passed to InsertPosSale; an entry
                    // with no match is ignored.
                    detail = _posSaleDetails.FirstOrDefault(item => item.id == detail.id && item.localid == detail.localid);
                    if (detail != null)
                    {
                        refundsRecord.Add(detail);//存储退款详单。
                        detail.totalamount = result;
                        // The unit price is the refunded amount per unit, rounded to 2 places away
                        // from zero: 10.00 over 3 gives 3.33. With quantity 0 the whole amount
                        // becomes the unit price.
                        if (num != 0)
                        {
                            detail.saleprice = Math.Round(result / num, 2, MidpointRounding.AwayFromZero); //退货后商品单价改成实际价格
                        }
                        else
                        {
                            detail.saleprice = result;
                        }
                        // Every price field follows the new unit price and every discount field is
                        // zeroed, so the saved row's amounts reflect the refund alone.
                        detail.salepriceactual = detail.saleprice;
                        detail.flavorprice = 0;
                        // QuantityReturned grows by the refunded quantity, while quantity itself
                        // is replaced by it.
                        detail.QuantityReturned += num; //退货数量
                        detail.receivedamount = detail.totalamount; //实际收款
                        detail.VipDscPrice = 0;
                        detail.zhengdanyouhui = 0;
                        detail.zhengdanzhekou = 0;
                        detail.primeSaleprice = detail.saleprice;
                        detail.Printpriceactual = detail.saleprice; //实际价格
                        detail.quantity = num;
                        detail.AmountReturned = result;
                        detail.discountamount = 0;
                    }
                }
            }
            //套餐退款时一并带上其子项
            _posSaleDetails = _posSaleDetails.FindAll(detail => (detail.goodsid > 0L && detail.packageid > 0L) ? refundsRecord.Any(p => p.ispackage.GetValueOrDefault() == true && p.packageid == detail.parentpackagid && p.DetailLocalCode == detail.DetailLocalCode) : refundsRecord.Any(item => item.id == detail.id && item.localid == detail.localid)).ToList();


            // By this point the detail list holds only refunded rows, plus package children whose
            // parentpackagid matches a refunded package row's packageid with the same
            // DetailLocalCode. With refundType 0, each original payment is copied with amount 0
            // and added to mnewlistSalePayment.
            if (refundType == 0)
            {
                foreach (PosSalePayment item in _mlistPosSalePayment)
                {
                    PosSalePayment posSalePayment = item.DeepCopy();
                    posSalePayment.amount = 0m;
                    mnewlistSalePayment.Add(posSalePayment);
                }
            }
            else
            {
            }

            // The sale is written from _currentPosSale with the collected payments, _TotalRefund
            // and the filtered details; ShowResult runs only when InsertPosSale returns true.
            if (_posReportBc.InsertPosSale(_currentPosSale, mnewlistSalePayment, false, true, _TotalRefund, _posSaleDetails, false, null))
            {
                ShowResult();
            }
        }


        private void metroGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab moves focus out of the sale grid: to the detail grid if it can take focus, else
            // to the refund quantity when pnldetail is visible, else to payment when ctbRefundplan
            // is visible. Tab is always consumed.
            if (e.KeyCode == Keys.Tab)
            {
                if (metroGrid2.CanFocus)
                {
                    metroGrid2.Focus();
                }
                else if (pnldetail.Visible)
                {
                    SetUCQuantityFocus();
                }
                else if (ctbRefundplan.Visible)
                {
                    SetPaymentFocus();
                }
                e.Handled = true;
                return;
            }

            // Left and Right act like Up and Down, and the key press is suppressed so the grid's
            // own handling does not also move the row.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                metroGrid1MoveUp();
            }

            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                metroGrid1MoveDown();
            }
            else
            {
                // Every other key goes to TextKeyDown.
                TextKeyDown(sender, e);
            }
        }

        private void metroGrid1MoveUp()
        {
            // With no current cell there is nothing to move from.
            if (metroGrid1.CurrentCell == null)
            {
                return;
            }
            int CurCount = metroGrid1.CurrentCell.RowIndex;
            if (CurCount > 0)
            {

                // keyMoveRowIndex holds the target row, and inKeyMove is raised only while
                // CurrentCell changes; the finally block lowers it even if the assignment throws.
                keyMoveRowIndex = CurCount - 1;
                inKeyMove = true;
                try
                {
                    metroGrid1.CurrentCell = metroGrid1.Rows[keyMoveRowIndex].Cells[0];
                }
                finally
                {
                    inKeyMove = false;
                }
            }
            else
            {
                // On the top row the pager steps back a page only when the current page is above
                // 1, and the cursor then goes to the last row, counted after the page change. On
                // page 1 nothing happens.
                if (newPaging1.CurrPage - 1 > 0)
                {
                    newPaging1.CurrPage -= 1;
                    keyMoveRowIndex = this.metroGrid1.Rows.Count - 1;
                    inKeyMove = true;
                    try
                    {
                        metroGrid1.CurrentCell = metroGrid1.Rows[keyMoveRowIndex].Cells[0];
                    }
                    finally
                    {
                        inKeyMove = false;
                    }
                }
            }
        }
    }
}
