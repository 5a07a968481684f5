/*
 * Hosts the goods grid used for sell-clear setup. The constructor marks the grid as created from
 * SellClear and binds it to the shared NewOutOfStockController, and setpostion rebuilds the grid
 * through that controller.
 */
using System.Windows.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.ui;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosStack.Controller;
using belbebex.pos.ui.Controls;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.Service.melnolia.Cache;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosMain;

namespace belbebex.wpos.App.Components.PosStack
{
    public partial class FrmNewOutOfStock : BaseUC
    {
        private NewOutOfStockController mNewOutOfStockController;
        public FrmNewOutOfStock()
        {
            InitializeComponent();

            // This is a process-wide setting. From here on, touching any control from a thread
            // other than the one that created it throws InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = true;
            newClassification1.UcCreateFromEnum = UCCreateFromEnum.SellClear;
            // Binding here replaces whatever view the shared controller held before.
            mNewOutOfStockController = NewOutOfStockController.GetInstance(newClassification1);
        }

        public void setpostion()
        {
            mNewOutOfStockController.IsRefresh();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                // Adds an extended window style bit to the parameters supplied by the base class.
                myCp.ExStyle = myCp.ExStyle | 0x02000000;
                return myCp;
            }
        }
    }
}
