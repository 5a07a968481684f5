/*
 * A Border that loads its XAML in the constructor and adds one dependency property,
 * DisplaySubtotal, which defaults to true.
 */
using System.Windows;
using System.Windows.Controls;

namespace belbebex.pos.cds.controls
{
    /// <summary>
    /// ShoppingCartItemControl.xaml 的交互逻辑
    /// </summary>
    public partial class ShoppingCartItemControl : Border
    {
        static ShoppingCartItemControl()
        {

        }

        public ShoppingCartItemControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter uses SetCurrentValue, which changes the value without replacing a binding on
        /// it.
        /// </summary>
        public static DependencyProperty DisplaySubtotalProperty = DependencyProperty.Register("DisplaySubtotal", typeof(bool), typeof(ShoppingCartItemControl), new PropertyMetadata(true));

        public bool DisplaySubtotal
        {
            get { return (bool)this.GetValue(DisplaySubtotalProperty); }
            set { this.SetCurrentValue(DisplaySubtotalProperty, value); }
        }

    }
}
