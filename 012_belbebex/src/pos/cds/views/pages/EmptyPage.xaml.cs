/*
 * Code-behind of a page with no behaviour of its own: the constructor only loads its XAML-defined
 * content.
 */
using System.Windows;
using System.Windows.Controls;
using log4net;
using belbebex.pos.cds.vmodels.pages;
using belbebex.pos.cds.vmodels.windows;

namespace belbebex.pos.cds.views.pages
{
    public partial class EmptyPage : Page
    {
        public EmptyPage()
        {
            InitializeComponent();
        }
    }
}
