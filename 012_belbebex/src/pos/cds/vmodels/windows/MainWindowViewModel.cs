/*
 * Chooses which page the main window shows. A socket message with token "ScreenStyle" is parsed
 * into a ScreenStyle and mapped to a Pages value. The URI in that enum field's
 * AmbientValueAttribute becomes CurrentPageUri, whose change notification is raised through the UI
 * dispatcher by the base class. The window starts on EmptyPage, whose background is the OEM splash
 * image when an OEM configuration is active.
 */
namespace belbebex.pos.cds.vmodels.windows
{
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Threading.Tasks;
	using System.Windows.Media;
	using log4net;
	using Newtonsoft.Json;
	using belbebex.core.oem;
	using belbebex.core.socket;
	using belbebex.pos.cds.constant;
	using belbebex.pos.cds.models.screen;
	using belbebex.pos.cds.socket;
	using belbebex.pos.cds.utils;

	/// <summary>
	/// 主窗体视图模型
	/// </summary>
	public class MainWindowViewModel : BaseViewModel<MainWindowViewModel>
	{
        /// <summary>
        /// 日志记录
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(MainWindowViewModel));

		/// <summary>
		/// 默认页地址URI
		/// </summary>
		private string _currentPageUri = "pack://application:,,,/belbebex-app-cds;component/belbebex/pos/cds/views/pages/EmptyPage.xaml";

		/// <summary>
		/// 无内容页背景图片
		/// </summary>
		private ImageSource _emptyPageImageSource;

		/// <summary>
		/// Built through Activator in BaseViewModel.Instance, so this runs once per singleton
		/// creation.
		/// </summary>
		public MainWindowViewModel() {
			if (OemConfigHolder.IsOem()) {
				this.EmptyPageImageSource = ImageHelper.Image2ImageSource(OemConfigHolder.GetImage(OemConfigHolder.OemConfig.SplashBackground));
			}
		}

		/// <summary>
		/// 当前应用的页面地址URI
		/// </summary>
		public string CurrentPageUri
		{
			get { return this._currentPageUri; }
			set
			{
				this._currentPageUri = value;
				this.RaisePropertyChanged("CurrentPageUri");
			}
		}

		/// <summary>
		/// 无内容页背景图片
		/// </summary>
		public ImageSource EmptyPageImageSource {
			get { return this._emptyPageImageSource; }
			set {
				this._emptyPageImageSource = value;
				this.RaisePropertyChanged("EmptyPageImageSource");
			}
		}

		protected override void OnViewLoaded()
		{
			// The base clears state, subscribes OnMessageReceived and starts the socket if it is
			// not connected.
			base.OnViewLoaded();
		}

		/// <summary>
		/// Does not call the base, so the subscription made on load stays in place.
		/// </summary>
		protected override void OnViewUnloaded()
		{
		}

		protected override void OnMessageReceived(object sender, SocketBase.MessageEventArgs e)
		{
			SocketModel socketModel;
			// 尝试解析 Socket 消息
			try {
				// An unparseable body is logged and the message dropped.
				socketModel = JsonConvert.DeserializeObject<SocketModel>(e.Message.MessageBody);
			} catch (Exception exception) {
				_logger.Error("解析 Socket 消息失败", exception);
				return;
			}

			// 处理 Socket 消息
			if (socketModel.Token == "ScreenStyle") {
				// A null Data parses as "0". A numeric string such as "99" also parses even
				// without a matching member, and DeterminePage's default then selects
				// SaleInfoStyle1Page.
				if (System.Enum.TryParse(socketModel.Data?.ToString() ?? "0", out ScreenStyle screenStyle)) {
					this.ScreenStyleReceivedAsync(screenStyle);
				}
			}
		}

		/// <summary>
		/// 处理接收到的屏显示样式并异步应用
		/// </summary>
		/// <param name="style">屏显示样式</param>
		private void ScreenStyleReceivedAsync(ScreenStyle style)
		{
			// Runs on a worker thread; RaisePropertyChanged marshals the notification onto the
			// dispatcher.
			Task.Factory.StartNew(() => {
				// If the Pages field is missing or lacks an AmbientValueAttribute, CurrentPageUri
				// is left unchanged.
				Pages page = this.DeterminePage(style);
				// 应用使用的页面
				var fieldInfo = typeof(Pages).GetField(page.ToString());
				// 检查字段是否存在
				if (fieldInfo != null) {
					// 获取字段上的所有 AmbientValueAttribute 特性
					var attributesData = fieldInfo.GetCustomAttributes(typeof(AmbientValueAttribute), true);
					// 检查是否存在任何特性
					if (attributesData.Length > 0) {
						// 获取第一个或所有特性值（如果有多个）
						this.CurrentPageUri = (attributesData[0] as AmbientValueAttribute)?.Value.ToString() ?? "pack://application:,,,/belbebex-app-cds;component/belbebex/pos/cds/views/pages/EmptyPage.xaml";
					}
				}
			});
		}

		/// <summary>
		/// 确定显示页面
		/// </summary>
		/// <param name="style">屏显例表</param>
		/// <returns>应显示页面</returns>
		private Pages DeterminePage(ScreenStyle style) 
		{
			// FirstStyle and every unlisted value fall through to SaleInfoStyle1Page.
			switch (style) {
				case ScreenStyle.FullscreenAdStyle:
					return Pages.FullscreenAdPage;
				case ScreenStyle.SecondStyle:
					return Pages.SaleInfoStyle2Page;
				case ScreenStyle.FirstStyle:
				// 无屏显样式，使用默认销售信息样式一
				default:
					return Pages.SaleInfoStyle1Page;
			}
		}
	}
}
