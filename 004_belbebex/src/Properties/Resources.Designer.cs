using System.Drawing;

namespace Properties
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Properties.Resources", typeof(Resources).Assembly);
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
        internal static System.Drawing.Bitmap AI图片
        {
            get
            {
                object obj = ResourceManager.GetObject("AI图片", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AI图片2
        {
            get
            {
                object obj = ResourceManager.GetObject("AI图片2", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ZFB
        {
            get
            {
                object obj = ResourceManager.GetObject("ZFB", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icon_baobiao
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_baobiao", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icon_cuxiao
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_cuxiao", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icon_guqing
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_guqing", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icon_kawuguanli
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_kawuguanli", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icon_shangpin
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_shangpin", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icon_shouyin
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_shouyin", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icon_shujutongbu
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_shujutongbu", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icon_tagPrint
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_tagPrint", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icon_yubaozhuang
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_yubaozhuang", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap img_in_storage
        {
            get
            {
                object obj = ResourceManager.GetObject("img_in_storage", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap img_inventory
        {
            get
            {
                object obj = ResourceManager.GetObject("img_inventory", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap img_out_storage
        {
            get
            {
                object obj = ResourceManager.GetObject("img_out_storage", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap img_pal
        {
            get
            {
                object obj = ResourceManager.GetObject("img_pal", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap img_purchase
        {
            get
            {
                object obj = ResourceManager.GetObject("img_purchase", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap img_purchase_return
        {
            get
            {
                object obj = ResourceManager.GetObject("img_purchase_return", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap img_stock_search
        {
            get
            {
                object obj = ResourceManager.GetObject("img_stock_search", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap img_yh
        {
            get
            {
                object obj = ResourceManager.GetObject("img_yh", resourceCulture);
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
        internal static System.Drawing.Bitmap registerPic1
        {
            get
            {
                object obj = ResourceManager.GetObject("registerPic1", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap registerPic1_black
        {
            get
            {
                object obj = ResourceManager.GetObject("registerPic1_black", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap self_vip
        {
            get
            {
                object obj = ResourceManager.GetObject("self_vip", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 上移normal
        {
            get
            {
                object obj = ResourceManager.GetObject("上移normal", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 下移normal
        {
            get
            {
                object obj = ResourceManager.GetObject("下移normal", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 中餐_后结_修改人数_png
        {
            get
            {
                object obj = ResourceManager.GetObject("中餐_后结_修改人数_png", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 中餐_拼_转_白色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("中餐_拼_转_白色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 中餐_拼_转_黑色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("中餐_拼_转_黑色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 中餐_点餐_桌台_白色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("中餐_点餐_桌台_白色主题", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 中餐_点餐_桌台_黑色主题
        {
            get
            {
                object obj = ResourceManager.GetObject("中餐_点餐_桌台_黑色主题", resourceCulture);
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
        internal static System.Drawing.Bitmap 中餐窗体关闭
        {
            get
            {
                object obj = ResourceManager.GetObject("中餐窗体关闭", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 删除normal
        {
            get
            {
                object obj = ResourceManager.GetObject("删除normal", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 刷新normal
        {
            get
            {
                object obj = ResourceManager.GetObject("刷新normal", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 图标_主页
        {
            get
            {
                object obj = ResourceManager.GetObject("图标_主页", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 图标_密码
        {
            get
            {
                object obj = ResourceManager.GetObject("图标_密码", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 图标_用户名
        {
            get
            {
                object obj = ResourceManager.GetObject("图标_用户名", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 导入数据
        {
            get
            {
                object obj = ResourceManager.GetObject("导入数据", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 导出数据
        {
            get
            {
                object obj = ResourceManager.GetObject("导出数据", resourceCulture);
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
        internal static System.Drawing.Bitmap 收钱吧登录页背景图
        {
            get
            {
                object obj = ResourceManager.GetObject("收钱吧登录页背景图", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 收钱吧登录页背景图2x
        {
            get
            {
                object obj = ResourceManager.GetObject("收钱吧登录页背景图2x", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 收钱吧登录页背景图3x
        {
            get
            {
                object obj = ResourceManager.GetObject("收钱吧登录页背景图3x", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版收款员班次报表new
        {
            get
            {
                object obj = ResourceManager.GetObject("新版收款员班次报表new", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版明细区背景
        {
            get
            {
                object obj = ResourceManager.GetObject("新版明细区背景", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版热键页面分割线
        {
            get
            {
                object obj = ResourceManager.GetObject("新版热键页面分割线", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版菜单列表交班
        {
            get
            {
                object obj = ResourceManager.GetObject("新版菜单列表交班", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版菜单列表屏幕锁定
        {
            get
            {
                object obj = ResourceManager.GetObject("新版菜单列表屏幕锁定", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版菜单列表消息通知
        {
            get
            {
                object obj = ResourceManager.GetObject("新版菜单列表消息通知", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版设置按钮悬浮悬浮
        {
            get
            {
                object obj = ResourceManager.GetObject("新版设置按钮悬浮悬浮", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版设置按钮默认
        {
            get
            {
                object obj = ResourceManager.GetObject("新版设置按钮默认", resourceCulture);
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
        internal static System.Drawing.Bitmap 新版输入框中
        {
            get
            {
                object obj = ResourceManager.GetObject("新版输入框中", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版输入框右
        {
            get
            {
                object obj = ResourceManager.GetObject("新版输入框右", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 新版输入框左
        {
            get
            {
                object obj = ResourceManager.GetObject("新版输入框左", resourceCulture);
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
        internal static System.Drawing.Bitmap 新美团logo
        {
            get
            {
                object obj = ResourceManager.GetObject("新美团logo", resourceCulture);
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
        internal static System.Drawing.Bitmap 暗_全部_off
        {
            get
            {
                object obj = ResourceManager.GetObject("暗_全部_off", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 暗_全部_on
        {
            get
            {
                object obj = ResourceManager.GetObject("暗_全部_on", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 暗_已开_off
        {
            get
            {
                object obj = ResourceManager.GetObject("暗_已开_off", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 暗_已开_on
        {
            get
            {
                object obj = ResourceManager.GetObject("暗_已开_on", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 暗_待清_off
        {
            get
            {
                object obj = ResourceManager.GetObject("暗_待清_off", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 暗_待清_on
        {
            get
            {
                object obj = ResourceManager.GetObject("暗_待清_on", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 暗_待落_off
        {
            get
            {
                object obj = ResourceManager.GetObject("暗_待落_off", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 暗_待落_on
        {
            get
            {
                object obj = ResourceManager.GetObject("暗_待落_on", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 暗_未开_off
        {
            get
            {
                object obj = ResourceManager.GetObject("暗_未开_off", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 暗_未开_on
        {
            get
            {
                object obj = ResourceManager.GetObject("暗_未开_on", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 注册登录背景
        {
            get
            {
                object obj = ResourceManager.GetObject("注册登录背景", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 白_全部_off
        {
            get
            {
                object obj = ResourceManager.GetObject("白_全部_off", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 白_全部_on
        {
            get
            {
                object obj = ResourceManager.GetObject("白_全部_on", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 白_已开_off
        {
            get
            {
                object obj = ResourceManager.GetObject("白_已开_off", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 白_已开_on
        {
            get
            {
                object obj = ResourceManager.GetObject("白_已开_on", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 白_待清_off
        {
            get
            {
                object obj = ResourceManager.GetObject("白_待清_off", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 白_待清_on
        {
            get
            {
                object obj = ResourceManager.GetObject("白_待清_on", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 白_待落_off
        {
            get
            {
                object obj = ResourceManager.GetObject("白_待落_off", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 白_待落_on
        {
            get
            {
                object obj = ResourceManager.GetObject("白_待落_on", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 白_未开_off
        {
            get
            {
                object obj = ResourceManager.GetObject("白_未开_off", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 白_未开_on
        {
            get
            {
                object obj = ResourceManager.GetObject("白_未开_on", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 结账窗体会员区域背景
        {
            get
            {
                object obj = ResourceManager.GetObject("结账窗体会员区域背景", resourceCulture);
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
        internal static System.Drawing.Bitmap 自助称重_亮_分割线
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重_亮_分割线", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重_亮_支付中
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重_亮_支付中", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重_亮_支付成功
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重_亮_支付成功", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重_会员退出
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重_会员退出", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重_支付失败
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重_支付失败", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重_支付未知
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重_支付未知", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重_暗_分割线
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重_暗_分割线", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重_暗_支付中
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重_暗_支付中", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重_暗_支付成功
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重_暗_支付成功", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重_称_初始
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重_称_初始", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重_称_未稳定
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重_称_未稳定", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重_称_稳定
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重_称_稳定", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重收银
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重收银", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重收银_亮_储值付款
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重收银_亮_储值付款", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重收银_亮_扫码付款
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重收银_亮_扫码付款", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重收银_亮_扫码支付
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重收银_亮_扫码支付", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重收银_亮_现金付款
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重收银_亮_现金付款", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重首页背景图_1024
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重首页背景图_1024", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap 自助称重首页背景图_1920
        {
            get
            {
                object obj = ResourceManager.GetObject("自助称重首页背景图_1920", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
    }
}
