/*
 * Base form for read-only promotion viewers. A subclass passes a title, a promotion type and its
 * own headers, and the constructor builds a grid of those columns followed by five shared time and
 * status columns. setpostion sizes and centres the form, wires the return button and calls
 * ShowResult. ShowResult loads live promotions of that type, goods and package names, and the
 * subclass's detail rows, then adds a grid row for each detail whose promotion was found. Load
 * errors are only logged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.product;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosConfig.PromotionConfig
{
    /// <summary>
    /// 一类促销的查看窗体（买赠、再买优惠、单品、整单、数量）：每条促销明细一行，
    /// 前面是该类促销自己的列，后面是生效星期、开始时间、结束时间、状态、是否终止。
    /// 只读，修改需到云平台。调用方 new 之后先 setpostion 再显示。
    /// </summary>
    public abstract class NewFrmConfigPromotionView : BaseForm
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(NewFrmConfigPromotionView));
        private readonly string _title;
        /// <summary>
        /// Compared with PosPromotion.promotiontype, so details belonging to promotions of other
        /// types are filtered out in ShowResult.
        /// </summary>
        private readonly int _promotionType;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
        protected belbebex.pos.ui.Controls.MetroGrid metroGrid1;

        /// <param name="title">窗体标题</param>
        /// <param name="promotionType">PosPromotion.promotiontype</param>
        /// <param name="detailHeaders">该类促销自己的列名</param>
        protected NewFrmConfigPromotionView(string title, int promotionType, params string[] detailHeaders)
        {
            _title = title;
            _promotionType = promotionType;
            InitializeComponent(detailHeaders);
            this.metroLabel1.Text = "如需修改促销方案请到" + POSInformation.CloudName + "修改";
        }

        /// <summary>
        /// 窗体定为 1024x768 居中，设置标题和返回键并载入促销
        /// </summary>
        public void setpostion()
        {
            // The form is centred on the bounds of the screen it sits on. For example, on a
            // 1920x1080 screen Left = (1920-1024)/2 = 448 and Top = (1080-768)/2 = 156.
            Rectangle rect = Screen.GetBounds(this);
            this.Width = 1024;
            this.Height = 768;
            this.Left = (rect.Width - this.Width) / 2;
            this.Top = (rect.Height - this.Height) / 2;
            this.posTopView1.toptitle.Text = _title;
            this.posTopView1.btnReturn.Click += (s, e) => this.Close();
            this.posTopView1.btnReturn.BackgroundImage = global::Properties.Resources.新版报表返回;
            this.posTopView1.btnReturn.BackgroundImageUp = global::Properties.Resources.新版报表返回;
            this.posTopView1.btnReturn.BackgroundImageDown = global::Properties.Resources.新版报表返回;
            posTopView1.HiddenControl();
            // The load runs synchronously on the calling thread, so the form shows its rows only
            // after the database read has finished.
            ShowResult();
        }

        /// <summary>
        /// 取该类促销每条明细的前几列。name 按商品或套餐 id 取名称。
        /// 返回（促销id, 明细列）
        /// </summary>
        protected abstract IEnumerable<KeyValuePair<int, object[]>> GetDetailRows(CashierDataContext dataContext, Func<int?, int?, string> name);

        private void ShowResult()
        {
            // Clearing first keeps a repeated load from appending to rows from an earlier one.
            metroGrid1.Rows.Clear();
            metroGrid1.DataSource = null;
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (CashierDataContext dataContext = new CashierDataContext(conn))
                {
                    if (dataContext.Connection.State == ConnectionState.Closed)
                    {
                        dataContext.Connection.Open();
                    }
                    // Type and deletion are filtered in the query. Grouping by id in memory keeps
                    // the first record of any duplicate id instead of letting ToDictionary throw.
                    Dictionary<int, PosPromotion> promotions = dataContext.PosPromotion.Where(p => p.promotiontype == _promotionType && !p.isdeleted).ToList()
                        .GroupBy(p => p.id).ToDictionary(g => g.Key, g => g.First());
                    // The whole Goods and Package tables are read once and keyed by id, first
                    // record winning on duplicates, so name resolves every row without further
                    // queries.
                    Dictionary<int, string> goodsNames = dataContext.Goods.ToList().GroupBy(g => g.id).ToDictionary(g => g.Key, g => g.First().goodsname);
                    Dictionary<int, string> packageNames = dataContext.Package.ToList().GroupBy(p => p.id).ToDictionary(g => g.Key, g => g.First().packagename);
                    // The goods id wins whenever it resolves. For example, (5, 9) with no goods 5
                    // and package 9 named X gives "(套)X", and (null, null) gives an empty string.
                    Func<int?, int?, string> name = (goodsId, packageId) =>
                    {
                        if (goodsId.HasValue && goodsNames.TryGetValue(goodsId.Value, out string goodsName))
                            return goodsName;
                        if (packageId.HasValue && packageNames.TryGetValue(packageId.Value, out string packageName))
                            return "(套)" + packageName;
                        return string.Empty;
                    };
                    // Details whose promotion id is missing from promotions, whether deleted or of
                    // another type, are dropped here. Sorting compares enddate and endtime joined
                    // by a space as ordinal text, not as parsed times.
                    var rows = GetDetailRows(dataContext, name)
                        .Where(r => promotions.ContainsKey(r.Key))
                        .Select(r => new { Promotion = promotions[r.Key], Cells = r.Value })
                        // 结束日期时间晚的在前
                        .OrderByDescending(r => r.Promotion.enddate + " " + r.Promotion.endtime, StringComparer.Ordinal)
                        .ToList();
                    foreach (var row in rows)
                    {
                        // The subclass cells come first and the five TimeCells values follow,
                        // matching the column order built in InitializeComponent.
                        metroGrid1.Rows.Add(row.Cells.Concat(TimeCells(row.Promotion)).ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                // This also catches parse errors from Convert.ToDateTime in TimeCells. The user
                // sees no message, only whatever rows were added before the failure.
                _log.Error(_title + " 载入促销失败", ex);
            }
        }

        /// <summary>
        /// 生效星期、开始时间、结束时间、状态、是否终止
        /// </summary>
        private static object[] TimeCells(PosPromotion p)
        {
            string weekday = "";
            // When isDaySet is false the weekday cell stays empty.
            if (p.isDaySet)
            {
                // dayType 1 shows daySetting as stored. Otherwise the Monday-to-Sunday flags pick
                // names with no separator, for example Monday and Friday set give "周一周五".
                if (p.dayType == 1)
                {
                    weekday = p.daySetting;
                }
                else
                {
                    bool[] days = { p.applytomon, p.applytotue, p.applytowed, p.applytothu, p.applytofri, p.applytosat, p.applytosun };
                    string[] names = { "周一", "周二", "周三", "周四", "周五", "周六", "周日" };
                    weekday = string.Concat(names.Where((n, i) => days[i]));
                }
            }
            // Takes the date part of startdate and the time of day of starttime. For example, a
            // startdate of day D and a starttime of "08:30:00" give D at 08:30.
            DateTime start = Convert.ToDateTime(p.startdate).Date + Convert.ToDateTime(p.starttime).TimeOfDay;
            DateTime end = Convert.ToDateTime(p.enddate).Date + Convert.ToDateTime(p.endtime).TimeOfDay;
            // Date and time are split over two lines, which the wrapping cell style shows as two.
            // promotionstatus 1 shows 禁用 and any other value 启用. A past end shows 已终止 whatever the
            // status.
            return new object[]
            {
                weekday,
                start.ToString("yyyy-MM-dd") + Environment.NewLine + start.ToString("HH:mm:ss"),
                end.ToString("yyyy-MM-dd") + Environment.NewLine + end.ToString("HH:mm:ss"),
                p.promotionstatus == 1 ? "禁用" : "启用",
                end < DateTime.Now ? "已终止" : "执行中"
            };
        }

        /// <summary>
        /// Columns are built in code: subclass headers plus the five shared ones, all read-only,
        /// centred, wrapping and sharing the width. The label goes into the inherited top panel.
        /// Naming the form by GetType().Name gives each subclass its own name.
        /// </summary>
        private void InitializeComponent(string[] detailHeaders)
        {
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroGrid1 = new belbebex.pos.ui.Controls.MetroGrid();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).BeginInit();
            this.SuspendLayout();
            this.metroLabel1.Anchor = AnchorStyles.Right;
            this.metroLabel1.BackColor = Color.Transparent;
            this.metroLabel1.ForeColor = Color.White;
            this.metroLabel1.Location = new Point(650, 18);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new Size(362, 35);
            this.metroLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            this.pnlTop.Controls.Add(this.metroLabel1);
            foreach (string header in detailHeaders.Concat(new[] { "生效时间", "开始时间", "结束时间", "状态", "是否终止" }))
            {
                this.metroGrid1.Columns.Add(new DataGridViewTextBoxColumn
                {
                    HeaderText = header,
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, WrapMode = DataGridViewTriState.True }
                });
            }
            this.metroGrid1.AllowUserToAddRows = false;
            this.metroGrid1.AllowUserToDeleteRows = false;
            this.metroGrid1.AllowUserToResizeRows = false;
            this.metroGrid1.BackgroundColor = Color.FromArgb(47, 57, 70);
            this.metroGrid1.BorderStyle = BorderStyle.None;
            this.metroGrid1.ColumnHeadersHeight = 50;
            this.metroGrid1.Dock = DockStyle.Fill;
            this.metroGrid1.Name = "metroGrid1";
            this.metroGrid1.ReadOnly = true;
            this.metroGrid1.RowHeadersVisible = false;
            this.metroGrid1.RowTemplate.Height = 60;
            this.metroGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.cbBody.Controls.Add(this.metroGrid1);
            this.ClientSize = new Size(1024, 768);
            this.Name = GetType().Name;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
