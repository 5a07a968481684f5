using System.Drawing;

namespace belbebex.wpos.Properties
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("belbebex.wpos.Properties.Resources", typeof(Resources).Assembly);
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
        internal static System.Drawing.Bitmap Numberofpeople
        {
            get
            {
                object obj = ResourceManager.GetObject("Numberofpeople", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NumberofpeopleWhite
        {
            get
            {
                object obj = ResourceManager.GetObject("NumberofpeopleWhite", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap imgPlatterSelected
        {
            get
            {
                object obj = ResourceManager.GetObject("imgPlatterSelected", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap imgPlatterSelectedWhite
        {
            get
            {
                object obj = ResourceManager.GetObject("imgPlatterSelectedWhite", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap vipExit
        {
            get
            {
                object obj = ResourceManager.GetObject("vipExit", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap vipExit_Black
        {
            get
            {
                object obj = ResourceManager.GetObject("vipExit_Black", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版下发刷新中2
        {
            get
            {
                object obj = ResourceManager.GetObject("新版下发刷新中2", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版二次取重按钮_点击状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版二次取重按钮_点击状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版二次取重按钮_默认状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版二次取重按钮_默认状态", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版交班减号
        {
            get
            {
                object obj = ResourceManager.GetObject("新版交班减号", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版交班加号
        {
            get
            {
                object obj = ResourceManager.GetObject("新版交班加号", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版商品信息页底部背景图
        {
            get
            {
                object obj = ResourceManager.GetObject("新版商品信息页底部背景图", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版商品信息页底部背景图白主题
        {
            get
            {
                object obj = ResourceManager.GetObject("新版商品信息页底部背景图白主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版商品信息页背景图
        {
            get
            {
                object obj = ResourceManager.GetObject("新版商品信息页背景图", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版登录数字键盘点击
        {
            get
            {
                object obj = ResourceManager.GetObject("新版登录数字键盘点击", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版登录数字键盘默认
        {
            get
            {
                object obj = ResourceManager.GetObject("新版登录数字键盘默认", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版称重按钮_点击状态
        {
            get
            {
                object obj = ResourceManager.GetObject("新版称重按钮_点击状态", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版结账支付方式背景
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账支付方式背景", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版结账键盘按键背景_点击状态_png
        {
            get
            {
                object obj = ResourceManager.GetObject("新版结账键盘按键背景_点击状态_png", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版键盘返回背景_点击状态_png
        {
            get
            {
                object obj = ResourceManager.GetObject("新版键盘返回背景_点击状态_png", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版键盘返回背景_默认状态_png
        {
            get
            {
                object obj = ResourceManager.GetObject("新版键盘返回背景_默认状态_png", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 显示屏U口演示
        {
            get
            {
                object obj = ResourceManager.GetObject("显示屏U口演示", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 网口打印连接流程
        {
            get
            {
                object obj = ResourceManager.GetObject("网口打印连接流程", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
    }
}
