/*
 * Builds an on-screen daily settlement report for one chosen day and prints the same figures as a
 * receipt. SetDataSource gets a start and end time from the date text on the starttime button. It
 * loads local sales, sale lines, payments and member top-up history through MainChooseBC, then
 * adds takeout figures from a web API response. Each figure is emitted twice: as a row panel
 * through CreatePanel and as a DailySettlement entry in dailySettlements. LoadTotalPaymentData
 * turns payment records into one row per payment method. Printing sends dailySettlements and the
 * range of the last SetDataSource run to the printer controller, and picking a date rewrites the
 * button text and rebuilds the report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosReport.ReportView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.PosReport;
using belbebex.wpos.App.Properties;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class NewFrmDailySettlement : BaseForm
    {
        /// <summary>
        /// Logger written only by the print handler.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmReportData));
        public Action SuccessAction;
        /// <summary>
        /// Print source rebuilt by SetDataSource. The field gets a fresh list on each run, so a
        /// reference taken earlier keeps the old rows. It mirrors the on-screen rows except the
        /// column header row, and child rows carry three leading spaces instead of the on-screen
        /// indent.
        /// </summary>
        public List<DailySettlement> dailySettlements = new List<DailySettlement>();
        /// <summary>
        /// Range of the report last built: SetDataSource sets both fields, the date picker handler
        /// sets _startTime, and printing reads both.
        /// </summary>
        DateTime _startTime;
        DateTime _endTime;
        public NewFrmDailySettlement()
        {
            InitializeComponent();
            // The property is static, so it applies to every control in the process: touching a
            // control from a thread other than its creator raises InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = true;
            this.ShowInTaskbar = false;
            this.posTopView1.btnReturn.Click += ReturnClick;
            this.posTopView1.btnReturn.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版报表返回;
            this.posTopView1.btnReturn.BackgroundImageUp = global::belbebex.wpos.App.Properties.Resources.新版报表返回;
            this.posTopView1.btnReturn.BackgroundImageDown = global::belbebex.wpos.App.Properties.Resources.新版报表返回;
            this.posTopView1.toptitle.Text = "日结报表";
            this.posTopView1.HiddenControl();
            this.posTopView1.btnMinimize.Visible = false;
            // Only the date text is set here; no rows appear until SetDataSource runs, and that
            // method reads this text back to find the day.
            this.starttime.Text = string.Format("{0:yyyy-MM-dd}", DateTime.Now);
            btnPrint.BtnClick += btnPrint_BtnClick;
        }

        /// <summary>
        /// 返回按钮单击事件
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void ReturnClick(object sender, EventArgs e)
        {
            CancelAction();
        }
        /// <summary>
        /// 返回事件
        /// </summary>
        private void CancelAction()
        {
            Hide();
            if (Modal)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }
        /// <summary>
        /// 数据源
        /// </summary>
        public void SetDataSource()
        {
            // Old rows are disposed first, so repeated calls replace the rows instead of stacking
            // them.
            ClearFlpInfoPanel();

            List<PosSale> posSales = new List<PosSale>();
            List<PosSaleDetail> posSaleDetails = new List<PosSaleDetail>();
            List<PosSalePayment> posSalePayments = new List<PosSalePayment>();
            List<PosSalePayment> tuikuanposSalePayments = new List<PosSalePayment>();
            List<VipTradeHistory> vipchongzhiHistoryList = new List<VipTradeHistory>();
            List<VipTradeHistory> vipchongzhiuncalHistoryList = new List<VipTradeHistory>();
            MainChooseBC mainChooseBc = new MainChooseBC();
            dailySettlements = new List<DailySettlement>();
            // The button text is parsed, and a date-only text parses to midnight of that day; text
            // that isn't a date falls back to today at midnight.
            if (!DateTime.TryParse(starttime.Text, out _startTime))
            {
                _startTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
            }

            // For today the range ends at the current second, so the figures cover the day so far;
            // any other day ends at 23:59:59 of that day, so a range covers at most one calendar
            // day.
            if (_startTime.ToString("yyyy-MM-dd") == DateTime.Now.ToString("yyyy-MM-dd"))
            {
                _endTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else
            {
                _endTime = Convert.ToDateTime(_startTime.ToString("yyyy-MM-dd") + " 23:59:59");
            }

            // Fills the six lists by ref for the range; every later figure comes from these lists
            // except the takeout figures.
            mainChooseBc.PosDailySettlement(_startTime, _endTime, ref posSales, ref posSaleDetails, ref posSalePayments,ref tuikuanposSalePayments,ref vipchongzhiHistoryList,ref vipchongzhiuncalHistoryList);

            // Only lines with no parent package id are kept, so lines nested under a package line
            // enter no total, count or promotion sum below.
            posSaleDetails = posSaleDetails.FindAll(x => x.parentpackagid == null || x.parentpackagid == 0);
            // Refund lines are made negative in quantity, received amount and total amount, and
            // later sums rely on this sign: a refund line totalling 30 becomes -30.
            posSaleDetails.ForEach(x =>
            {
                x.quantity = x.quantity * (x.isrefund == true ? -1 : 1);
                x.receivedamount = x.receivedamount.GetValueOrDefault() * (x.isrefund == true ? -1 : 1);
                x.totalamount = x.totalamount * (x.isrefund == true ? -1 : 1);
            });

            // Column header row, shown on screen only.
            CreatePanel("", "单数", "金额");
            //销售额
            IEnumerable<PosSaleDetail> zzzqqq = posSaleDetails.GroupBy(detail => detail.saleid).Where(g =>
                                                                                                      g.Any(
                                                                                                            gi =>
                                                                                                            gi.isrefund != true)).SelectMany(g => g).Where(pac => pac.isrefund != true);
            // zzzqqq keeps sale ids with at least one non-refund line, then keeps only those
            // non-refund lines; a sale id holding both kinds adds just its non-refund lines. Lines
            // of 30 and 20 in one sale show 50.00元. The query is lazy and is re-run at each later
            // use.
            CreatePanel("销售额", "", zzzqqq.Sum(item => item.totalamount).ToString("F2") + "元");
            //营业实收额
            IEnumerable<PosSaleDetail> whatisthespecialdiscount = posSaleDetails.GroupBy(detail => detail.saleid).Where(
                                                                                                    g =>
                                                                                                    g.All(gi => gi.isrefund == true)).SelectMany(g => g);
            // whatisthespecialdiscount holds sale ids whose every line is a refund. The result is
            // the received amount of sales minus the absolute received amount of those refunds:
            // sales received 50 and a refund line of -10 give 40.00元. Refund lines of a sale id
            // that also has sale lines count in neither part.
            decimal decTemp = zzzqqq.Sum(item => (decimal)item.receivedamount)
                              -
                              whatisthespecialdiscount.Where(p => (bool) p.isrefund)
                                                     .Sum(item => Math.Abs((decimal) item.receivedamount));
            string incomemoney = (decTemp).ToString("F2" )+ "元";
            CreatePanel("营业实收额", "", incomemoney);
           
            //得到会员盈销额  会员充值本金、会员赠送金额
            var vipChongZhiBenJin = vipchongzhiHistoryList.Sum(x => x.payamount.GetValueOrDefault()); //会员盈销额
            var vipZengSongJinE = vipchongzhiHistoryList.Sum(x => x.giftamount.GetValueOrDefault()); //会员赠送金额

            // Reversal sums are negated for display: a reversed principal of 100 shows as
            // -100.00元.
            var vipChongZhiBenJinUncal = -vipchongzhiuncalHistoryList.Sum(vip => vip.payamount ?? decimal.Zero); //冲正会员盈销额
            var vipZengSongJinEUncal = -vipchongzhiuncalHistoryList.Sum(vip => vip.giftamount ?? decimal.Zero);//冲正会员赠送金额



            CreatePanel("会员充值本金", "", vipChongZhiBenJin.ToString("F2") + "元");
            CreatePanel("会员赠送金额", "", vipZengSongJinE.ToString("F2") + "元");
            CreatePanel("冲正会员充值本金", "", vipChongZhiBenJinUncal.ToString("F2") + "元");
            CreatePanel("冲正会员赠送金额", "", vipZengSongJinEUncal.ToString("F2") + "元");
            
            dailySettlements.Add(new DailySettlement { name = "销售额", quantity = "", total = zzzqqq.Sum(item => item.totalamount).ToString("F2") + "元" });
            dailySettlements.Add(new DailySettlement { name = "营业实收额", quantity = "", total = incomemoney });
            
            dailySettlements.Add(new DailySettlement { name = "会员充值本金", quantity = "", total = vipChongZhiBenJin.ToString("F2") + "元" });
            dailySettlements.Add(new DailySettlement { name = "会员赠送金额", quantity = "", total = vipZengSongJinE.ToString("F2") + "元" });
            dailySettlements.Add(new DailySettlement { name = "冲正会员充值本金", quantity = "", total = vipChongZhiBenJinUncal.ToString("F2") + "元" });
            dailySettlements.Add(new DailySettlement { name = "冲正会员赠送金额", quantity = "", total = vipZengSongJinEUncal.ToString("F2") + "元" });


            //订单数量
            int billCount = 0;
            //订单金额
            decimal billMoney = 0;
            decimal cloudReceivedAmount = 0;
            string cloudOrderTotal = "";
            JArray takeoutIdentList = new JArray();
            //请求接口获取营销额
            JObject orderAmountResult = JsonUtil.JsonToJObject(PosApi.DownloadownOrderAmount(_startTime, _endTime));

            // A JSON boolean true converts to the string "True", so a boolean flag and that
            // literal string both pass. Without success the takeout list stays empty and only
            // store orders are counted.
            if ("True" == (string)orderAmountResult["isSuccess"])
            {
                JObject headerTotal = (JObject)orderAmountResult["data"]["footer"];
                cloudReceivedAmount = (decimal)headerTotal["receivedAmount"];
                cloudOrderTotal = (int)headerTotal["total"] + "";
                takeoutIdentList = (JArray)headerTotal["takeOutIdentList"];
            }
            // Store orders count once per distinct sale id among the non-refund lines.
            billCount += zzzqqq.Select(item => item.saleid).Distinct().Count();
            billMoney += zzzqqq.Sum(item => item.totalamount);

            // Each takeout entry adds its total and its income, and a value that doesn't parse
            // adds 0. For example, 12 store orders worth 600, plus platforms with 3 orders worth
            // 90 and 5 orders worth 150, give 20单 and 840.00元.
            if (takeoutIdentList != null)
            {
                //第三方外卖数量
                billCount += takeoutIdentList.Sum(i => int.TryParse(i["total"].ToString(), out int outint) ? outint : 0);
                //第三方外卖金额                                                     
                billMoney += takeoutIdentList.Sum(i => decimal.TryParse(i["income"].ToString(), out decimal outdecimal) ? outdecimal : decimal.Zero);
            }
            CreatePanel("单据合计", billCount.ToString() + "单", billMoney.ToString("F2") + "元");
            // Child row for store orders alone, with the same count and amount that zzzqqq
            // contributed to 单据合计.
            CreatePanel("门店单数", zzzqqq.Select(item => item.saleid).Distinct().Count().ToString() + "单",
                        zzzqqq.Sum(item => item.totalamount).ToString("F2") + "元", true);
            
            dailySettlements.Add(new DailySettlement { name = "单据合计", quantity = billCount.ToString() + "单", total = billMoney.ToString("F2") + "元" });
            dailySettlements.Add(new DailySettlement { name = "   门店单数", quantity = zzzqqq.Select(item => item.saleid).Distinct().Count().ToString() + "单", total = zzzqqq.Sum(item => item.totalamount).ToString("F2") + "元" });
            if (takeoutIdentList != null)
            {
                foreach (var PosWmPlatform in takeoutIdentList)
                {
                    string orderTotal = PosWmPlatform["total"].ToString();
                    string income = PosWmPlatform["income"].ToString();
                    string rastrTem = PosWmPlatform["totalAmount"].ToString();
                    string postrname = PosWmPlatform["takeOutName"].ToString();
                    string possaleid = PosWmPlatform["takeOutIdent"].ToString();

                    // A platform row appears only when its total is non-empty and not zero. Income
                    // is shown as the raw string from the response, not formatted to two decimals.
                    if (!string.IsNullOrEmpty(orderTotal) && Convert.ToDecimal(orderTotal) != decimal.Zero)
                    {
                         CreatePanel(postrname + "订单单数", orderTotal.ToString() + "单", income + "元", true);
                        dailySettlements.Add(new DailySettlement { name = "   " + postrname + "订单单数", quantity = orderTotal.ToString() + "单", total = income + "元" });
                    }
                }
            }
           
            // The printed entry is a heading with empty figures; the screen heading adds a note
            // that third-party takeout is excluded.
            dailySettlements.Add(new DailySettlement { name = "支付合计", quantity = "", total = "" });
            CreatePanel("支付合计（不包含第三方外卖）", "", "", false);

            #region 支付合计
            List<PosPrintPayment> posList = new List<PosPrintPayment>();
            List<PosPrintPayment> tuikuanposList = new List<PosPrintPayment>();
            // Only posList becomes rows here; the refund list is filled by the same call but not
            // shown.
            LoadTotalPaymentData(posSalePayments,tuikuanposSalePayments , ref posList, ref tuikuanposList);
            foreach (PosPrintPayment payment in posList)
            {
                CreatePanel(payment.Paymentname, payment.Count.ToString() + "单", payment.Value.ToString("F2") + "元",
                            true);
                dailySettlements.Add(new DailySettlement
                {
                    name = payment.Paymentname,
                    quantity = payment.Count.ToString() + "单",
                    total = payment.Value.ToString("F2") + "元"
                });
            }
            #endregion
            
            #region 处理促销优惠数据
            //促销优惠=（原价-实际价格）*数量
            var promotionList = posSaleDetails.Where(g => g.promotionid > 0).ToList();

            // Each promoted line rounds its saving to cents, away from zero, before the sum.
            // Original 12.50, actual 10.00 and quantity 3 give 7.50; a refund line of quantity -1
            // at the same prices gives -2.50 and reduces the total.
            decimal totalPromtionAmount = promotionList.Sum(p => (decimal)Math.Round((p.primeSaleprice - p.salepriceactual) * p.quantity, 2, MidpointRounding.AwayFromZero));
            // The count is distinct sale ids among promoted lines, refund lines included.
            CreatePanel("促销优惠", promotionList.Select(item => item.saleid).Distinct().Count().ToString() + "单", totalPromtionAmount.ToString("F2") + "元", false);
            dailySettlements.Add(new DailySettlement { name = "促销优惠", quantity = promotionList.Select(item => item.saleid).Distinct().Count().ToString() + "单", total = totalPromtionAmount.ToString("F2") + "元" });
            #endregion

            #region 处理退款退货数据
            //退款退货

            var refundDetails = posSaleDetails.GroupBy(detail => detail.saleid).Where(g => g.All(gi => gi.isrefund == true)).SelectMany(g => g);
            // Uses the same all-refund grouping as the received-amount step, and the negated
            // totals are flipped back: a refund total of -30 shows as 30.00元.
            CreatePanel("退款退货", refundDetails.Select(item => item.saleid).Distinct().Count().ToString() + "单",
                        refundDetails.Where(p => (bool)p.isrefund).Sum(item => item.totalamount * -1).ToString("F2") + "元");
            dailySettlements.Add(new DailySettlement { name = "退款退货", quantity = refundDetails.Select(item => item.saleid).Distinct().Count().ToString() + "单", total = refundDetails.Where(p => (bool)p.isrefund).Sum(item => item.totalamount * -1).ToString("F2") + "元" });
            #endregion
        }

        /// <summary>
        /// Both ref lists are replaced, not appended to. Refund payments and sale payments go
        /// through the same steps: resolve each method's code and name, make one row per method,
        /// then add a 长款 row for balance records. The two sections differ in the detail of their
        /// filters.
        /// </summary>
        public void LoadTotalPaymentData(List<PosSalePayment> posSalePayments, List<PosSalePayment> 
                                          tuikuanposSalePayments, ref List<PosPrintPayment> posList, 
            ref List<PosPrintPayment> tuikuanposList)
        {
            posList = new List<PosPrintPayment>();
            tuikuanposList = new List<PosPrintPayment>();

            #region 退款
            // Each refund payment is left-joined to the non-deleted configured payment methods by
            // id. A match supplies the code and name; otherwise the payment record's own code and
            // name are used. Distinct compares id, code and name together, so each combination
            // gives one candidate row.
            var qbcCompareList2 = (from payment in tuikuanposSalePayments
                                   join b in CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(x => x.isdeleted == false) on payment.pospaymentid equals b.id
                                 into ab
                                   from PayInfoList in ab.DefaultIfEmpty()
                                   select new { payment, PayInfoList })
                                  .Select(a => new
                                  {
                                      pospaymentid = a.payment.pospaymentid,
                                      paymentcode = a.PayInfoList == null ? a.payment.paymentcode : a.PayInfoList.paymentcode,
                                      pospaymentname = a.PayInfoList == null ? a.payment.pospaymentname : a.PayInfoList.paymentname
                                  }).Distinct();

            // With no refund payments no rows are added, and the 长款 row is not added either.
            if (qbcCompareList2.Any())
            {
                foreach (var pc in qbcCompareList2)
                {
                    // Code "0" gets no row of its own; within the CSH row its positive amounts are
                    // added to the cash amount.
                    if (pc.paymentcode.Equals("0"))
                    {
                        continue;
                    }
                    if (pc.paymentcode.Equals("CSH"))
                    {
                        PosPrintPayment pay = new PosPrintPayment
                        {
                            Id = pc.pospaymentid,
                            Paymentname = pc.pospaymentname
                        };
                        // Cash counts every CSH record, balance ones included, but sums only the
                        // positive amounts of CSH and code "0" records. Records of CSH 50 and code
                        // "0" 5 give Count 1 and 55.
                        pay.Count = tuikuanposSalePayments.Count(p => p.paymentcode == pc.paymentcode);
                        pay.Denomination = tuikuanposSalePayments
                                           .FindAll(p => (p.paymentcode == pc.paymentcode || p.paymentcode == "0") && p.amount > 0).Sum(p => p.amount);
                        pay.Value = pay.Denomination;
                        tuikuanposList.Add(pay);
                    }
                    else if (pc.paymentcode.Contains("ZDY"))
                    {
                        //自定义支付方式，全部加起来
                        PosPrintPayment pay = new PosPrintPayment
                        {
                            Id = pc.pospaymentid,
                            Paymentname = pc.pospaymentname
                        };
                        // The refund ZDY branch matches with Contains, so any code holding ZDY is
                        // grouped by payment id rather than by code. Balance records and
                        // non-positive amounts are left out.
                        pay.Count = tuikuanposSalePayments.Count(p => p.pospaymentid == pc.pospaymentid && p.isbalance != true);
                        pay.Denomination = tuikuanposSalePayments
                                           .FindAll(p => p.pospaymentid == pc.pospaymentid && p.isbalance != true && p.amount > 0)
                                           .Sum(p => p.amount);
                        pay.Value = pay.Denomination;
                        tuikuanposList.Add(pay);
                    }
                    else
                    {
                        //其他的支付方式
                        PosPrintPayment pay = new PosPrintPayment();
                        pay.Id = pc.pospaymentid;
                        pay.Paymentname = pc.pospaymentname;
                        // Other methods are grouped by code, leaving out balance records and
                        // non-positive amounts.
                        pay.Count = tuikuanposSalePayments.Count(p => p.paymentcode == pc.paymentcode && p.isbalance != true);
                        pay.Denomination = tuikuanposSalePayments.FindAll(p => p.paymentcode == pc.paymentcode 
                                                                            && p.isbalance != true && p.amount > 0)
                                                                            .Sum(p => p.amount);
                        pay.Value = pay.Denomination;
                        tuikuanposList.Add(pay);
                    }
                }

                // Balance records are summed whatever their sign. They are appended last as a 长款
                // row with Id -1, and only when the sum isn't zero.
                decimal isbalance = tuikuanposSalePayments.Sum(p => p.isbalance == true ? p.amount : decimal.Zero);
                if (isbalance != decimal.Zero)
                {
                    PosPrintPayment pay = new PosPrintPayment();
                    pay.Id = -1;
                    pay.Paymentname = "长款";
                    pay.Count = tuikuanposSalePayments.Count(p => p.isbalance == true);
                    pay.Denomination = isbalance;
                    pay.Value = isbalance;
                    tuikuanposList.Add(pay);
                }
            }
            #endregion

            #region 营收
            // Same join and distinct as the refund section, over the sale payments.
            var qbcCompareList = (from payment in posSalePayments
                                  join b in CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(x => x.isdeleted == false) on payment.pospaymentid equals b.id
                                into ab
                                  from PayInfoList in ab.DefaultIfEmpty()
                                  select new { payment, PayInfoList })
                                  .Select(a => new
                                  {
                                      pospaymentid = a.payment.pospaymentid,
                                      paymentcode = a.PayInfoList == null ? a.payment.paymentcode : a.PayInfoList.paymentcode,
                                      pospaymentname = a.PayInfoList == null ? a.payment.pospaymentname : a.PayInfoList.paymentname
                                  }).Distinct();

            if (qbcCompareList.Any())
            {
                foreach (var pc in qbcCompareList)
                {
                    if (pc.paymentcode.Equals("0"))
                    {
                        continue;
                    }
                    if (pc.paymentcode.Equals("CSH"))
                    {
                        PosPrintPayment pay = new PosPrintPayment
                        {
                            Id = pc.pospaymentid,
                            Paymentname = pc.pospaymentname
                        };
                        // Unlike the refund section, the sale section sums every amount, negative
                        // ones included.
                        pay.Count = posSalePayments.Count(p => p.paymentcode == pc.paymentcode);
                        pay.Denomination = posSalePayments
                                           .FindAll(p => (p.paymentcode == pc.paymentcode || p.paymentcode == "0"))
                                           .Sum(p => p.amount);
                        pay.Value = pay.Denomination;
                        posList.Add(pay);
                    }
                    else if (pc.paymentcode.Equals("ZDY"))
                    {
                        //自定义支付方式，全部加起来
                        PosPrintPayment pay = new PosPrintPayment
                        {
                            Id = pc.pospaymentid,
                            Paymentname = pc.pospaymentname
                        };
                        // Here only the exact code ZDY is grouped by payment id; other codes
                        // containing ZDY fall to the by-code branch below.
                        pay.Count = posSalePayments.Count(p => p.pospaymentid == pc.pospaymentid && p.isbalance != true);
                        pay.Denomination = posSalePayments.FindAll(p => p.pospaymentid == pc.pospaymentid && p.isbalance != true)
                                                          .Sum(p => p.amount);
                        pay.Value = pay.Denomination;
                        posList.Add(pay);
                    }
                    else
                    {
                        //其他的支付方式
                        PosPrintPayment pay = new PosPrintPayment();
                        pay.Id = pc.pospaymentid;
                        pay.Paymentname = pc.pospaymentname;
                        pay.Count = posSalePayments.Count(p => p.paymentcode == pc.paymentcode && p.isbalance != true);
                        pay.Denomination = posSalePayments.FindAll(p => p.paymentcode == pc.paymentcode && p.isbalance != true)
                                                          .Sum(p => p.amount);
                        pay.Value = pay.Denomination;
                        posList.Add(pay);
                    }
                }

                // Balance records give the same trailing 长款 row with Id -1, again only when their
                // sum isn't zero.
                decimal isbalance = posSalePayments.FindAll(p => p.isbalance == true).Sum(p => p.amount);
                if (isbalance != decimal.Zero)
                {
                    PosPrintPayment pay = new PosPrintPayment();
                    pay.Id = -1;
                    pay.Paymentname = "长款";
                    pay.Count = posSalePayments.Count(p => p.isbalance == true);
                    pay.Denomination = isbalance;
                    pay.Value = isbalance;
                    posList.Add(pay);
                }
            }
            #endregion
        }

        /// <summary>
        /// Adds one 920×40 row to flpCenter with three labels at fixed x positions: the title at
        /// 20, the count at 420 and the amount right-aligned at 600. A child row starts its title
        /// at 50 and narrows it to 370, so it still ends at 420.
        /// </summary>
        private void CreatePanel(string title, string count, string content, bool isChild = false)
        {
            // Guid suffixes keep control names unique across rows and rebuilds.
            Panel pnlTitle = new Panel
            {
                Name = "pnlTitle" + Guid.NewGuid().ToString("N"),
                Anchor = AnchorStyles.None,
                BackColor = Color.White
            };
            // The title auto-sizes only when there is no count, so a long heading such as the 支付合计
            // row isn't cut at 400 pixels. With a count it keeps its fixed width and ends in an
            // ellipsis.
            LabelEx lblTitle = new LabelEx
            {
                AutoSize = string.IsNullOrEmpty(count) ? true : false,
                AutoEllipsis = true,
                Name = "lblTitle" + Guid.NewGuid().ToString("N"),
                Text = title,
                TextAlign = ContentAlignment.MiddleLeft,
                IsThemeTxt = true,
                LabelType = LabelType.Label_2,
                ThemeColor = ThemeColorEnum.White
            };
            LabelEx countTitle = new LabelEx
            {
                AutoSize = true,
                Name = "lblTitle" + Guid.NewGuid().ToString("N"),
                Text = count,
                TextAlign = ContentAlignment.MiddleCenter,
                IsThemeTxt = true,
                LabelType = LabelType.Label_2,
                ThemeColor = ThemeColorEnum.White
            };
            LabelEx label = new LabelEx
            {
                AutoSize = false,
                Name = "lblTitle" + Guid.NewGuid().ToString("N"),
                Text = content,
                TextAlign = ContentAlignment.MiddleRight,
                IsThemeTxt = true,
                LabelType = LabelType.Label_2,
                ThemeColor = ThemeColorEnum.White
            };

            // Themes that are neither the default nor BlackTheme set the text colour, and the
            // form's own heading label is recoloured here as well.
            if (!themeInfo.IsDefaultTheme && themeInfo.ThemeColor != "BlackTheme")
            {
                lblTitle.ForeColor = themeInfo.TxtTheme.ForeColorInput;
                countTitle.ForeColor = themeInfo.TxtTheme.ForeColorInput;
                label.ForeColor = themeInfo.TxtTheme.ForeColorInput;
                this.lblTitle.ForeColor = themeInfo.TxtTheme.ForeColorInput;
            }

            // Only the default theme fills the row background with the theme's input text colour;
            // the themes above use that colour for the text.
            if (themeInfo.IsDefaultTheme)
            {
                pnlTitle.BackColor = themeInfo.TxtTheme.ForeColorInput;
            }


            if (isChild)
            {
                lblTitle.Location = new Point(50, 5);
                lblTitle.Size = new Size(370, 30);

            }
            else
            {
                lblTitle.Location = new Point(20, 5);
                lblTitle.Size = new Size(400, 30);
            }

            lblTitle.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

            countTitle.Location = new Point(420, 5);
            countTitle.Size = new Size(180, 30);
            countTitle.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

            label.Location = new Point(600, 5);
            label.Size = new Size(300, 30);
            label.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            pnlTitle.Size = new Size(920, 40);

            pnlTitle.Controls.Add(lblTitle);
            pnlTitle.Controls.Add(countTitle);
            pnlTitle.Controls.Add(label);
            // flpCenter flows top-down without wrapping, so rows stack in the order CreatePanel is
            // called.
            flpCenter.Controls.Add(pnlTitle);
        }

        /// <summary>
        /// 小票打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnPrint_BtnClick(object sender, EventArgs e)
        {
            _log.Debug("日结报表打印：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // Prints the rows and range from the last SetDataSource run; before any run, the list
            // is empty and both times hold DateTime default values.
            PosPrintController posPrint = new PosPrintController();
            posPrint.DailySettlementPrint(dailySettlements, _startTime, _endTime);
        }

        private void starttime_BtnClick(object sender, EventArgs e)
        {
            //查看日期
            BtnEx sendbtn = sender as BtnEx;
            if (sendbtn != null)
            {
                NewFrmDateTimePicker newFrmDateTimePicker = new NewFrmDateTimePicker();
                newFrmDateTimePicker.PickTime = sendbtn.Text;
                newFrmDateTimePicker.SetInit(0);
                newFrmDateTimePicker.SetVisible(false);
                // Nothing changes unless the picker returns OK.
                if (newFrmDateTimePicker.ShowDialog(this) == DialogResult.OK)
                {
                    // A preset in From sets the start to midnight of today, of this week's Monday
                    // or of this month's first day; any value besides day and week means month.
                    // For week, a Wednesday is 3, so (3+6)%7 gives 2 days back, while a Sunday is
                    // 0 and gives 6.
                    if (newFrmDateTimePicker.From != null)
                    {
                        if (("day").Equals(newFrmDateTimePicker.From))
                        {
                            _startTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
                        }
                        else if (("week").Equals(newFrmDateTimePicker.From))
                        {
                            // A "week" preset starts on the Monday of the current week; a Sunday
                            // counts as the last day of that week.
                            _startTime = Convert.ToDateTime(DateTime.Now.AddDays(-((Convert.ToInt32(DateTime.Now.DayOfWeek.ToString("d")) + 6) % 7)).ToString("yyyy-MM-dd") + " 00:00:00");
                        }
                        else
                        {
                            // 1 - Day moves back to the first of the month: on day 17 of a month
                            // it goes 16 days back.
                            _startTime = Convert.ToDateTime(DateTime.Now.AddDays(1 - DateTime.Now.Day).ToString("yyyy-MM-dd") + " 00:00:00");
                        }

                    }
                    else
                    {
                        // A picked date is stored raw in Tag and as yyyy-MM-dd in Text, and
                        // _startTime follows it only when the sender is the starttime button.
                        sendbtn.Tag = newFrmDateTimePicker.PickTime;
                        sendbtn.Text = Convert.ToDateTime(newFrmDateTimePicker.PickTime).ToString("yyyy-MM-dd");
                        if (sendbtn.Name.Equals("starttime"))
                        {
                            _startTime = Convert.ToDateTime(newFrmDateTimePicker.PickTime);
                        }
                    }
                    // SetDataSource reads this date text, not _startTime, so the time of day is
                    // dropped and the range is rebuilt as one day. A week or month preset
                    // therefore reports only its first day.
                    this.starttime.Text = _startTime.ToString("yyyy-MM-dd");
                    SetDataSource();
                }
            }
        }

        /// <summary>
        /// 窗体基本样式调整
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // 加此代码防止闪烁   
                CreateParams cp = base.CreateParams;
                // The OR keeps every extended style the base form set and adds this one bit.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// 销毁池内控件
        /// </summary>
        private void ClearFlpInfoPanel()
        {
            // Both collections are copied with ToList before disposing, because a disposed control
            // leaves its parent's collection during the loop. Every child of flpCenter is removed,
            // including the designer-built panel2 with its heading label.
            foreach (Control panelControl in flpCenter.Controls.Cast<Control>().ToList())
            {
                Panel panel = panelControl as Panel;
                if (panel != null)
                {
                    foreach (Control ctl in panel.Controls.Cast<Control>().ToList())
                    {
                        ctl.Dispose();
                    }
                    panel.Controls.Clear();
                }
                panelControl.Dispose();
            }
            flpCenter.Controls.Clear();
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Rows are disposed before the designer container and the base form.
            if (disposing)
            {
                ClearFlpInfoPanel();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flpCenter = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTitle = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.starttime = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPrint = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flpCenter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbBody
            // 
            this.cbBody.AutoScroll = true;
            this.cbBody.Controls.Add(this.panel1);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnPrint);
            this.pnlTop.Controls.Add(this.starttime);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.flpCenter);
            this.panel1.Location = new System.Drawing.Point(34, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(946, 646);
            this.panel1.TabIndex = 0;
            // 
            // flpCenter
            // 
            this.flpCenter.AutoSize = true;
            this.flpCenter.Controls.Add(this.panel2);
            this.flpCenter.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpCenter.Location = new System.Drawing.Point(0, 0);
            this.flpCenter.Margin = new System.Windows.Forms.Padding(0);
            this.flpCenter.Name = "flpCenter";
            this.flpCenter.Size = new System.Drawing.Size(920, 715);
            this.flpCenter.TabIndex = 3;
            this.flpCenter.WrapContents = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(920, 110);
            this.panel2.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F);
            this.lblTitle.FontSize = 20;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.IsBold = false;
            this.lblTitle.IsThemeTxt = true;
            this.lblTitle.LabelFont = new System.Drawing.Font("微软雅黑", 20F);
            this.lblTitle.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblTitle.Location = new System.Drawing.Point(0, 31);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(920, 35);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "日结报表";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            // 
            // starttime
            // 
            this.starttime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.starttime.BackColor = System.Drawing.Color.Transparent;
            this.starttime.BtnBackColor = System.Drawing.Color.Transparent;
            this.starttime.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.starttime.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.starttime.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.starttime.BtnText = "2015-08-09";
            this.starttime.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.starttime.ConerRadius = 10;
            this.starttime.CtlName = null;
            this.starttime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.starttime.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.starttime.ImgBtn_TransFillColor = true;
            this.starttime.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.starttime.IsAllowCheckd = false;
            this.starttime.IsAllowShowRect = true;
            this.starttime.IsChecked = false;
            this.starttime.IsChecked_Tips = false;
            this.starttime.IsClickCancel = true;
            this.starttime.IsRadioButton = false;
            this.starttime.IsRadius = false;
            this.starttime.IsShowRect = false;
            this.starttime.IsShowTips = false;
            this.starttime.IsThemeButton = true;
            this.starttime.Location = new System.Drawing.Point(754, 3);
            this.starttime.Name = "starttime";
            this.starttime.RadioButtonGroup = "";
            this.starttime.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.starttime.RectWidth = 1;
            this.starttime.Size = new System.Drawing.Size(100, 28);
            this.starttime.TabIndex = 5;
            this.starttime.TabStop = false;
            this.starttime.Tag = "0";
            this.starttime.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            this.starttime.TipsBackColor = System.Drawing.Color.Transparent;
            this.starttime.TipsForeColor = System.Drawing.Color.White;
            this.starttime.TipsText = "";
            this.starttime.BtnClick += new System.EventHandler(this.starttime_BtnClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnPrint.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPrint.BtnText = "打印";
            this.btnPrint.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPrint.ConerRadius = 15;
            this.btnPrint.CtlName = null;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.FillColor = System.Drawing.Color.Transparent;
            this.btnPrint.ImgBtn_TransFillColor = true;
            this.btnPrint.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.IsAllowCheckd = false;
            this.btnPrint.IsAllowShowRect = true;
            this.btnPrint.IsChecked = false;
            this.btnPrint.IsChecked_Tips = false;
            this.btnPrint.IsClickCancel = true;
            this.btnPrint.IsRadioButton = false;
            this.btnPrint.IsRadius = true;
            this.btnPrint.IsShowRect = false;
            this.btnPrint.IsShowTips = false;
            this.btnPrint.IsThemeButton = true;
            this.btnPrint.Location = new System.Drawing.Point(869, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.RadioButtonGroup = "";
            this.btnPrint.RectColor = System.Drawing.Color.Transparent;
            this.btnPrint.RectWidth = 1;
            this.btnPrint.Size = new System.Drawing.Size(100, 30);
            this.btnPrint.TabIndex = 10;
            this.btnPrint.TabStop = false;
            this.btnPrint.Tag = "0";
            this.btnPrint.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            this.btnPrint.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.TipsForeColor = System.Drawing.Color.White;
            this.btnPrint.TipsText = "";
            // 
            // NewFrmDailySettlement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewFrmDailySettlement";
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flpCenter.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        /// <summary>
        /// Form heading inside panel2; CreatePanel recolours it for some themes.
        /// </summary>
        private LabelEx lblTitle;
        /// <summary>
        /// Holds the report rows built by CreatePanel; ClearFlpInfoPanel empties it.
        /// </summary>
        private FlowLayoutPanel flpCenter;
        private Panel panel2;
        /// <summary>
        /// Its text is the report date that SetDataSource parses, and the picker handler rewrites
        /// it after each OK.
        /// </summary>
        public BtnEx starttime;
        public BtnEx btnPrint;
    }
}
