/*
 * Carries the values for one screen refresh: an update kind plus store name, logo path, carousel
 * slides and four image paths. UpdateType is a ScreenUpdateType flags value whose bits name parts
 * such as store name and logo, evaluation screen or carousel; DoubleScreenConfigRefresh sets both
 * OnlyEvalScreen and OnlyCarousel. Every accessor just passes its backing field through.
 */
using belbebex.pos.cds.models.carousel;
using System.Collections.Generic;

namespace belbebex.pos.cds.models.screen
{
    /// <summary>
    /// Screen更新数据
    /// </summary>
    public class ScreenUpdate
    {

        /// <summary>
        /// Starts at None (0), so an update whose type is never set has no flag bits. All is 0x7FFF
        /// and leaves out LoginPage (0x8000), so All | LoginPage gives 0xFFFF.
        /// </summary>
        private ScreenUpdateType _updateType = ScreenUpdateType.None;



        /// <summary>
        /// 窗口改变类型
        /// </summary>
        public ScreenUpdateType UpdateType
        {
            get { return _updateType; }
            set { _updateType = value; }
        }

        /// <summary>
        /// 门店名称
        /// </summary>
        private string _storeName;

        /// <summary>
        /// 门店名称
        /// </summary>
        public string StoreName
        {
            get { return _storeName; }
            set { _storeName = value; }
        }


        /// <summary>
        /// logo图片
        /// </summary>
        private string _logoPath;

        /// <summary>
        /// Logo图片数据源
        /// </summary>
        public string LogoPath
        {
            get { return _logoPath; }
            set { _logoPath = value; }
        }


        /// <summary>
        /// 商品轮播图数据源
        /// </summary>
        private List<CarouselSlide> _carouselSources;

        /// <summary>
        /// 商品轮播图数据源
        /// </summary>
        public List<CarouselSlide> CarouselSources
        {
            // This is a mutable List rather than the IEnumerable used by ScreenConfig, and it
            // stays null until assigned.
            get { return _carouselSources; }
            set { _carouselSources = value; }
        }

        /// <summary>
        /// 健康证
        /// </summary>
        private string _healthCertificatePath;

        /// <summary>
        /// 健康证图片
        /// </summary>
        public string HealthCertificatePath
        {
            // The four image path properties match the same-named ones on ScreenConfig and default
            // to null.
            get { return _healthCertificatePath; }
            set { _healthCertificatePath = value; }
        }

        /// <summary>
        /// 营业执照
        /// </summary>
        private string _businessLicensePath;
        /// <summary>
        /// 营业执照图片
        /// </summary>
        public string BusinessLicensePath
        {
            get { return _businessLicensePath; }
            set { _businessLicensePath = value; }
        }

        /// <summary>
        /// 自定义图片1
        /// </summary>
        private string _customImage1Path;

        /// <summary>
        /// 自定义图片1
        /// </summary>
        public string CustomImage1Path
        {
            get { return _customImage1Path; }
            set { _customImage1Path = value; }
        }


        /// <summary>
        /// 自定义图片2
        /// </summary>
        private string _customImage2Path;

        /// <summary>
        /// 自定义图片2
        /// </summary>
        public string CustomImage2Path
        {
            get { return _customImage2Path; }
            set { _customImage2Path = value; }
        }
    }
}
