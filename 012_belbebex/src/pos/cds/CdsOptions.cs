namespace belbebex.pos.cds
{
	using System.Drawing;

	/// <summary>
	/// CDS客户端运行时参数系
	/// </summary>
	public class CdsOptions
	{
		/// <summary>
		/// 是否为调试模式
		/// </summary>
		public bool Debug { get; set; }

		/// <summary>
		/// 主应用程序进程编号
		/// </summary>
		public int MasterProcessId { get; set; } = 0;

		/// <summary>
		/// 主应用程序主窗口坐标:X
		/// </summary>
		public int MainWindowLeft { get { return this.MainWindowBounds.Left; } }

		/// <summary>
		/// 主应用程序主窗口坐标:Y
		/// </summary>
		public int MainWindowTop { get { return this.MainWindowBounds.Top; } }

		/// <summary>
		/// 主应用程序主窗口大小
		/// </summary>
		public Size MainWindowSize { get { return this.MainWindowBounds.Size; } }

		/// <summary>
		/// Socket服务器IP
		/// </summary>
		public string SocketServerIp { get; set; } = "127.0.0.1";

		/// <summary>
		/// Socket服务器端口
		/// </summary>
		public int SocketServerPort { get; set; } = 61106;

		/// <summary>
		/// 主应用程序主窗口区域
		/// </summary>
		public Rectangle MainWindowBounds { get; set; } = new Rectangle(1120, 480, 800, 600);
	}
}
