using belbebex.core.extension;
using belbebex.pos.extension;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using System;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMember.View
{
    public class NewPaging : UserControl
    {

      
        /// <summary>
        /// 上一页
        /// </summary>
        [System.ComponentModel.Description("上一页")]
        [System.ComponentModel.Category("自定义")]
        public event EventHandler PrePageClick;
        /// <summary>
        /// 下一页
        /// </summary>
        [System.ComponentModel.Description("下一页")]
        [System.ComponentModel.Category("自定义")]
        public event EventHandler NextPageClick;
        /// <summary>
        /// 第一页
        /// </summary>
        [System.ComponentModel.Description("首页")]
        [System.ComponentModel.Category("自定义")]
        public event EventHandler FirstPageClick;
        /// <summary>
        /// 最后一页
        /// </summary>
        [System.ComponentModel.Description("尾页")]
        [System.ComponentModel.Category("自定义")]
        public event EventHandler LastPageClick;

        /// <summary>
        /// 每页大小改变
        /// </summary>
        [System.ComponentModel.Description("改变页大小")]
        [System.ComponentModel.Category("自定义")]
        public event EventHandler PageSizeChanged;
        /// <summary>
        /// 当前页改变
        /// </summary>
        [System.ComponentModel.Description("翻页")]
        [System.ComponentModel.Category("自定义")]
        public event EventHandler PageChanged;

        private BaseTheme themeInfo;
        private int pageSize = 20;


        public NewPaging()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = true;
            GetBaseThemeInfo();
            SetTheme();
            SetEvent();
        }
        private void SetEvent() 
        {
            tbCurrPageNum.TextChanged += TbCurrPageNum_TextChanged;
        }

        private void TbCurrPageNum_TextChanged(object sender, EventArgs e)
        {
             ShowPageContent();
             if (PageChanged != null) 
             {
                 PageChanged(sender, e);
             }
        }




        private int pageTotal = 0;
        /// <summary>
        /// 总页数
        /// </summary>
        public int PageTotal
        {
            get 
            {
                pageTotal = totalRows / pageSize;
                if ((totalRows % pageSize) > 0) 
                {
                     pageTotal++;
                }
                return pageTotal;
            }
            set 
            {
                if (value != 0)
                {
                    pageTotal = value;
                    this.InvokeAndClose(new Action(() => 
                    {
                        this.labTotalPage.Text = " / " + value.ToString() + " 页";
                    }));
                    if (this.InvokeRequired)
                    {
                        this.InvokeAndClose(new Action(() =>
                        {
                            SetPageBtnEnabled();
                        }));
                    }
                    else 
                    {
                        SetPageBtnEnabled();
                    }
                }
                else
                {
                    if (this.InvokeRequired)
                    {
                        this.InvokeAndClose(new Action(() =>
                        {
                            this.labTotalPage.Text = "页";
                            this.btnPrePage.Enabled = false;
                            this.btnNextPage.Enabled = false;
                            this.btnFirstPage.Enabled = false;
                            this.btnEndPage.Enabled = false;
                        }));
                    }
                    else 
                    {
                        this.labTotalPage.Text = "页";
                        this.btnPrePage.Enabled = false;
                        this.btnNextPage.Enabled = false;
                        this.btnFirstPage.Enabled = false;
                        this.btnEndPage.Enabled = false;
                    }
                   
                }
            }
        }

        private void SetPageBtnEnabled() 
        {
            if (pageTotal == 1)
            {
                this.btnPrePage.Enabled = false;
                this.btnNextPage.Enabled = false;
                this.btnFirstPage.Enabled = false;
                this.btnEndPage.Enabled = false;
            }
            else 
            {
                if (currPage == 1)
                {
                    this.btnPrePage.Enabled = false;
                    this.btnFirstPage.Enabled = false;
                    this.btnNextPage.Enabled = true;
                    this.btnEndPage.Enabled = true;
                    
                }
                else 
                {
                    if (currPage == pageTotal)
                    {
                        this.btnNextPage.Enabled = false;
                        this.btnEndPage.Enabled = false;
                        this.btnPrePage.Enabled = true;
                        this.btnFirstPage.Enabled = true;
                    }
                    else 
                    {
                        this.btnFirstPage.Enabled = true;
                        this.btnEndPage.Enabled = true;
                        this.btnPrePage.Enabled = true;
                        this.btnNextPage.Enabled = true;
                    }
                }
            }
        }

        private int currPage = 0;
        /// <summary>
        /// 当前页面
        /// </summary>
        public int CurrPage
        {
            get 
            {
                return currPage; 
            }
            set
            {
                this.currPage = value;
                if (this.InvokeRequired) 
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        tbCurrPageNum.Text = value.ToString();
                        SetPageBtnEnabled();
                    }));
                }
                else 
                {
                    tbCurrPageNum.Text = value.ToString();
                    SetPageBtnEnabled();
                }
            }
        }

        public int PageSize
        {
            get 
            {
                return pageSize;
            }
            set
            {
                if (value > 0) 
                {
                    this.pageSize = value;
                }
            }
        }
        private int totalRows;
        public int TotalRows
        {
            get 
            {
                return totalRows;
                
            }
            set 
            {
                this.totalRows = value;
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        this.LabInfo.Text = "共" + value.ToString() + "条！";
                    }));
                }
                else 
                {
                    this.LabInfo.Text = "共" + value.ToString() + "条！";
                }
               

                int pagecount = value / this.pageSize;
                if ((value % this.pageSize) > 0) 
                {
                    pagecount = pagecount + 1;
                }
                this.PageTotal = pagecount;
                this.ShowPageContent();
            }
        }

        private void SetTheme()
        {
            if (themeInfo.ThemeColor == "WhiteTheme")
            {
                this.labTotalPage.ForeColor = this.label1.ForeColor = this.tbCurrPageNum.ForeColor = this.LabInfo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            }
        }

        /// <summary>
        /// 获取主题配置
        /// </summary>
        private void GetBaseThemeInfo()
        {
            this.themeInfo = new BaseTheme();
            if (belbebex.pos.ui.Theme.IsDesignMode(this))
            {
                themeInfo.ThemeColor = "DefaultTheme";
            }
            else
            {
                themeInfo.ThemeColor = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor;
            }
        }




        private void btnbtnFirstPage_MouseMove(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (btn != null)
            {
                btn.BackgroundImage = global::belbebex.wpos.App.Components.PosMember.Properties.Resources.新版左置顶悬浮;
            }
        }

        private void btnbtnFirstPage_MouseLeave(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (btn != null)
            {
                btn.BackgroundImage = global::belbebex.wpos.App.Components.PosMember.Properties.Resources.新版分页左置顶默认;
            }
        }

        private void btnPrePage_MouseMove(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (btn != null)
            {
                btn.BackgroundImage = global::belbebex.wpos.App.Components.PosMember.Properties.Resources.新版分页左悬浮;
            }
        }

        private void btnPrePage_MouseLeave(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (btn != null)
            {
                btn.BackgroundImage = global::belbebex.wpos.App.Components.PosMember.Properties.Resources.新版分页左默认;
            }
        }

        private void btnNextPage_MouseMove(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (btn != null)
            {
                btn.BackgroundImage = global::belbebex.wpos.App.Components.PosMember.Properties.Resources.新版分页右悬浮;
            }
        }

        private void btnNextPage_MouseLeave(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (btn != null)
            {
                btn.BackgroundImage = global::belbebex.wpos.App.Components.PosMember.Properties.Resources.新版分页右默认;
            }
        }

        private void btnEndPage_MouseMove(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (btn != null)
            {
                btn.BackgroundImage = global::belbebex.wpos.App.Components.PosMember.Properties.Resources.新版分页右置底悬浮;
            }
        }

        private void btnEndPage_MouseLeave(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (btn != null)
            {
                btn.BackgroundImage = global::belbebex.wpos.App.Components.PosMember.Properties.Resources.新版分页右置底默认;
            }
        }



        private void btnPrePage_Click(object sender, EventArgs e)
        {
            var page = tbCurrPageNum.Text.Obj2Int();
            page--;
            if (page <= 0)
            {
                page = 1;
            }
            this.CurrPage = page;
            if (PrePageClick != null) 
            {
                PrePageClick(sender, e);
            }
        }

        /// <summary>
        /// 转到第几页几条到第几页几条？
        /// </summary>
        private void ShowPageContent() 
        {
            string pagetip = string.Empty;
            if (totalRows > 0) 
            {
                pagetip = (((currPage-1) * this.pageSize) +1).ToString()+"到";
                if (currPage == pageTotal)
                {
                   pagetip +=   this.totalRows.ToString();
                }
                else 
                {
                    pagetip += (this.currPage * this.pageSize).ToString();
                }
                pagetip +=",";
            }
            if (this.InvokeRequired)
            {
                this.InvokeAndClose(new Action(() =>
                {
                    this.LabInfo.Text = pagetip + "共" + this.totalRows.ToString() + "条";
                }));
            }
            else 
            {
                this.LabInfo.Text = pagetip + "共" + this.totalRows.ToString() + "条";
            }
        }



        private void btnNextPage_Click(object sender, EventArgs e)
        {
            var page = tbCurrPageNum.Text.Obj2Int();
            page++;
            if (page > pageTotal)
            {
                page = pageTotal;
            }
            this.CurrPage = page;
            if (NextPageClick != null)
            {
                NextPageClick(sender, e);
            }
        }

        private void btnEndPage_Click(object sender, EventArgs e)
        {
            this.CurrPage = pageTotal;
            if (LastPageClick != null)
            {
                LastPageClick(sender, e);
            }
        }

        private void btnFirstPage_Click(object sender, EventArgs e)
        {
            this.CurrPage = 1;
            if (FirstPageClick != null)
            {
                FirstPageClick(sender, e);
            }
        }

        private void cobCurrPageCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.PageSize = this.cobCurrPageCount.SelectedItem.Obj2Int();
            this.CurrPage = 1;
            this.TotalRows = this.totalRows;
            if (PageSizeChanged != null)
            {
                PageSizeChanged(sender, e);
            }
        }

        public int GetSelectedPageSize()
        {
            if (this.cobCurrPageCount.SelectedValue != null)
            {
                return this.cobCurrPageCount.SelectedValue.Obj2Int();
            }
            else
            {
                return 20;
            }
        }


        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LabInfo = new System.Windows.Forms.Label();
            this.labTotalPage = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbCurrPageNum = new System.Windows.Forms.Label();
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.cobCurrPageCount = new belbebex.ui.metro.Controls.MetroComboBox();
            this.btnFirstPage = new belbebex.pos.ui.Controls.ImageButton();
            this.btnPrePage = new belbebex.pos.ui.Controls.ImageButton();
            this.btnNextPage = new belbebex.pos.ui.Controls.ImageButton();
            this.btnEndPage = new belbebex.pos.ui.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // LabInfo
            // 
            this.LabInfo.AutoSize = true;
            this.LabInfo.BackColor = System.Drawing.Color.Transparent;
            this.LabInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabInfo.ForeColor = System.Drawing.Color.White;
            this.LabInfo.Location = new System.Drawing.Point(174, 13);
            this.LabInfo.Name = "LabInfo";
            this.LabInfo.Size = new System.Drawing.Size(35, 21);
            this.LabInfo.TabIndex = 23;
            this.LabInfo.Text = "共0";
            // 
            // labTotalPage
            // 
            this.labTotalPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labTotalPage.AutoSize = true;
            this.labTotalPage.BackColor = System.Drawing.Color.Transparent;
            this.labTotalPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTotalPage.ForeColor = System.Drawing.Color.White;
            this.labTotalPage.Location = new System.Drawing.Point(290, 13);
            this.labTotalPage.Name = "labTotalPage";
            this.labTotalPage.Size = new System.Drawing.Size(26, 21);
            this.labTotalPage.TabIndex = 17;
            this.labTotalPage.Text = "页";
            this.labTotalPage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(253, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 21);
            this.label1.TabIndex = 16;
            this.label1.Text = "第";
            // 
            // tbCurrPageNum
            // 
            this.tbCurrPageNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCurrPageNum.AutoSize = true;
            this.tbCurrPageNum.BackColor = System.Drawing.Color.Transparent;
            this.tbCurrPageNum.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbCurrPageNum.ForeColor = System.Drawing.Color.White;
            this.tbCurrPageNum.Location = new System.Drawing.Point(275, 13);
            this.tbCurrPageNum.Name = "tbCurrPageNum";
            this.tbCurrPageNum.Size = new System.Drawing.Size(19, 21);
            this.tbCurrPageNum.TabIndex = 26;
            this.tbCurrPageNum.Text = "1";
            this.tbCurrPageNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel1.BackgroundImage = global::belbebex.wpos.App.Components.PosMember.Properties.Resources.新版称重按钮右侧分割线;
            this.metroPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel1.HorizontalScrollbarBarColor = false;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(58, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(10, 48);
            this.metroPanel1.TabIndex = 25;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // cobCurrPageCount
            // 
            this.cobCurrPageCount.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.cobCurrPageCount.FormattingEnabled = true;
            this.cobCurrPageCount.ItemHeight = 24;
            this.cobCurrPageCount.Location = new System.Drawing.Point(3, 9);
            this.cobCurrPageCount.Name = "cobCurrPageCount";
            this.cobCurrPageCount.Size = new System.Drawing.Size(55, 30);
            this.cobCurrPageCount.Style = MetroColorStyle.Custom;
            this.cobCurrPageCount.TabIndex = 24;
            this.cobCurrPageCount.Theme = MetroThemeStyle.Dark;
            this.cobCurrPageCount.UseSelectable = true;
            this.cobCurrPageCount.UseStyleColors = true;
            this.cobCurrPageCount.SelectedIndexChanged += new System.EventHandler(this.cobCurrPageCount_SelectedIndexChanged);
            // 
            // btnFirstPage
            // 
            this.btnFirstPage.BackColor = System.Drawing.Color.Transparent;
            this.btnFirstPage.BackgroundImage = global::belbebex.wpos.App.Components.PosMember.Properties.Resources.新版分页左置顶默认;
            this.btnFirstPage.BackgroundImageDown = null;
            this.btnFirstPage.BackgroundImageUp = null;
            this.btnFirstPage.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnFirstPage.ForeColor = System.Drawing.Color.White;
            this.btnFirstPage.IsChecked = false;
            this.btnFirstPage.IsNewButton = true;
            this.btnFirstPage.IsShowBorderColor = System.Drawing.Color.FromArgb(80, 0, 0, 0);
            this.btnFirstPage.IsShowBottomLine = false;
            this.btnFirstPage.Location = new System.Drawing.Point(69, 6);
            this.btnFirstPage.Name = "btnFirstPage";
            this.btnFirstPage.Size = new System.Drawing.Size(52, 37);
            this.btnFirstPage.TabIndex = 22;
            this.btnFirstPage.UseCustomBackColor = true;
            this.btnFirstPage.UseCustomForeColor = true;
            this.btnFirstPage.UseCustomMouseDownForeColor = true;
            this.btnFirstPage.UseSelectable = true;
            this.btnFirstPage.Click += new System.EventHandler(this.btnFirstPage_Click);
            this.btnFirstPage.MouseEnter += new System.EventHandler(this.btnbtnFirstPage_MouseMove);
            this.btnFirstPage.MouseLeave += new System.EventHandler(this.btnbtnFirstPage_MouseLeave);
            // 
            // btnPrePage
            // 
            this.btnPrePage.BackColor = System.Drawing.Color.Transparent;
            this.btnPrePage.BackgroundImage = global::belbebex.wpos.App.Components.PosMember.Properties.Resources.新版分页左默认;
            this.btnPrePage.BackgroundImageDown = null;
            this.btnPrePage.BackgroundImageUp = null;
            this.btnPrePage.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnPrePage.ForeColor = System.Drawing.Color.White;
            this.btnPrePage.IsChecked = false;
            this.btnPrePage.IsNewButton = true;
            this.btnPrePage.IsShowBorderColor = System.Drawing.Color.FromArgb(80, 0, 0, 0);
            this.btnPrePage.IsShowBottomLine = false;
            this.btnPrePage.Location = new System.Drawing.Point(122, 6);
            this.btnPrePage.Name = "btnPrePage";
            this.btnPrePage.Size = new System.Drawing.Size(52, 37);
            this.btnPrePage.TabIndex = 21;
            this.btnPrePage.UseCustomBackColor = true;
            this.btnPrePage.UseCustomForeColor = true;
            this.btnPrePage.UseCustomMouseDownForeColor = true;
            this.btnPrePage.UseSelectable = true;
            this.btnPrePage.Click += new System.EventHandler(this.btnPrePage_Click);
            this.btnPrePage.MouseEnter += new System.EventHandler(this.btnPrePage_MouseMove);
            this.btnPrePage.MouseLeave += new System.EventHandler(this.btnPrePage_MouseLeave);
            // 
            // btnNextPage
            // 
            this.btnNextPage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnNextPage.BackColor = System.Drawing.Color.Transparent;
            this.btnNextPage.BackgroundImage = global::belbebex.wpos.App.Components.PosMember.Properties.Resources.新版分页右默认;
            this.btnNextPage.BackgroundImageDown = null;
            this.btnNextPage.BackgroundImageUp = null;
            this.btnNextPage.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnNextPage.ForeColor = System.Drawing.Color.White;
            this.btnNextPage.IsChecked = false;
            this.btnNextPage.IsNewButton = true;
            this.btnNextPage.IsShowBorderColor = System.Drawing.Color.FromArgb(80, 0, 0, 0);
            this.btnNextPage.IsShowBottomLine = false;
            this.btnNextPage.Location = new System.Drawing.Point(345, 6);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(52, 37);
            this.btnNextPage.TabIndex = 20;
            this.btnNextPage.UseCustomBackColor = true;
            this.btnNextPage.UseCustomForeColor = true;
            this.btnNextPage.UseCustomMouseDownForeColor = true;
            this.btnNextPage.UseSelectable = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            this.btnNextPage.MouseEnter += new System.EventHandler(this.btnNextPage_MouseMove);
            this.btnNextPage.MouseLeave += new System.EventHandler(this.btnNextPage_MouseLeave);
            // 
            // btnEndPage
            // 
            this.btnEndPage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnEndPage.BackColor = System.Drawing.Color.Transparent;
            this.btnEndPage.BackgroundImage = global::belbebex.wpos.App.Components.PosMember.Properties.Resources.新版分页右置底默认;
            this.btnEndPage.BackgroundImageDown = null;
            this.btnEndPage.BackgroundImageUp = null;
            this.btnEndPage.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnEndPage.ForeColor = System.Drawing.Color.White;
            this.btnEndPage.IsChecked = false;
            this.btnEndPage.IsNewButton = true;
            this.btnEndPage.IsShowBorderColor = System.Drawing.Color.FromArgb(80, 0, 0, 0);
            this.btnEndPage.IsShowBottomLine = false;
            this.btnEndPage.Location = new System.Drawing.Point(398, 6);
            this.btnEndPage.Name = "btnEndPage";
            this.btnEndPage.Size = new System.Drawing.Size(52, 37);
            this.btnEndPage.TabIndex = 19;
            this.btnEndPage.UseCustomBackColor = true;
            this.btnEndPage.UseCustomForeColor = true;
            this.btnEndPage.UseCustomMouseDownForeColor = true;
            this.btnEndPage.UseSelectable = true;
            this.btnEndPage.Click += new System.EventHandler(this.btnEndPage_Click);
            this.btnEndPage.MouseEnter += new System.EventHandler(this.btnEndPage_MouseMove);
            this.btnEndPage.MouseLeave += new System.EventHandler(this.btnEndPage_MouseLeave);
            // 
            // NewPaging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(150, 0, 0, 0);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbCurrPageNum);
            this.Controls.Add(this.labTotalPage);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.cobCurrPageCount);
            this.Controls.Add(this.btnFirstPage);
            this.Controls.Add(this.btnPrePage);
            this.Controls.Add(this.btnNextPage);
            this.Controls.Add(this.btnEndPage);
            this.Controls.Add(this.LabInfo);
            this.Name = "NewPaging";
            this.Size = new System.Drawing.Size(452, 48);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroPanel metroPanel1;
        public MetroComboBox cobCurrPageCount;
        private System.Windows.Forms.Label labTotalPage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label tbCurrPageNum;
        private ImageButton btnFirstPage;
        private ImageButton btnPrePage;
        private ImageButton btnNextPage;
        private ImageButton btnEndPage;
        private System.Windows.Forms.Label LabInfo;
    }
}
