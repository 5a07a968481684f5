/*
 * User control showing a caption label above two public, directly accessible text boxes.
 */
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public partial class NewHeadRowContext : UserControl
    {
        public NewHeadRowContext()
        {
            InitializeComponent();
            // Static setting: it affects every control in the process, not just this one.
            CheckForIllegalCrossThreadCalls = true;
        }
    }
}
