using System;

namespace belbebex.pos.settings.application
{
    [Serializable]
    public class SystemInfo
    {
        /// <summary>
        /// 系统名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 大版本号 1.0.1.1
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 兼容的大版本号 1.0.1.1
        /// </summary>
        public string SupportVersion { get; set; }
        /// <summary>
        /// 系统发布类型
        /// </summary>
        public SystemPublish Publish { get; set; }
        /// <summary>
        /// 是否需要检查更新
        /// 如果是这个属性是true,那么第二次判断是否需要包的更新，比较版本号
        /// 主要处理已发布的系统出现bug需要修改的情况下处理
        /// </summary>
        public bool NeedCheck { get; set; }
        /// <summary>
        /// 系统版权信息
        /// </summary>
        public string CopyRight { get; set; }
        /// <summary>
        /// 系统包信息
        /// </summary>
        public ProductInfo[] Product { get; set; }

        public static SystemPublish PublishConvert(string serverPub)
        {
            // Any name other than the three matched below, including an empty one, gives Dev.
            // Matching is exact and case-sensitive, so "IT" also gives Dev, and a null serverPub
            // throws because Equals is called on it.
            SystemPublish thisPublish = SystemPublish.Dev;
            if (serverPub.Equals("it"))
            {
                thisPublish = SystemPublish.CDIT;
            }
            else if (serverPub.Equals("common"))
            {
                thisPublish = SystemPublish.CDBus;
            }
            else if (serverPub.Equals("yunji"))
            {

                thisPublish = SystemPublish.YunJi;
            }
            return thisPublish;
        }
    }
}
