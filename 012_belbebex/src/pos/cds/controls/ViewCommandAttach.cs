using System.Windows;
using System.Windows.Input;

namespace belbebex.pos.cds.controls
{
    /// <summary>
    /// 视图加载/卸载时执行视图模型的命令（ViewLoadedCommand / ViewUnloadedCommand）
    /// </summary>
    public static class ViewCommandAttach
    {
        public static readonly DependencyProperty LoadedCommandProperty = DependencyProperty.RegisterAttached("LoadedCommand", typeof(ICommand), typeof(ViewCommandAttach), new PropertyMetadata(null, LoadedCommandChanged));

        public static readonly DependencyProperty UnloadedCommandProperty = DependencyProperty.RegisterAttached("UnloadedCommand", typeof(ICommand), typeof(ViewCommandAttach), new PropertyMetadata(null, UnloadedCommandChanged));

        public static void SetLoadedCommand(DependencyObject element, ICommand value) { element.SetValue(LoadedCommandProperty, value); }

        public static ICommand GetLoadedCommand(DependencyObject element) { return (ICommand)element.GetValue(LoadedCommandProperty); }

        public static void SetUnloadedCommand(DependencyObject element, ICommand value) { element.SetValue(UnloadedCommandProperty, value); }

        public static ICommand GetUnloadedCommand(DependencyObject element) { return (ICommand)element.GetValue(UnloadedCommandProperty); }

        private static void LoadedCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrameworkElement element)
            {
                element.Loaded -= Element_Loaded;
                element.Loaded += Element_Loaded;
            }
        }

        private static void UnloadedCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrameworkElement element)
            {
                element.Unloaded -= Element_Unloaded;
                element.Unloaded += Element_Unloaded;
            }
        }

        private static void Element_Loaded(object sender, RoutedEventArgs e)
        {
            GetLoadedCommand((DependencyObject)sender)?.Execute(null);
        }

        private static void Element_Unloaded(object sender, RoutedEventArgs e)
        {
            GetUnloadedCommand((DependencyObject)sender)?.Execute(null);
        }
    }
}
