using System.Collections.Generic;

namespace belbebex.pos.cds.models.carousel
{
    /// <summary>
    /// 轮播数据类型
    /// </summary>
    public enum CarouselDataType
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown,
        /// <summary>
        /// 空白
        /// </summary>
        Empty,
        /// <summary>
        /// 文字
        /// </summary>
        Text,
        /// <summary>
        /// 文字数组
        /// </summary>
        TextArray,
        /// <summary>
        /// 图像
        /// </summary>
        Image,
        /// <summary>
        /// 视频
        /// </summary>
        Video,
        /// <summary>
        /// 两列文字格式
        /// </summary>
        TwoColumnsTextArray
    }
    /// <summary>
    /// 轮播幻灯片
    /// </summary>
    public class CarouselSlide
    {
        /// <summary>
        /// The parameterless form gives an Unknown slide with null Data and IsAppend true.
        /// </summary>
        public CarouselSlide() : this(CarouselDataType.Unknown, null)
        {

        }

        /// <summary>
        /// A plain string becomes a Text slide.
        /// </summary>
        public CarouselSlide(string data, bool isAppend = true) : this(CarouselDataType.Text, data, isAppend)
        {

        }
        /// <summary>
        /// A sequence of two-column rows becomes a TwoColumnsTextArray slide; the sequence is
        /// stored as given, not copied.
        /// </summary>
        public CarouselSlide(IEnumerable<TwoColumnsText> data, bool isAppend = true) : this(CarouselDataType.TwoColumnsTextArray, data, isAppend)
        {
        }
        /// <summary>
        /// Data is an object, so its runtime type must match DataType; nothing here checks that
        /// they agree. IsAppend defaults to true in every constructor.
        /// </summary>
        public CarouselSlide(CarouselDataType dataType, object data, bool isAppend = true)
        {
            DataType = dataType;
            Data = data;
            IsAppend = isAppend;
        }

        /// <summary>
        /// 数据类型
        /// </summary>
        public CarouselDataType DataType { get; set; }

        /// <summary>
        /// 显示区域数据源
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// 是否追加
        /// </summary>
        public bool IsAppend { get; set; }
    }

    /// <summary>
    /// 轮播图数据源
    /// </summary>
    public class CarouselSource
    {
        /// <summary>
        /// 轮播间隔
        /// </summary>
        public int Interval { get; set; }

        /// <summary>
        /// 数据源
        /// </summary>
        public IEnumerable<CarouselSlide> Slides { get; set; }
    }
}
