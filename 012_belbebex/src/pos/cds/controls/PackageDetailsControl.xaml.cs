/*
 * Code-behind for a Border-based control whose constructor only loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace belbebex.pos.cds.controls
{
	/// <summary>
	/// PackageDetailsControl.xaml 的交互逻辑
	/// </summary>
	public partial class PackageDetailsControl : Border
	{
		public PackageDetailsControl()
		{
			this.InitializeComponent();
		}
	}
}
