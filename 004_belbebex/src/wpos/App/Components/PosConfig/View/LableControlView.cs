/*
 * User control with millimetre size, margin, gap and column-count inputs for labels.
 */
using System.Windows.Forms;
namespace belbebex.wpos.App.Components.PosConfig.View
{
	public partial class LableControlView : UserControl
	{
		public LableControlView()
		{
			InitializeComponent();
			// Static setting: cross-thread access to any control now throws under a debugger.
			CheckForIllegalCrossThreadCalls = true;
		}
	}
}
