/*
 * Plus and minus buttons step three font sizes (bill header, item detail and item taste) between 1
 * and 3. Each value lives only in its label's text, so callers read the result from labHeadSize,
 * labDetailSize and labSpecSize. Each handler parses the label, checks the bound, then writes the
 * new value back.
 */
using System;
using System.Windows.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public partial class NewDocFontSize : UserControl
    {
        public NewDocFontSize()
        {
            InitializeComponent();
            // Setting this static flag makes cross-thread access throw for every control in the
            // process, not just this one.
            Control.CheckForIllegalCrossThreadCalls = true;
            // When Business is "5", the taste-size caption is rebuilt around BussinessRemark.
            if (CurrUserLogin.Business == "5")
            {
                metroLabel3.Text = "商品" + CurrUserLogin.CurrReadAllOpt.BussinessRemark + "字体大小";
            }
        }

        #region button事件
        private void metroButton7_Click(object sender, EventArgs e)
        {
            // Label text must parse as an integer or Convert throws; from the initial "0", plus
            // gives 1 while minus leaves 0.
            int temp = Convert.ToInt32(labHeadSize.Text);
            if (temp < 3)
            {
                labHeadSize.Text = (temp + 1).ToString();
            }
        }
        private void metroButton3_Click(object sender, EventArgs e)
        {
            int temp = Convert.ToInt32(labHeadSize.Text);
            if (temp > 1)
            {
                labHeadSize.Text = (temp - 1).ToString();
            }
        }
        private void metroButton6_Click(object sender, EventArgs e)
        {
            int temp = Convert.ToInt32(labDetailSize.Text);
            if (temp < 3)
            {
                labDetailSize.Text = (temp + 1).ToString();
            }
        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
            int temp = Convert.ToInt32(labDetailSize.Text);
            if (temp > 1)
            {
                labDetailSize.Text = (temp - 1).ToString();
            }
        }

        private void metroButton8_Click(object sender, EventArgs e)
        {
            int temp = Convert.ToInt32(labSpecSize.Text);
            if (temp < 3)
            {
                labSpecSize.Text = (temp + 1).ToString();
            }
        }

        private void metroButton2_Click(object sender, EventArgs e)
        {
            int temp = Convert.ToInt32(labSpecSize.Text);
            if (temp > 1)
            {
                labSpecSize.Text = (temp - 1).ToString();
            }
        }
        #endregion
    }
}
