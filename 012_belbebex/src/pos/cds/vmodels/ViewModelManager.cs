namespace belbebex.pos.cds.vmodels
{
	using belbebex.pos.cds.vmodels.pages;
	using belbebex.pos.cds.vmodels.windows;

	/// <summary>
	/// 视图模型管理
	/// </summary>
	public class ViewModelManager
	{
		/// <summary>
		/// 获取主窗体视图模型单例实例
		/// </summary>
		public static MainWindowViewModel MainWindowViewModel { get { return BaseViewModel<MainWindowViewModel>.Instance; } }
		/// <summary>
		/// 获取销售信息页视图模型单例实例
		/// </summary>
		public static SaleInfoPageViewModel SaleInfoPageViewModel { get { return BaseViewModel<SaleInfoPageViewModel>.Instance; } }
		/// <summary>
		/// 获取全屏广告页视图模型单例实例
		/// </summary>
		public static FullscreenAdPageViewModel FullscreenAdPageViewModel { get { return BaseViewModel<FullscreenAdPageViewModel>.Instance; } }
	}
}
