/*
 * Shows one of several point-of-sale reports in a single grid form, chosen by the string in the
 * form's Tag ("changxiao", "ribanci", "tuicai", "zengsong", "zhifu", "销售报表", "收款员报表", "收银员班次统计",
 * "chuzhi" or "zhuxiao"). The Load handler sets the range to today, relabels and sizes the shared
 * columns a to r for that tag, and wires the toolbar buttons of topDateTimeView1. It then calls
 * ShowResult, which fills the grid from PosReportBC or, for "chuzhi", from the member stored-value
 * API through getInfoToShow. The date pickers, search buttons and the Enter key all rerun
 * ShowResult or getInfoToShow with the _startTime and _endTime fields. The reprint, print,
 * reupload and correction handlers read the selected row back by cell index, so those indexes
 * depend on the row layout each loader writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DbLinq.Data.Linq;
using Newtonsoft.Json.Linq;
using belbebex.core.diagnostics;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosReport.ReportView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using belbebex.pos.constant;
using belbebex.pos.@extension;
using belbebex.wpos.App.Components.PosWeb;
using System.Threading.Tasks;
using log4net;

namespace belbebex.wpos.App.POS.PosReport
{
    /// <summary>
    /// Derives from BaseForm and uses its posTopView1, pnlBody, cbBody, pnlTop, themeInfo and
    /// SetTheme. One instance serves one report: Tag must be set before the form loads, because the
    /// Load handler reads it to pick columns, buttons and the first query.
    /// </summary>
    public class NewFrmReportData : BaseForm
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmReportData));

        /// <summary>
        /// Created in the Load handler, not in a field initializer. ShowResult, RePrint,
        /// GetCurrentPrintType and BtnReUpload_Click all dereference it, so they depend on Load
        /// having run first.
        /// </summary>
        private PosReportBC _posReportBc;

        /// <summary>
        /// History of texts searched in the "chuzhi" view. BtnSearch_Click compares only the last
        /// entry to skip a repeated query; this form only appends to the list and never clears it.
        /// </summary>
        private List<string> list = new List<string>();

        /// <summary>
        /// Start of the query range shared by every loader, printer and refresh path. Load sets it
        /// to today at 00:00:00 and TimePickClick replaces it. ShowResult receives it as a
        /// parameter, while the getInfoToShow refreshes, the print handlers and GetCurrentPrintType
        /// read the field directly.
        /// </summary>
        private DateTime _startTime;

        /// <summary>
        /// End of the query range. Load and the quick ranges in TimePickClick set it to 23:59:59 of
        /// today; a single pick takes the picker's own timestamp. TimePickClick compares it against
        /// _startTime before running a query.
        /// </summary>
        private DateTime _endTime;

        private PosMemberBC _posMemberBc = new PosMemberBC();

        /// <summary>
        /// Maps each storeCode shown in the "chuzhi" grid to that record's correctFlag.
        /// getInfoToShow clears and refills it on every load. BtnCorrect_Click reads it to refuse a
        /// second correction and sets it to true after a successful one, so a local mark lasts only
        /// until the next refresh.
        /// </summary>
        private Dictionary<string, bool> chongzhengdic = new Dictionary<string, bool>();

        /// <summary>
        /// When a caller sets this before Load, the "chuzhi" view asks the API for this member's
        /// history only, loads it as soon as the form opens, and also drops any returned row whose
        /// vipId differs.
        /// </summary>
        public string vipId = "";

        private System.ComponentModel.IContainer components = null;
        private NewTopDateTimeView topDateTimeView1;
        private MetroGrid metroGrid1;
        /// <summary>
        /// Seventeen generic text columns (a to p, then r) are shared by every report. Load gives
        /// them headers, widths and visibility per Tag. Each loader adds rows as object arrays, and
        /// those arrays fill the columns by position in this order.
        /// </summary>
        private DataGridViewTextBoxColumn a;
        private DataGridViewTextBoxColumn b;
        private DataGridViewTextBoxColumn c;
        private DataGridViewTextBoxColumn d;
        private DataGridViewTextBoxColumn e;
        private DataGridViewTextBoxColumn f;
        private DataGridViewTextBoxColumn g;
        private DataGridViewTextBoxColumn h;
        private DataGridViewTextBoxColumn i;
        private DataGridViewTextBoxColumn j;
        private DataGridViewTextBoxColumn k;
        private DataGridViewTextBoxColumn l;
        private DataGridViewTextBoxColumn m;
        private DataGridViewTextBoxColumn n;
        private DataGridViewTextBoxColumn o;
        private DataGridViewTextBoxColumn p;
        private DataGridViewTextBoxColumn r;
        /// <summary>
        /// Bottom strip holding the total sales and total income labels. Load makes it visible only
        /// for "changxiao", and only ShowResult's "changxiao" branch updates the labels.
        /// </summary>
        private ControlBase cbSummary;
        private Panel panel1;
        private Label lblTotalIncome;
        private Label lblTotalSales;

        public NewFrmReportData()
        {
            InitializeComponent();
            // With KeyPreview on, the form sees Enter before the focused child control does, so
            // NewFrmReportData_KeyDown can start a search while the cursor is still in a search
            // box.
            KeyPreview = true;//开启
            this.KeyDown += new KeyEventHandler(NewFrmReportData_KeyDown);
            // This is a static, process-wide switch. Any access to a control from a thread other
            // than the one that created it throws InvalidOperationException, so background work
            // such as the print task in reUpload has to stay away from controls.
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        /// <summary>
        /// Applies BaseForm's theme colors to the grid, and the alternating rows take themeInfo's
        /// header style. Only the "WhiteTheme" branch fills the summary strip with the grid color
        /// and switches the two total labels to black, because the designer sets them to white.
        /// </summary>
        protected override void SetTheme()
        {
            base.SetTheme();
            metroGrid1.BackgroundColor = themeInfo.BackcolorGrid;
            metroGrid1.DefaultCellStyle = themeInfo.DefaultCellStyle;
            metroGrid1.ColumnHeadersDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;
            metroGrid1.AlternatingRowsDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;
            if (themeInfo.ThemeColor == "WhiteTheme")
            {
                cbSummary.FillColor = themeInfo.BackcolorGrid;
                lblTotalSales.ForeColor = Color.Black;
                lblTotalIncome.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the form and all its descendants bottom-to-top with
        /// double buffering. That keeps the large grid and its relabelled columns from flickering
        /// while rows are cleared and re-added.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;      // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Handler for btnRePrint, with behaviour chosen by Tag. "chuzhi" reprints a top-up receipt
        /// for the selected row, "收银员班次统计" reprints the stored shift settlement template, and
        /// "ribanci" rebuilds a shift handover print from local payment rows. Other tags do
        /// nothing. Every exception is logged and swallowed, and the finally block clears
        /// IsRibanciOrJiaoban on every path, early returns included.
        /// </summary>
        private void RePrint(object sender, EventArgs eventArgs)
        {
            try
            {
                _log.Debug("点击了重打按钮");
                PosPrintController printController = new PosPrintController();
                // Tag is compared as a string, so a null or non-string Tag matches no branch and
                // the handler only runs its finally block.
                if ("chuzhi".Equals(this.Tag as string))
                {
                    //重打
                    if (metroGrid1.CurrentRow != null)
                    {
                        // Cell 4 holds the type text that getInfoToShow maps from the API's
                        // storeType. Only rows reading "储值", which comes from storeType "1", can
                        // be reprinted; corrections, consumption and refunds end at the dialog
                        // below.
                        if (metroGrid1.CurrentRow.Cells[4].Value.ToString().Equals("储值"))
                        {
                            //// 检查参数是否有赠送积分，赠送优惠券，如果有，获取赠送的积分及优惠券描述，打印时带上这些描述
                            string giftScore = "";
                            string giftCouponsNames = "";
                            // Cell 10 holds the record's "id" field as getInfoToShow writes it,
                            // and the lookup is sent with it. A value of 0 skips the lookup, so
                            // the receipt prints with empty gift score and coupon texts.
                            int memberId = Convert.ToInt32(metroGrid1.CurrentRow.Cells[10].Value);
                            if (memberId != 0)
                            {
                                var resCheck = (string)PosApi.checkVipPointAndCoupon(memberId);
                                var resCheckObj = resCheck.JsonToJObject();
                                // The lookup response must carry a boolean isSuccess; on false
                                // both gift texts stay empty. A failed cast of "data" falls to the
                                // outer catch, which logs it and abandons the reprint. An error
                                // while reading the two fields is only logged, and printing goes
                                // on.
                                if ((bool)resCheckObj["isSuccess"])
                                {
                                    var resObj = (JObject)resCheckObj["data"];
                                    try
                                    {
                                        giftScore = resObj["giftScore"] == null ? "" : resObj["giftScore"].ToString();
                                        giftCouponsNames = resObj["giftCouponsNames"] == null ? "" : resObj["giftCouponsNames"].ToString();
                                    }
                                    catch (Exception exception)
                                    {
                                        _log.Debug("点击了重打按钮:" + exception);
                                    }
                                }
                            }

                            // The payment name comes from the cached PayInfoList, matched by the
                            // paymentId in cell 15. An id with no match makes FirstOrDefault
                            // return null, and reading paymentname then ends in the outer catch
                            // without printing.
                            string payName = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.id == Convert.ToInt32(metroGrid1.CurrentRow.Cells[15].Value.ToString())).FirstOrDefault().paymentname;
                            // Recovers the balance before the top-up. Cell 6 is the balance after
                            // the operation (vipOperStore) and cell 5 the amount moved (paid plus
                            // gift), so 500.00 after with 300.00 moved gives 200.00 before.
                            decimal payChangeBalance = Convert.ToDecimal(metroGrid1.CurrentRow.Cells[6].Value.ToString()) - Convert.ToDecimal(metroGrid1.CurrentRow.Cells[5].Value.ToString());
                            // Values come from the grid cells: 3 card code, 13 paid amount, 6
                            // balance after, 1 member name, 2 masked phone and 7 creation time.
                            // The remaining flags, nulls and empty values are fixed for this
                            // reprint path.
                            printController.VipPrintTotal(metroGrid1.CurrentRow.Cells[3].Value.ToString(), 
                                Convert.ToDecimal(metroGrid1.CurrentRow.Cells[13].Value.ToString()), 
                                payChangeBalance,
                                Convert.ToDecimal(metroGrid1.CurrentRow.Cells[6].Value.ToString()),
                                payName, false, null, false,"",0, null, metroGrid1.CurrentRow.Cells[1].Value.ToString(),false, giftScore,//储值完成不在打印正文
                                giftCouponsNames, metroGrid1.CurrentRow.Cells[2].Value.ToString(),true, metroGrid1.CurrentRow.Cells[7].Value.ToString());
                        }
                        else
                        {
                            FrmHelper.ShowOkDialog(this, "仅可重打储值单据！", false);
                        }
                    }
                }
                else if ("收银员班次统计".Equals(this.Tag as string))
                {
                    //重打
                    PosCashierWork currentIteam = GetCurrentPrintType();
                    // GetCurrentPrintType re-queries the shift list for the current range and
                    // matches the selected row's localid. A null result covers no selection, no
                    // match and a query error alike.
                    if (currentIteam != null)
                    {
                        var cashierName = _posReportBc.GetCashierName(currentIteam.empcode);

                        // The reprint is refused only when both settlement print options are
                        // switched off; if either one is on, it continues.
                        if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBan && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBanDetail)
                        {
                            WindowsControl.ShowTextWindows(this, "账单设置未勾选打印交班对账报表参数！");
                            return;
                        }

                        // customizeprint holds the settlement template saved with the shift. An
                        // empty value means nothing was recorded, and the confirm dialog in the
                        // else branch tells the cashier so.
                        if (!string.IsNullOrEmpty(currentIteam.customizeprint))
                        {
                            string printParams = "";
                            try
                            {
                                // The stored text may be compressed or plain. If UnZip throws, the
                                // raw string is treated as the JSON itself, so both forms of saved
                                // data can be reprinted.
                                printParams = DownloadPosOrder.UnZip(currentIteam.customizeprint);
                            }
                            catch(Exception e)
                            {
                                _log.Info("解压缩异常，认为是原始字符串。" + e.Message);
                                printParams = currentIteam.customizeprint;
                            }

                            try
                            {
                                // Deserialises the text into template items identified by id. A
                                // null list skips printing without a message, and a JSON error is
                                // logged and ends this reprint.
                                var settlementList =
                                    printParams.DeserializeJsonToList<CustomizeSettlementTemplate>();
                                if (settlementList != null)
                                {
                                    //打印时间调整为补打时间
                                    CustomizeSettlementTemplate customizeSettlementTemplate =
                                        settlementList.Where(p => p.id == "base-print-time").FirstOrDefault();
                                    if (customizeSettlementTemplate != null)
                                    {
                                        // DateTime.Now.ToString() formats with the current
                                        // culture's short date and long time pattern, so the
                                        // printed time follows the machine's regional settings.
                                        customizeSettlementTemplate.value = DateTime.Now.ToString();
                                    }

                                    //是否在补打的时候需要重新判断当前哪些专有参数是否需要重新移除
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.NotPrintReceived == 1)//重打界面
                                    {
                                        //移除不支持打印的元素.收款稿移除
                                        settlementList.RemoveAll(x =>
                                            x.id != "title-img" && x.id != "title-name" && x.id != "title-store-name"
                                            && x.id != "base-date" && x.id != "base-personnel"
                                            && x.id != "base-business-time" && x.id != "base-delivery-time"
                                            && x.id != "base-print-time"
                                            && x.id != "base-coin"
                                            && x.id != "footer-img" && x.id != "footer-words"
                                            && x.id != "payeepayment"
                                        );
                                    }
                                    else
                                    {
                                        //移除不支持打印的元素.收款稿移除
                                        settlementList.RemoveAll(x => x.id == "payeepayment");
                                    }

                                    //获取打印方案
                                    var scheme = PosCustomPrintAPI.GetBillSchemePlan(BillType.JiaoBanDuiZhangBiao);
                                    // By this point settlementList has lost one of two things.
                                    // When IsReplay and NotPrintReceived are both 1, every item
                                    // outside the fixed title, base, footer and payee set is gone;
                                    // otherwise only the "payeepayment" item is gone. Each bill
                                    // scheme configured for the handover report prints the same
                                    // list through Print_Direct. With no scheme configured, the
                                    // cashier is told and nothing prints.
                                    if (scheme != null &&  scheme.Count > 0)
                                    {
                                        PosCustomPrintAPI posCustomPrintApi = new PosCustomPrintAPI();
                                        foreach (var billScheme in scheme)
                                        {
                                            posCustomPrintApi.Print_Direct(billScheme, settlementList);
                                        }
                                    }
                                    else
                                    {
                                        WindowsControl.ShowTextWindows(this, "当前无可用打印方案！");
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                _log.Error("交班数据重打异常。",e);
                            }
                        }
                        else
                        {
                            // 无数据或无未查询到打印记录弹窗
                            FrmNewConfirmDialog dialog = new FrmNewConfirmDialog();
                            string noPrintInfo = "当前交班报表无数据或未查询到打印记录";
                            dialog.SetInit(noPrintInfo);
                            dialog.ShowDialog(this);
                        }
                    }
                    else
                    {
                        string noPrintInfo = "您当前未选中记录";
                        FrmNewConfirmDialog dialog = new FrmNewConfirmDialog();
                        dialog.SetInit(noPrintInfo);
                        dialog.ShowDialog(this);
                    }
                }
                else if ("ribanci".Equals(this.Tag as string))
                {
                    // Reads the daily shift row written by ShowResult's "ribanci" branch: cell 0
                    // daytimer, 1 starttime, 2 endtime, 3 reserveAmount and 4 id. A missing
                    // selection skips printing entirely.
                    if (metroGrid1.CurrentRow != null)
                    {
                        // IsRibanciOrJiaoban is a shared flag on the login state. It stays raised
                        // while the handover data is gathered and printed, and RePrint's finally
                        // block lowers it.
                        CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban = true;

                        // Cell 1 is the shift's start time as ShowResult wrote it. It goes as the
                        // first argument to the trade and payment queries below and to calculate.
                        string cashierWId = metroGrid1.CurrentRow.Cells[1].Value.ToString();
                        string datetime;
                        //如果等于最大日期，那么需要赋值为重打时间，否则会导致部分数据查询不到
                        if (DateTime.TryParse(metroGrid1.CurrentRow.Cells[2].Value.ToString(),out DateTime endDate))
                        {
                            // The end time keeps its hour and minute and the seconds become 59, so
                            // a shift ending 18:30:12 queries up to 18:30:59. A cell that does not
                            // parse falls back to the current time with the same rounding.
                            datetime = endDate.ToString("yyyy-MM-dd HH:mm:59");
                        }
                        else
                        {
                            datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:59");
                        }

                        decimal reserveAmount = Convert.ToDecimal(metroGrid1.CurrentRow.Cells[3].Value);
                        string userName = metroGrid1.CurrentRow.Cells[3].Value.ToString();
                        List<TransferPaymentPrintRecord> payments = new List<TransferPaymentPrintRecord>();
                        // 获取交班班次支付方式
                        MainChooseBC mainPayMode = new MainChooseBC();
                        List<VipTradeHistory> vthis = mainPayMode.GetVipTradeHistoryList(cashierWId, datetime);
                        List<PosPrintPayment> posPrintPayments = new List<PosPrintPayment>();
                        List<PosSalePayment> posSalePayments =
                            mainPayMode.PosSalePaymentsTuikuan(cashierWId, datetime);
                        // Distinct on the anonymous type compares all three fields by value. The
                        // result is one entry per combination of payment id, code and name, so the
                        // same code under two ids yields two entries.
                        var uniquePosPayments =
                                posSalePayments
                                .Select(aa => new { aa.pospaymentid, aa.paymentcode, aa.pospaymentname })
                                .ToList()
                                .Distinct();
                        if (uniquePosPayments.Any())
                        {
                            foreach (var pc in uniquePosPayments)
                            {
                                // Rows with code "0" get no line of their own; for cash they are
                                // folded into the CSH amount below.
                                if (!pc.paymentcode.Equals("0"))
                                {
                                    PosPrintPayment pr = new PosPrintPayment
                                    {
                                        Id = pc.pospaymentid,
                                        Paymentname = pc.pospaymentname,
                                    };
                                    // For cash, the count covers CSH rows only, and the amount
                                    // sums positive CSH and "0" rows, balance rows included. For
                                    // example, CSH rows of 100 and 50 plus a "0" row of 20 give a
                                    // count of 2 and an amount of 170.
                                    if (pc.paymentcode.Equals("CSH"))
                                    {
                                        pr.Count = posSalePayments.Count(p => p.paymentcode == pc.paymentcode);
                                        pr.Denomination = posSalePayments.FindAll(p => (p.paymentcode == pc.paymentcode || p.paymentcode == "0") && p.amount > 0).Sum(p => p.amount);
                                    }
                                    else if (pc.paymentcode.Contains("ZDY"))
                                    {
                                        // Codes containing "ZDY" are counted and summed per
                                        // pospaymentid rather than per code. Several such methods
                                        // sharing a code therefore each get their own figures.
                                        // Balance rows are left out.
                                        pr.Count = posSalePayments.Count(p => p.pospaymentid == pc.pospaymentid && !Convert.ToBoolean(p.isbalance));
                                        pr.Denomination = posSalePayments.FindAll(p => p.pospaymentid == pc.pospaymentid && !Convert.ToBoolean(p.isbalance) && p.amount > 0).Sum(p => p.amount);
                                    }
                                    else
                                    {
                                        // Every other code is grouped by payment code with balance
                                        // rows excluded. Only positive amounts enter the sum, but
                                        // the count also includes refunds and zero rows.
                                        pr.Count = posSalePayments.Count(p => p.paymentcode == pc.paymentcode && !Convert.ToBoolean(p.isbalance));
                                        pr.Denomination = posSalePayments.FindAll(p => p.paymentcode == pc.paymentcode && !Convert.ToBoolean(p.isbalance) && p.amount > 0).Sum(p => p.amount);
                                    }

                                    // Value mirrors Denomination; TransferPrint receives both.
                                    pr.Value = pr.Denomination;
                                    posPrintPayments.Add(pr);
                                }

                            }

                            // Rows whose isbalance converts to true are summed into one extra line
                            // with Id -1 and the name "长款". It is added only when that total is
                            // nonzero. Convert.ToBoolean throws on text it cannot convert, and the
                            // outer catch logs that and prints nothing.
                            var change = posSalePayments.Sum(p => Convert.ToBoolean(p.isbalance) ? p.amount : 0);
                            if (change != 0)
                            {
                                PosPrintPayment pr = new PosPrintPayment
                                {
                                    Id = -1,
                                    Paymentname = "长款",
                                    Count = posSalePayments.Count(p => Convert.ToBoolean(p.isbalance)),
                                    Denomination = change,
                                    Value = change,
                                };
                                posPrintPayments.Add(pr);
                            }
                        }
                        // Runs whenever a row is selected. With no payment rows, posPrintPayments
                        // stays empty, but TransferPrint is still called with calculate's list and
                        // the member trades fetched above.
                        printController.TransferPrint(2, calculate(cashierWId, datetime), payments, posPrintPayments, vthis, cashierWId, datetime, reserveAmount.ToString(), userName);
                    }
                }

            }
            catch (Exception exception)
            {
                _log.Error("点击了重打按钮", exception);
            }
            finally
            {
                // Runs on every path, including early returns and tags that never raise the flag,
                // so no reprint leaves IsRibanciOrJiaoban set.
                CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban = false;
            }
        }

        /// <summary>
        /// Builds payment summary lines from bc.PosSalePayments for the two given values, grouping
        /// as RePrint's "ribanci" branch does but with two differences. There is no separate "ZDY"
        /// grouping by id, and there is no positive-amount filter, so refunds reduce the totals. It
        /// returns an empty list when there are no payment rows.
        /// </summary>
        public List<PosPrintPayment> calculate(string sartdate, string enddate)
        {
            List<PosPrintPayment> lst = new List<PosPrintPayment>();
            MainChooseBC bc = new MainChooseBC();
            List<PosSalePayment> posSalePayments = bc.PosSalePayments(sartdate, enddate);
            var uniquePosPayments =
        posSalePayments
        .Select(aa => new { aa.pospaymentid, aa.paymentcode, aa.pospaymentname })
        .ToList()
        .Distinct();
            if (uniquePosPayments.Any())
            {

                foreach (var pc in uniquePosPayments)
                {
                    if (!pc.paymentcode.Equals("0"))
                    {
                        PosPrintPayment pr = new PosPrintPayment
                        {
                            Id = pc.pospaymentid,
                            Paymentname = pc.pospaymentname,
                        };
                        if (pc.paymentcode.Equals("CSH"))
                        {
                            pr.Count = posSalePayments.Count(p => p.paymentcode == pc.paymentcode);
                            // Cash sums all CSH and "0" rows, negatives included. CSH rows of 100
                            // and -30 plus a "0" row of 20 give an amount of 90 with a count of 2.
                            pr.Denomination = posSalePayments.FindAll(p => p.paymentcode == pc.paymentcode || p.paymentcode == "0").Sum(p => p.amount);
                        }
                        else
                        {
                            // Non-cash methods are counted and summed by payment code, with
                            // balance rows excluded and every amount, negative or zero, kept in
                            // the sum.
                            pr.Count = posSalePayments.Count(p => p.paymentcode == pc.paymentcode && !Convert.ToBoolean(p.isbalance));
                            pr.Denomination = posSalePayments.FindAll(p => p.paymentcode == pc.paymentcode && !Convert.ToBoolean(p.isbalance)).Sum(p => p.amount);
                        }

                        pr.Value = pr.Denomination;
                        lst.Add(pr);
                    }

                }


                // Balance rows form the separate "长款" line with Id -1, as in RePrint. It is added
                // only when their sum is nonzero, and the count includes every balance row.
                var change = posSalePayments.FindAll(p => Convert.ToBoolean(p.isbalance)).Sum(p => p.amount);
                if (change != 0)
                {
                    PosPrintPayment pr = new PosPrintPayment
                    {
                        Id = -1,
                        Paymentname = "长款",
                        Count = posSalePayments.FindAll(p => Convert.ToBoolean(p.isbalance)).Count,
                        Denomination = change,
                        Value = change,
                    };
                    lst.Add(pr);
                }

            }

            return lst;
        }

        /// <summary>
        /// Finds the PosCashierWork behind the selected "收银员班次统计" row. It re-runs
        /// GetCashierWorkByTime over _startTime and _endTime and matches localid against cell 11,
        /// the last value ShowResult writes for that report. Because it re-queries, the record
        /// reflects the database now rather than the grid, and the cashier filter does not matter.
        /// Any error is logged and returns null, as does having no selection.
        /// </summary>
        public PosCashierWork GetCurrentPrintType()
        {
            PosCashierWork currentIteam = null;

            if (metroGrid1.CurrentRow != null)
            {
                try
                {
                    var currentsn = metroGrid1.CurrentRow.Cells[11].Value.ToString();
                    currentIteam = _posReportBc.GetCashierWorkByTime(_startTime, _endTime).FirstOrDefault(p => p.localid == currentsn);
                }
                catch (Exception e)
                {
                    _log.Error("GetCurrentPrintType 发生错误", e);
                    return null;
                }
            }

            return currentIteam;
        }

        //冲正按钮方法
        private void BtnCorrect_Click(object sender, EventArgs e)
        {
            // Reverses a top-up for the selected "chuzhi" row. It confirms with the cashier,
            // refuses records older than two hours or already corrected, works out the refund from
            // the balance and maps the payment to a type code. It then hands off to reUpload,
            // which calls the server, prints and records the correction locally. Each refusal
            // shows a dialog and returns with nothing changed.
            if (metroGrid1.CurrentRow != null)
            {
                // vipTrade collects the local correction record. paywaycode is filled per payment
                // type below, and the remaining fields only once a type has been accepted.
                VipTradeHistory vipTrade = new VipTradeHistory();
                if (metroGrid1.CurrentRow.Cells[4].Value.ToString().Equals("储值"))
                {
                    // Cell 7 is the createAt text as getInfoToShow wrote it. Convert.ToDateTime
                    // below parses it with the current culture for the two-hour check.
                    string createBy = metroGrid1.CurrentRow.Cells[7].Value.ToString();
                    if (createBy != null)
                    {
                        string strConfirmBoxContext = "确认冲正后，储值金额将原路退回\r\n" +
                                "请确认后操作";
                        FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog();
                        confirmDialog.SetInit(strConfirmBoxContext, "提示", "确定", "取消", true);

                        if (confirmDialog.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }

                        DateTime checkTime = Convert.ToDateTime(createBy);
                        // A record created at 10:00 can still be corrected at exactly 12:00, since
                        // equal times compare as 0. Any moment after that sends the cashier to the
                        // cloud back office.
                        if (checkTime.AddHours(2).CompareTo(DateTime.Now) < 0)
                        {
                            String oldStr = "储值已超过2个小时，请登录云平台后台冲正";
                            FrmNewConfirmDialog ffcd = new FrmNewConfirmDialog();
                            ffcd.SetInit(oldStr);
                            ffcd.ShowDialog(this);
                            return;
                        }

                        // Cell 0 is the storeCode. The untouched copy storeCodetemp is the key
                        // into chongzhengdic, because storeCode itself may lose a "CZ" prefix
                        // further down.
                        string storeCode = metroGrid1.CurrentRow.Cells[0].Value.ToString();
                        string storeCodetemp = storeCode;
                        // This is true when the server's correctFlag for the record was true at
                        // the last load, or when this form corrected it since then. getInfoToShow
                        // adds every storeCode it shows in the "chuzhi" view.
                        if (chongzhengdic[storeCodetemp])
                        {
                            String oldStr = "该储值记录已冲正，请选择其它冲正记录";
                            FrmNewConfirmDialog ffcd = new FrmNewConfirmDialog();
                            ffcd.SetInit(oldStr);
                            ffcd.ShowDialog(this);
                            return;
                        }

                        // Cell 15 is the paymentId. Matching it against the cached payment list
                        // gives the paymentcode, which changeType turns into "1" to "6". An
                        // unknown id leaves payType empty, so no branch below matches and the
                        // cashier sees the correction-failed message.
                        string paymentID = metroGrid1.CurrentRow.Cells[15].Value.ToString();
                        PosPayment payment =
                            CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(v => v.id.ToString() == paymentID)
                                .FirstOrDefault();
                        int isMarkingHzf = 0;
                        string payType = "";
                        if (payment != null)
                        {
                            payType = changeType(payment.paymentcode);
                        }

                        //generate a store_code 
                        if (storeCode.Contains("CZ"))
                        {
                            storeCode = storeCode.Remove(0, 2);
                        }

                        // Cells 12, 13 and 14 hold the current stored balance (vipStore), the paid
                        // amount (payAmount) and the gift amount (giftAmount) as written by
                        // getInfoToShow. Any cell that fails to parse counts as zero.
                        decimal currAmount = decimal.Zero;
                        try
                        {
                            currAmount = Convert.ToDecimal(metroGrid1.CurrentRow.Cells[12].Value.ToString());
                        }
                        catch
                        {
                            currAmount = decimal.Zero;
                        }

                        //get refund_fee 
                        decimal refund_fee = decimal.Zero;
                        try
                        {
                            refund_fee = Convert.ToDecimal(metroGrid1.CurrentRow.Cells[13].Value.ToString());
                        }
                        catch
                        {
                            refund_fee = decimal.Zero;
                        }

                        //get gift_fee
                        decimal gift_fee = decimal.Zero;
                        try
                        {
                            gift_fee = Convert.ToDecimal(metroGrid1.CurrentRow.Cells[14].Value.ToString());
                        }
                        catch
                        {
                            gift_fee = decimal.Zero;
                        }

                        // The refund is capped by the spendable balance, which is the current
                        // balance minus the gift. With gift 50 and paid 200: a balance of 300
                        // leaves 250, which covers 200, so 200 is refunded. A balance of 150
                        // leaves 100, which the cashier may accept instead. A balance of 50 or
                        // less leaves nothing, and the correction is refused.
                        decimal refundFee = decimal.Zero;
                        if ((currAmount - gift_fee) >= refund_fee)
                        {
                            refundFee = refund_fee;
                        }
                        else if ((currAmount - gift_fee) > decimal.Zero)
                        {
                            string strConfirm = "当前余额" + (currAmount - gift_fee).ToString("0.00") + "元，小于冲正金额" + refund_fee.ToString("0.00") + "元，是否按照当前余额冲正。";
                            FrmNewConfirmDialog dialog = new FrmNewConfirmDialog();
                            dialog.SetInit(strConfirm);
                            if (dialog.ShowDialog(this) == DialogResult.OK)
                            {
                                refundFee = currAmount - gift_fee;
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            refundFee = decimal.Zero;
                            string strConfirm = "当前余额为0元，不能进行冲正操作！";
                            FrmNewConfirmDialog dialog = new FrmNewConfirmDialog();
                            dialog.SetInit(strConfirm);
                            dialog.ShowDialog(this);
                            return;
                        }

                        //receive
                        bool isCorrectSuccess = false;
                        if (refundFee > decimal.Zero)
                        {
                            // The gift is added back, so the amount reversed includes it: 200 paid
                            // plus 50 gift makes 250. reUpload receives this sum both as its
                            // amount text and as its refund_fee, while vipTrade keeps paid and
                            // gift separately.
                            refundFee = refundFee + gift_fee;
                            // Cash and card ("1", "2") go straight through. The online types "3"
                            // to "5" each ask for a second confirmation, because their money goes
                            // back by the original channel. Type "6" keeps the actual payment code
                            // in paywaycode.
                            if (payType.Equals("1"))
                            {
                                isCorrectSuccess = true;
                                vipTrade.paywaycode = "CSH";
                                // The drawer opens here, before reUpload contacts the server, so
                                // it opens whatever the server answers.
                                openbox();
                                _log.Info("现金冲正金额为：" + refundFee);
                            }
                            else if (payType.Equals("2"))
                            {
                                isCorrectSuccess = true;
                                vipTrade.paywaycode = "CRD";
                                _log.Info("银行卡冲正金额为：" + refundFee);
                            }
                            else if (payType.Equals("3"))
                            {
                                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog();
                                dialog.SetInit("线上支付金额将原路退回，请确认是否冲正？", "冲正提示", "确认", "取消", true);
                                if (dialog.ShowDialog(this) != DialogResult.OK)
                                {
                                    return;
                                }
                                isCorrectSuccess = true;
                                vipTrade.paywaycode = "ZFB";
                                _log.Info("支付宝冲正金额为：" + refundFee);
                            }
                            else if (payType.Equals("4"))
                            {
                                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog();
                                dialog.SetInit("线上支付金额将原路退回，请确认是否冲正？", "冲正提示", "确认", "取消", true);
                                if (dialog.ShowDialog(this) != DialogResult.OK)
                                {
                                    return;
                                }
                                vipTrade.paywaycode = "WX";
                                isCorrectSuccess = true;
                                _log.Info("微信冲正金额为：" + refundFee);
                            }
                            else if (payType.Equals("5"))
                            {
                                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog();
                                dialog.SetInit("线上支付金额将原路退回，请确认是否冲正？", "冲正提示", "确认", "取消", true);
                                if (dialog.ShowDialog(this) != DialogResult.OK)
                                {
                                    return;
                                }
                                isCorrectSuccess = true;
                                vipTrade.paywaycode = "HZF";
                                // Cell 16 is isMarkingHzf from the API. reUpload uses it only to
                                // choose the wording of the failure message.
                                isMarkingHzf = Convert.ToInt32(metroGrid1.CurrentRow.Cells[16].Value);
                                _log.Info("惠支付冲正金额为：" + refundFee);
                            }
                            else if (payType.Equals("6"))
                            {
                                isCorrectSuccess = true;
                                // payment is non-null here, because payType can only be "6" when
                                // changeType ran on a found payment.
                                vipTrade.paywaycode = payment.paymentcode;
                                _log.Info("其他支付方式冲正金额为：" + refundFee);
                            }
                        }

                        if (isCorrectSuccess)
                        {
                            // The local id is a fresh GUID, while vipTrade.id takes cell 9 (the
                            // row's vipId). tradetype 3 is fixed, and storetype "2" is the code
                            // that getInfoToShow displays as "冲正".
                            vipTrade.localid = Guid.NewGuid().ToString();
                            vipTrade.vipcode = metroGrid1.CurrentRow.Cells[3].Value.ToString();
                            vipTrade.vipname = metroGrid1.CurrentRow.Cells[1].Value.ToString();
                            vipTrade.cardno = metroGrid1.CurrentRow.Cells[3].Value.ToString();
                            vipTrade.payamount = refund_fee;
                            vipTrade.giftamount = gift_fee;
                            vipTrade.storetype = "2";
                            vipTrade.tradedate = DateTime.Now;
                            vipTrade.tradetype = 3;
                            vipTrade.id = Convert.ToInt64(metroGrid1.CurrentRow.Cells[9].Value);
                            vipTrade.makeid = CurrUserLogin.CurrentUserRight.CashierID;
                            vipTrade.createby = CurrUserLogin.CurrentUserRight.CashierCode;
                            // createat keeps the original top-up time from cell 7, while tradedate
                            // and lastupdateat take the current time.
                            vipTrade.createat = Convert.ToDateTime(metroGrid1.CurrentRow.Cells[7].Value);
                            vipTrade.lastupdateat = DateTime.Now;
                            vipTrade.lastupdateby = CurrUserLogin.CurrentUserRight.CashierCode;
                            // Passes cell 9 as the member id, the refund with gift as text, cell
                            // 10 (the record id) as the history id, and the payment type. It also
                            // passes the same refund as a decimal, the trade record, the current
                            // balance as the previous total, the mark from cell 16 and cell 2, the
                            // already masked phone.
                            if (reUpload(metroGrid1.CurrentRow.Cells[9].Value.ToString(), refundFee.ToString("0.00"), metroGrid1.CurrentRow.Cells[10].Value.ToString(), payType, refundFee, vipTrade, currAmount, isMarkingHzf, metroGrid1.CurrentRow.Cells[2].Value.ToString()))
                            {
                                // Only a true result marks the record locally. By this point
                                // reUpload's success path has already rebuilt chongzhengdic from
                                // the server, so this true overrides whatever the reload read, and
                                // a second click on the row is refused until the next refresh.
                                chongzhengdic[storeCodetemp] = true;
                            }

                            return;
                        }
                        else
                        {
                            String oldStr = "当前订单冲正失败！";
                            FrmNewConfirmDialog ffcd = new FrmNewConfirmDialog();
                            ffcd.SetInit(oldStr);
                            ffcd.ShowDialog(this);
                            return;
                        }
                    }
                }
                else
                {
                    String oldStr = "当前流水不能冲正！";
                    FrmNewConfirmDialog ffcd = new FrmNewConfirmDialog();
                    ffcd.SetInit(oldStr);
                    ffcd.ShowDialog(this);
                }
            }
        }

        //重新上传交班数据单据
        private void BtnReUpload_Click(object sender, EventArgs e)
        {
            // Bound in place of Print for "收银员班次统计". It resends the selected shift, identified by
            // its localid in cell 11, and shows the result with any server message. It then
            // reloads the grid without the cashier filter, which also re-evaluates whether the
            // button stays enabled.
            string message = String.Empty;
            bool success = _posReportBc.ReUploadPosCashierWork(metroGrid1.CurrentRow.Cells[11].Value.ToString(),ref message);
            string resultStr;
            if (success)
            {
                resultStr = "上传成功！";
            }
            else
            {
                resultStr = string.IsNullOrEmpty(message) ? "上传失败！" : "上传失败！，原因：" + message;
            }

            FrmNewConfirmDialog dialog = new FrmNewConfirmDialog();
            dialog.SetInit(resultStr);
            dialog.ShowDialog(this);
            ShowResult(this.Tag as string, _startTime, _endTime);
        }

        /// <summary>
        /// 转义支付code到接口传递的类型
        /// </summary>
        /// <param name="paymentCode"></param>
        /// <returns></returns>
        private string changeType(string paymentCode)
        {
            // Maps the payment code to the type string used by the correction calls: CSH to 1, CRD
            // to 2, ZFB to 3, WX to 4, HZF to 5, and anything else to 6. Equals is case-sensitive
            // and ordinal, so "csh" maps to 6.
            string payType = "1";
            if (paymentCode.Equals("CSH"))
            {
                payType = "1";
            }
            else if (paymentCode.Equals("CRD"))
            {
                payType = "2";
            }
            else if (paymentCode.Equals("ZFB"))
            {
                payType = "3";
            }
            else if (paymentCode.Equals("WX"))
            {
                payType = "4";
            }
            else if (paymentCode.Equals("HZF"))
            {
                payType = "5";
            }
            else
            {
                payType = "6";
            }

            return payType;
        }

        /**
         * 调用冲正接口
         */
        private bool reUpload(string vipId, string currAmount, string storeHistoryId, string payType, decimal refund_fee, VipTradeHistory vipTrade = null,decimal pretotal=0,int isMarkingHzf=0,string vipPhone = "")
        {
            // Sends the correction to the server and returns whether it was accepted. Types 1, 2
            // and 6 go through correctStoreHistory and the online types through
            // correctStoreHistoryOnlinePay, both with an empty last argument. On success it starts
            // the receipt print in the background, shows the amount, reloads the grid and inserts
            // vipTrade locally. On failure it offers a retry.
            bool success = false;
            string result = "";
            if (payType.Equals("1") || payType.Equals("2") || payType.Equals("6"))
            {
                result = PosApi.correctStoreHistory(vipId, currAmount, storeHistoryId, payType,"");
            }
            else
            {
                result = PosApi.correctStoreHistoryOnlinePay(vipId, currAmount, storeHistoryId, payType,"");
            }
            JObject resultObj = JsonUtil.JsonToJObject(result);
            // isSuccess must be present in the response as a JSON boolean for this cast to
            // succeed.
            success = (bool)resultObj["isSuccess"];
            if (success)
            {
                try
                {
                    //开启新线程打印，才能保证update数据库
                    //冲正凭证，在冲正成功之后的流程中进行组装打印；
                    TaskEx.LogExceptions(Task.Factory.StartNew(() =>
                    {
                        // Runs on a thread-pool thread and reads only vipTrade, pretotal, vipPhone
                        // and the cached payment list. It touches no control, and the dialog and
                        // reload below go ahead without waiting for the printer.
                        PosPrintController posPrintController = new PosPrintController();
                        string vipPhoneName = string.IsNullOrEmpty(vipTrade.cardno) ? vipTrade.vipcode : vipTrade.cardno;
                        // The lookbehind needs three digits before and the lookahead four after,
                        // so the digits in between become a single "****": 12300001111 becomes
                        // 123****1111. A number with fewer than eight digits, or one already
                        // masked like the phone from grid cell 2, has no run long enough and
                        // passes unchanged.
                        string mPhone = string.IsNullOrEmpty(vipPhone) ? "" : new Regex("(?<=[0-9]{3})\\d+(?=[0-9]{4})+").Replace(vipPhone, "****");
                        string paymentName = "(会员冲正凭据)";
                        string payNameTemp = "现金";
                        // The payment name is looked up by the paywaycode BtnCorrect_Click set. A
                        // code with no cached payment prints the default "现金".
                        PosPayment posPayment = CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(p => p.paymentcode == vipTrade.paywaycode).FirstOrDefault();
                        if (posPayment != null)
                        {
                            payNameTemp = posPayment.paymentname;
                        }

                        // The receipt shows the paid amount, the balance before the correction
                        // (pretotal), and that balance minus gift and paid as the balance after.
                        // With a balance of 300, a gift of 50 and 200 paid, it shows 50 remaining.
                        posPrintController.VipPrintTotalNew(vipPhoneName,
                            Convert.ToDecimal(vipTrade.payamount),
                            Convert.ToDecimal(pretotal),
                            Convert.ToDecimal(pretotal) - Convert.ToDecimal(vipTrade.giftamount) -
                            Convert.ToDecimal(vipTrade.payamount), payNameTemp,
                            false, null, false,
                            DateTime.Now.ToString("yyyy.MM.dd HH:mm"),
                            Convert.ToDecimal(vipTrade.giftamount),
                            paymentName,"冲正",vipTrade.vipname,mPhone);
                    }));
                }
                catch(Exception ex)
                {
                    _log.Error("reUpload 发生异常", ex);
                }

                //冲正成功，刷新当前界面数据
                string resultStr = "当前订单冲正成功，冲正金额为" + refund_fee.ToString("0.00") + "！";
                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog();
                dialog.SetInit(resultStr);
                dialog.ShowDialog(this);
                // The reload runs before the local insert and rebuilds the grid and chongzhengdic
                // from the server only. The correction row appears if the server already lists it;
                // the local InsertVipTrade does not feed this view.
                getInfoToShow(_startTime.ToString("u").Replace("Z", ""), _endTime.ToString("u").Replace("Z", ""));
                //冲正成功，往本地流水表里添加一条冲正记录
                _posMemberBc. InsertVipTrade(vipTrade);
            }
            else
            {
                string resultStr = "";
                // Types 3 to 5 get a message saying the money has already gone back, and the
                // others a plain upload-failure message. A nonzero mark replaces either one with
                // the mark-specific text.
                if (payType.Equals("3") || payType.Equals("4") || payType.Equals("5"))
                {
                    resultStr = "当前订单钱已退回，冲正流水上传失败，是否重新上传！";
                }
                else
                {
                    resultStr = "冲正流水上传失败，是否重新上传！";
                }

                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog();
                if (isMarkingHzf == 0)
                {
                    dialog.SetInit(resultStr, "提示", "确定", "取消", true);
                }
                else
                {
                    //含有手工标记惠支付20191101
                    resultStr = "次笔含有惠支付手工标记，无法退款，冲正流水上传失败，是否重新上传！";
                    dialog.SetInit(resultStr, "提示", "确定", "取消", true);
                }

                // When the cashier chooses to retry, reUpload calls itself with the same ids and
                // amounts. The retry passes the same trade record, previous total and phone, and
                // its result becomes this call's result. Each failed attempt can offer another
                // retry, until the cashier cancels.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    success = reUpload(vipId, currAmount, storeHistoryId, payType, refund_fee, vipTrade, pretotal, isMarkingHzf, vipPhone);
                    dialog.Close();
                }
            }

            return success;
        }

        /// <summary>
        /// Opens the cash drawer through a new PosPrintController. In this form it is called only
        /// for cash corrections.
        /// </summary>
        private void openbox()
        {
            PosPrintController printController = new PosPrintController();
            printController.OpenTheBox(false);
        }

        /// <summary>
        /// Search for the "chuzhi" view, from the button or the Enter key. The trimmed text is
        /// appended to list, and the query is skipped when it equals the previous search. Repeating
        /// the same text, including an empty one after an empty search, therefore does not reload.
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            string mnum = topDateTimeView1.txtnum.Text.Trim();
            if (list.Count > 0)
            {
                if (list[list.Count - 1].Trim() == mnum)
                    return;
            }

            list.Add(mnum);
            metroGrid1.Rows.Clear();
            metroGrid1.DataSource = null;
            // The "u" format gives "yyyy-MM-dd HH:mm:ssZ" without any time-zone conversion.
            // Dropping the Z leaves local-time text of the form "yyyy-MM-dd HH:mm:ss", which is
            // what getInfoToShow passes to the API.
            getInfoToShow(_startTime.ToString("u").Replace("Z", ""), _endTime.ToString("u").Replace("Z", ""));
        }

        /// <summary>
        /// Loads the stored-value history for the "chuzhi" view from PosApi.checkVipStory and
        /// filters it locally by the search text and vipId. It writes one row of 17 cells per
        /// record, in the order the correction and reprint handlers index by, and rebuilds
        /// chongzhengdic. A response without a true isSuccess shows zero records.
        /// </summary>
        private void getInfoToShow(string st, string et)
        {
            chongzhengdic.Clear();
            string messager = "";
            this.metroGrid1.Rows.Clear();
            // Without a vipId, every member's history for the range is requested. With one, the id
            // goes to the API together with the extra values "1" and "true".
            if (string.IsNullOrEmpty(vipId))
            {
                //显示会员储值账变明细
                messager = PosApi.checkVipStory(st, et, "", "",
                    "", "", "");
            }
            else
            {
                ////显示某个会员的储值账变明细
                messager = PosApi.checkVipStory(st, et, vipId, "",
                    "", "1", "true");
            }

            JObject myObj = messager.JsonToJObject();
            // isSuccess is compared as upper-cased text, so both a JSON true and the string "true"
            // are accepted.
            if ("TRUE".Equals(myObj["isSuccess"].ToString().ToUpper()))
            {
                string mnum = topDateTimeView1.txtnum.Text.Trim();
                JArray jarray = (JArray)myObj["jsonMap"]["rows"];
                if (jarray.Count > 0)
                {
                    jarray = new JArray(jarray.OrderByDescending(r => r["createAt"]));//订单时间倒序
                    // The label first shows the unfiltered count. After the loop it is set again
                    // to the number of rows actually added, once the search and vipId filters have
                    // run.
                    topDateTimeView1.labtotal.Text = "共有信息" + jarray.Count.ToString() + "条";
                    string storeType = string.Empty;
                    for (int i = 0; i < jarray.Count; i++)
                    {
                        // The search text must equal vipCode, phone or cardCode exactly, and phone
                        // is compared before masking. An empty search keeps every record.
                        if (!string.IsNullOrEmpty(mnum) && !jarray[i]["vipCode"].ToString().Equals(mnum)
                                                        && !jarray[i]["phone"].ToString().Equals(mnum)
                                                        && !jarray[i]["cardCode"].ToString().Equals(mnum))
                        {
                            continue;
                        }

                        // The server was already asked for this member; this check drops any other
                        // member's rows it still returns.
                        if (!string.IsNullOrEmpty(vipId) && jarray[i]["vipId"].ToString() != vipId)
                        {
                            continue;
                        }

                        // These codes map to the type text shown in column e. BtnCorrect_Click and
                        // RePrint later act only on rows showing "储值", which comes from code "1".
                        if (jarray[i]["storeType"].ToString() == "1")
                        {
                            storeType = "储值";
                        }
                        else if (jarray[i]["storeType"].ToString() == "3")
                        {
                            storeType = "消费";
                        }
                        else if (jarray[i]["storeType"].ToString() == "2")
                        {
                            storeType = "冲正";
                        }
                        else if (jarray[i]["storeType"].ToString() == "5")
                        {
                            storeType = "退款";
                        }
                        else if (jarray[i]["storeType"].ToString() == "10")
                        {
                            storeType = "退卡";
                        }
                        else if (jarray[i]["storeType"].ToString() == "4")
                        {
                            storeType = "消费退款";
                        }
                        else if (jarray[i]["storeType"].ToString() == "6")
                        {
                            storeType = "会员导入";
                        }
                        else if (jarray[i]["storeType"].ToString() == "8")
                        {
                            storeType = "会员调整";
                        }
                        else if (jarray[i]["storeType"].ToString() == "9")
                        {
                            storeType = "积分兑换";
                        }

                        // The string cast yields null for a missing or JSON-null paymentId. Null
                        // is stored as an empty string, so cell 15 always holds a string.
                        string paymentId = (string)jarray[i]["paymentId"];
                        if (paymentId == null)
                        {
                            paymentId = "";
                        }

                        // Blank amount texts become "0" before Convert.ToDecimal, so empty fields
                        // show as 0 and later parse cleanly from cells 12 to 14.
                        decimal vipStore = Convert.ToDecimal(jarray[i]["vipStore"].ToString() == "" || jarray[i]["vipStore"] == null ? "0" : jarray[i]["vipStore"].ToString());
                        decimal vipPay = Convert.ToDecimal(jarray[i]["payAmount"].ToString() == "" || jarray[i]["payAmount"] == null ? "0" : jarray[i]["payAmount"].ToString());
                        decimal vipGift = Convert.ToDecimal(jarray[i]["giftAmount"].ToString() == "" || jarray[i]["giftAmount"] == null ? "0" : jarray[i]["giftAmount"].ToString());
                        string cardCode = string.IsNullOrEmpty(jarray[i]["cardCode"].ToString()) ? "" : jarray[i]["cardCode"].ToString();
                        // Uses the same masking as reUpload: 12300001111 shows as 123****1111, and
                        // numbers with fewer than eight digits pass unchanged. An empty phone
                        // stays empty.
                        string phone = string.IsNullOrEmpty(jarray[i]["phone"].ToString()) ? "" : new Regex("(?<=[0-9]{3})\\d+(?=[0-9]{4})+").Replace(jarray[i]["phone"].ToString(), "****");

                        // The cells are 0 storeCode, 1 vipName, 2 masked phone, 3 cardCode, 4 type
                        // text, 5 pay plus gift, 6 vipOperStore, 7 createAt, 8 createBy, 9 vipId,
                        // 10 id and 11 payType. Cells 12 to 14 are store, pay and gift, 15 is
                        // paymentId and 16 is isMarkingHzf. Load gives headers to columns a to i
                        // only.
                        this.metroGrid1.Rows.Add(new object[]
                        {
                            jarray[i]["storeCode"].ToString(),
                            jarray[i]["vipName"].ToString(),
                            phone,
                            cardCode,
                            storeType,
                            (vipPay + vipGift).ToString("0.00"),
                            jarray[i]["vipOperStore"].ToString(),
                            jarray[i]["createAt"].ToString(),
                            jarray[i]["createBy"].ToString(),
                            jarray[i]["vipId"].ToString(),
                            jarray[i]["id"].ToString(),
                            jarray[i]["payType"].ToString(),
                            vipStore.ToString(),
                            vipPay.ToString(),
                            vipGift.ToString(),
                            paymentId,
                            jarray[i]["isMarkingHzf"].ToString()
                        });
                        // Only the "chuzhi" tag feeds chongzhengdic. When a storeCode appears
                        // twice, the flag from the last row read wins.
                        if ("chuzhi".Equals(this.Tag as string))
                        {
                            //允许冲正
                            bool bcorrec = false;
                            try
                            {
                                // A missing correctFlag throws on ToString and is caught as false,
                                // and text that is not a boolean also parses to false. Either way,
                                // the record counts as not yet corrected.
                                bool.TryParse(jarray[i]["correctFlag"].ToString(), out bcorrec);
                            }
                            catch
                            {
                                bcorrec = false;
                            }

                            if (chongzhengdic.ContainsKey(jarray[i]["storeCode"].ToString()))
                            {
                                chongzhengdic[jarray[i]["storeCode"].ToString()] = bcorrec;
                            }
                            else
                            {
                                chongzhengdic.Add(jarray[i]["storeCode"].ToString(), bcorrec);
                            }
                        }
                    }

                    topDateTimeView1.labtotal.Text = "共有信息" + this.metroGrid1.Rows.Count.ToString() + "条";
                }
                else
                {
                    topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }
            else
            {
                topDateTimeView1.labtotal.Text = "共有信息0条";
            }
        }

        /// <summary>
        /// Cashier search for "收银员班次统计", triggered by metroBtnSearch or the Enter key. ShowResult
        /// matches the trimmed text against employee code or name.
        /// </summary>
        private void BtnSearchCashierClick(object sender, EventArgs e)
        {
            ShowResult(this.Tag as string, _startTime, _endTime, topDateTimeView1.metroTbText.Text.Trim());
        }

        //点击会员卡注销查询
        private void metroBtnSearchLogoutInfo_Click(object sender, EventArgs eventArgs)
        {
            // Card-cancellation search. ShowResult's "zhuxiao" branch reads the txtnum text
            // itself.
            ShowResult(this.Tag as string, _startTime, _endTime);
        }

        /// <summary>
        /// Handles both date buttons. The picker returns either a quick range in From or a single
        /// PickTime for the clicked button. A quick range is "day", "week", or anything else for
        /// month-to-date, and it resets both bounds and both button texts. After the checks, the
        /// report reloads with the current cashier filter text.
        /// </summary>
        private void TimePickClick(object sender, EventArgs e)
        {
            BtnEx btnEx = sender as BtnEx;
            string oldStartTime = topDateTimeView1.starttime.Text;
            string oldEndTime = topDateTimeView1.endtime.Text;
            if (btnEx != null)
            {
                NewFrmDateTimePicker newFrmDateTimePicker = new NewFrmDateTimePicker();
                newFrmDateTimePicker.PickTime = btnEx.Tag as string;
                int isEndTime = 0;
                // isEndTime tells the picker which button opened it. The button's Tag carries the
                // current full timestamp into PickTime, and a single pick writes it back.
                if (btnEx.Name.Equals("endtime"))
                {
                    isEndTime = 1;
                }

                newFrmDateTimePicker.SetInit(isEndTime);
                newFrmDateTimePicker.SetVisible(false);

                if (newFrmDateTimePicker.ShowDialog(this) == DialogResult.OK)
                {
                    if (newFrmDateTimePicker.From != null)
                    {
                        if ("day".Equals(newFrmDateTimePicker.From))
                        {
                            _startTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
                        }
                        else if ("week".Equals(newFrmDateTimePicker.From))
                        {
                            // DayOfWeek formatted with "d" gives 0 for Sunday through 6 for
                            // Saturday. Subtracting (n + 6) % 7 days steps back to Monday, and a
                            // Sunday counts as the last day of its week. For example, on a
                            // Wednesday (3) it moves back 2 days, on a Sunday (0) back 6.
                            _startTime = Convert.ToDateTime(DateTime.Now.AddDays(-((Convert.ToInt32(DateTime.Now.DayOfWeek.ToString("d")) + 6) % 7)).ToString("yyyy-MM-dd") + " 00:00:00");
                        }
                        else
                        {
                            // Subtracting Day minus 1 days lands on the 1st of the month: on the
                            // 17th it steps back 16 days, and on the 1st it steps back 0.
                            _startTime = Convert.ToDateTime(DateTime.Now.AddDays(1 - DateTime.Now.Day).ToString("yyyy-MM-dd") + " 00:00:00");
                        }

                        // Every quick range ends today at 23:59:59, whichever start it picked.
                        _endTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
                        // Scans only the direct children of topDateTimeView1 for the BtnEx named
                        // "starttime" and "endtime" and shows their new dates. Their Tag values
                        // are left unchanged in this branch.
                        foreach (object oj in topDateTimeView1.Controls)
                        {
                            if (oj is BtnEx)
                            {
                                BtnEx btn = oj as BtnEx;
                                if (btn.Name.Equals("starttime"))
                                {
                                    btn.Text = _startTime.ToString("yyyy-MM-dd");
                                }
                                else if (btn.Name.Equals("endtime"))
                                {
                                    btn.Text = _endTime.ToString("yyyy-MM-dd");
                                }
                            }
                        }
                    }
                    else
                    {
                        // A single pick stores the full timestamp back in the button's Tag and
                        // shows only the date. PickTime has to be text that Convert.ToDateTime can
                        // parse.
                        btnEx.Tag = newFrmDateTimePicker.PickTime;
                        btnEx.Text = Convert.ToDateTime(newFrmDateTimePicker.PickTime).ToString("yyyy-MM-dd");

                        if (btnEx.Name.Equals("starttime"))
                        {
                            _startTime = Convert.ToDateTime(newFrmDateTimePicker.PickTime);
                        }
                        else if (btnEx.Name.Equals("endtime"))
                        {
                            _endTime = Convert.ToDateTime(newFrmDateTimePicker.PickTime);
                        }
                    }

                    // TimeSpan.Days truncates, so a range of 90 days and 23 hours passes the
                    // 90-day check, while 91 whole days is refused.
                    var timeSpan = _endTime - _startTime;
                    // 增加限制，当开始日期大于结束日期时，提示重新设置查询范围
                    if (_startTime > _endTime)
                    {
                        WindowsControl.ShowTextWindows(this, "选择的开始日期不能大于结束日期");
                        topDateTimeView1.starttime.Text = oldStartTime;
                        topDateTimeView1.endtime.Text = oldEndTime;
                        return;
                    }
                    // 增加限制，日期最多选择90天之内，避免查询时间跨度太大导致服务器查询超时
                    if (Math.Abs(timeSpan.Days) > 90)
                    {
                        WindowsControl.ShowTextWindows(this, "最多支持查询90天以内的数据,请重新选择结束日期");
                        return;
                    }

                    ShowResult(this.Tag as string, _startTime, _endTime, topDateTimeView1.metroTbText.Text.Trim());
                }
            }
        }

        /// <summary>
        /// Clears the grid and refills it for the given report, setting the record-count label in
        /// each branch. Only the "changxiao" and "ribanci" branches test fromTag; the rest test
        /// this.Tag, and every caller in this form passes this.Tag, so the two agree. Each branch
        /// writes row arrays in column order a, b, c and onwards, and "chuzhi" delegates to
        /// getInfoToShow.
        /// </summary>
        public void ShowResult(string fromTag, DateTime starttime, DateTime endtime, string cashierInfo = null)
        {
            metroGrid1.Rows.Clear();
            metroGrid1.DataSource = null;
            if ("changxiao".Equals(fromTag))
            {
                _log.Debug("畅销卡顿3：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                var list = _posReportBc.GetGoodsesByTimeNew(starttime, endtime);

                _log.Debug("畅销卡顿4：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                if (list != null && list.Count > 0)
                {
                    topDateTimeView1.labtotal.Text = "共有信息" + list.Count.ToString() + "条";
                    // The totals sum mount and total over every returned item and show as raw
                    // decimals, without the two-place rounding used in the rows.
                    lblTotalSales.Text = "总销量：" + list.Sum(x => x.mount);
                    lblTotalIncome.Text = "总实收：" + list.Sum(x => x.total);

                    int row = 0;
                    // Rows get a rank from 1 upward through the pre-increment of row, so the
                    // ranking follows the order in which GetGoodsesByTimeNew returns the goods.
                    new Action<List<ChangXiao>>(s =>
                    {
                        s.ForEach(g =>
                        {
                            string goodsName = g.goodsname;
                            // A non-empty spec name is appended in parentheses: goods "Tea" with
                            // spec "Large" shows as "Tea(Large)".
                            if (!string.IsNullOrEmpty(g.standername))
                                goodsName += "(" + g.standername + ")";
                            object[] goods = new object[]{
                                    ++row,
                                    g.id,
                                    g.goodscat,
                                    goodsName,
                                    g.goodsprice.DecRound(2),
                                    g.Tastesprice.DecRound(2),
                                    g.mount,
                                    g.discountamount.DecRound(2),
                                    g.total.DecRound(2)
                                };
                            metroGrid1.Rows.Add(goods);
                        });
                    })(list);
                }
                else
                {
                    topDateTimeView1.labtotal.Text = "共有信息0条";
                    lblTotalSales.Text = "总销量：0";
                    lblTotalIncome.Text = "总实收：0";
                }

                _log.Debug("畅销卡顿5：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else if ("ribanci".Equals(fromTag))
            {
                // The daily shift list is fetched by the start value alone, so the end of the
                // range does not narrow it.
                var list = _posReportBc.GetCashierWork(starttime);
                if (list != null && list.Count > 0)
                {
                    topDateTimeView1.labtotal.Text = "共有信息" + list.Count.ToString() + "条";
                    int row = 0;
                    new Action<List<DayWork>>(s =>
                    {
                        s.ForEach(g =>
                        {
                            // Five values fill columns a to e, and e stays hidden in this view.
                            // RePrint's "ribanci" branch reads cells 1, 2 and 3 from this layout.
                            object[] goods = new object[]{
                                g.daytimer,
                                g.starttime,
                                g.endtime,
                                g.reserveAmount,
                                g.id
                                };
                            metroGrid1.Rows.Add(goods);
                        });
                    })(list);
                }
                else
                {
                    topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }
            else if ("tuicai".Equals(this.Tag as string))
            {
                var list = _posReportBc.GetTuiCaiByTime(starttime, endtime);
                if (list != null && list.Count > 0)
                {
                    topDateTimeView1.labtotal.Text = "共有信息" + list.Count.ToString() + "条";
                    int row = 0;
                    new Action<List<TuiCai>>(s =>
                    {
                        s.ForEach(g =>
                        {
                            // The spec name is appended directly, with no separator or
                            // parentheses, unlike the other reports.
                            object[] goods = new object[]{
                                    ++row,
                                    g.id,
                                    g.goodsname+(!string.IsNullOrWhiteSpace(g.standername)?g.standername: ""),
                                    g.goodscat,
                                    g.quantity,
                                   g.refundTime,
                                g.refundReason    ,g.charier          };
                            metroGrid1.Rows.Add(goods);
                        });
                    })(list);
                }
                else
                {
                    topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }
            else if ("zengsong".Equals(this.Tag as string))
            {
                var list = _posReportBc.GetZengSongByTime(starttime, endtime);
                if (list != null && list.Count > 0)
                {
                    topDateTimeView1.labtotal.Text = "共有信息" + list.Count.ToString() + "条";
                    int row = 0;
                    new Action<List<ZengSong>>(s =>
                    {
                        s.ForEach(g =>
                        {
                            object[] goods = new object[]{
                                    ++row,
                                    g.id,
                                    g.standername == "" ? g.goodsname : g.goodsname+ "("+g.standername+")",
                                    g.goodscat,
                                    g.freeTime,
                                g.freeTimeReason    ,g.charier          };
                            metroGrid1.Rows.Add(goods);
                        });
                    })(list);
                }
                else
                {
                    topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }
            else if ("zhifu".Equals(this.Tag as string))
            {
                var list = _posReportBc.GetZhiFusByTime(starttime, endtime);
                if (list != null && list.Count > 0)
                {
                    // The label shows one fewer than the list size. Rows named "找零" or "总计" get a
                    // blank first cell and do not advance row, so the other rows are numbered from
                    // 1 without gaps. After the loop, the last row is drawn in grey.
                    topDateTimeView1.labtotal.Text = "共有信息" + (list.Count - 1).ToString() + "条";
                    int row = 0;
                    new Action<List<ZhiFu>>(s =>
                    {
                        s.ForEach(g =>
                        {
                            object[] goods;
                            if ("找零".Equals(g.name) || "总计".Equals(g.name))
                            {
                                // The trailing zeros fill columns d to g, which Load hides for
                                // this view.
                                goods = new object[] { " ", g.name, g.total.ToString("0.00"), 0, 0, 0, 0 };
                            }
                            else
                            {
                                goods = new object[]{
                                    ++row,
                                    g.name,
                                    g.total.ToString("0.00"),
                                    0,0,0,0 };
                            }

                            metroGrid1.Rows.Add(goods);
                        });
                    })(list);
                }
                else
                {
                    topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }
            else if ("销售报表".Equals(this.Tag as string))
            {
                var list = _posReportBc.GetGoodsByTime(starttime, endtime);
                if (list != null && list.Count > 0)
                {
                    topDateTimeView1.labtotal.Text = "共有信息" + list.Count.ToString() + "条";
                    string sGoodsName="";
                    int row = 0;
                    new Action<List<Xiaoshoubaobiao>>(s =>
                    {
                        s.ForEach(g =>
                        {
                             // A spec of "0" is treated like a null or empty spec, so the goods
                             // name shows alone.
                             sGoodsName = string.IsNullOrEmpty(g.standardname) || (!string.IsNullOrEmpty(g.standardname) && g.standardname.Equals("0")) ? g.goodsname : g.goodsname + "(" + g.standardname + ")";
                            object[] goods = new object[]{
                                    ++row,
                                    g.bar,
                                    sGoodsName,
                                    g.mount,
                                    g.total,
                                    g.refundtotal,
                                    g.dsctotal,
                                    g.recivedtotal
                                };
                            metroGrid1.Rows.Add(goods);
                        });
                    })(list);
                }
                else
                {
                    topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }
            else if ("收款员报表".Equals(this.Tag as string))
            {
                var list = _posReportBc.GetCashierByTime(starttime, endtime);
                if (list != null && list.Count > 0)
                {
                    topDateTimeView1.labtotal.Text = "共有信息" + list.Count.ToString() + "条";
                    new Action<List<Xiaoshoubaobiao>>(s =>
                    {
                        s.ForEach(g =>
                        {
                            // There is no index column here: bar goes to column a and goodsname to
                            // b, which Load labels for this report.
                            object[] goods = new object[]{ g.bar,
                                    g.goodsname,
                                    g.total,
                                    g.refundtotal,
                                    g.dsctotal,
                                    g.recivedtotal};
                            metroGrid1.Rows.Add(goods);
                        });
                    })(list);
                }
                else
                {
                    topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }
            else if ("收银员班次统计".Equals(this.Tag as string))
            {
                var list = new List<PosCashierWork>();

                // Without a cashier filter, the whole range is shown. With one, the rows are
                // joined in memory against PosEmployee over a fresh connection and kept where
                // either empcode or the employee name equals the text. A database error is logged
                // and leaves the list empty.
                var cashierDayWork = _posReportBc.GetCashierWorkByTime(starttime, endtime);

                if (cashierInfo != null && !string.IsNullOrEmpty(cashierInfo))
                {
                    try
                    {
                        using (var connection = ReadAllOpt.GetConnectionNew(0))
                        {
                            using (CashierDataContext cashierDb = new CashierDataContext(connection))
                            {
                                // Opens the connection if it is still closed, before the join
                                // enumerates PosEmployee.
                                if (cashierDb.Connection.State == System.Data.ConnectionState.Closed)
                                {
                                    cashierDb.Connection.Open();
                                }

                                var cashierItems = (from cw in cashierDayWork
                                                    join pe in cashierDb.PosEmployee on cw.empcode equals pe.code
                                                    where (cw.empcode == cashierInfo || pe.name == cashierInfo)
                                                    select cw).ToList();

                                list = cashierItems;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        _log.Error("操作数据库出错。", e);
                    }
                }
                else
                {
                    list = cashierDayWork;
                }

                if (list.Count > 0)
                {
                    topDateTimeView1.labtotal.Text = "共有信息" + list.Count.ToString() + "条";
                    new Action<List<PosCashierWork>>(s =>
                    {
                        s.ForEach(g =>
                        {
                            // Twelve values fill columns a to l. Cell 10 holds "是" or "否"
                            // depending on whether lastsyncat is set, and cell 11 holds localid;
                            // PosCashierWork_CellClick and GetCurrentPrintType read those two
                            // cells.
                            object[] daywork = new object[]{
                                    g.loginat,
                                    g.logoutat,
                                    g.empcode,
                                    g.moneycsh,
                                    g.moneyhzf,
                                    g.moneywx,
                                    g.moneyzfb,
                                    g.moneyhyqb,
                                    g.moneydjq,
                                    g.moneyck,
                                    g.lastsyncat.HasValue?"是":"否",
                                    g.localid
                                };
                            metroGrid1.Rows.Add(daywork);
                        });
                    })(list);
                    // Called with nulls to set the reupload button's enabled state for whichever
                    // row is current after the refill.
                    PosCashierWork_CellClick(null, null);
                }
                else
                {
                    // With no rows, the reupload button is disabled, since nothing can be
                    // selected.
                    topDateTimeView1.btnPrint.Enabled = false;
                    topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }
            else if ("chuzhi".Equals(this.Tag as string))
            {
                getInfoToShow(starttime.ToString("u").Replace("Z", ""), endtime.ToString("u").Replace("Z", ""));
            }
            else if ("zhuxiao".Equals(this.Tag as string))
            {
                // Card cancellations are filtered by the txtnum text as well as by the range.
                var logoutCardHistory = _posReportBc.GetCancelCardRecordsByTime(topDateTimeView1.txtnum.Text.Trim(), starttime, endtime);

                if (logoutCardHistory != null && logoutCardHistory.Count > 0)
                {
                    topDateTimeView1.labtotal.Text = "共有信息" + logoutCardHistory.Count.ToString() + "条";
                    new Action<List<LogoutCardHistory>>(s =>
                    {
                        s.ForEach(g =>
                        {
                            object[] dayLogout = new object[]{
                                    g.cardno,
                                    g.createat,
                                    g.createby,
                                };
                            metroGrid1.Rows.Add(dayLogout);
                        });
                    })(logoutCardHistory);
                }
                else
                {
                    topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }

            if (metroGrid1.Rows.Count > 0 && "zhifu".Equals(this.Tag as string))
            {
                metroGrid1.Rows[metroGrid1.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Gray;
            }
        }

        private void ReturnClick(object sender, EventArgs eventArgs)
        {
            Close();
        }

        /// <summary>
        /// Prints the rows currently in the grid rather than running a fresh query, so the printout
        /// matches the screen. "zhifu" and "tuicai" have their own layouts, and every other tag
        /// goes through ConvertToChangxiao, which reads the "changxiao" columns. Rows that fail to
        /// convert are logged and left out.
        /// </summary>
        private void Print(object sender, EventArgs e)
        {
            if ("zhifu".Equals(this.Tag as string))
            {
                _log.Debug("支付方式打印：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                List<ZhiFu> zhiFus = new List<ZhiFu>();
                foreach (DataGridViewRow row in metroGrid1.Rows)
                {
                    try
                    {
                        ZhiFu zhiFu = new ZhiFu();
                        // Cells are read by column name: b holds the payment name and c the amount
                        // text, which Convert.ToDecimal parses back.
                        zhiFu.name = row.Cells["b"].Value.ToString();
                        zhiFu.total = Convert.ToDecimal(row.Cells["c"].Value);
                        zhiFus.Add(zhiFu);
                    }
                    catch (Exception exception)
                    {
                        _log.Error("Print 发生错误", exception);
                    }
                }

                PosPrintController controller = new PosPrintController();
                controller.PaymentPrint(zhiFus, _startTime, _endTime);
            }
            else if ("tuicai".Equals(this.Tag as string))
            {
                _log.Debug("退货统计打印：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                List<TuiCai> lstTuicai = new List<TuiCai>();
                foreach (DataGridViewRow row in metroGrid1.Rows)
                {
                    try
                    {
                        TuiCai tuicai = new TuiCai();
                        // Columns c, f, g and e hold the name, time, reason and quantity as
                        // ShowResult wrote them for "tuicai".
                        tuicai.goodsname = row.Cells["c"].Value.ToString();
                        tuicai.refundTime = row.Cells["f"].Value.ToString();
                        tuicai.refundReason = row.Cells["g"].Value.ToString();
                        tuicai.quantity = row.Cells["e"].Value.ToString();
                        lstTuicai.Add(tuicai);
                    }
                    catch (Exception exception)
                    {
                        _log.Error("Print 发生错误", exception);
                    }
                }

                PosPrintController posPrintController = new PosPrintController();
                posPrintController.TuiCaiPrint(lstTuicai, _startTime, _endTime);
            }
            else
            {
                _log.Debug("畅销打印：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                List<ChangXiao> chs = ConvertToChangxiao();
                PosPrintController printController = new PosPrintController();
                printController.BestSellingt(chs, _startTime, _endTime);
            }
        }

        /// <summary>
        /// Rebuilds ChangXiao items from the grid's named columns b to i. The rank in column a is
        /// dropped, and goods names keep their appended spec text. A row with an empty or
        /// unparsable cell is logged and skipped.
        /// </summary>
        private List<ChangXiao> ConvertToChangxiao()
        {
            List<ChangXiao> lstChangXiao = new List<ChangXiao>();
            foreach (DataGridViewRow row in metroGrid1.Rows)
            {
                try
                {
                    ChangXiao chx = new ChangXiao();
                    chx.id = row.Cells["b"].Value.ToString();
                    chx.goodscat = row.Cells["c"].Value.ToString();
                    chx.goodsname = row.Cells["d"].Value.ToString();
                    chx.goodsprice = Convert.ToDecimal(row.Cells["e"].Value);
                    chx.Tastesprice = Convert.ToDecimal(row.Cells["f"].Value);
                    chx.mount = Convert.ToDecimal(row.Cells["g"].Value);
                    chx.discountamount = Convert.ToDecimal(row.Cells["h"].Value);
                    chx.total = Convert.ToDecimal(row.Cells["i"].Value);
                    lstChangXiao.Add(chx);
                }
                catch (Exception exception)
                {
                    _log.Error("ConvertToChangxiao", exception);
                }
            }


            return lstChangXiao;
        }

        /// <summary>
        /// Runs once when the form loads and fixes the report by Tag. It sizes the form to its
        /// screen, creates PosReportBC, sets today's range and wires the date, print and reprint
        /// buttons. It then configures columns and extra buttons per tag before the first
        /// ShowResult.
        /// </summary>
        private void NewFrmReportData_Load(object sender, EventArgs eArgs)
        {
            //屏蔽冲正按钮
            topDateTimeView1.btnCorrect.Visible = false;
            cbSummary.Visible = "changxiao".Equals(this.Tag as string);
            _log.Debug("畅销卡顿1：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            //获取系统分辨率
            Rectangle rect = new Rectangle();
            // Screen.GetBounds returns the full bounds of the screen the form is on, taskbar area
            // included, and the form takes that size.
            rect = Screen.GetBounds(this);
            int width = rect.Width;
            int height = rect.Height;
            this.Width = width;
            this.Height = height;

            this._posReportBc = new PosReportBC();
            posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.Click += this.ReturnClick;
            posTopView1.HiddenControl();
            // Print is attached here for every tag. The "tuicai" branch detaches and reattaches
            // it, which keeps it attached only once, and "收银员班次统计" swaps it for BtnReUpload_Click.
            topDateTimeView1.btnPrint.BtnClick += Print;

            try
            {
                // Built from today's date text, so the time is exactly midnight. A parse failure
                // is logged and leaves the field at its default, DateTime.MinValue.
                _startTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
            }
            catch (Exception ex)
            {
                _log.Error("_startTime=" + DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00", ex);
            }

            try
            {
                _endTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
            }
            catch (Exception ex)
            {
                _log.Error("_endTime=" + DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59", ex);
            }

            topDateTimeView1.starttime.Text = DateTime.Now.ToString("yyyy-MM-dd");
            // The button's Tag holds the full timestamp that TimePickClick hands to the picker;
            // the Text shows only the date.
            topDateTimeView1.starttime.Tag = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";

            topDateTimeView1.starttime.BtnClick += this.TimePickClick;
            topDateTimeView1.endtime.Text = DateTime.Now.ToString("yyyy-MM-dd");
            topDateTimeView1.endtime.Tag = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";

            topDateTimeView1.endtime.BtnClick += this.TimePickClick;

            topDateTimeView1.btnRePrint.BtnClick += RePrint;

            posTopView1.labelUserInfo.Text = CurrUserLogin.CurrentUserRight.CashierName;
            if ("changxiao".Equals(this.Tag as string))
            {
                topDateTimeView1.btnPrint.Visible = true;
                topDateTimeView1.btnRePrint.Visible = false;
                posTopView1.toptitle.Text = "畅销报表";
                a.HeaderText = " 排名";
                // Widths are fractions of the grid's current width, so the layout follows the
                // screen size set above. For "changxiao", a takes 1/15, b to h take 2/17 each, and
                // i takes the width minus 13/15 of it and 60 pixels. On a 1160-pixel grid that
                // gives 77, 136 each, and 1160 - 1005 - 60 = 95.
                a.Width = (metroGrid1.Width / 15);
                a.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                b.HeaderText = " 商品编号";
                b.Width = (metroGrid1.Width * 2) / 17;
                b.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                c.HeaderText = " 商品分类";
                c.Width = (metroGrid1.Width * 2) / 17;

                d.HeaderText = " 商品名";
                d.Width = (metroGrid1.Width * 2) / 17;

                e.HeaderText = " 商品售价";
                e.Width = (metroGrid1.Width * 2) / 17;
                e.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // 加价文字调整
                if (CurrUserLogin.Business == "5")
                {
                    f.HeaderText = " 加价";
                }
                else
                {
                    f.HeaderText = " 口味加价";
                }
                f.Width = (metroGrid1.Width * 2) / 17;
                f.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                g.HeaderText = " 销量";
                g.Width = (metroGrid1.Width * 2) / 17;
                g.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                h.HeaderText = " 优惠额";
                h.Width = (metroGrid1.Width * 2) / 17;
                h.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                h.Visible = true;

                i.HeaderText = " 实收额";
                i.Width = metroGrid1.Width - (metroGrid1.Width * 13) / 15 - 60;
                i.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                i.Visible = true;
            }
            else if ("ribanci".Equals(this.Tag as string))
            {
                posTopView1.toptitle.Text = "日班次";
                a.HeaderText =  " 日期";
                a.Width = (metroGrid1.Width / 4);
                a.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                b.HeaderText =  " 开始时间";
                b.Width = (metroGrid1.Width / 4);
                b.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                c.HeaderText = " 结束时间";
                c.Width = (metroGrid1.Width / 4);

                d.HeaderText = " 备用金";
                d.Width = (metroGrid1.Width / 4);

                e.Visible = false;
                f.Visible = false;
                g.Visible = false;
                h.Visible = false;
                i.Visible = false;

                // Hidden columns are also shrunk to their minimum width, so they take no space
                // from the visible ones.
                e.Width = e.MinimumWidth;
                f.Width = f.MinimumWidth;
                g.Width = g.MinimumWidth;
                h.Width = h.MinimumWidth;
                i.Width = i.MinimumWidth;
            }
            else if ("tuicai".Equals(this.Tag as string))
            {
                topDateTimeView1.btnRePrint.Visible = false;
                posTopView1.toptitle.Text = "退货统计";
                a.HeaderText =  " 序号";
                a.Width = (metroGrid1.Width / 19);
                a.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                b.HeaderText = " 商品Id";
                b.Width = b.MinimumWidth;
                b.Visible = false;
                if (CurrUserLogin.Business == "1")
                {
                    c.HeaderText = " 商品名";
                }
                else
                {
                    c.HeaderText = " 商品";
                }
                c.Width = (metroGrid1.Width * 4) / 19;

                d.HeaderText = " 商品分类";
                d.Width = (metroGrid1.Width * 2) / 19;

                e.HeaderText = " 数量";
                e.Width = (metroGrid1.Width * 2) / 19;

                f.HeaderText = " 退货时间";
                f.Width = (metroGrid1.Width * 4) / 19;

                g.HeaderText = " 退货原因";
                g.Width = (metroGrid1.Width * 3) / 19;

                h.HeaderText = " 操作员";
                h.Width = (metroGrid1.Width * 3) / 19;
                h.Visible = true;
                topDateTimeView1.btnPrint.Visible = topDateTimeView1.btnPrint.Enabled = true;
                topDateTimeView1.btnPrint.BtnClick -= Print;
                topDateTimeView1.btnPrint.BtnClick += Print;
            }
            else if ("zengsong".Equals(this.Tag as string))
            {
                topDateTimeView1.btnRePrint.Visible = false;
                posTopView1.toptitle.Text = "赠送统计";
                a.HeaderText =  " 序号";
                a.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                a.Width = metroGrid1.Width / 13;
                b.HeaderText =  " 商品Id";
                b.Width = b.MinimumWidth;
                b.Visible = false;
                c.HeaderText = " 商品名";
                c.Width = (metroGrid1.Width * 2) / 13;

                d.HeaderText = " 商品分类";
                d.Width = (metroGrid1.Width * 2) / 13;
                if (CurrUserLogin.Business == "1")
                {
                    e.HeaderText =  " 赠菜时间";
                    f.HeaderText =  " 赠菜原因";
                }
                else
                {
                    e.HeaderText =  " 赠送时间";
                    f.HeaderText = " 赠送原因";
                }
                e.Width = (metroGrid1.Width * 3) / 13;

                f.Width = (metroGrid1.Width * 3) / 13;

                g.HeaderText =  " 操作员";
                g.Width = metroGrid1.Width - ((metroGrid1.Width * 11) / 13 + 10);
            }
            else if ("zhifu".Equals(this.Tag as string))
            {
                topDateTimeView1.btnRePrint.Visible = false;
                posTopView1.toptitle.Text = " 支付方式统计";
                a.HeaderText = " 序号";
                a.SortMode = DataGridViewColumnSortMode.NotSortable;
                a.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                a.Width = metroGrid1.Width  / 3;
                b.HeaderText =  " 支付方式";
                b.Width = metroGrid1.Width / 3;
                b.SortMode = DataGridViewColumnSortMode.NotSortable;

                c.HeaderText = " 金额";
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                c.Width = metroGrid1.Width - ((metroGrid1.Width * 2) / 3 + 25);
                c.SortMode = DataGridViewColumnSortMode.NotSortable;

                d.HeaderText = "商品名";
                d.Width = d.MinimumWidth;
                d.Visible = false;

                topDateTimeView1.btnPrint.Visible = true;
                if (CurrUserLogin.Business == "1")
                {
                    e.HeaderText = "赠菜时间";
                    f.HeaderText = "赠菜原因";
                }
                else
                {
                    e.HeaderText = "赠送时间";
                    f.HeaderText = "赠送原因";
                }
                e.Width = e.MinimumWidth;
                f.Width = f.MinimumWidth;
                e.Visible = false;
                f.Visible = false;
                g.HeaderText = "操作员";
                g.Width = g.MinimumWidth;
                g.Visible = false;
            }
            else if ("销售报表".Equals(this.Tag as string))
            {
                topDateTimeView1.btnRePrint.Visible = false;
                posTopView1.toptitle.Text = "单品销售报表";
                a.HeaderText =  " 序号";
                a.Width = (metroGrid1.Width / 15 - 5);
                a.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                b.HeaderText =  " 商品条码";
                b.Width = (metroGrid1.Width * 2) / 15;
                b.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                c.HeaderText =  " 商品名称";
                c.Width = (metroGrid1.Width * 2) / 15;

                d.HeaderText =  " 销售数量";
                d.Width = (metroGrid1.Width * 2) / 15;

                e.HeaderText =  " 销售金额";
                e.Width = (metroGrid1.Width * 2) / 15;
                e.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                f.HeaderText =  " 退货金额";
                f.Width = (metroGrid1.Width * 2) / 15;
                f.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g.HeaderText =  " 优惠金额";
                g.Width = (metroGrid1.Width * 2) / 15;
                g.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                h.HeaderText =  " 实收金额";
                h.Width = (metroGrid1.Width * 2) / 15;
                h.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                h.Visible = true;
            }
            else if ("收款员报表".Equals(this.Tag as string))
            {
                topDateTimeView1.btnRePrint.Visible = false;
                posTopView1.toptitle.Text = "收款员报表";
                a.HeaderText =  " 工号";
                a.Width = (metroGrid1.Width / 11 - 5);
                a.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                b.HeaderText = " 姓名";
                b.Width = (metroGrid1.Width * 2) / 11;
                b.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                c.HeaderText =  " 销售金额";
                c.Width = (metroGrid1.Width * 2) / 11;
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                d.HeaderText =  " 退货金额";
                d.Width = (metroGrid1.Width * 2) / 11;
                d.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                e.HeaderText =  " 优惠金额";
                e.Width = (metroGrid1.Width * 2) / 11;
                e.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                f.HeaderText = " 实收金额";
                f.Width = (metroGrid1.Width * 2) / 11;
                f.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                g.HeaderText =  " 优惠金额";
                g.Width = g.MinimumWidth;
                g.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g.Visible = false;
                h.HeaderText =  " 实收金额";
                h.Width = h.MinimumWidth;
                h.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                h.Visible = false;
            }
            else if ("收银员班次统计".Equals(this.Tag as string))
            {
                //当前查看的是收银员班次功能
                topDateTimeView1.btnPrint.Text = "重新上传";
                // The print button becomes the reupload button: its text changes and
                // BtnReUpload_Click replaces Print. The search panel is placed 280 pixels right of
                // btnCorrect, which stays hidden in this view. CellClick is wired so that
                // selecting a row updates whether reupload is enabled.
                topDateTimeView1.btnPrint.Visible = true;
                topDateTimeView1.btnPrint.BtnClick -= Print;
                topDateTimeView1.btnPrint.BtnClick += BtnReUpload_Click;
                topDateTimeView1.metroPnlSearch.Left = topDateTimeView1.btnCorrect.Right + 280;
                topDateTimeView1.btnRePrint.Visible = true;
                topDateTimeView1.metroPnlSearch.Visible = true;
                topDateTimeView1.labtotal.Visible = false;
                topDateTimeView1.metroBtnSearch.Click += BtnSearchCashierClick;
                topDateTimeView1.metroBtnSearch.BackgroundImageLayout = ImageLayout.Center;
                metroGrid1.CellClick += PosCashierWork_CellClick;
                posTopView1.toptitle.Text = "收银员班次统计";
                a.HeaderText =  " 上班时间";
                a.Width = metroGrid1.Width / 11 + 65;
                a.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                b.HeaderText =  " 下班时间";
                b.Width = metroGrid1.Width / 11 + 65;
                b.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                c.HeaderText = " 工号";
                c.Width = metroGrid1.Width / 11 - 48;
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                d.HeaderText = " 现金";
                d.Width = metroGrid1.Width / 11 - 9;
                d.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                e.HeaderText =  " 惠支付";
                e.Width = metroGrid1.Width / 11 - 9;

                e.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                f.HeaderText =  " 微信";
                f.Width = metroGrid1.Width / 11 - 9;
                f.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                g.HeaderText =  " 支付宝";
                g.Width = metroGrid1.Width / 11 - 9;
                g.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g.Visible = true;
                h.HeaderText =  " 会员钱包";
                h.Width = metroGrid1.Width / 11 - 9;
                h.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                h.Visible = true;

                i.HeaderText =" 代金劵";
                i.Width = metroGrid1.Width / 11 - 16;
                i.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                i.Visible = true;

                j.HeaderText =" 劵类长款";
                j.Width = metroGrid1.Width / 11 - 16;
                j.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                j.Visible = true;

                k.HeaderText ="是否上传";
                k.Width = metroGrid1.Width / 11 - 21;
                k.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                k.Visible = true;
            }
            else if ("chuzhi".Equals(this.Tag as string))
            {
                topDateTimeView1.btnCorrect.Visible = true;
                // 冲正 sits beside 重打 as designed: Mono does not move a hidden right-anchored button
                // as its parent widens, so it came up under the date panel.
                topDateTimeView1.btnCorrect.Left = topDateTimeView1.btnRePrint.Right - 1;
                topDateTimeView1.txtnum.Visible = true;
                topDateTimeView1.btnSearch.Visible = true;
                // BtnSearch_Click and BtnCorrect_Click are attached only in this branch, so
                // searching by member number and correcting act only in the "chuzhi" view.
                topDateTimeView1.btnSearch.BtnClick += BtnSearch_Click;
                topDateTimeView1.btnCorrect.BtnClick += BtnCorrect_Click;
                topDateTimeView1.btnRePrint.Visible = true;
                posTopView1.toptitle.Text =  "储值统计";
                a.HeaderText =  " 单号";
                a.Width = (metroGrid1.Width * 2) / 17;
                a.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                b.HeaderText =  " 会员姓名";
                b.Width = (metroGrid1.Width * 2) / 17;
                b.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                c.HeaderText =  " 手机号";
                c.Width = (metroGrid1.Width * 2) / 17;
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                d.HeaderText =  " 卡号";
                d.Width = (metroGrid1.Width * 2) / 17;
                d.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                e.HeaderText = " 业务类型";
                e.Width = (metroGrid1.Width * 2) / 17;
                e.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                f.HeaderText =  " 发生金额";
                f.Width = (metroGrid1.Width * 2) / 17;
                f.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                g.HeaderText = " 操作后余额";
                g.Width = (metroGrid1.Width * 2) / 17;
                g.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                h.HeaderText =  " 操作时间";
                h.Width = (metroGrid1.Width * 2) / 17;
                h.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                h.Visible = true;

                i.Visible = true;
                i.HeaderText = " 操作人";
                // Columns a to h each take 2/17, which adds up to 16/17, so i takes the remainder
                // of the grid width.
                i.Width = metroGrid1.Width - ((metroGrid1.Width * 16) / 17);
                i.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                if (!string.IsNullOrEmpty(vipId))
                {
                    metroGrid1.Rows.Clear();
                    metroGrid1.DataSource = null;
                    getInfoToShow(_startTime.ToString("u").Replace("Z", ""), _endTime.ToString("u").Replace("Z", ""));
                }
            }
            else if ("zhuxiao".Equals(this.Tag as string))
            {
                topDateTimeView1.btnRePrint.Visible = false;
                topDateTimeView1.btnRePrint.Visible = false;
                topDateTimeView1.txtnum.Visible = true;
                topDateTimeView1.btnSearch.Visible = true;
                // Search in this view runs ShowResult, whose "zhuxiao" branch filters by the
                // txtnum text.
                topDateTimeView1.btnSearch.BtnClick += metroBtnSearchLogoutInfo_Click;
                posTopView1.toptitle.Text = "会员卡注销记录";
                a.HeaderText =  " 会员卡号";
                a.Width = (metroGrid1.Width * 5) / 13 - 5;
                a.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                b.HeaderText =  " 操作时间";
                b.Width = (metroGrid1.Width * 4) / 13;
                b.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                c.HeaderText =  " 操作人";
                c.Width = (metroGrid1.Width * 4) / 13;
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                d.Visible = false;
                e.Visible = false;
                f.Visible = false;
                g.Visible = false;
                i.Visible = false;
            }

            _log.Debug("畅销卡顿2：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // The first query for every tag, over today's range and without a cashier filter.
            ShowResult(this.Tag as string, _startTime, _endTime);
            _log.Debug("畅销卡顿6：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>
        /// 收银员班次选中事件
        /// </summary>
        private void PosCashierWork_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Enables reupload only when the current row's cell 10 reads "否", which ShowResult
            // writes when lastsyncat has no value. Any other value, or no current row, disables
            // it. The string cast matches the cells that ShowResult adds.
            if (metroGrid1.CurrentRow != null && (string)(metroGrid1.CurrentRow.Cells[10].Value) == "否")
            {
                topDateTimeView1.btnPrint.Enabled = true;
            }
            else
            {
                topDateTimeView1.btnPrint.Enabled = false;
            }
        }

        /// <summary>
        /// Enter is marked handled for the whole form through KeyPreview. When btnSearch is
        /// visible, Enter runs the search of the "chuzhi" or "zhuxiao" view. Otherwise, a visible
        /// metroBtnSearch is clicked, which in the "收银员班次统计" view runs BtnSearchCashierClick.
        /// </summary>
        private void NewFrmReportData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                //光标在查询输入框里时，按回车跳转查询
                if (this.topDateTimeView1.btnSearch.Visible)
                {
                    if ("chuzhi".Equals(this.Tag as string))
                    {
                        //储值统计界面
                        BtnSearch_Click(null, null);
                    }
                    else if ("zhuxiao".Equals(this.Tag as string))
                    {
                        //会员卡注销界面查询
                        metroBtnSearchLogoutInfo_Click(null, null);
                    }
                }
                else if (this.topDateTimeView1.metroBtnSearch.Visible)
                {
                    //收银员班次查库界面
                    this.topDateTimeView1.metroBtnSearch.PerformClick();
                }
            }
        }

        /// <summary>
        /// Disposes the designer's components container when disposing, then lets BaseForm release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid fills cbBody, topDateTimeView1 docks in pnlTop, and cbSummary
        /// docks at the bottom of pnlBody. The 17 columns get placeholder headers that Load
        /// replaces, and h, j to n and r start hidden. The design sizes are replaced when Load
        /// resizes the form to the screen.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.topDateTimeView1 = new belbebex.wpos.App.Components.PosReport.NewTopDateTimeView();
            this.metroGrid1 = new belbebex.pos.ui.Controls.MetroGrid();
            this.a = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.e = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.g = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.h = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.i = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.j = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.k = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.l = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.n = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.o = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.p = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.r = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbSummary = new belbebex.pos.ui.UserControls.ControlBase();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTotalIncome = new System.Windows.Forms.Label();
            this.lblTotalSales = new System.Windows.Forms.Label();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).BeginInit();
            this.cbSummary.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.cbSummary);
            this.pnlBody.Size = new System.Drawing.Size(1160, 605);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.metroGrid1);
            this.cbBody.Size = new System.Drawing.Size(1160, 605);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new System.Drawing.Size(0, 605);
            // 
            // cbLeft
            // 
            this.cbLeft.Size = new System.Drawing.Size(0, 605);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.topDateTimeView1);
            this.pnlTop.Size = new System.Drawing.Size(1160, 70);
            // 
            // posTopView1
            // 
            this.posTopView1.Size = new System.Drawing.Size(1176, 47);
            // 
            // topDateTimeView1
            // 
            this.topDateTimeView1.BackColor = System.Drawing.Color.Transparent;
            this.topDateTimeView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.topDateTimeView1.Location = new System.Drawing.Point(0, 0);
            this.topDateTimeView1.Name = "topDateTimeView1";
            this.topDateTimeView1.Size = new System.Drawing.Size(1160, 70);
            this.topDateTimeView1.TabIndex = 3;
            // 
            // metroGrid1
            // 
            this.metroGrid1.AllowUserToAddRows = false;
            this.metroGrid1.AllowUserToDeleteRows = false;
            this.metroGrid1.AllowUserToResizeColumns = false;
            this.metroGrid1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(36)))), ((int)(((byte)(41)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            this.metroGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(41)))), ((int)(((byte)(48)))));
            this.metroGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGrid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(119)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.metroGrid1.ColumnHeadersHeight = 50;
            this.metroGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.a,
            this.b,
            this.c,
            this.d,
            this.e,
            this.f,
            this.g,
            this.h,
            this.i,
            this.j,
            this.k,
            this.l,
            this.m,
            this.n,
            this.o,
            this.p,
            this.r});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(42)))), ((int)(((byte)(55)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(111)))), ((int)(((byte)(107)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.metroGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGrid1.EnableHeadersVisualStyles = false;
            this.metroGrid1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGrid1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroGrid1.Location = new System.Drawing.Point(0, 0);
            this.metroGrid1.Name = "metroGrid1";
            this.metroGrid1.ReadOnly = true;
            this.metroGrid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(119)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(119)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGrid1.RowHeadersVisible = false;
            this.metroGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.metroGrid1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.metroGrid1.RowTemplate.Height = 58;
            this.metroGrid1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.metroGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid1.Size = new System.Drawing.Size(1160, 605);
            this.metroGrid1.TabIndex = 4;
            // 
            // a
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.a.DefaultCellStyle = dataGridViewCellStyle6;
            this.a.HeaderText = "a";
            this.a.Name = "a";
            this.a.ReadOnly = true;
            // 
            // b
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.b.DefaultCellStyle = dataGridViewCellStyle7;
            this.b.HeaderText = "b";
            this.b.Name = "b";
            this.b.ReadOnly = true;
            // 
            // c
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.c.DefaultCellStyle = dataGridViewCellStyle8;
            this.c.HeaderText = "c";
            this.c.Name = "c";
            this.c.ReadOnly = true;
            // 
            // d
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.d.DefaultCellStyle = dataGridViewCellStyle9;
            this.d.HeaderText = "d";
            this.d.Name = "d";
            this.d.ReadOnly = true;
            // 
            // e
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.e.DefaultCellStyle = dataGridViewCellStyle10;
            this.e.HeaderText = "e";
            this.e.Name = "e";
            this.e.ReadOnly = true;
            // 
            // f
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.f.DefaultCellStyle = dataGridViewCellStyle11;
            this.f.HeaderText = "f";
            this.f.Name = "f";
            this.f.ReadOnly = true;
            // 
            // g
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.g.DefaultCellStyle = dataGridViewCellStyle12;
            this.g.HeaderText = "g";
            this.g.Name = "g";
            this.g.ReadOnly = true;
            // 
            // h
            // 
            this.h.HeaderText = "h";
            this.h.Name = "h";
            this.h.ReadOnly = true;
            this.h.Visible = false;
            // 
            // i
            // 
            this.i.HeaderText = "i";
            this.i.Name = "i";
            this.i.ReadOnly = true;
            // 
            // j
            // 
            this.j.HeaderText = "j";
            this.j.Name = "j";
            this.j.ReadOnly = true;
            this.j.Visible = false;
            // 
            // k
            // 
            this.k.HeaderText = "k";
            this.k.Name = "k";
            this.k.ReadOnly = true;
            this.k.Visible = false;
            // 
            // l
            // 
            this.l.HeaderText = "L";
            this.l.Name = "l";
            this.l.ReadOnly = true;
            this.l.Visible = false;
            // 
            // m
            // 
            this.m.HeaderText = "m";
            this.m.Name = "m";
            this.m.ReadOnly = true;
            this.m.Visible = false;
            // 
            // n
            // 
            this.n.HeaderText = "n";
            this.n.Name = "n";
            this.n.ReadOnly = true;
            this.n.Visible = false;
            // 
            // o
            // 
            this.o.HeaderText = "o";
            this.o.Name = "o";
            this.o.ReadOnly = true;
            // 
            // p
            // 
            this.p.HeaderText = "p";
            this.p.Name = "p";
            this.p.ReadOnly = true;
            // 
            // r
            // 
            this.r.HeaderText = "r";
            this.r.Name = "r";
            this.r.ReadOnly = true;
            this.r.Visible = false;
            this.r.Width = 5;
            // 
            // cbSummary
            // 
            this.cbSummary.BackColor = System.Drawing.Color.Transparent;
            this.cbSummary.ConerRadius = 24;
            this.cbSummary.Controls.Add(this.panel1);
            this.cbSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbSummary.FillColor = System.Drawing.Color.Transparent;
            this.cbSummary.IsAllowShowRect = true;
            this.cbSummary.IsRadius = false;
            this.cbSummary.IsShowRect = false;
            this.cbSummary.Location = new System.Drawing.Point(0, 555);
            this.cbSummary.Name = "cbSummary";
            this.cbSummary.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.cbSummary.RectWidth = 1;
            this.cbSummary.Size = new System.Drawing.Size(1160, 50);
            this.cbSummary.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTotalIncome);
            this.panel1.Controls.Add(this.lblTotalSales);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(710, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(450, 50);
            this.panel1.TabIndex = 4;
            // 
            // lblTotalIncome
            // 
            this.lblTotalIncome.AutoSize = true;
            this.lblTotalIncome.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalIncome.ForeColor = System.Drawing.Color.White;
            this.lblTotalIncome.Location = new System.Drawing.Point(210, 15);
            this.lblTotalIncome.Name = "lblTotalIncome";
            this.lblTotalIncome.Size = new System.Drawing.Size(83, 21);
            this.lblTotalIncome.TabIndex = 5;
            this.lblTotalIncome.Text = "总实收：0";
            this.lblTotalIncome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalSales
            // 
            this.lblTotalSales.AutoSize = true;
            this.lblTotalSales.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalSales.ForeColor = System.Drawing.Color.White;
            this.lblTotalSales.Location = new System.Drawing.Point(0, 15);
            this.lblTotalSales.Name = "lblTotalSales";
            this.lblTotalSales.Size = new System.Drawing.Size(83, 21);
            this.lblTotalSales.TabIndex = 4;
            this.lblTotalSales.Text = "总销量：0";
            this.lblTotalSales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NewFrmReportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1176, 730);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewFrmReportData";
            this.ShowInTaskbar = false;
            this.Text = "FrmReportData";
            this.Load += new System.EventHandler(this.NewFrmReportData_Load);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).EndInit();
            this.cbSummary.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
