namespace belbebex.pos.cds.vmodels.pages
{
	using System;
	using System.Collections.ObjectModel;
	using System.Threading.Tasks;
	using log4net;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using belbebex.core.socket;
	using belbebex.pos.cds.models.carousel;
	using belbebex.pos.cds.models.goods;
	using belbebex.pos.cds.models.screen;

	/// <summary>
	/// Holds the full-screen ad page state: carousel slides and interval, the current item's
	/// picture and the payment QR popup.
	/// </summary>
	public class FullscreenAdPageViewModel : BaseViewModel<FullscreenAdPageViewModel>
	{
		/// <summary>
		/// 日志记录
		/// </summary>
		private static readonly ILog _logger = LogManager.GetLogger(typeof(FullscreenAdPageViewModel));

		/// <summary>
		/// 自动轮播广告间隔（毫秒）
		/// </summary>
		private int _carouselIntervalSeconds = 5000;

		/// <summary>
		/// 商品图片地址
		/// </summary>
		private string _imagePath;

		/// <summary>
		/// 商品编号
		/// </summary>
		private string _goodsId;

		#region 属性

		/// <summary>
		/// 自动轮播广告间隔（毫秒）
		/// </summary>
		public int CarouselInterval
		{
			// The field name says seconds but the value is in milliseconds, e.g. 5000 is five
			// seconds.
			get { return this._carouselIntervalSeconds; }
			set { this._carouselIntervalSeconds = value;
				this.RaisePropertyChanged("CarouselInterval");
			}
		}

		/// <summary>
		/// 轮播图片来源
		/// </summary>
		public ObservableCollection<CarouselSlide> CarouselSource { get; set; } = new ObservableCollection<CarouselSlide>();

		/// <summary>
		/// 商品图片地址
		/// </summary>
		public string ImagePath { get { return this._imagePath; } set { this._imagePath = value; this.RaisePropertyChanged("ImagePath"); } }

		/// <summary>
		/// 交易二维码弹出窗
		/// </summary>
		public QRCodePopup QRCodePopup { get; set; }

		#endregion

		protected override void OnMessageReceived(object sender, SocketBase.MessageEventArgs e)
		{
			SocketModel socketModel;
			JObject jObject;
			// 尝试解析 Socket 消息
			try {
				socketModel = JsonConvert.DeserializeObject<SocketModel>(e.Message.MessageBody);
			} catch (Exception exception) {
				_logger.Error("解析 Socket 消息失败", exception);
				return;
			}
			// Every token handled here needs an object payload, but ScreenUpdateType, which CdsMaster
			// sends as a plain value; other scalar or array Data is logged and ignored.
			jObject = socketModel.Data as JObject;

			if (jObject == null && socketModel.Token != "ScreenUpdateType") {
				_logger.Error("接收到不能处理的 Socket 消息：" + e.Message.MessageBody);
				return;
			}
			// 处理 Socket 消息
			switch (socketModel.Token) {
				// 处理屏幕更新类型
				case "ScreenUpdateType":
					this.OnScreenUpdateTypeReceivedAsync(socketModel.Data);
					break;
				// 处理商品信息
				case "GoodsInfo":
					this.OnGoodsInfoReceived(jObject);
					break;
				// 处理轮播广告来源
				case "CarouselSource":
					this.OnCarouselSourceReceived(jObject);
					break;
				// 处理二维码广告来源
				case "QRCodePopup":
					this.OnQRCodePopupReceived(jObject);
					break;
			}
		}

		/// <summary>
		/// 处理收到的更改屏显类型异步
		/// </summary>
		/// <param name="data">负载数据</param>
		private void OnScreenUpdateTypeReceivedAsync(object data)
		{
			Task.Factory.StartNew(() => {
				ScreenUpdateType screenUpdateType;
				try {
					screenUpdateType = JToken.FromObject(data).ToObject<ScreenUpdateType>();

				} catch (Exception exception) {
					// Payloads that do not map to the model are dropped silently.
					return;
				}

				switch (screenUpdateType) {
					// 销售结算
					case ScreenUpdateType.OnlyRaisePropertyChanged:
					// 订阅同样的属性时OemBackground会不生效，手动强制刷新一次。
					this.RaisePropertyChanged("ImagePath");
						break;
				}
			});
		}

		/// <summary>
		/// 处理接收到的商品信息
		/// </summary>
		/// <param name="data">负载数据</param>
		private void OnGoodsInfoReceived(JObject data)
		{
			Task.Factory.StartNew(() => {
				GoodsInfo goodsInfo;
				try {
					goodsInfo = data.ToObject<GoodsInfo>();
				} catch (Exception exception) {
					return;
				}

				switch (goodsInfo.UpdateType) {
					// 新增
					case GoodsUpdateType.Add:
						// Remembers which item the picture belongs to so a later delete only
						// clears it for that same item.
						this._goodsId = goodsInfo.GoodsId;
						this.ImagePath = goodsInfo.GoodsImagePath;
						break;
					// 删除
					case GoodsUpdateType.ClearChoose: {
						// Deleting any other item leaves the current picture in place.
						if (this._goodsId == goodsInfo.GoodsId)
						{
							this._goodsId = null;
							this.ImagePath = null;
						}
						break;
					}
					// 清空
					case GoodsUpdateType.ClearAll:
						this._goodsId = null;
						this.ImagePath = null;
						break;
				}
			});
		}

		/// <summary>
		/// 处理收到的轮播图来源
		/// </summary>
		/// <param name="data">负载数据</param>
		private void OnCarouselSourceReceived(JObject data)
		{
			Task.Factory.StartNew(() => {
				CarouselSource carouselSource = null;
				try
				{
					carouselSource = data.ToObject<CarouselSource>();
				}
				catch (Exception exception) {
					return;
				}

				// The old slides are always cleared, so a message with null Slides empties the
				// carousel and keeps the old interval.
				System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => {
				this.CarouselSource.Clear();
				if (carouselSource.Slides != null)
				{
					this.CarouselInterval = carouselSource.Interval;
					foreach (var slide in carouselSource.Slides) {
						// The collection is changed on the UI thread, like the notification
						// setter.
						this.CarouselSource.Add(slide);
					}
					this.RaisePropertyChanged("Count");
					this.RaisePropertyChanged("CarouselSource");
				}
				}));
			});
		}

		/// <summary>
		/// 处理收到的二维码弹出窗
		/// </summary>
		/// <param name="data">负载数据</param>
		private void OnQRCodePopupReceived(JObject data)
		{
			Task.Factory.StartNew(() => {
				QRCodePopup qrCodePopup = null;
				try {
					qrCodePopup = data.ToObject<QRCodePopup>();
				} catch (Exception exception) {
					return;
				}
				// A popup without a QR code is treated as closing it, so the property becomes
				// null.
				QRCodePopup = qrCodePopup?.QRCode == null ? null : qrCodePopup;
				this.RaisePropertyChanged("QRCodePopup");
			});
		}

		/// <summary>
		/// 清空上下文
		/// </summary>
		protected override void CleanUp()
		{
			// 商品图片地址
			this.ImagePath = null;
			// 商品编号
			this._goodsId = null;
			base.CleanUp();
		}
	}
}
