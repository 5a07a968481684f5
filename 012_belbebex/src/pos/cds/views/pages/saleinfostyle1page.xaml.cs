/*
 * Code-behind for SaleInfoStyle1Page; its constructor only loads the layout defined in XAML
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace belbebex.pos.cds.views.pages
{
    /// <summary>
    /// SaleInfoStyle1Page.xaml 的交互逻辑
    /// </summary>
    public partial class SaleInfoStyle1Page : Page
    {
        public SaleInfoStyle1Page()
        {
            InitializeComponent();
        }
    }
}
