/*
 * Code-behind for a Border-based control whose constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace belbebex.pos.cds.controls
{
	/// <summary>
	/// PopupQRCodeControl.xaml 的交互逻辑
	/// </summary>
	public partial class PopupQRCodeControl : Border
	{
		public PopupQRCodeControl()
		{
			this.InitializeComponent();
		}
	}
}
