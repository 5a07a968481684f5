namespace belbebex.pos.driver.ai.os.models
{
    /// <summary>
    /// Activation and trial state of the terminal; deadline is kept as a YYYY-MM-DD string, not
    /// parsed into a date.
    /// </summary>
    public struct DeviceInfo
    {
		/// <summary>
		/// 试用版是否已经激活
		/// </summary>
		public bool activated;
		/// <summary>
		/// 是否已经过期
		/// </summary>
		public bool expired;
		/// <summary>
		/// 收银机唯一标识
		/// </summary>
		public string sn;
		/// <summary>
		/// 收银机激活码码
		/// </summary>
		public string cd_key;
		/// <summary>
		/// 收银机截止日期 格式 YYYY-MM-DD 例如 2020-11-02
		/// </summary>
		public string deadline;
	}
}
