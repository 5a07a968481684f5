/*
 * Code-behind for FullscreenAdPage; its constructor only loads the layout defined in XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace belbebex.pos.cds.views.pages
{
    /// <summary>
    /// FullscreenAdPage.xaml 的交互逻辑
    /// </summary>
    public partial class FullscreenAdPage : Page
    {
        public FullscreenAdPage()
        {
            InitializeComponent();
        }
    }
}
