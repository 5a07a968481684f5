/*
 * Holds process-wide state for the CDS client: a lazily created singleton carrying an empty
 * settings dictionary, plus static members for the product version, the entry assembly's
 * description, a debug flag and the shared socket client. The view model base reads
 * CdsSocketClient when it builds each view model singleton, so it must be set before those are
 * first requested. Instance goes through Get, which uses double-checked locking, and Reset clears
 * the instance under the same lock so the next access builds a fresh one.
 */
namespace belbebex.pos.cds
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Threading;
	using log4net;
	using belbebex.core.socket;
	using belbebex.core.utils;
	using belbebex.pos.cds.socket;

	/// <summary>
	/// CDS客户端应用程序上下文
	/// </summary>
	public class CdsAppContext
	{
		/// <summary>
		/// 日志记录器
		/// </summary>
		private static readonly ILog _log = LogManager.GetLogger(typeof(CdsAppContext));

		/// <summary>
		/// 内部单例锁定对象
		/// </summary>
		private static readonly object _internalSingletonLocker = new object();

		/// <summary>
		/// 上下文实例
		/// </summary>
		private static CdsAppContext _instance;

		/// <summary>
		/// 上下文参数集
		/// </summary>
		private readonly Dictionary<string, object> _settings;

		/// <summary>
		/// 单例构造函数
		/// </summary>
		private CdsAppContext()
		{
			this._settings = new Dictionary<string, object>();
		}

		/// <summary>
		/// 产品版本
		/// </summary>
		public static string ProductVersion => VersionInfo.ProductVersion;

		/// <summary>
		/// 产品描述信息
		/// </summary>
		public static string ProductDescription
		{
			get
			{
				// GetEntryAssembly can return null, so the assembly containing this class is used
				// instead.
				var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
				var attributes = assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
				// Yields an empty string when no description attribute exists; a null description
				// also becomes empty before trimming.
				return attributes.Length == 0 ? "" : (((AssemblyDescriptionAttribute)attributes[0]).Description ?? String.Empty).Trim();
			}
		}

		/// <summary>
		/// 是否为调试模式
		/// </summary>
		public static bool IsDebugMode { get; set; } = System.Diagnostics.Debugger.IsAttached;

		/// <summary>
		/// CDS客户端Socket客户端实例
		/// </summary>
		public static CdsSocketClient CdsSocketClient { get; set; }

		/// <summary>
		/// 应用程序上下文实例
		/// </summary>
		public static CdsAppContext Instance
		{
			get { return CdsAppContext.Get(); }
		}

		/// <summary>
		/// 获取应用程序上下文
		/// </summary>
		/// <returns></returns>
		private static CdsAppContext Get()
		{
			// Once created, the instance is returned without taking the lock.
			if (_instance != null) return _instance;
			lock (_internalSingletonLocker)
			{
				if (_instance == null)
				{
					var instance = new CdsAppContext();
					// Ensures the constructor's writes are visible before another thread can see
					// the non-null reference on the unlocked fast path.
					Thread.MemoryBarrier();
					_instance = instance;
				}
			}
			return _instance;
		}

		/// <summary>
		/// 重置应用程序上下文
		/// </summary>
		public static void Reset()
		{
			_log.Info("开始重置应用程序上下文......");
			lock (_internalSingletonLocker)
			{
				// Sharing the creation lock keeps Reset from interleaving with a build in
				// progress; callers already holding the old instance keep it.
				_instance = null;
			}
		}

		/// <summary>
		/// 刷新应用程序上下文
		/// </summary>
		public static void Refresh()
		{
			// Only logs; no state is changed.
			_log.Info("开始刷新应用程序上下文......");
		}
	}
}
