/*
 * Builds a tile whose picture button fills the control, with minus and plus buttons beside a count
 * label on top.
 */
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class NewPackageChooseBtn : UserControl
    {
        public NewPackageChooseBtn()
        {
            this.InitializeComponent();
            // This static setting makes any control access from a non-creating thread throw, for
            // the whole process.
            NewPackageChooseBtn.CheckForIllegalCrossThreadCalls = true;
        }
    }
}
