/*
 * Cycles the slides in ItemsSource on a DispatcherTimer, showing each slide's data in InControl
 * while the previous slide's data is handed to OutControl and animated away. Each tick moves
 * CurrentItemIndex on, wraps to the start and checks that image or video files exist before
 * showing them. LoadCarouselAnimation picks the property and the in and out timelines from
 * SwitchType. A video slide stops the timer, so RestartDispatcher must start it again. Images pass
 * through a static path-keyed cache shared by every instance.
 */
namespace belbebex.pos.cds.controls
{
	using log4net;
	using belbebex.pos.cds.constant;
	using belbebex.pos.cds.models.carousel;
	using belbebex.pos.cds.vmodels;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Media.Animation;
	using System.Windows.Media.Imaging;
	using System.Windows.Resources;
	using System.Windows.Threading;

	/// <summary>
	/// CarouselControl.xaml 的交互逻辑
	/// </summary>
	public partial class CarouselControl : IDisposable
	{
		public static readonly DependencyProperty DataTypeProperty;

		public static readonly DependencyProperty ForegroundProperty;

		public static readonly DependencyProperty IntervalProperty;

		public static readonly DependencyProperty ItemsSourceProperty;

		public static readonly DependencyProperty SwitchTypeProperty;

		public static readonly DependencyProperty StretchProperty;

		public static readonly DependencyProperty EnableThumbnailProperty;
		
		/// <summary>
		/// One single-iteration RepeatBehavior, shared by every animation that FadeInOutAnimation
		/// and MoveInOutAnimation build.
		/// </summary>
		private readonly RepeatBehavior _onceRepeatBehavior = new RepeatBehavior(1);
		
		private static readonly Thickness _zeroThickness = new Thickness(0);

		private static readonly ILog _logger = LogManager.GetLogger(typeof (CarouselControl));
		
		// 图片缓存字典，用于存储已加载的图片，避免重复加载
		private static readonly Dictionary<string, BitmapImage> _imageCache = new Dictionary<string, BitmapImage>();
		
		// 缓存最大数量，防止内存溢出
		private const int MaxCacheSize = 100;

		/// <summary>
		/// Registers the dependency properties with their defaults. Only ItemsSource gets a change
		/// callback, and that callback is empty, so a new list is picked up on the next timer tick
		/// rather than at once.
		/// </summary>
		static CarouselControl()
		{
			ForegroundProperty = DependencyProperty.Register("Foreground", typeof (Brush), typeof (CarouselControl),
				new PropertyMetadata(new SolidColorBrush(Color.FromArgb(255, 51, 51, 51))));
			// Interval is read as milliseconds when the timer is reset after a non-video slide.
			// With the default of 0, ticks follow each other as fast as the dispatcher allows.
			IntervalProperty = DependencyProperty.Register("Interval", typeof (int), typeof (CarouselControl),
				new PropertyMetadata(0));
			SwitchTypeProperty = DependencyProperty.Register("SwitchType", typeof (CarouselSwitchType), typeof (CarouselControl),
				new PropertyMetadata(CarouselSwitchType.None));
			ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof (IList), typeof (CarouselControl),
				new PropertyMetadata(null, ItemsSourcePropertyChangedEvent));
			DataTypeProperty = DependencyProperty.Register("DataType", typeof (CarouselDataType), typeof (CarouselControl),
				new PropertyMetadata(CarouselDataType.Empty));
			StretchProperty = DependencyProperty.Register("Stretch", typeof (Stretch), typeof (CarouselControl),
				new PropertyMetadata(Stretch.Fill));
			EnableThumbnailProperty = DependencyProperty.Register("EnableThumbnail", typeof (bool), typeof (CarouselControl),
				new PropertyMetadata(false));
		}

		private static void ItemsSourcePropertyChangedEvent(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
		}
		
		/// <summary>
		/// 当前项的索引，默认-1
		/// </summary>
		private int CurrentItemIndex { get; set; } = -1;

		/// <summary>
		/// The timer is created and started before XAML or bindings can set Interval, so it starts
		/// with the 0 ms default and the first tick comes right away. DataContext = this lets the
		/// markup bind to the control's own properties.
		/// </summary>
		public CarouselControl()
		{
			this.InitializeComponent();
			this.DataContext = this;
			this.RestartDispatcherCommand = new RelayCommand(this.RestartDispatcher, null);
			this.DispatcherTimer = new DispatcherTimer();
			this.DispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, this.Interval);
			this.DispatcherTimer.Tick += this.DispatcherTimer_Tick;
			this.DispatcherTimer.Start();
		}

		~CarouselControl()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only the disposing path does any work. It stops and unhooks the timer and clears both
		/// presenters' data and tags, and passing null to BeginAnimation removes any running
		/// opacity or margin animation. The finalizer path does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (DispatcherTimer != null)
				{
					DispatcherTimer.Stop();
					DispatcherTimer.Tick -= DispatcherTimer_Tick;
					DispatcherTimer = null;
				}
				InControl.DataContext = null;
				OutControl.DataContext = null;
				InControl.BeginAnimation(OpacityProperty, null);
				OutControl.BeginAnimation(OpacityProperty, null);
				InControl.BeginAnimation(MarginProperty, null);
				OutControl.BeginAnimation(MarginProperty, null);
				
				if (InControl != null)
				{
					InControl.DataContext = null;
					InControl.Tag = null;
				}
				
				if (OutControl != null)
				{
					OutControl.DataContext = null;
					OutControl.Tag = null;
				}
			}
		}

		public CarouselDataType DataType
		{
			get { return (CarouselDataType) this.GetValue(DataTypeProperty); }

			set { this.SetCurrentValue(DataTypeProperty, value); }
		}

		public Brush Foreground { get; set; }

        public int Interval
		{
			get { return (int) this.GetValue(IntervalProperty); }

			set { this.SetCurrentValue(IntervalProperty, value); }
		}

		public IList ItemsSource
		{
			get { return (IList) this.GetValue(ItemsSourceProperty); }

			set { this.SetCurrentValue(ItemsSourceProperty, value); }
		}

		public RelayCommand RestartDispatcherCommand { get; set; }

		public CarouselSwitchType SwitchType
		{
			get { return (CarouselSwitchType) this.GetValue(SwitchTypeProperty); }

			set { this.SetCurrentValue(SwitchTypeProperty, value); }
		}

		public Stretch Stretch
		{
			get { return (Stretch) this.GetValue(StretchProperty); }

			set { this.SetCurrentValue(StretchProperty, value); }
		}

        public bool EnableThumbnail
        {
            get { return (bool)this.GetValue(EnableThumbnailProperty); }

            set { this.SetCurrentValue(EnableThumbnailProperty, value); }
        }

		/// <summary>
		/// Indexes ItemsSource with CurrentItemIndex, so callers must make sure the index is in
		/// range first. An item that is not a CarouselSlide yields null.
		/// </summary>
		private CarouselSlide CurrentItem
		{
			get
			{
				if (this.ItemsSource != null && this.ItemsSource.Count > 0)
				{
					return this.ItemsSource[this.CurrentItemIndex] as CarouselSlide;
				}

				return null;
			}
		}

		private DispatcherTimer DispatcherTimer { get; set; }

		/// <summary>
		/// Every exception is caught and logged at debug level, and the timer's interval is left as
		/// it was.
		/// </summary>
		private void DispatcherTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				// With no slides, the display is cleared and the timer polls every 50 ms until a
				// list with items arrives.
				if (this.ItemsSource == null || this.ItemsSource.Count < 1)
				{
					this.CurrentItemIndex = -1;
					this.DataType = CarouselDataType.Empty;
					this.OutControl.DataContext = null;
					this.InControl.DataContext = null;
					this.DispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 50);
				}
				else
				{
					// At most three passes. A pass that runs past the end only resets the index to
					// -1, so the next pass lands on item 0. Example with 3 slides and index 2: the
					// first pass gives 3, which is reset to -1, and the second pass gives 0 and
					// shows slide 0. Any pass that reaches a valid index ends the loop.
					int times = 3;
					while (times-- > 0)
					{
						// 计算下一个 轮播元素的索引值
						++this.CurrentItemIndex;
						if (this.CurrentItemIndex >= this.ItemsSource.Count)
						{
							// 下一个轮播元素，超过范围了。就重置回到第一个元素
							this.CurrentItemIndex = -1;
						}
						else
						{
							// If the slide's data is already what InControl shows, as when a
							// single slide wraps back to itself, nothing moves and the loop ends.
							if (CurrentItem != null && InControl.DataContext != CurrentItem.Data)
							{
								DependencyProperty property = null;
								AnimationTimeline inAnimation = null;
								AnimationTimeline outAnimation = null;
								this.LoadCarouselAnimation(SwitchType, ref property, ref inAnimation, ref outAnimation);

								// The outgoing slide is animated only when something was on
								// screen. After an empty state or RestartDispatcher, InControl
								// holds null and the new slide simply comes in.
								if (InControl.DataContext != null)
								{
									// 读取上一个对象数据，如果和当前数据不同，那么先赋值 Tag 避免产生意外的问题 
									if (InControl.Tag != OutControl.Tag)
									{
										OutControl.Tag = CarouselDataType.Unknown;
									}

									OutControl.DataContext = InControl.DataContext;
									OutControl.Tag = InControl.Tag;
									if (property != null)
									{
										// A new animation object is built on every tick, so this
										// handler is attached to it once. When the slide-out ends,
										// the handler releases the old data from OutControl.
										outAnimation.Completed += (obj, @event) =>
										{
											OutControl.DataContext = null;
											// 轮播中的图片，每次切换之后，提示进行垃圾回收，避免内存飙升导致的问题
											GC.Collect();
										};
										OutControl.BeginAnimation(property, outAnimation);
									}
									else
									{
										// With SwitchType None there is no animation, so the old
										// content is simply hidden.
										OutControl.Opacity = 0;
									}
								}

								// The data may be a file Uri or a plain path string. Any other
								// data, a non-file Uri or a missing file empties the display for
								// this tick, and the index stays on this slide, so the next tick
								// moves past it.
								if (CurrentItem.DataType == CarouselDataType.Image)
								{
									// 处理图片文件的逻辑
									// 检查图片文件是否存在
									string newImagePath = null;
									if (CurrentItem.Data is Uri)
									{
										Uri uri = CurrentItem.Data as Uri;
										if (uri.IsFile)
										{
											// 如果是本地文件路径，直接使用
											newImagePath = uri.LocalPath;
										}
									}
									else if (CurrentItem.Data is string)
									{
										// 如果是字符串，可能是本地文件路径
										newImagePath = (string)CurrentItem.Data;
									}

									if (!string.IsNullOrEmpty(newImagePath) && FileExists(newImagePath))
									{
										BitmapImage preloadedImage = LoadImageFromCacheOrFile(newImagePath);
										if (preloadedImage != null)
										{
											// 直接使用预加载的图片
										}
										else
										{
											DataType = CarouselDataType.Empty;
											InControl.DataContext = null;
											break;
										}
									}
									else
									{
										DataType = CarouselDataType.Empty;
										InControl.DataContext = null;
										break;
									}
								}
								else if (CurrentItem.DataType == CarouselDataType.Video)
								{
									// 检查视频文件是否存在
									bool videoExists = false;
									// Video data follows the same Uri-or-string rule, but only the
									// file's existence is checked and nothing is loaded.
									if (CurrentItem.Data is Uri)
									{
										Uri uri = CurrentItem.Data as Uri;
										if (uri.IsFile)
										{
											videoExists = FileExists(uri.LocalPath);
										}
									}
									else if (CurrentItem.Data is string)
									{
										videoExists = FileExists((string)CurrentItem.Data);
									}

									if (!videoExists)
									{
										DataType = CarouselDataType.Empty;
										InControl.DataContext = null;
										break;
									}
								}

								// 验证当前轮播数据类型和页面展示的数据是否一致
								if (this.DataType != CurrentItem.DataType)
								{
									// When the slide type changes, DataType is first set to
									// Unknown and then to the new slide's type.
									this.DataType = CarouselDataType.Unknown;
								}

								// The data is assigned before DataType, so the presenter already
								// holds the new data when DataType changes.
								InControl.DataContext = CurrentItem.Data;
								this.DataType = CurrentItem.DataType;

								if (property != null)
								{
									InControl.BeginAnimation(property, inAnimation);
								}
								else
								{
									InControl.Opacity = 1;
								}
								break;
							}
							else
							{
								break;
							}
						}
					}
					
					// A video slide stops the timer, holding the carousel on that video until
					// RestartDispatcher runs. Any other slide schedules the next tick after
					// Interval ms; for example, Interval 5000 gives five seconds per slide.
					if (CurrentItemIndex == -1)
					{
						this.DataType = CarouselDataType.Empty;
						InControl.DataContext = null;
					}
					else
					{
						// 视频播放时停止轮播循环
						if (DataType == CarouselDataType.Video)
						{
							this.DispatcherTimer.Stop();
						}
						else
						{
							this.DispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, this.Interval);
						}
					}
					
					// 强制回收垃圾，帮助回收内存
					GC.Collect();
				}
			}
			catch (Exception exception)
			{
				_logger.Debug("轮播错误", exception);
			}
		}

		/// <summary>
		/// Sets the starting state of both presenters and returns, through the ref parameters, the
		/// property to animate and the in and out timelines. For None all three stay null, which
		/// the tick treats as a switch with no animation. The slide types place InControl twice the
		/// control's width or height off screen on the side it enters from; for example, Left2Right
		/// with ActualWidth 800 starts it at a left margin of -1600.
		/// </summary>
		private void LoadCarouselAnimation(CarouselSwitchType switchType, ref DependencyProperty property,
			ref AnimationTimeline inAnimation, ref AnimationTimeline outAnimation)
		{
			switch (switchType)
			{
				case CarouselSwitchType.None:
					break;
				case CarouselSwitchType.FadeInOut:
					OutControl.Opacity = 1;
					InControl.Opacity = 0;

					property = OpacityProperty;
					inAnimation = this.FadeInOutAnimation(true);
					outAnimation = this.FadeInOutAnimation(false);
					break;
				case CarouselSwitchType.Left2Right:
					OutControl.Margin = _zeroThickness;
					InControl.Margin = new Thickness(-this.ActualWidth * 2.0, 0.0d, 0.0d, 0.0d);

					property = MarginProperty;
					inAnimation = this.MoveInOutAnimation(true, switchType);
					outAnimation = this.MoveInOutAnimation(false, switchType);
					break;
				case CarouselSwitchType.Top2Bottom:
					OutControl.Margin = _zeroThickness;
					InControl.Margin = new Thickness(0.0d, -this.ActualHeight * 2.0, 0.0d, 0.0d);

					property = MarginProperty;
					inAnimation = this.MoveInOutAnimation(true, switchType);
					outAnimation = this.MoveInOutAnimation(false, switchType);
					break;
				case CarouselSwitchType.Right2Left:
					OutControl.Margin = _zeroThickness;
					InControl.Margin = new Thickness(this.ActualWidth * 2.0, 0.0d, 0.0d, 0.0d);

					property = MarginProperty;
					inAnimation = this.MoveInOutAnimation(true, switchType);
					outAnimation = this.MoveInOutAnimation(false, switchType);
					break;
				case CarouselSwitchType.Bottom2Top:
					OutControl.Margin = _zeroThickness;
					InControl.Margin = new Thickness(0.0d, this.ActualHeight * 2.0, 0.0d, 0.0d);

					property = MarginProperty;
					inAnimation = this.MoveInOutAnimation(true, switchType);
					outAnimation = this.MoveInOutAnimation(false, switchType);
					break;
			}
		}

		/// <summary>
		/// The fade-in runs from 0 to 1 over 2500 ms and the fade-out from 1 to 0 over 2000 ms,
		/// both starting at once. The presenters cross over for two seconds, and the new one
		/// finishes half a second later.
		/// </summary>
		private DoubleAnimation FadeInOutAnimation(bool isFadeIn)
		{
			DoubleAnimation doubleAnimation = new DoubleAnimation
			{
				RepeatBehavior = _onceRepeatBehavior
			};
			
			if (isFadeIn)
			{
				doubleAnimation.BeginTime = TimeSpan.Zero;
				doubleAnimation.From = 0.0d;
				doubleAnimation.To = 1;
				doubleAnimation.Duration = new TimeSpan(0, 0, 0, 0, 2500);
			}
			else
			{
				doubleAnimation.BeginTime = TimeSpan.Zero;
				doubleAnimation.From = 1;
				doubleAnimation.To = 0.0d;
				doubleAnimation.Duration = new TimeSpan(0, 0, 0, 0, 2000);
			}

			return doubleAnimation;
		}

		/// <summary>
		/// 从缓存或文件加载图片，优化内存使用
		/// </summary>
		/// <param name="imagePath">图片路径</param>
		/// <returns>加载的BitmapImage对象</returns>
		private BitmapImage LoadImageFromCacheOrFile(string imagePath)
		{
			// 检查路径是否有效
			if (string.IsNullOrEmpty(imagePath) || !System.IO.File.Exists(imagePath))
			{
				return null;
			}

			// 如果缓存中已存在，直接返回缓存的图片
			if (_imageCache.ContainsKey(imagePath))
			{
				return _imageCache[imagePath];
			}

			// 如果缓存已满，移除最早的图片
			if (_imageCache.Count >= MaxCacheSize)
			{
				// Once 100 entries are held, one entry is removed before the new one is added, so
				// the cache never grows past MaxCacheSize.
				RemoveOldestCachedImage();
			}

			// 加载新图片
			BitmapImage bitmapImage = new BitmapImage();
			// With CacheOption OnLoad, the whole image is decoded during EndInit, so the stream
			// can close when the using block ends. Freeze makes the bitmap read-only, and later
			// calls with the same path get this same instance from the cache.
			using (FileStream stream = new FileStream(imagePath, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				bitmapImage.BeginInit();
				bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
				bitmapImage.UriSource = null;
				bitmapImage.StreamSource = stream;
				bitmapImage.EndInit();
				bitmapImage.Freeze(); // 冻结图片以便跨线程使用
			}

			// 添加到缓存
			_imageCache[imagePath] = bitmapImage;
			return bitmapImage;
		}

		/// <summary>
		/// 移除最早的缓存图片，防止内存溢出
		/// </summary>
		private void RemoveOldestCachedImage()
		{
			// 简单实现：移除第一个添加的图片
			var enumerator = _imageCache.Keys.GetEnumerator();
			// Removes whichever key the dictionary enumerates first. An empty cache is left as it
			// is.
			if (enumerator.MoveNext())
			{
				_imageCache.Remove(enumerator.Current);
			}
		}

		private bool FileExists(string filename)
		{
			return System.IO.File.Exists(filename);
		}

		/// <summary>
		/// Every in animation ends at zero margin and every out animation starts from zero, with
		/// one edge offset by twice ActualWidth or ActualHeight. For example, Right2Left with width
		/// 800 brings InControl in from +1600 and sends OutControl to -1600. Both run for 2000 ms.
		/// Sizes are read when the animation is built, so a resize takes effect only at the next
		/// switch.
		/// </summary>
		private AnimationTimeline MoveInOutAnimation(bool isIn, CarouselSwitchType type)
		{
			var threadnessAnimation = new ThicknessAnimation
			{
				RepeatBehavior = _onceRepeatBehavior,
				From = _zeroThickness,
				To = _zeroThickness
			};

			switch (type)
			{
				case CarouselSwitchType.Left2Right:
					if (isIn)
					{
						threadnessAnimation.From = new Thickness(-this.ActualWidth * 2.0, 0.0d, 0.0d, 0.0d);
					}
					else
					{
						threadnessAnimation.To = new Thickness(this.ActualWidth * 2.0, 0.0d, 0.0d, 0.0d);
					}
					break;
				case CarouselSwitchType.Top2Bottom:
					if (isIn)
					{
						threadnessAnimation.From = new Thickness(0.0d, -this.ActualHeight * 2.0, 0.0d, 0.0d);
					}
					else
					{
						threadnessAnimation.To = new Thickness(0.0d, this.ActualHeight * 2.0, 0.0d, 0.0d);
					}
					break;

				case CarouselSwitchType.Right2Left:
					if (isIn)
					{
						threadnessAnimation.From = new Thickness(this.ActualWidth * 2.0, 0.0d, 0.0d, 0.0d);
					}
					else
					{
						threadnessAnimation.To = new Thickness(-this.ActualWidth * 2.0, 0.0d, 0.0d, 0.0d);
					}

					break;
				case CarouselSwitchType.Bottom2Top:
					if (isIn)
					{
						threadnessAnimation.From = new Thickness(0.0d, this.ActualHeight * 2.0, 0.0d, 0.0d);
					}
					else
					{
						threadnessAnimation.To = new Thickness(0.0d, -this.ActualHeight * 2.0, 0.0d, 0.0d);
					}

					break;
			}

			if (isIn)
			{
				threadnessAnimation.BeginTime = TimeSpan.Zero;
				threadnessAnimation.Duration = new TimeSpan(0, 0, 0, 0, 2000);
			}
			else
			{
				threadnessAnimation.BeginTime = TimeSpan.Zero;
				threadnessAnimation.Duration = new TimeSpan(0, 0, 0, 0, 2000);
			}

			return threadnessAnimation;
		}

		/// <summary>
		/// Invoked through RestartDispatcherCommand. If a video is showing, the VideoControl named
		/// PART_VIDEOCONTROL in InControl's template is disposed. The display is then emptied and
		/// the timer restarted with a zero interval, so the next tick shows the following slide at
		/// once, with no slide-out because InControl now holds null.
		/// </summary>
		private void RestartDispatcher()
		{
			if (DispatcherTimer != null)
			{
				// 重新开始时，如果当前轮播视频还在播放，那么释放视频控件
				if (DataType == CarouselDataType.Video)
				{
					var outControl = InControl.Template.FindName("PART_VIDEOCONTROL", InControl) as VideoControl;
					if (outControl != null)
					{
						outControl.Dispose();
					}
				}
				this.DataType = CarouselDataType.Empty;
				InControl.DataContext = null;
				this.DispatcherTimer.Interval = TimeSpan.Zero;
				this.DispatcherTimer.Start();
			}
		}

		/// <summary>
		/// Only stops the timer. Whatever is on screen stays there, and RestartDispatcher can start
		/// the timer again.
		/// </summary>
		public void Stop()
		{
			if (DispatcherTimer != null && DispatcherTimer.IsEnabled)
			{
				DispatcherTimer.Stop();
			}
		}
	}
}
