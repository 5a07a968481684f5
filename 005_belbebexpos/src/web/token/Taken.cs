namespace belbebex.pos.web.token
{ 
    /// <summary>
    /// 收银机验证信息
    /// </summary>
    public class Taken
    {
        /// <summary>
        /// 收银机访问Token
        /// </summary>
        public string access_token { get; set; }
         
        /// <summary>
        /// Token类型
        /// </summary>
        public string token_type { get; set; }

        /// <summary>
        /// Token过期时间
        /// </summary>
        public int expires_in { get; set; }

        /// <summary>
        /// 作用资源
        /// </summary>
        public string scope { get; set; }

    }
}
