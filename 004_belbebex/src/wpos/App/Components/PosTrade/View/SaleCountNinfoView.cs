/*
 * Two image buttons for paging up and down, styled by the designer for the default layout. On
 * Load, when the login options report the "New" program version, the control shrinks to 115x62.
 * The buttons then get 52x52 new-style images and are undocked, with the down button placed by
 * hand at the right.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class SaleCountNinfoView : UserControl
    {
        public SaleCountNinfoView()
        {
            InitializeComponent();
            // This static flag turns on cross-thread call checks for every control in the process,
            // not just this one.
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        private void SaleCountNinfoView_Load(object sender, EventArgs e)
        {
            // Only the "New" version string takes this branch; any other value keeps the designer
            // layout.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProgramVersion == "New")
            {
                this.Size = new Size(115, 62);
                this.BackColor = Color.Transparent;

                this.btnUp.Size = new Size(52, 52);
                this.btnUp.BackColor = Color.Transparent;
                btnUp.UseCustomBackColor = true;
                this.btnUp.BackgroundImage = Properties.Resources.新版翻页上_默认状态;
                this.btnUp.BackgroundImageDown = Properties.Resources.新版翻页上_点击状态;
                this.btnUp.BackgroundImageUp = Properties.Resources.新版翻页上_默认状态;
                // Once undocked, the button keeps the size set above instead of stretching with
                // the dock; no Location is assigned to btnUp here.
                this.btnUp.Dock = DockStyle.None;

                this.btnDown.Size = new Size(52, 52);
                this.btnDown.BackColor = Color.Transparent;
                btnDown.UseCustomBackColor = true;
                this.btnDown.BackgroundImage = Properties.Resources.新版翻页下_默认状态;
                this.btnDown.BackgroundImageDown = Properties.Resources.新版翻页下_点击状态;
                this.btnDown.BackgroundImageUp = Properties.Resources.新版翻页下_默认状态;
                this.btnDown.Dock = DockStyle.None;
                // Places it inside the right and top padding: with padding (1,3,1,0), x = 115 - 1
                // - 52 = 62 and y = 3.
                this.btnDown.Location = new Point(this.Width - this.Padding.Right - this.btnDown.Width, this.Padding.Top);
            }
        }
    }
}
