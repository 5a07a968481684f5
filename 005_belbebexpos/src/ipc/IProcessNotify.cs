namespace belbebex.pos.ipc
{
    /// <summary>
    /// 进程通知，会在系统设置界面处以单独的一行显示
    /// </summary>
    public interface IProcessNotify
    {
        /// <summary>
        /// 发起方服务标识
        /// </summary>
        string StartingPointID { get; set; }

        /// <summary>
        /// 发起方服务进程ID
        /// </summary>
        string StartingPointProcessInstanceID { get; set; }


        /// <summary>
        /// 接收方服务标识
        /// </summary>
        string EndPointID { get; set; }

        /// <summary>
        /// 接收方服务进程ID，向所有进程发送通知时，为空
        /// </summary>
        string EndPointProcessInstanceID { get; set; }

    }
}
