/*
 * A goods-selection dialog: the caller may set PosPrintPlanGoodrs before showing it, and on load
 * the form sizes and centres itself and passes that list, the search box, the search button and
 * the category control to a NewGoodsConfigPrintController. The caller reads the result through
 * returnLst; the return button closes the form with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.Controller;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.pos.model.cashierdb.table;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    public partial class NewFrmGoodsPrintConfig : BaseForm
    {
        private PosConfigBC _posConfigBc;
        private NewGoodsConfigPrintController _goodsConfigController;

        /// <summary>
        /// Must be assigned before the form loads, because Load hands it to the controller at that
        /// point.
        /// </summary>
        public List<PosPrintPlanGoodr> PosPrintPlanGoodrs;
        /// <summary>
        /// Reads the controller's list, so it is only valid after Load has created the controller;
        /// before that it throws NullReferenceException.
        /// </summary>
        public List<PosPrintPlanGoodr> returnLst
        {
            get { return _goodsConfigController.Goodrs; }
        }

        public NewFrmGoodsPrintConfig(bool justShowCate = false, bool notShowPackCls = false)
        {
            InitializeComponent();
            // This flag is static, so it applies to every control in the application, not just
            // this form.
            Control.CheckForIllegalCrossThreadCalls = true;
            this.newClassification1.JustShowCategory = justShowCate;
            this.newClassification1.NotShowPackCls = notShowPackCls;
            if (justShowCate)
            {
                this.pnlTop.Visible = false;
            }
        }

        private void ReturnClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FrmGoodsPrintConfig_Load(object sender, EventArgs e)
        {
            Rectangle rect = new Rectangle();
            rect = Screen.GetBounds(this);
            int windowsWidth = rect.Width;
            int windowsHeight = rect.Height;
            this.Width = 1024;
            this.Height = 768;
            // Centres a fixed 1024x768 window on the form's screen; on a 1920x1080 screen Left =
            // (1920-1024)/2 = 448 and Top = (1080-768)/2 = 156.
            this.Left = (windowsWidth - this.Width) / 2;
            this.Top = (windowsHeight - this.Height) / 2;
            posTopView1.toptitle.Text = "选择商品";
            posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.Click += ReturnClick;
            posTopView1.HiddenControl();


            _posConfigBc = new PosConfigBC();
            this.newClassification1.UcCreateFromEnum = UCCreateFromEnum.PriceTag;
            _goodsConfigController = NewGoodsConfigPrintController.GetInstance(_posConfigBc, PosPrintPlanGoodrs, btnSearch, txt_search, newClassification1, false);
            this.ActiveControl = this.txt_search;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams @params = base.CreateParams;
                // Adds WS_EX_COMPOSITED, so Windows double-buffers the painting of the form and
                // its child controls to reduce flicker.
                @params.ExStyle |= 0x02000000;
                return @params;
            }
        }
    }
}
