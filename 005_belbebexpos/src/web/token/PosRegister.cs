namespace belbebex.pos.web.token
{

    /// <summary>
    /// 收银机注册数据
    /// </summary>
    public class PosRegister
    {
        /// <summary>
        /// 收银机标识
        /// </summary>
        public string client_id { get; set; }
        /// <summary>
        /// 收银机秘钥
        /// </summary>
        public string client_secret { get; set; }

        /// <summary>
        /// 租户标识
        /// </summary>
        public string business { get; set; }
        /// <summary>
        /// 环境标识
        /// </summary>
        public string env_name { get; set; }
    }
}
