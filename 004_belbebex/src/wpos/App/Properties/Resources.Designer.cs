using System.Drawing;

namespace belbebex.wpos.App.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("belbebex.wpos.App.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap barcodescale_delete
        {
            get
            {
                object obj = ResourceManager.GetObject("barcodescale_delete", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap barcodescale_set
        {
            get
            {
                object obj = ResourceManager.GetObject("barcodescale_set", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icon_wx
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_wx", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icon_zfb
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_zfb", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap loginview关机悬停_暗
        {
            get
            {
                object obj = ResourceManager.GetObject("loginview关机悬停_暗", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap loginview关机悬浮_亮
        {
            get
            {
                object obj = ResourceManager.GetObject("loginview关机悬浮_亮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap loginview关机默认_亮
        {
            get
            {
                object obj = ResourceManager.GetObject("loginview关机默认_亮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap loginview关机默认_暗
        {
            get
            {
                object obj = ResourceManager.GetObject("loginview关机默认_暗", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap loginview同步数据悬停_暗
        {
            get
            {
                object obj = ResourceManager.GetObject("loginview同步数据悬停_暗", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap loginview同步数据悬浮_亮
        {
            get
            {
                object obj = ResourceManager.GetObject("loginview同步数据悬浮_亮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap loginview同步数据默认_亮
        {
            get
            {
                object obj = ResourceManager.GetObject("loginview同步数据默认_亮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap loginview同步数据默认_暗
        {
            get
            {
                object obj = ResourceManager.GetObject("loginview同步数据默认_暗", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap loginview快捷键表悬停_暗
        {
            get
            {
                object obj = ResourceManager.GetObject("loginview快捷键表悬停_暗", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap loginview快捷键表悬浮_亮
        {
            get
            {
                object obj = ResourceManager.GetObject("loginview快捷键表悬浮_亮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap loginview快捷键表默认_亮
        {
            get
            {
                object obj = ResourceManager.GetObject("loginview快捷键表默认_亮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap loginview快捷键表默认_暗
        {
            get
            {
                object obj = ResourceManager.GetObject("loginview快捷键表默认_暗", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap newcardSequence
        {
            get
            {
                object obj = ResourceManager.GetObject("newcardSequence", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap off_白云平台
        {
            get
            {
                object obj = ResourceManager.GetObject("off_白云平台", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap off_黑云平台
        {
            get
            {
                object obj = ResourceManager.GetObject("off_黑云平台", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap on_白云平台
        {
            get
            {
                object obj = ResourceManager.GetObject("on_白云平台", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap on_黑云平台
        {
            get
            {
                object obj = ResourceManager.GetObject("on_黑云平台", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap registerIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("registerIcon", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap registerIcon_black
        {
            get
            {
                object obj = ResourceManager.GetObject("registerIcon_black", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap registerScanLeft
        {
            get
            {
                object obj = ResourceManager.GetObject("registerScanLeft", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap registerScanLeft_black
        {
            get
            {
                object obj = ResourceManager.GetObject("registerScanLeft_black", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap registerScanTips
        {
            get
            {
                object obj = ResourceManager.GetObject("registerScanTips", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap registerScanTipsBlack
        {
            get
            {
                object obj = ResourceManager.GetObject("registerScanTipsBlack", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap scanloginCancel_Black
        {
            get
            {
                object obj = ResourceManager.GetObject("scanloginCancel_Black", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap scanloginCancel_White
        {
            get
            {
                object obj = ResourceManager.GetObject("scanloginCancel_White", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap scanloginReget_Black
        {
            get
            {
                object obj = ResourceManager.GetObject("scanloginReget_Black", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap scanloginReget_White
        {
            get
            {
                object obj = ResourceManager.GetObject("scanloginReget_White", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap scanloginScan_Black
        {
            get
            {
                object obj = ResourceManager.GetObject("scanloginScan_Black", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap scanloginScan_White
        {
            get
            {
                object obj = ResourceManager.GetObject("scanloginScan_White", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap scanloginTimeOut_Black
        {
            get
            {
                object obj = ResourceManager.GetObject("scanloginTimeOut_Black", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap scanloginTimeOut_White
        {
            get
            {
                object obj = ResourceManager.GetObject("scanloginTimeOut_White", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tasteClose
        {
            get
            {
                object obj = ResourceManager.GetObject("tasteClose", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tasteOpen
        {
            get
            {
                object obj = ResourceManager.GetObject("tasteOpen", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap wifi_白_悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("wifi_白_悬停", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap wifi_白_悬停_断网
        {
            get
            {
                object obj = ResourceManager.GetObject("wifi_白_悬停_断网", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap wifi_白_默认
        {
            get
            {
                object obj = ResourceManager.GetObject("wifi_白_默认", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap wifi_白_默认_断网
        {
            get
            {
                object obj = ResourceManager.GetObject("wifi_白_默认_断网", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap wifi_黑_悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("wifi_黑_悬停", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap wifi_黑_悬停_断网
        {
            get
            {
                object obj = ResourceManager.GetObject("wifi_黑_悬停_断网", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap wifi_黑_默认
        {
            get
            {
                object obj = ResourceManager.GetObject("wifi_黑_默认", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap wifi_黑_默认_断网
        {
            get
            {
                object obj = ResourceManager.GetObject("wifi_黑_默认_断网", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 上一单
        {
            get
            {
                object obj = ResourceManager.GetObject("上一单", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 上一单悬浮
        {
            get
            {
                object obj = ResourceManager.GetObject("上一单悬浮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 上一单白色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("上一单白色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 上一单白色主题悬浮
        {
            get
            {
                object obj = ResourceManager.GetObject("上一单白色主题悬浮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 上一页
        {
            get
            {
                object obj = ResourceManager.GetObject("上一页", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 上一页_鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("上一页_鼠标悬停", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 下一页
        {
            get
            {
                object obj = ResourceManager.GetObject("下一页", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 下一页_鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("下一页_鼠标悬停", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 中餐桌台区域_右_白色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("中餐桌台区域_右_白色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 中餐桌台区域_右_黑色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("中餐桌台区域_右_黑色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 中餐桌台区域_左_白色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("中餐桌台区域_左_白色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 中餐桌台区域_左_禁用_白色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("中餐桌台区域_左_禁用_白色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 中餐桌台区域_左_禁用_黑色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("中餐桌台区域_左_禁用_黑色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 中餐桌台区域_左_黑色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("中餐桌台区域_左_黑色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 关
        {
            get
            {
                object obj = ResourceManager.GetObject("关", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 关闭
        {
            get
            {
                object obj = ResourceManager.GetObject("关闭", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 加减
        {
            get
            {
                object obj = ResourceManager.GetObject("加减", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 帮助图标按钮
        {
            get
            {
                object obj = ResourceManager.GetObject("帮助图标按钮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 开
        {
            get
            {
                object obj = ResourceManager.GetObject("开", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 拼台图标
        {
            get
            {
                object obj = ResourceManager.GetObject("拼台图标", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 搜索1
        {
            get
            {
                object obj = ResourceManager.GetObject("搜索1", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 收钱吧logo
        {
            get
            {
                object obj = ResourceManager.GetObject("收钱吧logo", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 收钱吧关闭
        {
            get
            {
                object obj = ResourceManager.GetObject("收钱吧关闭", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 收钱吧扫一扫图片
        {
            get
            {
                object obj = ResourceManager.GetObject("收钱吧扫一扫图片", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版会员背景白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版会员背景白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版关于logo
        {
            get
            {
                object obj = ResourceManager.GetObject("新版关于logo", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版卡务管理小票背景
        {
            get
            {
                object obj = ResourceManager.GetObject("新版卡务管理小票背景", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版卡务管理输入会员
        {
            get
            {
                object obj = ResourceManager.GetObject("新版卡务管理输入会员", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版卡务管理输入会员有数据
        {
            get
            {
                object obj = ResourceManager.GetObject("新版卡务管理输入会员有数据", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版取消按钮点击
        {
            get
            {
                object obj = ResourceManager.GetObject("新版取消按钮点击", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版取消按钮默认
        {
            get
            {
                object obj = ResourceManager.GetObject("新版取消按钮默认", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版商品全图默认图
        {
            get
            {
                object obj = ResourceManager.GetObject("新版商品全图默认图", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版展开按钮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版展开按钮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版展开按钮_悬浮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版展开按钮_悬浮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版悬浮框按钮点击
        {
            get
            {
                object obj = ResourceManager.GetObject("新版悬浮框按钮点击", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版悬浮框按钮默认
        {
            get
            {
                object obj = ResourceManager.GetObject("新版悬浮框按钮默认", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版报表返回
        {
            get
            {
                object obj = ResourceManager.GetObject("新版报表返回", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版挂单
        {
            get
            {
                object obj = ResourceManager.GetObject("新版挂单", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版挂单悬浮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版挂单悬浮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版挂单悬浮白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版挂单悬浮白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版挂单白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版挂单白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版按钮背景_点击状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版按钮背景_点击状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版按钮背景_点击状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版按钮背景_点击状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版按钮背景_默认状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版按钮背景_默认状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版按钮背景_默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版按钮背景_默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版搜索商品左侧分割线
        {
            get
            {
                object obj = ResourceManager.GetObject("新版搜索商品左侧分割线", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版搜索商品左侧分割线白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版搜索商品左侧分割线白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版收起按钮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版收起按钮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版收起按钮_悬浮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版收起按钮_悬浮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版改数输入框背景
        {
            get
            {
                object obj = ResourceManager.GetObject("新版改数输入框背景", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版整单备注背景白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版整单备注背景白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版明细区背景2
        {
            get
            {
                object obj = ResourceManager.GetObject("新版明细区背景2", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版明细区背景白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版明细区背景白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版更多系统弹窗
        {
            get
            {
                object obj = ResourceManager.GetObject("新版更多系统弹窗", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标_下拉收起
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标_下拉收起", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标_下拉默认
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标_下拉默认", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标_下拉默认白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标_下拉默认白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标_最小化
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标_最小化", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标交班
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标交班", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标关闭
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标关闭", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标导航栏点击
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标导航栏点击", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标新订单
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标新订单", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标新订单悬浮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标新订单悬浮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标最小化点击
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标最小化点击", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标未读消息点击
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标未读消息点击", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标未读订单悬浮白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标未读订单悬浮白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标未读订单白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标未读订单白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标消息通知
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标消息通知", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标消息通知已读悬浮白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标消息通知已读悬浮白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标消息通知已读白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标消息通知已读白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标消息通知悬浮白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标消息通知悬浮白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标消息通知白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标消息通知白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标硬件设备点击
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标硬件设备点击", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标空
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标空", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标空悬浮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标空悬浮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标网络点击
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标网络点击", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标网络连接
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标网络连接", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标网络连接悬浮白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标网络连接悬浮白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标网络连接白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标网络连接白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标订单
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标订单", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标订单悬浮白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标订单悬浮白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标订单点击
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标订单点击", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标订单白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标订单白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标设备连接
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标设备连接", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标设备连接悬浮白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标设备连接悬浮白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏图标设备连接白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏图标设备连接白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏返回按钮图标
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏返回按钮图标", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏返回按钮图标悬浮白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏返回按钮图标悬浮白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题栏返回按钮图标白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题栏返回按钮图标白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题网络或者后台不通
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题网络或者后台不通", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题网络或者后台不通悬浮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题网络或者后台不通悬浮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题网络或者后台不通悬浮白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题网络或者后台不通悬浮白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版标题网络或者后台不通白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版标题网络或者后台不通白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版点击录入会员
        {
            get
            {
                object obj = ResourceManager.GetObject("新版点击录入会员", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版点击录入会员悬浮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版点击录入会员悬浮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版点击录入会员悬浮白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版点击录入会员悬浮白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版点击录入会员白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版点击录入会员白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版生鲜重新取重悬浮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版生鲜重新取重悬浮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版生鲜重新取重悬浮白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版生鲜重新取重悬浮白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版生鲜重新取重默认
        {
            get
            {
                object obj = ResourceManager.GetObject("新版生鲜重新取重默认", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版生鲜重新取重默认白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版生鲜重新取重默认白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版登录导航栏图标
        {
            get
            {
                object obj = ResourceManager.GetObject("新版登录导航栏图标", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版登录帮助按钮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版登录帮助按钮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版确定按钮点击
        {
            get
            {
                object obj = ResourceManager.GetObject("新版确定按钮点击", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版确定按钮默认
        {
            get
            {
                object obj = ResourceManager.GetObject("新版确定按钮默认", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版系统弹窗背景图
        {
            get
            {
                object obj = ResourceManager.GetObject("新版系统弹窗背景图", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账信息删除
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账信息删除", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式储值卡选中状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式储值卡选中状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式储值卡选中状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式储值卡选中状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式储值卡默认状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式储值卡默认状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式储值卡默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式储值卡默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式微信选中状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式微信选中状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式微信选中状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式微信选中状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式微信默认状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式微信默认状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式微信默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式微信默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式惠支付选中状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式惠支付选中状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式惠支付选中状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式惠支付选中状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式惠支付默认状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式惠支付默认状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式惠支付默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式惠支付默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式抖音选中状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式抖音选中状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式抖音选中状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式抖音选中状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式抖音默认状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式抖音默认状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式抖音默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式抖音默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式支付宝点击状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式支付宝点击状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式支付宝点击状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式支付宝点击状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式现金点击状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式现金点击状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式现金点击状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式现金点击状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式现金默认状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式现金默认状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式现金默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式现金默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式美团选中状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式美团选中状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式美团选中状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式美团选中状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式美团默认状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式美团默认状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式美团默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式美团默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式自定义选中状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式自定义选中状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式自定义选中状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式自定义选中状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式自定义默认状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式自定义默认状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式自定义默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式自定义默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式银行卡选中状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式银行卡选中状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式银行卡选中状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式银行卡选中状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式银行卡默认状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式银行卡默认状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账支付方式银行卡默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式银行卡默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账方式支付宝默认状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账方式支付宝默认状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账方式支付宝默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账方式支付宝默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账键盘按键背景_默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账键盘按键背景_默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版统一按钮点击
        {
            get
            {
                object obj = ResourceManager.GetObject("新版统一按钮点击", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版统一按钮默认
        {
            get
            {
                object obj = ResourceManager.GetObject("新版统一按钮默认", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版翻页上_点击状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版翻页上_点击状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版翻页上_点击状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版翻页上_点击状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版翻页上_默认状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版翻页上_默认状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版翻页上_默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版翻页上_默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版翻页下_点击状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版翻页下_点击状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版翻页下_点击状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版翻页下_点击状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版翻页下_默认状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版翻页下_默认状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版翻页下_默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版翻页下_默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版菜单Logo
        {
            get
            {
                object obj = ResourceManager.GetObject("新版菜单Logo", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版锁屏白色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版锁屏白色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版锁屏白色主题悬浮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版锁屏白色主题悬浮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版锁屏黑色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版锁屏黑色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版锁屏黑色主题悬浮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版锁屏黑色主题悬浮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 暗_上一页
        {
            get
            {
                object obj = ResourceManager.GetObject("暗_上一页", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 暗_上一页_鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("暗_上一页_鼠标悬停", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 暗_下一页
        {
            get
            {
                object obj = ResourceManager.GetObject("暗_下一页", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 暗_下一页_鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("暗_下一页_鼠标悬停", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 续费失败
        {
            get
            {
                object obj = ResourceManager.GetObject("续费失败", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 续费成功
        {
            get
            {
                object obj = ResourceManager.GetObject("续费成功", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 编辑
        {
            get
            {
                object obj = ResourceManager.GetObject("编辑", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 翻页上
        {
            get
            {
                object obj = ResourceManager.GetObject("翻页上", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 翻页上down
        {
            get
            {
                object obj = ResourceManager.GetObject("翻页上down", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 翻页下
        {
            get
            {
                object obj = ResourceManager.GetObject("翻页下", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 翻页下down
        {
            get
            {
                object obj = ResourceManager.GetObject("翻页下down", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 背景
        {
            get
            {
                object obj = ResourceManager.GetObject("背景", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 选择框
        {
            get
            {
                object obj = ResourceManager.GetObject("选择框", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 选择框_2
        {
            get
            {
                object obj = ResourceManager.GetObject("选择框_2", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
    }
}
