/*
 * Shows a read-only grid of promotions for viewing, one row per promotion, with its goods,
 * threshold and reduction amounts, applicable days, start and end stamps, enabled state and
 * whether it has ended. A caller must run setpostion after construction: it sizes and centres the
 * form, wires the return button, creates the _posConfigBc data source and then loads the rows.
 * ShowResult fetches the list, SetBindingSource sorts it with SortUserByName and turns each item
 * into a row, and SetTheme restyles the grid.
 */
using belbebex.pos.product;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosConfig;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.PromotionConfig
{
    /// <summary>
    /// 满减促销查看
    /// </summary>
    public class NewFrmConfigMaiJian : BaseForm
    {
        /// <summary>
        /// Stays null until setpostion runs, so ShowResult must not be reached before that call.
        /// </summary>
        PosConfigBC _posConfigBc;
        private IContainer components;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
        private belbebex.pos.ui.Controls.MetroGrid metroGrid1;
        private DataGridViewTextBoxColumn BugGood;
        private DataGridViewTextBoxColumn BuyMoney;
        private DataGridViewTextBoxColumn GiveMoney;
        private DataGridViewTextBoxColumn Time;
        private DataGridViewTextBoxColumn starttime;
        private DataGridViewTextBoxColumn endtime;
        private DataGridViewTextBoxColumn State;
        private DataGridViewTextBoxColumn BugOverdue;

        public NewFrmConfigMaiJian()
        {
            InitializeComponent();
            // Setting this to true makes the framework report control access from a thread other
            // than the one that created the control.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The label names the cloud service from POSInformation as the place where promotions
            // are edited; this form itself does not edit them.
            this.metroLabel1.Text = "如需修改促销方案请到" + POSInformation.CloudName + "修改";
        }
        protected override void SetTheme()
        {
            // The base theme is applied first, then the grid colours and cell styles are
            // overwritten with the values from themeInfo.
            base.SetTheme();
            //换肤 
            if (!themeInfo.IsDefaultTheme && themeInfo.ThemeColor == "WhiteTheme")
            {
                // Only a non-default white theme drops the background image and the row-header
                // style; every theme gets the grid colours below.
                this.BackgroundImage = null;
                metroGrid1.RowHeadersDefaultCellStyle = null;
            }
            metroGrid1.BackgroundColor = themeInfo.BackcolorGrid;
            metroGrid1.DefaultCellStyle = themeInfo.DefaultCellStyle;
            metroGrid1.ColumnHeadersDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;
            metroGrid1.AlternatingRowsDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;
        }
        
        public void setpostion()
        {
            Rectangle rect = new Rectangle();
            rect = Screen.GetBounds(this);
            int x = rect.Width;
            int y = rect.Height;

            this.Width = 1024;
            this.Height = 768;
            // The fixed 1024x768 window is centred on the screen that holds the form: on a screen
            // 1920 wide, Left = (1920 - 1024) / 2 = 448.
            this.Left = (x - this.Width) / 2;
            this.Top = (y - this.Height) / 2;

            this.posTopView1.toptitle.Text = "满减查看";

            _posConfigBc = new PosConfigBC();
            this.posTopView1.btnReturn.Click += this.ReturnClick;
            this.posTopView1.btnReturn.BackgroundImage = global::Properties.Resources.新版报表返回;//返回按钮
            this.posTopView1.btnReturn.BackgroundImageUp = global::Properties.Resources.新版报表返回;//返回按钮
            this.posTopView1.btnReturn.BackgroundImageDown = global::Properties.Resources.新版报表返回;//返回按钮
            posTopView1.HiddenControl();
            this.ShowResult();
        }

        private void ShowResult()
        {
            // The numeric type code passed here selects which promotions the data source returns.
            SetBindingSource(_posConfigBc.GetPromotionsListByType(7));
        }

        private void SetBindingSource(List<Promotion> getPromotionsListByType)
        {
            // Old rows and any bound DataSource are cleared first, so a null or empty list leaves
            // the grid empty.
            metroGrid1.Rows.Clear();
            metroGrid1.DataSource = null;
            Action<List<Promotion>> func = (s =>
            {
                s.ForEach(g =>
                {
                    string weekday = "";
                    if (g.PosPromotion.isDaySet == true)
                    {
                        if (g.PosPromotion.dayType == 1)
                        {
                            // Day type 1 shows daySetting as stored; any other type lists the
                            // flagged weekdays from Monday to Sunday with no separator, so Monday
                            // and Friday give 周一周五.
                            weekday = g.PosPromotion.daySetting;
                        }
                        else
                        {
                            if (g.PosPromotion.applytomon)
                                weekday += "周一";
                            if (g.PosPromotion.applytotue)
                                weekday += "周二";
                            if (g.PosPromotion.applytowed)
                                weekday += "周三";
                            if (g.PosPromotion.applytothu)
                                weekday += "周四";
                            if (g.PosPromotion.applytofri)
                                weekday += "周五";
                            if (g.PosPromotion.applytosat)
                                weekday += "周六";
                            if (g.PosPromotion.applytosun)
                                weekday += "周日";
                        }
                    }
                    //计算是否过期
                    DateTime dateTime = Convert.ToDateTime(Convert.ToDateTime(g.PosPromotion.enddate).ToString(@"yyyy-MM-dd") + " " + Convert.ToDateTime(g.PosPromotion.endtime).ToString("HH:mm:ss"));
                    bool isBugOverdue = false;
                    // The end moment joins the date part of enddate with the time part of endtime;
                    // once it is before the current local time the row shows 已终止.
                    if (dateTime < DateTime.Now)
                    {
                        isBugOverdue = true;
                    }
                    // The eight values must follow the column order set in InitializeComponent,
                    // with the weekday text going into the Time column.
                    var diet = new object[]
                    {
                        g.GoodsName,
                        g.PosDietPromotionSatisfy.satisfy,
                        g.PosDietPromotionSatisfy.reduction,
                        weekday,
                        Convert.ToDateTime(g.PosPromotion.startdate).ToString(@"yyyy-MM-dd")+Environment.NewLine+ Convert.ToDateTime(g.PosPromotion.starttime).ToString("HH:mm:ss"),
                        Convert.ToDateTime(g.PosPromotion.enddate).ToString(@"yyyy-MM-dd")+Environment.NewLine+ Convert.ToDateTime(g.PosPromotion.endtime).ToString("HH:mm:ss"),
                        g.PosPromotion.promotionstatus==1?"禁用":"启用",
                        isBugOverdue?"已终止":"执行中",
                    };
                    metroGrid1.Rows.Add(diet);
                });
            });

            if (getPromotionsListByType != null && getPromotionsListByType.Count > 0)
            {
                //排序
                getPromotionsListByType.Sort(SortUserByName);
                func(getPromotionsListByType);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // Adds one extra extended window style bit on top of the base form's styles.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        int SortUserByName(Promotion a, Promotion b)
        {
            if (a == null && b == null)
            {
                return 0;
            }
            if (a != null && b == null)
            {
                return 1;
            }
            if (a == null)
            {
                return -1;
            }
            // Non-null items are ordered latest first by comparing the text of enddate and endtime
            // joined with a space; null entries sort before non-null ones.
            return (a.PosPromotion.enddate + " " + a.PosPromotion.endtime).CompareTo((b.PosPromotion.enddate + " " + b.PosPromotion.endtime)) * -1;
        }

        private void ReturnClick(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the eight read-only columns; all but BugOverdue auto-fill, and Time has twice the
        /// default fill weight.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroGrid1 = new belbebex.pos.ui.Controls.MetroGrid();
            this.BugGood = new DataGridViewTextBoxColumn();
            this.BuyMoney = new DataGridViewTextBoxColumn();
            this.GiveMoney = new DataGridViewTextBoxColumn();
            this.Time = new DataGridViewTextBoxColumn();
            this.starttime = new DataGridViewTextBoxColumn();
            this.endtime = new DataGridViewTextBoxColumn();
            this.State = new DataGridViewTextBoxColumn();
            this.BugOverdue = new DataGridViewTextBoxColumn();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((ISupportInitialize)(this.metroGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.metroGrid1);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.metroLabel1);
            // 
            // metroLabel1
            // 
            this.metroLabel1.Anchor = AnchorStyles.Right;
            this.metroLabel1.BackColor = Color.Transparent;
            this.metroLabel1.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel1.ForeColor = Color.White;
            this.metroLabel1.Location = new Point(650, 18);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new Size(362, 35);
            this.metroLabel1.TabIndex = 4;
            this.metroLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // metroGrid1
            // 
            this.metroGrid1.AllowUserToAddRows = false;
            this.metroGrid1.AllowUserToDeleteRows = false;
            this.metroGrid1.AllowUserToResizeColumns = false;
            this.metroGrid1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(29, 36, 41);
            this.metroGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGrid1.BackgroundColor = Color.FromArgb(47, 57, 70);
            this.metroGrid1.BorderStyle = BorderStyle.None;
            this.metroGrid1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.metroGrid1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(24, 31, 36);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.metroGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.metroGrid1.ColumnHeadersHeight = 50;
            this.metroGrid1.Columns.AddRange(new DataGridViewColumn[] {
            this.BugGood,
            this.BuyMoney,
            this.GiveMoney,
            this.Time,
            this.starttime,
            this.endtime,
            this.State,
            this.BugOverdue});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(28, 42, 55);
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(136, 136, 136);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(42, 111, 107);
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.metroGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.metroGrid1.Dock = DockStyle.Fill;
            this.metroGrid1.EnableHeadersVisualStyles = false;
            this.metroGrid1.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.metroGrid1.GridColor = Color.FromArgb(255, 255, 255);
            this.metroGrid1.Location = new Point(0, 0);
            this.metroGrid1.Name = "metroGrid1";
            this.metroGrid1.ReadOnly = true;
            this.metroGrid1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle4.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.metroGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGrid1.RowHeadersVisible = false;
            this.metroGrid1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.metroGrid1.RowTemplate.Height = 60;
            this.metroGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid1.Size = new Size(1008, 643);
            this.metroGrid1.TabIndex = 4;
            // 
            // BugGood
            // 
            this.BugGood.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.BugGood.DefaultCellStyle = dataGridViewCellStyle5;
            this.BugGood.HeaderText = "商品";
            this.BugGood.Name = "BugGood";
            this.BugGood.ReadOnly = true;
            // 
            // BuyMoney
            // 
            this.BuyMoney.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.BuyMoney.DefaultCellStyle = dataGridViewCellStyle6;
            this.BuyMoney.HeaderText = "满金额";
            this.BuyMoney.Name = "BuyMoney";
            this.BuyMoney.ReadOnly = true;
            // 
            // GiveMoney
            // 
            this.GiveMoney.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.GiveMoney.DefaultCellStyle = dataGridViewCellStyle7;
            this.GiveMoney.HeaderText = "减金额";
            this.GiveMoney.Name = "GiveMoney";
            this.GiveMoney.ReadOnly = true;
            // 
            // Time
            // 
            this.Time.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            this.Time.DefaultCellStyle = dataGridViewCellStyle8;
            this.Time.FillWeight = 200F;
            this.Time.HeaderText = "生效时间";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            // 
            // starttime
            // 
            this.starttime.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            this.starttime.DefaultCellStyle = dataGridViewCellStyle9;
            this.starttime.HeaderText = "开始时间";
            this.starttime.Name = "starttime";
            this.starttime.ReadOnly = true;
            // 
            // endtime
            // 
            this.endtime.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
            this.endtime.DefaultCellStyle = dataGridViewCellStyle10;
            this.endtime.HeaderText = "结束时间";
            this.endtime.Name = "endtime";
            this.endtime.ReadOnly = true;
            // 
            // State
            // 
            this.State.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.State.DefaultCellStyle = dataGridViewCellStyle11;
            this.State.HeaderText = "状态";
            this.State.Name = "State";
            this.State.ReadOnly = true;
            // 
            // BugOverdue
            // 
            this.BugOverdue.HeaderText = "是否终止";
            this.BugOverdue.Name = "BugOverdue";
            this.BugOverdue.ReadOnly = true;
            // 
            // NewFrmConfigMaiJian
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Location = new Point(0, 0);
            this.Name = "NewFrmConfigMaiJian";
            this.ShowInTaskbar = false;
            this.Text = "FrmConfigMaiJian";
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((ISupportInitialize)(this.metroGrid1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
