/*
 * Code-behind for SaleInfoStyle2Page; its constructor only loads its XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace belbebex.pos.cds.views.pages
{
	/// <summary>
	/// SaleInfoStyle2Page.xaml 的交互逻辑
	/// </summary>
	public partial class SaleInfoStyle2Page : Page
	{
		public SaleInfoStyle2Page()
		{
			this.InitializeComponent();
		}
	}
}
