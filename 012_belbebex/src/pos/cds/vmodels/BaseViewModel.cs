namespace belbebex.pos.cds.vmodels
{
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Input;
	using belbebex.core.socket;
	using belbebex.pos.cds.socket;

	/// <summary>
	/// 视图模型（ViewModel）抽象基类
	/// </summary>
	public abstract class BaseViewModel<TViewModel> : INotifyPropertyChanged where TViewModel : class
	{
		/// <summary>
		/// 属性变化
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// 视图模型单例实例内部锁定对象
		/// </summary>
		private static readonly object _instanceLocker = new object();
		/// <summary>
		/// Socket 客户端
		/// </summary>
		private CdsSocketClient _socketClient;
		/// <summary>
		/// 视图模型单例实例内部字段
		/// </summary>
		private static TViewModel _instance;

		#region 属性
		/// <summary>
		/// 获取 Socket 客户端
		/// </summary>
		public CdsSocketClient SocketClient { get { return _socketClient; } }
		/// <summary>
		/// 视图模型 - 加载完成命令
		/// </summary>
		public virtual RelayCommand ViewLoadedCommand { get; private set; }
		/// <summary>
		/// 视图模型 - 视图卸载命令
		/// </summary>
		public virtual RelayCommand ViewUnloadedCommand { get; private set; }
		#endregion

		#region 方法
		/// <summary>
		/// 视图初始化
		/// </summary>
		protected virtual void OnViewLoaded()
		{
			// 清空上下文
			this.CleanUp();
			// 绑定消息接收事件
			this._socketClient.MessageReceived += OnMessageReceived;
			// Start is only called when not connected, so reloading the view does not open a
			// second connection.
			if (!this._socketClient.IsConnected)
			{
				this._socketClient.Start();
			}
		}
		/// <summary>
		/// 视图释放
		/// </summary>
		protected virtual void OnViewUnloaded()
		{
			// 解绑消息接收事件
			this._socketClient.MessageReceived -= OnMessageReceived;
		}
		/// <summary>
		/// 消息接收事件
		/// </summary>
		protected virtual void OnMessageReceived(object sender, SocketBase.MessageEventArgs e)
		{
		}

		/// <summary>
		/// 清空上下文
		/// </summary>
		protected virtual void CleanUp()
		{
		}

		/// <summary>
		/// 触发属性变化事件
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			// Marshals every notification to the UI thread with a blocking Invoke, so setters may
			// be called from background tasks; calling this during application shutdown, when
			// Current is null, throws.
			Application.Current.Dispatcher.Invoke((Action)(() => { this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }));
		}
		/// <summary>
		/// 获取视图模型单例实例
		/// </summary>
		/// <typeparam name="TViewModel">视图模型</typeparam>
		/// <returns>视图模型</returns>
		public static TViewModel Instance
		{
			get
			{
				if (_instance != null) return _instance;
				lock (_instanceLocker)
				{
					if (_instance == null)
					{
						// The nonpublic flag lets view models keep private or protected
						// constructors and still be created here.
						var instance = Activator.CreateInstance(typeof(TViewModel), true) as TViewModel;
						var viewModel = instance as BaseViewModel<TViewModel>;
						if (viewModel != null)
						{
							// Commands and the socket client are wired before the instance is
							// published, so a view binding to Instance always gets them set.
							viewModel.ViewLoadedCommand = new RelayCommand(viewModel.OnViewLoaded);
							viewModel.ViewUnloadedCommand = new RelayCommand(viewModel.OnViewUnloaded);
							// Copies whatever client the context holds at first access; setting
							// CdsAppContext.CdsSocketClient later does not reach an already
							// created view model.
							viewModel._socketClient = CdsAppContext.CdsSocketClient;
						}
						// Same publish barrier as in CdsAppContext, so the fast path above never
						// returns a half-initialised view model.
						System.Threading.Thread.MemoryBarrier();
						_instance = instance;
					}
				}
				return _instance;
			}
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		protected BaseViewModel() { }
		#endregion

	}

	/// <summary>
	/// 中继命令
	/// </summary>
	public class RelayCommand : ICommand
	{
		/// <summary>
		/// 操作
		/// </summary>
		private readonly Action _action;
		/// <summary>
		/// 判定是否可操作委托
		/// </summary>
		private readonly Func<object, bool> _canExecuteFunc;
		/// <summary>
		/// Action查询是否可操作事件
		/// </summary>
		public event EventHandler CanExecuteChanged;
		/// <summary>
		/// 中继命令构造
		/// </summary>
		/// <param name="action">操作方法</param>
		/// <param name="canExecuteFunc">是否可执行方法</param>
		public RelayCommand(Action action, Func<object, bool> canExecuteFunc = null)
		{
			this._action = action;
			this._canExecuteFunc = canExecuteFunc;
		}
		/// <summary>
		/// 是否可执行
		/// </summary>
		/// <param name="parameter">参数</param>
		/// <returns>是否可执行</returns>
		public bool CanExecute(object parameter)
		{
			// No predicate means the command is always executable.
			return _canExecuteFunc == null || _canExecuteFunc.Invoke(parameter);
		}
		/// <summary>
		/// 执行
		/// </summary>
		/// <param name="parameter">参数</param>
		public void Execute(object parameter)
		{
			_action?.Invoke();
		}
		/// <summary>
		/// 触发是否可执行事件
		/// </summary>
		public void RaiseCanExecuteChanged()
		{
			this.CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
