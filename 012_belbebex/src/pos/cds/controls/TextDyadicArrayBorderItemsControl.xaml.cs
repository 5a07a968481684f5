/*
 * An ItemsControl whose appearance comes wholly from its XAML; the constructor only loads that
 * markup.
 */
using System.Windows.Controls;

namespace belbebex.pos.cds.controls
{
    /// <summary>
    /// TextDyadicArrayBorderItemsControl.xaml 的交互逻辑
    /// </summary>
    public partial class TextDyadicArrayBorderItemsControl : ItemsControl
    {
        public TextDyadicArrayBorderItemsControl()
        {
            InitializeComponent();
        }
    }
}
