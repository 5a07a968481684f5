/*
 * Holds the backend service addresses as static settings and builds every endpoint URL from them.
 * PosHome and PosServicePort are joined into Host, and each endpoint property and PathCombine
 * append a fixed path to Host. Because Host is rebuilt on every read, changing PosHome or
 * PosServicePort at run time changes every endpoint URL at once, with nothing cached. Both parts
 * must be set before any URL is read, or the URLs come out incomplete. PosPicHome and Backtracking
 * are stored separately and never feed into Host. The acn constants are fixed strings sent as the
 * acn parameter, and they have no link to any address.
 */
namespace belbebex.pos.context
{
    /// <summary>
    /// 后台服务地址配置：PosHome 与 PosServicePort 拼成服务主机地址 Host，各接口地址由 Host 加路径得到；
    /// acn 开头注释的成员是接口的 acn 参数值。
    /// </summary>
    public static class PosServiceConfig
    {
        /// <summary>
        /// 服务主页地址（如 http://127.0.0.1）
        /// </summary>
        public static string PosHome { get; set; }

        /// <summary>
        /// 服务端口（接在 PosHome 之后，如 :18080）
        /// </summary>
        public static string PosServicePort { get; set; }

        /// <summary>
        /// 图片服务地址（以 /upload 结尾）
        /// </summary>
        public static string PosPicHome { get; set; }

        /// <summary>
        /// 回溯（门户）地址
        /// </summary>
        public static string Backtracking { get; set; }

        /// <summary>
        /// 服务主机地址
        /// </summary>
        public static string Host
        {
            get { return PosHome + PosServicePort; }
        }

        /// <summary>
        /// 服务主机地址加路径
        /// </summary>
        public static string PathCombine(string path)
        {
            return Host + path;
        }

        #region acn 参数

        /// <summary>acn：上传销售数据</summary>
        public const string PosUpload = "PosUpload";

        /// <summary>acn：检查数据</summary>
        public const string PosCheck = "PosCheck";

        /// <summary>acn：下载数据</summary>
        public const string PosDownload = "PosDownload";

        /// <summary>acn：模拟下载数据</summary>
        public const string PosSimuDownload = "PosSimuDownload";

        /// <summary>acn：修改订单状态</summary>
        public const string PosChange = "PosChange";

        /// <summary>acn：分页压缩下载数据</summary>
        public const string PosPagableWithZipDownLoad = "PosPagableWithZipDownLoad";

        #endregion

        #region 接口地址

        /// <summary>通用服务接口（appName/controllerName/actionName）</summary>
        public static string PosServices { get { return Host + "/services"; } }

        /// <summary>获取 Token</summary>
        public static string GetTakenUrl { get { return Host + "/oauth/token"; } }

        /// <summary>收银机注册</summary>
        public static string PosRegisterUrl { get { return Host + "/pos/register"; } }

        /// <summary>收银机注册（新）</summary>
        public static string NewPosRegisterUrl { get { return Host + "/pos/register/new"; } }

        /// <summary>查询收银机注册信息</summary>
        public static string GetPosRegisterInfoUrl { get { return Host + "/pos/register/info"; } }

        /// <summary>数据上传下载</summary>
        public static string PosApiDataUrl { get { return Host + "/pos/api/data"; } }

        /// <summary>消息与心跳</summary>
        public static string PosApiMessageUrl { get { return Host + "/pos/api/message"; } }

        /// <summary>版本检查</summary>
        public static string PosApiVersionCheckUrl { get { return Host + "/pos/api/version"; } }

        /// <summary>补丁更新</summary>
        public static string PatchUpdateUrl { get { return Host + "/pos/patch"; } }

        /// <summary>支付</summary>
        public static string PosPayUrl { get { return Host + "/pos/pay"; } }

        /// <summary>会员</summary>
        public static string PosVipUrl { get { return Host + "/pos/vip"; } }

        /// <summary>按 ID 查询会员</summary>
        public static string QryVipByIdUrl { get { return Host + "/pos/vip/qryById"; } }

        /// <summary>上传会员流水</summary>
        public static string UploadVipGlideUrl { get { return Host + "/pos/vip/uploadGlide"; } }

        /// <summary>设置（修改密码等）</summary>
        public static string PosSetUrl { get { return Host + "/pos/set"; } }

        /// <summary>门店</summary>
        public static string PosBranchUrl { get { return Host + "/pos/branch"; } }

        /// <summary>参数上传</summary>
        public static string PosConfig { get { return Host + "/pos/config"; } }

        /// <summary>RSA/AES 加密与卡</summary>
        public static string RsaUrl { get { return Host + "/pos/rsa"; } }

        /// <summary>短信验证码</summary>
        public static string SmsUrl { get { return Host + "/pos/sms"; } }

        /// <summary>手机验证码</summary>
        public static string PhoneVerificationCode { get { return Host + "/phoneVerificationCode"; } }

        /// <summary>自动拉取</summary>
        public static string AutoPull { get { return Host + "/pos/autoPull"; } }

        /// <summary>检查激活码</summary>
        public static string checkActivationCode { get { return Host + "/pos/checkActivationCode"; } }

        /// <summary>保存激活信息</summary>
        public static string saveActivateInfo { get { return Host + "/pos/saveActivateInfo"; } }

        /// <summary>登录</summary>
        public static string Login { get { return Host + "/login"; } }

        /// <summary>注册商户</summary>
        public static string RegisterTenant { get { return Host + "/registerTenant"; } }

        /// <summary>业态</summary>
        public static string GetBusiness { get { return Host + "/getBusiness"; } }

        /// <summary>保存外卖订单</summary>
        public static string SaveTakeoutOrderByTelPosUrl { get { return Host + "/o2o/saveTakeoutOrderByTelPos"; } }

        /// <summary>订单列表</summary>
        public static string ListOrderInfoByTelPosUrl { get { return Host + "/o2o/listOrderInfoByTelPos"; } }

        /// <summary>新订单列表</summary>
        public static string ListNewOrderInfoByTelPosUrl { get { return Host + "/o2o/listNewOrderInfoByTelPos"; } }

        /// <summary>订单明细</summary>
        public static string ShowOrderDetailByTelPosUrl { get { return Host + "/o2o/showOrderDetailByTelPos"; } }

        /// <summary>修改订单状态</summary>
        public static string ChangeOrderStatusByTelPosUrl { get { return Host + "/o2o/changeOrderStatusByTelPos"; } }

        /// <summary>修改支付状态</summary>
        public static string ChangePayStatusByTelPosUrl { get { return Host + "/o2o/changePayStatusByTelPos"; } }

        #endregion
    }
}
