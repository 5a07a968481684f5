using System.Windows;
using System.Windows.Controls;

namespace belbebex.pos.cds.controls
{
    /// <summary>
    /// 窗口按比例自适应控件附加属性
    /// </summary>
    public class RelativeSizeAttach
    {
        /// <summary>
        /// 设置 WIDTH 依赖属性的值
        /// </summary>
        /// <param name="element">要设置 WIDTH 依赖属性的值的控件</param>
        /// <param name="value">要设置的值</param>
        public static void SetWidth(DependencyObject element, double value)
        {
            element.SetCurrentValue(WidthProperty, value);
        }

        /// <summary>
        /// 获取 WIDTH 依赖属性的值
        /// </summary>
        /// <param name="element">要获取 WIDTH 依赖属性的控件</param>
        /// <returns></returns>
        public static double GetWidth(DependencyObject element)
        {
            return (double)element.GetValue(WidthProperty);
        }

        /// <summary>
        /// 当 WIDTH 依赖属性值发生改变时回调
        /// </summary>
        /// <param name="d">发生改变的控件</param>
        /// <param name="e">回馈参数</param>
        private static void WidthPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A value of 0 means the design size was never set, so the element keeps its own width
            // instead of collapsing to zero.
            if (0 == (double)e.NewValue)
            {
                return;
            }

            // ColumnDefinition is not a FrameworkElement, so it has to be matched first and given
            // a GridLength rather than a plain double.
            if (d is ColumnDefinition column)
            {
                // The design width is multiplied by the current width ratio. For example, 200 on a
                // 1280-wide window is 200 × 1280 / 1024 = 250.
                column.SetCurrentValue(ColumnDefinition.WidthProperty, new GridLength(WidthConverter((double)e.NewValue)));
            }
            else if (d is FrameworkElement element)
            {
                element.SetCurrentValue(FrameworkElement.WidthProperty, WidthConverter((double)e.NewValue));
            }
        }

        /// <summary>
        /// WIDTH 依赖属性
        /// </summary>
        public static readonly DependencyProperty WidthProperty = DependencyProperty.RegisterAttached("Width", typeof(double), typeof(RelativeSizeAttach), new FrameworkPropertyMetadata(0d, WidthPropertyChangedCallback));

        /// <summary>
        /// 设置 MAXWIDTH 依赖属性的值
        /// </summary>
        /// <param name="element">要设置 MAXWIDTH 依赖属性的值的控件</param>
        /// <param name="value">要设置的值</param>
        public static void SetMaxWidth(DependencyObject element, double value)
        {
            element.SetCurrentValue(MaxWidthProperty, value);
        }

        /// <summary>
        /// 获取 MAXWIDTH 依赖属性的值
        /// </summary>
        /// <param name="element">要获取 MAXWIDTH 依赖属性的控件</param>
        /// <returns></returns>
        public static double GetMaxWidth(DependencyObject element)
        {
            return (double)element.GetValue(MaxWidthProperty);
        }

        /// <summary>
        /// 当 MAXWIDTH 依赖属性值发生改变时回调
        /// </summary>
        /// <param name="d">发生改变的控件</param>
        /// <param name="e">回馈参数</param>
        private static void MaxWidthPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Zero is the unset default and is ignored, the same as for Width.
            if (0 == (double)e.NewValue)
            {
                return;
            }

            if (d is ColumnDefinition column)
            {
                // The scaled value is written to MaxWidth, which on a column is a plain double.
                column.SetCurrentValue(ColumnDefinition.MaxWidthProperty, WidthConverter((double)e.NewValue));
            }
            else if (d is FrameworkElement element)
            {
                element.SetCurrentValue(FrameworkElement.MaxWidthProperty, WidthConverter((double)e.NewValue));
            }
        }

        /// <summary>
        /// MAXWIDTH 依赖属性
        /// </summary>
        public static readonly DependencyProperty MaxWidthProperty = DependencyProperty.RegisterAttached("MaxWidth", typeof(double), typeof(RelativeSizeAttach), new FrameworkPropertyMetadata(0d, MaxWidthPropertyChangedCallback));

        /// <summary>
        /// 设置 HEIGHT 依赖属性的值
        /// </summary>
        /// <param name="element">要设置 HEIGHT 依赖属性的值的控件</param>
        /// <param name="value">要设置的值</param>
        public static void SetHeight(DependencyObject element, double value)
        {
            element.SetCurrentValue(HeightProperty, value);
        }

        /// <summary>
        /// 获取 HEIGHT 依赖属性的值
        /// </summary>
        /// <param name="element">要获取 HEIGHT 依赖属性的控件</param>
        /// <returns></returns>
        public static double GetHeight(DependencyObject element)
        {
            return (double)element.GetValue(HeightProperty);
        }

        /// <summary>
        /// 当 HEIGHT 依赖属性值发生改变时回调
        /// </summary>
        /// <param name="d">发生改变的控件</param>
        /// <param name="e">回馈参数</param>
        private static void HeightPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Zero is the unset default, so the element keeps its own height.
            if (0 == (double)e.NewValue)
            {
                return;
            }

            // RowDefinition is not a FrameworkElement, so it is matched first and given a
            // GridLength.
            if (d is RowDefinition row)
            {
                // Heights use the height ratio. For example, 100 on a 960-high window is 100 × 960
                // / 768 = 125.
                row.SetCurrentValue(RowDefinition.HeightProperty, new GridLength(HeightConverter((double)e.NewValue)));
            }
            else if (d is FrameworkElement element)
            {
                element.SetCurrentValue(FrameworkElement.HeightProperty, HeightConverter((double)e.NewValue));
            }
        }

        /// <summary>
        /// HEIGHT 依赖属性
        /// </summary>
        public static readonly DependencyProperty HeightProperty = DependencyProperty.RegisterAttached("Height", typeof(double), typeof(RelativeSizeAttach), new FrameworkPropertyMetadata(0d, HeightPropertyChangedCallback));

        /// <summary>
        /// 设置 FONTSIZE 依赖属性的值
        /// </summary>
        /// <param name="element">要设置 FONTSIZE 依赖属性的值的控件</param>
        /// <param name="value">要设置的值</param>
        public static void SetFontSize(DependencyObject element, double value)
        {
            element.SetCurrentValue(FontSizeProperty, value);
        }

        /// <summary>
        /// 获取 FONTSIZE 依赖属性的值
        /// </summary>
        /// <param name="element">要获取 FONTSIZE 依赖属性的控件</param>
        /// <returns></returns>
        public static double GetFontSize(DependencyObject element)
        {
            return (double)element.GetValue(FontSizeProperty);
        }

        /// <summary>
        /// 当 FONTSIZE 依赖属性值发生改变时回调
        /// </summary>
        /// <param name="d">发生改变的控件</param>
        /// <param name="e">回馈参数</param>
        private static void FontSizePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The default here is 1, not 0, so a TextBlock that never sets this is not scaled by
            // the default.
            if (0 == (double)(e.NewValue ?? 0))
            {
                return;
            }

            // Only a TextBlock is scaled; on any other element this property has no effect.
            if (d is TextBlock text)
            {
                // Font size scales with the width ratio, not the height ratio, so text follows
                // horizontal stretching.
                text.SetCurrentValue(TextBlock.FontSizeProperty, WidthConverter((double)e.NewValue));
            }
        }

        /// <summary>
        /// FONTSIZE 依赖属性
        /// </summary>
        public static readonly DependencyProperty FontSizeProperty = DependencyProperty.RegisterAttached("FontSize", typeof(double), typeof(RelativeSizeAttach), new FrameworkPropertyMetadata(1d, FontSizePropertyChangedCallback));

        /// <summary>
        /// 设置 LINEHEIGHT 依赖属性的值
        /// </summary>
        /// <param name="element">要设置 LINEHEIGHT 依赖属性的值的控件</param>
        /// <param name="value">要设置的值</param>
        public static void SetLineHeight(DependencyObject element, double value)
        {
            element.SetCurrentValue(LineHeightProperty, value);
        }

        /// <summary>
        /// 获取 LINEHEIGHT 依赖属性的值
        /// </summary>
        /// <param name="element">要获取 LINEHEIGHT 依赖属性的控件</param>
        /// <returns></returns>
        public static double GetLineHeight(DependencyObject element)
        {
            return (double)element.GetValue(LineHeightProperty);
        }

        /// <summary>
        /// 当 LINEHEIGHT 依赖属性值发生改变时回调
        /// </summary>
        /// <param name="d">发生改变的控件</param>
        /// <param name="e">回馈参数</param>
        private static void LineHeightPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (0 == (double)e.NewValue)
            {
                return;
            }

            // Only a TextBlock is scaled, and line height uses the width ratio just like font
            // size.
            if (d is TextBlock text)
            {
                text.SetCurrentValue(TextBlock.LineHeightProperty, WidthConverter((double)e.NewValue));
            }
        }

        /// <summary>
        /// LINEHEIGHT 依赖属性
        /// </summary>
        public static readonly DependencyProperty LineHeightProperty = DependencyProperty.RegisterAttached("LineHeight", typeof(double), typeof(RelativeSizeAttach), new FrameworkPropertyMetadata(0d, LineHeightPropertyChangedCallback));

        /// <summary>
        /// 设置 Margin 依赖属性的值
        /// </summary>
        /// <param name="element">要设置 Margin 依赖属性的值的控件</param>
        /// <param name="value">要设置的值</param>
        public static void SetMargin(DependencyObject element, Thickness value)
        {
            element.SetCurrentValue(MarginProperty, value);
        }

        /// <summary>
        /// 获取 Margin 依赖属性的值
        /// </summary>
        /// <param name="element">要获取 Margin 依赖属性的控件</param>
        /// <returns></returns>
        public static Thickness GetMargin(DependencyObject element)
        {
            return (Thickness)element.GetValue(MarginProperty);
        }

        /// <summary>
        /// 当 Margin 依赖属性值发生改变时回调
        /// </summary>
        /// <param name="d">发生改变的控件</param>
        /// <param name="e">回馈参数</param>
        private static void MarginPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // There is no zero guard, so a margin of 0 is applied as well, and 0 scales to 0.
            if (d is FrameworkElement element)
            {
                element.SetCurrentValue(FrameworkElement.MarginProperty, ThicknessConverter((Thickness)e.NewValue));
            }
        }

        /// <summary>
        /// Margin 依赖属性
        /// </summary>
        public static readonly DependencyProperty MarginProperty = DependencyProperty.RegisterAttached("Margin", typeof(Thickness), typeof(RelativeSizeAttach), new FrameworkPropertyMetadata(new Thickness(0), MarginPropertyChangedCallback));

        /// <summary>
        /// 设置 Padding 依赖属性的值
        /// </summary>
        /// <param name="element">要设置 Padding 依赖属性的值的控件</param>
        /// <param name="value">要设置的值</param>
        public static void SetPadding(DependencyObject element, Thickness value)
        {
            element.SetCurrentValue(PaddingProperty, value);
        }

        /// <summary>
        /// 获取 Padding 依赖属性的值
        /// </summary>
        /// <param name="element">要获取 Padding 依赖属性的控件</param>
        /// <returns></returns>
        public static Thickness GetPadding(DependencyObject element)
        {
            return (Thickness)element.GetValue(PaddingProperty);
        }

        /// <summary>
        /// 当 Padding 依赖属性值发生改变时回调
        /// </summary>
        /// <param name="d">发生改变的控件</param>
        /// <param name="e">回馈参数</param>
        private static void PaddingPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only a Border gets the scaled padding; other elements ignore this property.
            if (d is Border element)
            {
                element.SetCurrentValue(Border.PaddingProperty, ThicknessConverter((Thickness)e.NewValue));
            }
        }

        /// <summary>
        /// Padding 依赖属性
        /// </summary>
        public static readonly DependencyProperty PaddingProperty = DependencyProperty.RegisterAttached("Padding", typeof(Thickness), typeof(RelativeSizeAttach), new FrameworkPropertyMetadata(new Thickness(0), PaddingPropertyChangedCallback));

        /// <summary>宽度比例</summary>
        private static double _widthRatio = 1d;

        /// <summary>高度比例</summary>
        private static double _heightRatio = 1d;

        /// <summary>
        /// 初始化比例
        /// </summary>
        /// <param name="windowWidth">窗口宽度</param>
        /// <param name="windowHeight">窗口高度</param>
        /// <param name="designWidth">设计宽度</param>
        /// <param name="designHeight">设计高度</param>
        public static void InitRatio(double windowWidth, double windowHeight, double designWidth = 1024d, double designHeight = 768d)
        {
            // These ratios are read only when a property callback runs, so this must be called
            // before the attached values are set. Values set earlier are not rescaled later.
            _widthRatio = windowWidth / designWidth;
            // A window of 1280 × 960 against the default 1024 × 768 design gives ratios of 1.25
            // and 1.25.
            _heightRatio = windowHeight / designHeight;
        }

        /// <summary>
        /// 宽度转换
        /// </summary>
        /// <param name="value">数据</param>
        private static double WidthConverter(double value)
        {
            return value * _widthRatio;
        }

        /// <summary>
        /// 高度转换
        /// </summary>
        /// <param name="value">数据</param>
        private static double HeightConverter(double value)
        {
            return value * _heightRatio;
        }

        /// <summary>
        /// 厚度转换
        /// </summary>
        /// <param name="value">数据</param>
        private static Thickness ThicknessConverter(Thickness value)
        {
            // Thickness is a struct, so this changes a local copy, which is then returned. Left
            // and right use the width ratio; top and bottom use the height ratio.
            value.Left *= _widthRatio;
            value.Top *= _heightRatio;
            value.Right *= _widthRatio;
            value.Bottom *= _heightRatio;
            return value;
        }
    }
}
