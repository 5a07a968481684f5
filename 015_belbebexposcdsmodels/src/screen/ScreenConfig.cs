using belbebex.pos.cds.models.store;
using belbebex.pos.cds.models.carousel;
using System.Collections.Generic;

namespace belbebex.pos.cds.models.screen
{
    /// <summary>
    /// C端屏窗口样式
    /// </summary>
    public enum ScreenStyle
    {
        /// <summary>
        /// 第一种样式
        /// </summary>
        [System.ComponentModel.Description("样式一")]
        FirstStyle,
        /// <summary>
        /// 第二种样式
        /// </summary>
        [System.ComponentModel.Description("样式二")]
        SecondStyle,
        /// <summary>
        /// 全屏广告样式
        /// </summary>
        [System.ComponentModel.Description("全屏广告样式")]
        FullscreenAdStyle
    }
    /// <summary>
    /// 更新类型
    /// </summary>
    [System.Flags]
    public enum ScreenUpdateType
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 全部
        /// </summary>
        All = 0x7FFF,
        /// <summary>
        /// 仅引发属性更改通知
        /// </summary>
        OnlyRaisePropertyChanged = 0x1,
        /// <summary>
        /// 仅店铺名称和Logo
        /// </summary>
        OnlyStoreNameAndLogo = 0x2,
        /// <summary>
        /// 仅评价码
        /// </summary>
        OnlyEvalScreen = 0x4,
        /// <summary>
        /// 仅轮播广告
        /// </summary>
        OnlyCarousel = 0x8,
        /// <summary>
        /// 副屏配置刷新（轮播广告和评价码配置）
        /// </summary>
        DoubleScreenConfigRefresh = OnlyEvalScreen | OnlyCarousel,
        /// <summary>
        /// 切换到登录页（不在 All 之内）
        /// </summary>
        LoginPage = 0x8000
    }
    /// <summary>
    /// Only two states, with Unloaded as zero, so a default-initialised field reads as Unloaded.
    /// </summary>
    public enum WindowState
    {
        /// <summary>
        /// 未加载
        /// </summary>
        Unloaded = 0,

        /// <summary>
        /// 已经加载
        /// </summary>
        Loaded = 1,
    }

    /// <summary>
    /// C端屏窗口参数
    /// </summary>
    public class ScreenConfig
    {
        /// <summary>
        /// 窗口样式
        /// </summary>
        public ScreenStyle Style { get; set; }
        /// <summary>
        /// 是否显示广告轮播器
        /// </summary>
        public bool IsShowAdCarousel { get; set; }

        /// <summary>
        /// 广告轮播器是否全屏
        /// </summary>
        public bool IsAdCarouselFullScreen { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 副标题
        /// </summary>
        public IEnumerable<string> Subtitles { get; set; }
        /// <summary>
        /// 门店信息
        /// </summary>
        public StoreInfo Store { get; } = new StoreInfo();
        /// <summary>
        /// 企业Logo地址
        /// </summary>
        public string LogoPath { get; set; }
        /// <summary>
        /// 轮播间隔时间
        /// </summary>
        public int CarouselInterval { get; set; }

        /// <summary>
        /// 广告轮播器数据源
        /// </summary>
		public IEnumerable<CarouselSlide> AdCarouselSources { get; set; }

        /// <summary>
        /// 文字输出区域的内容
        /// </summary>
        public IList<string> TextDisplayAreaContent { get; set; }

        /// <summary>
        /// 是否显示小计
        /// </summary>
        public bool DisplaySubtotal { get; set; } = true;

        /// <summary>
        /// 是否显示商品轮播
        /// </summary>
        public bool IsShowGoodsCarousel { get; set; } = true;

        /// <summary>
        /// 健康证图片
        /// </summary>
        public string HealthCertificatePath { get; set; }

        /// <summary>
        /// 营业执照图片
        /// </summary>
        public string BusinessLicensePath { get; set; }

        /// <summary>
        /// 自定义图片1
        /// </summary>
        public string CustomImage1Path { get; set; }

        /// <summary>
        /// 自定义图片2
        /// </summary>
        public string CustomImage2Path { get; set; }
    }
}
