/*
 * Backs the sale information page of the customer display. Socket messages arrive through the
 * OnMessageReceived override and are parsed into a token and a JSON object. Each token is routed
 * to one handler, which deserializes on its own thread-pool task, writes the bound properties and
 * sends collection edits through the application dispatcher. Plain auto-properties get their
 * change notifications raised by name after each update. A DispatcherTimer aligned to whole
 * minutes re-raises ClockTime, and _goodsId links an added goods image to a later message that may
 * clear it.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Reflection;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.core.socket;
using belbebex.pos.cds.models.cart;
using belbebex.pos.cds.models.carousel;
using belbebex.pos.cds.models.goods;
using belbebex.pos.cds.models.screen;
using belbebex.pos.cds.models.store;
using belbebex.pos.cds.utils;
using belbebex.core.oem;
using Size = System.Windows.Size;
using System.Windows.Threading;

namespace belbebex.pos.cds.vmodels.pages
{
    public class SaleInfoPageViewModel : BaseViewModel<SaleInfoPageViewModel>
    {
        #region Limit Variables

        private string _logoImagePath;
        private ImageSource _logoImageSource;
        private string _pageTitle = "示例商户";
        /// <summary>
        /// Initial CarouselInterval value, kept until a ScreenConfig message supplies its own.
        /// </summary>
        private int _carouselIntervalSeconds = 5000;
        private string _row1Text;
        private string _row2Text;
        private string _row3Text;
        /// <summary>
        /// Id of the goods whose image GoodsImagePath shows. A ClearChoose message clears the image
        /// only when its id equals this one.
        /// </summary>
        private string _goodsId;
        private string _goodsImagePath;
        private decimal _packageCount;
        private string _customImage1Uri;
        private string _customImage2Uri;
        private CarouselDataType _mainCarouselDataType = CarouselDataType.Image;
        private bool _displaySubtotal = true;
        /// <summary>
        /// Refreshes ClockTime at minute boundaries. It is created and started in the constructor
        /// and stopped by the finalizer.
        /// </summary>
        private readonly DispatcherTimer _dispatcherTimer;

        #endregion

        #region Common Variables

        /// <summary>
        /// These auto-properties raise nothing when set, so each handler that changes one calls
        /// RaisePropertyChanged with its name afterwards. ShoppingCartItems in particular is
        /// replaced by a new instance, and bindings see that instance only through that call.
        /// </summary>
        public ObservableCollection<CarouselSlide> SubTitlesCarouselSource { get; set; } = new ObservableCollection<CarouselSlide>();
        public ObservableCollection<CarouselSlide> TextCarouselSource { get; set; } = new ObservableCollection<CarouselSlide>();
        public ObservableCollection<CarouselSlide> MainCarouselSource { get; set; } = new ObservableCollection<CarouselSlide>();
        /// <summary>
        /// Totals start as zero formatted with two decimals, the same N2 format the payment and
        /// cart handlers use.
        /// </summary>
        public string DscTotalPrice { get; set; } = 0.ToString("N2");
        public string TotalPrice { get; set; } = 0.ToString("N2");
        public ObservableCollection<ShoppingCartItem> ShoppingCartItems { get; set; } = new ObservableCollection<ShoppingCartItem>();
        public string UnitPrice { get; set; } = "0";
        public string Qty { get; set; } = "0";
        public string Amount { get; set; } = "0";
        public string StoreName { get; set; } = string.Empty;
        public string EmployeeName { get; set; } = string.Empty;
        public float Rating { get; set; } = 5f;
        public ObservableCollection<CarouselSlide> ShoppingCartAreaCarouselSource { get; set; } = new ObservableCollection<CarouselSlide>();

        #endregion

        #region Property

        public string PageTitle
        {
            get => _pageTitle;
            set { _pageTitle = value; RaisePropertyChanged("PageTitle"); }
        }
        /// <summary>
        /// Computed from the current time on every read, so bindings see a new value only when the
        /// timer raises ClockTime. The dddd weekday name follows the current culture of the reading
        /// thread.
        /// </summary>
        public string ClockTime => DateTime.Now.ToString("MM月dd日 dddd HH:mm");
        public int CarouselInterval
        {
            get => _carouselIntervalSeconds;
            set { _carouselIntervalSeconds = value; RaisePropertyChanged("CarouselInterval"); }
        }
        public string LogoImagePath
        {
            get => _logoImagePath;
            set { _logoImagePath = value; RaisePropertyChanged("LogoImagePath"); }
        }
        public ImageSource LogoImageSource
        {
            get => _logoImageSource;
            set { _logoImageSource = value; RaisePropertyChanged("LogoImageSource"); }
        }
        public string Row1Text
        {
            get => _row1Text;
            set { _row1Text = value; RaisePropertyChanged("Row1Text"); }
        }
        public string Row2Text
        {
            get => _row2Text;
            set { _row2Text = value; RaisePropertyChanged("Row2Text"); }
        }
        public string Row3Text
        {
            get => _row3Text;
            set { _row3Text = value; RaisePropertyChanged("Row3Text"); }
        }
        public CarouselDataType MainCarouselDataType
        {
            get => _mainCarouselDataType;
            set { _mainCarouselDataType = value; RaisePropertyChanged("MainCarouselDataType"); }
        }
        public string GoodsImagePath
        {
            get => _goodsImagePath;
            set { _goodsImagePath = value; RaisePropertyChanged("GoodsImagePath"); }
        }
        public decimal PackageCount
        {
            get => _packageCount;
            set { _packageCount = value; RaisePropertyChanged("PackageCount"); }
        }

        public bool DisplaySubtotal
        {
            get => _displaySubtotal;
            set { _displaySubtotal = value; RaisePropertyChanged("DisplaySubtotal"); }
        }

        public string RatingQRCodeImagePath { get; set; }
        public QRCodePopup QRCodePopup { get; set; }
        public string CustomImage1Uri { get => _customImage1Uri;
            set { _customImage1Uri = value; RaisePropertyChanged("CustomImage1Uri"); } }
        public string CustomImage2Uri { get => _customImage2Uri;
            set { _customImage2Uri = value; RaisePropertyChanged("CustomImage2Uri"); } }

        #endregion

        public SaleInfoPageViewModel()
        {
            // Sets the constructing thread's culture to zh-CN. This governs the N2 number formats
            // and the ClockTime weekday text on that thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");

            // With an OEM configuration, the logo image and the title come from it. The title is
            // written to the field directly because nothing can be bound to the object while it is
            // still being constructed.
            if (OemConfigHolder.IsOem())
            {
                LogoImageSource = ImageHelper.Image2ImageSource(OemConfigHolder.GetImage(OemConfigHolder.OemConfig.AppSideScreenLogo));
                _pageTitle = OemConfigHolder.OemConfig.AppName;
            }

            _dispatcherTimer = new DispatcherTimer();
            // 对齐到下一个整分钟刷新时钟
            _dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 60 - DateTime.Now.Second);
            // With the interval just computed, construction at second 45 gives a 15 s wait, so the
            // first tick lands on the next whole minute. At second 0 the wait is a full 60 s.
            _dispatcherTimer.Tick += DispatcherTimer_Tick;
            _dispatcherTimer.Start();
        }

        /// <summary>
        /// The finalizer stops the minute timer if it is still enabled.
        /// </summary>
        ~SaleInfoPageViewModel()
        {
            if (_dispatcherTimer.IsEnabled)
            {
                _dispatcherTimer.Stop();
            }
        }

        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            RaisePropertyChanged("ClockTime");
            // TimeSpan.Seconds is only the seconds component, which is 0 for a one-minute
            // interval, so this check holds on every tick and the interval is recomputed each
            // time. A tick that arrives at second 1 sets 59 s, which pulls the next tick back to
            // the minute boundary.
            if (_dispatcherTimer.Interval.Seconds != 60)
            {
                _dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 60 - DateTime.Now.Second);
            }
        }

        #region WebSocket Event Handlers

        /// <summary>
        /// An unparseable body is logged and dropped, and so is a Data part that is not a JSON
        /// object, null included. Unknown tokens are ignored. Each handler starts its own task and
        /// returns at once, so handlers for consecutive messages can run concurrently and finish in
        /// any order.
        /// </summary>
        protected override void OnMessageReceived(object sender, SocketBase.MessageEventArgs e)
        {
            SocketModel model;
            try
            {
                model = JsonConvert.DeserializeObject<SocketModel>(e.Message.MessageBody);
            }
            catch (Exception ex)
            {
                _logger.Error("解析 Socket 消息失败", ex);
                return;
            }

            if (!(model.Data is JObject data))
            {
                _logger.Error("接收到不能处理的 Socket 消息：" + e.Message.MessageBody);
                return;
            }

            switch (model.Token)
            {
                case "ScreenConfig":
                    OnScreenConfigReceivedAsync(data);
                    break;
                case "PaymentInfo":
                    OnPaymentInfoReceivedAsync(data);
                    break;
                case "ShoppingCart":
                    OnShoppingCartReceivedAsync(data);
                    break;
                case "GoodsSalesInfo":
                    OnGoodsSalesInfoReceivedAsync(data);
                    break;
                case "CarouselSlide":
                    OnTextCarouselSourceReceivedAsync(data);
                    break;
                case "QRCodePopup":
                    OnQRCodePopupReceivedAsync(data);
                    break;
                case "StoreInfo":
                    OnStoreInfoReceivedAsync(data);
                    break;
                case "ScreenUpdate":
                    OnScreenUpdateReceivedAsync(data);
                    break;
                case "GoodsInfo":
                    OnGoodsInfoReceivedAsync(data);
                    break;
            }
        }

        /// <summary>
        /// Applies a full screen configuration on a worker task, replacing the title, subtitles,
        /// carousel interval, logo, text rows, store details, custom images, main carousel and
        /// certificate carousel. An invalid or null payload is dropped with no change.
        /// Dispatcher.Invoke blocks the task until the UI thread has run each edit, so every step
        /// finishes before the next one starts.
        /// </summary>
        private void OnScreenConfigReceivedAsync(JObject data)
        {
            Task.Factory.StartNew(() =>
            {
                ScreenConfig screenConfig;
                try
                {
                    screenConfig = data.ToObject<ScreenConfig>();
                }
                catch (Exception)
                {
                    return;
                }

                if (screenConfig == null)
                {
                    return;
                }

                PageTitle = screenConfig.Title;

                // Clear and Add run through the dispatcher, the same way
                // ShoppingCartAreaCarouselSource is updated further down.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    SubTitlesCarouselSource.Clear();
                    if (screenConfig.Subtitles != null)
                    {
                        foreach (var t in screenConfig.Subtitles)
                        {
                            SubTitlesCarouselSource.Add(new CarouselSlide(t, true));
                        }
                    }
                });

                RaisePropertyChanged("SubTitlesCarouselSource");
                RaisePropertyChanged("Count");
                CarouselInterval = screenConfig.CarouselInterval;
                // A blank logo path is stored as null rather than as an empty string.
                LogoImagePath = !string.IsNullOrWhiteSpace(screenConfig.LogoPath) ? screenConfig.LogoPath : null;

                // The three text rows need at least three entries, and extra entries are ignored.
                // With three or more, the text carousel is emptied and the rows are filled. With
                // fewer, for example two entries, all three rows become empty and the text
                // carousel is left as it was.
                if (screenConfig.TextDisplayAreaContent != null && screenConfig.TextDisplayAreaContent.Count >= 3)
                {
                    Application.Current.Dispatcher.Invoke(() => TextCarouselSource.Clear());
                    Row1Text = screenConfig.TextDisplayAreaContent[0];
                    Row2Text = screenConfig.TextDisplayAreaContent[1];
                    Row3Text = screenConfig.TextDisplayAreaContent[2];
                }
                else
                {
                    Row3Text = string.Empty;
                    Row2Text = string.Empty;
                    Row1Text = string.Empty;
                }

                RaisePropertyChanged("TextCarouselSource");
                RaisePropertyChanged("Count");

                // Store fields are overwritten unconditionally. The rating QR path changes only
                // when the new one is non-blank, so a blank path keeps the previous image.
                StoreName = screenConfig.Store.StoreName;
                EmployeeName = screenConfig.Store.EmployeeName;
                Rating = screenConfig.Store.Rating;

                if (!string.IsNullOrWhiteSpace(screenConfig.Store.RatingQRCodeImagePath))
                {
                    RatingQRCodeImagePath = screenConfig.Store.RatingQRCodeImagePath;
                    RaisePropertyChanged("RatingQRCodeImagePath");
                }

                RaisePropertyChanged("StoreName");
                RaisePropertyChanged("EmployeeName");
                RaisePropertyChanged("Rating");

                // The custom images, health certificate and business license are shown only for
                // the SecondStyle style. Any other style clears both custom images.
                if (screenConfig.Style == ScreenStyle.SecondStyle &&
                    !string.IsNullOrWhiteSpace(screenConfig.CustomImage1Path))
                {
                    CustomImage1Uri = screenConfig.CustomImage1Path;
                }
                else
                {
                    CustomImage1Uri = null;
                }

                if (screenConfig.Style == ScreenStyle.SecondStyle &&
                    !string.IsNullOrWhiteSpace(screenConfig.CustomImage2Path))
                {
                    CustomImage2Uri = screenConfig.CustomImage2Path;
                }
                else
                {
                    CustomImage2Uri = null;
                }

                // 商品列表轮播图
                Application.Current.Dispatcher.Invoke(() =>
                {
                    MainCarouselSource.Clear();
                    // A null source list leaves the main carousel empty after the Clear.
                    if (screenConfig.AdCarouselSources != null)
                    {
                        foreach (var t in screenConfig.AdCarouselSources)
                        {
                            MainCarouselSource.Add(t);
                        }
                    }
                });
                RaisePropertyChanged("MainCarouselSource");
                RaisePropertyChanged("Count");

                // The certificate carousel is always emptied first. Only SecondStyle refills it,
                // health certificate first and business license second, each slide added only when
                // its path is non-blank; any other style leaves it empty.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    ShoppingCartAreaCarouselSource.Clear();
                });

                if (screenConfig.Style == ScreenStyle.SecondStyle &&
                    !string.IsNullOrWhiteSpace(screenConfig.HealthCertificatePath))
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        var slide = new CarouselSlide(CarouselDataType.Image,
                            screenConfig.HealthCertificatePath, true);
                        ShoppingCartAreaCarouselSource.Add(slide);
                    });
                }

                if (screenConfig.Style == ScreenStyle.SecondStyle &&
                    !string.IsNullOrWhiteSpace(screenConfig.BusinessLicensePath))
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        var slide = new CarouselSlide(CarouselDataType.Image,
                            screenConfig.BusinessLicensePath, true);
                        ShoppingCartAreaCarouselSource.Add(slide);
                    });
                }

                RaisePropertyChanged("ShoppingCartAreaCarouselSource");

                DisplaySubtotal = screenConfig.DisplaySubtotal;
            });
        }

        /// <summary>
        /// Updates only the two totals. N2 keeps two decimals with group separators, so 1234.5
        /// becomes 1,234.50 where the culture groups digits with commas. A later ShoppingCart
        /// message overwrites these same values.
        /// </summary>
        private void OnPaymentInfoReceivedAsync(JObject data)
        {
            Task.Factory.StartNew(() =>
            {
                PaymentInfo paymentInfo;
                try
                {
                    paymentInfo = data.ToObject<PaymentInfo>();
                }
                catch (Exception)
                {
                    return;
                }

                if (paymentInfo == null)
                {
                    return;
                }

                TotalPrice = paymentInfo.TotalPrice.ToString("N2");
                DscTotalPrice = paymentInfo.DiscountPrice.ToString("N2");
                RaisePropertyChanged("TotalPrice");
                RaisePropertyChanged("DscTotalPrice");
            });
        }

        /// <summary>
        /// Replaces the cart view: PackageCount, the item list and both totals. Items are shown in
        /// reverse order, so a cart sent as A, B, C is listed as C, B, A.
        /// </summary>
        private void OnShoppingCartReceivedAsync(JObject data)
        {
            Task.Factory.StartNew(() =>
            {
                ShoppingCart shoppingCart;
                try
                {
                    shoppingCart = data.ToObject<ShoppingCart>();
                }
                catch (Exception)
                {
                    return;
                }

                if (shoppingCart == null)
                {
                    return;
                }

                PackageCount = shoppingCart.PackageCount;
                if (shoppingCart.Items != null)
                {
                    // A fresh collection is built on the worker thread instead of editing the
                    // bound one. Bindings switch to it when ShoppingCartItems is raised below.
                    ShoppingCartItems = new ObservableCollection<ShoppingCartItem>(Enumerable.Reverse(shoppingCart.Items));
                }
                else
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        ShoppingCartItems.Clear();
                    });
                // Totals come from the cart's Payment and override any earlier PaymentInfo values.
                TotalPrice = shoppingCart.Payment.TotalPrice.ToString("N2");
                DscTotalPrice = shoppingCart.Payment.DiscountPrice.ToString("N2");

                RaisePropertyChanged("PackageCount");
                RaisePropertyChanged("Count");
                RaisePropertyChanged("ShoppingCartItems");
                RaisePropertyChanged("TotalPrice");
                RaisePropertyChanged("DscTotalPrice");
            });
        }

        /// <summary>
        /// UnitPrice and the weight arrive as strings and are shown as sent, while Amount is
        /// formatted with two decimals. Qty is filled from Weight.
        /// </summary>
        private void OnGoodsSalesInfoReceivedAsync(JObject data)
        {
            Task.Factory.StartNew(() =>
            {
                GoodsSalesInfo goodsSalesInfo;
                try
                {
                    goodsSalesInfo = data.ToObject<GoodsSalesInfo>();
                }
                catch (Exception)
                {
                    return;
                }

                if (goodsSalesInfo == null)
                {
                    return;
                }

                UnitPrice = goodsSalesInfo.UnitPrice;
                Qty = goodsSalesInfo.Weight;
                Amount = goodsSalesInfo.Amount.ToString("N2");

                RaisePropertyChanged("UnitPrice");
                RaisePropertyChanged("Qty");
                RaisePropertyChanged("Amount");
            });
        }

        /// <summary>
        /// Adds a slide to the text carousel. A slide with IsAppend false empties the carousel
        /// first, so it replaces every existing slide. Only Text slides are added, yet a non-append
        /// slide of another type still clears the carousel. Duplicates, as CarouselSlide equality
        /// judges them, are skipped.
        /// </summary>
        private void OnTextCarouselSourceReceivedAsync(JObject jObject)
        {
            Task.Factory.StartNew(() =>
            {
                CarouselSlide slide;
                try
                {
                    slide = jObject.ToObject<CarouselSlide>();
                }
                catch (Exception)
                {
                    return;
                }

                if (slide != null)
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        if (!slide.IsAppend)
                        {
                            TextCarouselSource.Clear();
                        }

                        switch (slide.DataType)
                        {
                            case CarouselDataType.Text:
                                if (!TextCarouselSource.Contains(slide))
                                {
                                    TextCarouselSource.Add(slide);
                                }

                                break;
                        }
                    });
                }

                // These notifications are raised even when the payload deserialized to null and
                // nothing changed.
                RaisePropertyChanged("TextCarouselSource");
                RaisePropertyChanged("Count");
            });
        }

        /// <summary>
        /// A popup is kept only when it carries a QRCode. Any other payload, null included, sets
        /// QRCodePopup to null, which removes the popup. A deserialization failure leaves the
        /// current popup in place.
        /// </summary>
        private void OnQRCodePopupReceivedAsync(JObject data)
        {
            Task.Factory.StartNew(() =>
            {
                QRCodePopup qrCodePopup;
                try
                {
                    qrCodePopup = data.ToObject<QRCodePopup>();
                }
                catch (Exception)
                {
                    return;
                }

                QRCodePopup = qrCodePopup?.QRCode != null ? qrCodePopup : null;
                RaisePropertyChanged("QRCodePopup");
            });
        }

        /// <summary>
        /// IsUpdate selects a partial or a full update. A partial update keeps the current names
        /// when the new ones are null, ignores a rating of 0 or less and ignores a blank QR path. A
        /// full update replaces names and rating even when they are null or zero; only the QR path
        /// still needs a non-blank value.
        /// </summary>
        private void OnStoreInfoReceivedAsync(JObject data)
        {
            Task.Factory.StartNew(() =>
            {
                StoreInfo storeInfo;
                try
                {
                    storeInfo = data.ToObject<StoreInfo>();
                }
                catch (Exception)
                {
                    return;
                }

                if (storeInfo == null)
                {
                    return;
                }

                if (storeInfo.IsUpdate)
                {
                    if (storeInfo.StoreName != null)
                    {
                        StoreName = storeInfo.StoreName;
                        RaisePropertyChanged("StoreName");
                    }

                    if (storeInfo.EmployeeName != null)
                    {
                        EmployeeName = storeInfo.EmployeeName;
                        RaisePropertyChanged("EmployeeName");
                    }

                    if (storeInfo.Rating > 0)
                    {
                        Rating = storeInfo.Rating;
                        RaisePropertyChanged("Rating");
                    }

                    if (!string.IsNullOrWhiteSpace(storeInfo.RatingQRCodeImagePath))
                    {
                        RatingQRCodeImagePath = storeInfo.RatingQRCodeImagePath;
                        RaisePropertyChanged("RatingQRCodeImagePath");
                    }
                }
                else
                {
                    StoreName = storeInfo.StoreName;
                    EmployeeName = storeInfo.EmployeeName;
                    Rating = storeInfo.Rating;
                    if (!string.IsNullOrWhiteSpace(storeInfo.RatingQRCodeImagePath))
                    {
                        RatingQRCodeImagePath = storeInfo.RatingQRCodeImagePath;
                        RaisePropertyChanged("RatingQRCodeImagePath");
                    }

                    RaisePropertyChanged("StoreName");
                    RaisePropertyChanged("EmployeeName");
                    RaisePropertyChanged("Rating");
                }
            });
        }

        /// <summary>
        /// A ScreenUpdate message applies one handler per non-null property, found by reflection.
        /// UpdateType None drops the whole message. The OnlyRaisePropertyChanged flag re-raises the image and carousel
        /// bindings.
        /// </summary>
        private void OnScreenUpdateReceivedAsync(JObject data)
        {
            Task.Factory.StartNew(() =>
            {
                ScreenUpdate screenUpdate;
                try
                {
                    screenUpdate = data.ToObject<ScreenUpdate>();
                }
                catch (Exception)
                {
                    return;
                }

                if (screenUpdate == null)
                {
                    return;
                }

                // A None update type drops the message before any flag or property is examined.
                if (screenUpdate.UpdateType == ScreenUpdateType.None)
                {
                    return;
                }

                // The flag re-raises the image and carousel bindings but does not stop processing,
                // so the property pass below still runs.
                if (screenUpdate.UpdateType.HasFlag(ScreenUpdateType.OnlyRaisePropertyChanged))
                {
                    RaisePropertyChanged();
                }

                // Selects each public instance property of ScreenUpdate that has a setter and a
                // non-null value. Value-type properties box to non-null, so any writable one is
                // always selected and then matches no case below. Only the named reference
                // properties lead to an update.
                var updatedPropertyInfo = typeof(ScreenUpdate).GetProperties().Where(p => p.CanWrite && p.CanWrite && p.GetValue(screenUpdate, null) != null).ToList();
                if (!updatedPropertyInfo.Any())
                {
                    return;
                }

                foreach (var propertyInfo in updatedPropertyInfo)
                {
                    switch (propertyInfo.Name)
                    {
                        // A store name also becomes the page title, and PageTitle raises its own
                        // notification.
                        case "StoreName":
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                StoreName = screenUpdate.StoreName;
                                PageTitle = screenUpdate.StoreName;
                                RaisePropertyChanged("StoreName");
                            });
                            break;
                        // Both paths share one rebuild that uses only this message's values, so an
                        // update carrying only the health certificate drops the business license
                        // slide. No style is checked here, unlike in ScreenConfig. When both paths
                        // are present, the rebuild runs twice with the same result.
                        case "HealthCertificatePath":
                        case "BusinessLicensePath":
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                ShoppingCartAreaCarouselSource.Clear();

                                if (!string.IsNullOrWhiteSpace(screenUpdate.HealthCertificatePath))
                                {
                                    var slide = new CarouselSlide(CarouselDataType.Image,
                                        screenUpdate.HealthCertificatePath, true);
                                    ShoppingCartAreaCarouselSource.Add(slide);
                                }

                                if (!string.IsNullOrWhiteSpace(screenUpdate.BusinessLicensePath))
                                {
                                    var slide = new CarouselSlide(CarouselDataType.Image,
                                        screenUpdate.BusinessLicensePath, true);
                                    ShoppingCartAreaCarouselSource.Add(slide);
                                }

                                RaisePropertyChanged("ShoppingCartAreaCarouselSource");
                                RaisePropertyChanged("Count");
                            });
                            break;
                        // These setters raise their own notifications. The values are used as
                        // sent, with no blank check.
                        case "CustomImage1Path":
                            CustomImage1Uri = screenUpdate.CustomImage1Path;
                            break;
                        case "CustomImage2Path":
                            CustomImage2Uri = screenUpdate.CustomImage2Path;
                            break;
                        case "LogoPath":
                            LogoImagePath = screenUpdate.LogoPath;
                            break;
                        // The main carousel is replaced in full by the sent sources.
                        case "CarouselSources":
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                MainCarouselSource.Clear();
                                if (screenUpdate.CarouselSources != null)
                                {
                                    foreach (var t in screenUpdate.CarouselSources)
                                    {
                                        MainCarouselSource.Add(t);
                                    }
                                }
                            });
                            break;
                    }

                }
            });
        }

        /// <summary>
        /// Tracks the goods image shown on screen. Add records the id and the image, and ClearAll
        /// clears them unconditionally. ClearChoose clears only a matching id, so after an Add of
        /// A, a ClearChoose for B leaves the image. Other update types change nothing.
        /// </summary>
        private void OnGoodsInfoReceivedAsync(JObject data)
        {
            Task.Factory.StartNew(() =>
            {
                GoodsInfo goodsInfo;
                try
                {
                    goodsInfo = data.ToObject<GoodsInfo>();
                }
                catch (Exception)
                {
                    return;
                }

                switch (goodsInfo.UpdateType)
                {
                    case GoodsUpdateType.Add:
                        _goodsId = goodsInfo.GoodsId;
                        GoodsImagePath = goodsInfo.GoodsImagePath;
                        break;
                    case GoodsUpdateType.ClearChoose:
                        if (_goodsId == goodsInfo.GoodsId)
                        {
                            _goodsId = null;
                            GoodsImagePath = null;
                        }
                        break;
                    case GoodsUpdateType.ClearAll:
                        _goodsId = null;
                        GoodsImagePath = null;
                        break;
                }
            });
        }

        #endregion

        /// <summary>
        /// Drops the goods image and the popup before the base cleanup. QRCodePopup has no
        /// notifying setter, so the popup binding is not told of this change.
        /// </summary>
        protected override void CleanUp()
        {
            GoodsImagePath = null;
            QRCodePopup = null;
            base.CleanUp();
        }

        /// <summary>
        /// Re-raises the image and carousel bindings for ScreenUpdate's OnlyRaisePropertyChanged
        /// flag. Dispatcher.CurrentDispatcher belongs to the calling thread, so when called from
        /// the update task these notifications run synchronously on that worker thread rather than
        /// on the UI thread.
        /// </summary>
        private void RaisePropertyChanged()
        {
            Dispatcher.CurrentDispatcher.Invoke(() =>
            {
                RaisePropertyChanged("LogoImagePath");
                RaisePropertyChanged("LogoImageSource");
                RaisePropertyChanged("RatingQRCodeImagePath");
                RaisePropertyChanged("ShoppingCartAreaCarouselSource");
                RaisePropertyChanged("Count");
                RaisePropertyChanged("CustomImage1Uri");
                RaisePropertyChanged("CustomImage2Uri");
                RaisePropertyChanged("MainCarouselSource");
                RaisePropertyChanged("Count");
            });
        }

        /// <summary>
        /// Class logger, used when an incoming socket message cannot be parsed or routed.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(SaleInfoPageViewModel));
    }
}
