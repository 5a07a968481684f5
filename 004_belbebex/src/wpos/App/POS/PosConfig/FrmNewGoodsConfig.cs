/*
 * A user control that fills its body with one NewClassification view and hands that view to
 * NewGoodsConfigController; setpostion asks that controller to refresh.
 */
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.ui;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.POS.PosTrade;
using belbebex.pos.model.orderdb.table;
using belbebex.wpos.App.Components.PosConfig.Controller;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;

namespace belbebex.wpos.App.POS.PosConfig
{
    public partial class FrmNewGoodsConfig : BaseUC
    {
        NewGoodsConfigController mNewGoodsConfigController;

        public FrmNewGoodsConfig()
        {
            InitializeComponent();

            CheckForIllegalCrossThreadCalls = true;

            mNewGoodsConfigController = NewGoodsConfigController.GetInstance(this.newClassification1);
            // This runs after InitializeComponent, so it overrides the designer's Main value and
            // marks the view as created from goods config.
            this.newClassification1.UcCreateFromEnum = UCCreateFromEnum.GoodsConfig;
        }

        public void setpostion()
        {
            // Delegates entirely to the controller bound to newClassification1.
            mNewGoodsConfigController.IsRefresh();
        }

        #region 双缓冲解决拖拽造成的闪烁
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parames = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which paints the window and its children
                // bottom-to-top with double buffering, cutting flicker while dragging.
                parames.ExStyle |= 0x02000000;
                return parames;
            }
        }
        #endregion
    }
}
