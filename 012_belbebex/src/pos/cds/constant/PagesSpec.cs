/*
 * Declares the displayable pages and the carousel transition styles. Each Pages member stores, in
 * an AmbientValue attribute, the pack URI of its XAML page compiled into the belbebex-app-cds
 * assembly.
 */
using Newtonsoft.Json;

using System.ComponentModel;

namespace belbebex.pos.cds.constant
{
    public enum Pages
    {
        /// <summary>
        /// The pack URI format "application:,,,/assembly;component/path" resolves to a resource
        /// inside that assembly.
        /// </summary>
        [AmbientValue("pack://application:,,,/belbebex-app-cds;component/belbebex/pos/cds/views/pages/EmptyPage.xaml")]
        BlankPage,
        [AmbientValue("pack://application:,,,/belbebex-app-cds;component/belbebex/pos/cds/views/pages/FullscreenAdPage.xaml")]
        FullscreenAdPage,
        [AmbientValue("pack://application:,,,/belbebex-app-cds;component/belbebex/pos/cds/views/pages/SaleInfoStyle1Page.xaml")]
        SaleInfoStyle1Page,
        [AmbientValue("pack://application:,,,/belbebex-app-cds;component/belbebex/pos/cds/views/pages/SaleInfoStyle2Page.xaml")]
        SaleInfoStyle2Page,
    }

    /// <summary>
    /// Names the direction in which carousel items switch, plus a fade and no transition at all.
    /// </summary>
    public enum CarouselSwitchType
    {
        None,
        FadeInOut,
        Left2Right,
        Top2Bottom,
        Right2Left,
        Bottom2Top
    }
}
