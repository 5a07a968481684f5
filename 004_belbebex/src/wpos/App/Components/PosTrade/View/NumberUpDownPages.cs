/*
 * A pager control whose label, written as "current/total", is the only place both page numbers are
 * read back from. The CurrPage and TotalPage setters rewrite one half of that text and keep the
 * other half. Each getter parses its half back out of the label and caches it in a field.
 * SetEnableBtnPage then works from those cached fields to enable or grey out the two arrow
 * buttons. Clicks on the buttons only raise PrePage_Click or NextPage_Click; the host handles the
 * paging and then sets the page numbers back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.pos.ui.themes;
using belbebex.pos.@extension;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class NumberUpDownPages : UserControl
    {
        /// <summary>
        /// Cached copy of the current page, refreshed by each CurrPage get or set; SetEnableBtnPage
        /// reads this field, not the label.
        /// </summary>
        private int currPage;
        /// <summary>
        /// 当前页码)
        /// </summary>
        [Description("当前页码"), Category("自定义")]
        public int CurrPage
        {
            get
            {
                // Re-parses the left half of the label, so the value is whatever text was last
                // written there.
                currPage = getCurrPageFromInfo().Obj2Int();
                return currPage;
            }
            set
            {
                this.currPage = value;
                this.getCurrPageFromInfo();
                // Keeps the total already shown: setting 2 while the label reads "1/5" yields
                // "2/5".
                this.lblPageInfo.Text = value.ToString() + "/" + this.getTotalPageFromInfo();
                this.SetEnableBtnPage();
            }
        }

        /// <summary>
        /// Cached copy of the total, refreshed by each TotalPage get or set and compared against
        /// currPage.
        /// </summary>
        private int totalPage;
        /// <summary>
        /// 总页码
        /// </summary>
        [Description("总页码"), Category("自定义")]
        public int TotalPage
        {
            get
            {
                totalPage = getTotalPageFromInfo().Obj2Int();
                return totalPage;
            }
            set
            {
                this.totalPage = value;
                // Keeps the current page already shown: setting 8 while the label reads "3/5"
                // yields "3/8".
                this.lblPageInfo.Text = this.getCurrPageFromInfo() + "/" + value.ToString();
                this.SetEnableBtnPage();
            }
        }

        private bool enablePre;
        public bool EnablePre
        {
            get { return enablePre; }
            // Besides Enabled, swaps in the theme's disabled image, so a greyed button also looks
            // inactive.
            set 
            {
                this.enablePre = value;
                this.btnPre.Enabled = value; 
                if (value)
                {
                    this.btnPre.BackgroundImage = btnPre.themeInfo.BackImgBtn;
                }
                else
                {
                    this.btnPre.BackgroundImage = btnPre.themeInfo.BackImgBtn_NotEnable;
                }
            }
        }

        private bool enableNext;
        public bool EnableNext
        {
            get { return enableNext; }
            // Same image swap as EnablePre, applied to the next button.
            set 
            {
                this.enableNext = value;
                this.btnNext.Enabled = value;

                if (value)
                {
                    this.btnNext.BackgroundImage = btnNext.themeInfo.BackImgBtn;
                }
                else
                {
                    this.btnNext.BackgroundImage = btnNext.themeInfo.BackImgBtn_NotEnable;
                }
            }
        }

        /// <summary>
        /// 上页
        /// </summary>
        [Description("上一页"), Category("自定义")]
        public event EventHandler PrePage_Click;

        /// <summary>
        /// 下页
        /// </summary>
        [Description("下一页"), Category("自定义")]
        public event EventHandler NextPage_Click;

        public NumberUpDownPages()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        /// <summary>
        /// Forwards the click with the inner button as sender; nothing happens when no handler is
        /// attached.
        /// </summary>
        private void btnPre_BtnClick(object sender, EventArgs e)
        {
            if (this.PrePage_Click != null)
            {
                PrePage_Click(sender, e);
            }
        }

        private void btnNext_BtnClick(object sender, EventArgs e)
        {
            if (this.NextPage_Click != null)
            {
                NextPage_Click(sender, e);
            }
        }

        private void SetEnableBtnPage()
        {
            // Example: 1/3 disables Pre and enables Next; 3/3 enables Pre and disables Next; 1/1
            // disables both.
            if (this.currPage == 1)
            {
                this.EnablePre = false;
            }
            else
            {
                this.EnablePre = true;
            }
            if (this.currPage == this.totalPage)
            {
                this.EnableNext = false;
            }
            else
            {
                this.EnableNext = true;
            }
        }

        private string getCurrPageFromInfo()
        {
            // Text before the first '/'; the whole text if there is none.
            string txt = lblPageInfo.Text.Split('/')[0];
            
            return txt;
        }

        private string getTotalPageFromInfo()
        {
            // Needs a '/' in the label, otherwise index 1 does not exist and this throws.
            string txt = lblPageInfo.Text.Split('/')[1];           
            return txt;
        }

        private void NumberUpDownPages_SizeChanged(object sender, EventArgs e)
        {
            // Each arrow gets 30% of the width with integer division, e.g. 3 * 170 / 10 = 51; the
            // docked middle panel takes the remaining 68.
            this.btnPre.Width = this.btnNext.Width = 3 * this.Width / 10;
        }
    }
}
