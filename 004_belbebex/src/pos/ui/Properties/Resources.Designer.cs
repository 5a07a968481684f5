using System.Drawing;

namespace belbebex.pos.ui.Properties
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("belbebex.pos.ui.Properties.Resources", typeof(Resources).Assembly);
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
        internal static System.Drawing.Bitmap PrinterConnect
        {
            get
            {
                object obj = ResourceManager.GetObject("PrinterConnect", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PrinterDisconnect
        {
            get
            {
                object obj = ResourceManager.GetObject("PrinterDisconnect", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap exitApp_B
        {
            get
            {
                object obj = ResourceManager.GetObject("exitApp_B", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap exitApp_W
        {
            get
            {
                object obj = ResourceManager.GetObject("exitApp_W", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap jiaoBan_B
        {
            get
            {
                object obj = ResourceManager.GetObject("jiaoBan_B", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap jiaoBan_W
        {
            get
            {
                object obj = ResourceManager.GetObject("jiaoBan_W", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap powerDown_B
        {
            get
            {
                object obj = ResourceManager.GetObject("powerDown_B", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap powerDown_W
        {
            get
            {
                object obj = ResourceManager.GetObject("powerDown_W", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap printScan暗
        {
            get
            {
                object obj = ResourceManager.GetObject("printScan暗", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap printScan白
        {
            get
            {
                object obj = ResourceManager.GetObject("printScan白", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap printTypeDriver
        {
            get
            {
                object obj = ResourceManager.GetObject("printTypeDriver", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap printTypeParallel
        {
            get
            {
                object obj = ResourceManager.GetObject("printTypeParallel", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap printTypeSerial
        {
            get
            {
                object obj = ResourceManager.GetObject("printTypeSerial", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap printTypeU
        {
            get
            {
                object obj = ResourceManager.GetObject("printTypeU", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap printTypeWeb
        {
            get
            {
                object obj = ResourceManager.GetObject("printTypeWeb", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 会员信息
        {
            get
            {
                object obj = ResourceManager.GetObject("会员信息", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 右
        {
            get
            {
                object obj = ResourceManager.GetObject("右", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 右滑动点击
        {
            get
            {
                object obj = ResourceManager.GetObject("右滑动点击", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 左
        {
            get
            {
                object obj = ResourceManager.GetObject("左", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 左滑动点击
        {
            get
            {
                object obj = ResourceManager.GetObject("左滑动点击", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 快捷功能
        {
            get
            {
                object obj = ResourceManager.GetObject("快捷功能", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 快捷键帮助
        {
            get
            {
                object obj = ResourceManager.GetObject("快捷键帮助", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版买赠设置
        {
            get
            {
                object obj = ResourceManager.GetObject("新版买赠设置", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版会员储值统计
        {
            get
            {
                object obj = ResourceManager.GetObject("新版会员储值统计", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版会员档案
        {
            get
            {
                object obj = ResourceManager.GetObject("新版会员档案", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版会员类型
        {
            get
            {
                object obj = ResourceManager.GetObject("新版会员类型", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版关
        {
            get
            {
                object obj = ResourceManager.GetObject("新版关", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版关于
        {
            get
            {
                object obj = ResourceManager.GetObject("新版关于", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版再买优惠
        {
            get
            {
                object obj = ResourceManager.GetObject("新版再买优惠", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版分类右
        {
            get
            {
                object obj = ResourceManager.GetObject("新版分类右", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版分类右_禁用
        {
            get
            {
                object obj = ResourceManager.GetObject("新版分类右_禁用", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版分类右_禁用白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版分类右_禁用白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版分类右悬浮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版分类右悬浮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版分类右悬浮白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版分类右悬浮白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版分类右白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版分类右白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版分类左
        {
            get
            {
                object obj = ResourceManager.GetObject("新版分类左", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版分类左_禁用
        {
            get
            {
                object obj = ResourceManager.GetObject("新版分类左_禁用", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版分类左_禁用白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版分类左_禁用白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版分类左悬浮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版分类左悬浮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版分类左悬浮白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版分类左悬浮白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版分类左白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版分类左白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版单品促销
        {
            get
            {
                object obj = ResourceManager.GetObject("新版单品促销", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版单选未选中
        {
            get
            {
                object obj = ResourceManager.GetObject("新版单选未选中", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版单选选中
        {
            get
            {
                object obj = ResourceManager.GetObject("新版单选选中", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版卡注销统计
        {
            get
            {
                object obj = ResourceManager.GetObject("新版卡注销统计", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版卡片管理
        {
            get
            {
                object obj = ResourceManager.GetObject("新版卡片管理", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版取消按钮_点击状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版取消按钮_点击状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版取消按钮_默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版取消按钮_默认状态白主题", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版商品促销买赠
        {
            get
            {
                object obj = ResourceManager.GetObject("新版商品促销买赠", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版商品促销会员价
        {
            get
            {
                object obj = ResourceManager.GetObject("新版商品促销会员价", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版商品促销促销价
        {
            get
            {
                object obj = ResourceManager.GetObject("新版商品促销促销价", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版商品促销折扣价
        {
            get
            {
                object obj = ResourceManager.GetObject("新版商品促销折扣价", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版商品促销满减
        {
            get
            {
                object obj = ResourceManager.GetObject("新版商品促销满减", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版商品属性新品
        {
            get
            {
                object obj = ResourceManager.GetObject("新版商品属性新品", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版商品属性热销
        {
            get
            {
                object obj = ResourceManager.GetObject("新版商品属性热销", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版商品默认图
        {
            get
            {
                object obj = ResourceManager.GetObject("新版商品默认图", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版外设设置
        {
            get
            {
                object obj = ResourceManager.GetObject("新版外设设置", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版套餐减禁用
        {
            get
            {
                object obj = ResourceManager.GetObject("新版套餐减禁用", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版套餐减默认
        {
            get
            {
                object obj = ResourceManager.GetObject("新版套餐减默认", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版套餐加禁用
        {
            get
            {
                object obj = ResourceManager.GetObject("新版套餐加禁用", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版套餐加默认
        {
            get
            {
                object obj = ResourceManager.GetObject("新版套餐加默认", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版套餐按钮减_点击状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版套餐按钮减_点击状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版套餐按钮减_默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版套餐按钮减_默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版套餐按钮加_点击状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版套餐按钮加_点击状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版套餐按钮加_默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版套餐按钮加_默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版小键盘按钮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版小键盘按钮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版小键盘按钮点击
        {
            get
            {
                object obj = ResourceManager.GetObject("新版小键盘按钮点击", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版小键盘点击状态_白色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版小键盘点击状态_白色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版小键盘默认状态_白色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版小键盘默认状态_白色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版开
        {
            get
            {
                object obj = ResourceManager.GetObject("新版开", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版快捷支付按钮背景悬浮白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版快捷支付按钮背景悬浮白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版快捷支付按钮背景默认白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版快捷支付按钮背景默认白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版打印设置
        {
            get
            {
                object obj = ResourceManager.GetObject("新版打印设置", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版支付方式统计
        {
            get
            {
                object obj = ResourceManager.GetObject("新版支付方式统计", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版收款员班次报表
        {
            get
            {
                object obj = ResourceManager.GetObject("新版收款员班次报表", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版整单优惠
        {
            get
            {
                object obj = ResourceManager.GetObject("新版整单优惠", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版日班次汇总
        {
            get
            {
                object obj = ResourceManager.GetObject("新版日班次汇总", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版日结报表
        {
            get
            {
                object obj = ResourceManager.GetObject("新版日结报表", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版满减设置
        {
            get
            {
                object obj = ResourceManager.GetObject("新版满减设置", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版畅销报表
        {
            get
            {
                object obj = ResourceManager.GetObject("新版畅销报表", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版第三方外卖团购设置
        {
            get
            {
                object obj = ResourceManager.GetObject("新版第三方外卖团购设置", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版结账按钮_点击状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账按钮_点击状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账按钮_点击状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账按钮_点击状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账按钮_默认状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账按钮_默认状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账按钮_默认状态白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账按钮_默认状态白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账键盘按键数字宽背景_点击状态_png
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账键盘按键数字宽背景_点击状态_png", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账键盘按键背景_默认状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账键盘按键背景_默认状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账键盘确认背景_点击状态_png
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账键盘确认背景_点击状态_png", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账键盘确认背景_点击状态_png白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账键盘确认背景_点击状态_png白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账键盘确认背景_默认状态_png
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账键盘确认背景_默认状态_png", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版结账键盘确认背景_默认状态_png白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账键盘确认背景_默认状态_png白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版营业参数设置
        {
            get
            {
                object obj = ResourceManager.GetObject("新版营业参数设置", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版赠送统计
        {
            get
            {
                object obj = ResourceManager.GetObject("新版赠送统计", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版输入框长_白色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版输入框长_白色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版退货统计
        {
            get
            {
                object obj = ResourceManager.GetObject("新版退货统计", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 添加打印机
        {
            get
            {
                object obj = ResourceManager.GetObject("添加打印机", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 输入框键盘_白色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("输入框键盘_白色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 输入框键盘_默认主题
        {
            get
            {
                object obj = ResourceManager.GetObject("输入框键盘_默认主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
    }
}
