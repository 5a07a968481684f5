/*
 * Models the customer-facing second screen settings: a style index, screen mode flags, a media
 * directory and video list, three text rows and a title, image paths and a refresh interval.
 */
using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel
{
    /// <summary>
    /// 双屏配置模型
    /// </summary>
    public class DoubleScreenS
    {
        private int _styleIndex;
        
        public int  StyleIndex
        {
            get { return _styleIndex; }
            set { _styleIndex = value; }
        }

 

        public bool IsADScreenMode { get; set; }
        public bool IsDynamicAdvMode { get; set; }
        public bool IsShowGoodsImage { get; set; }
        public bool IsShowVideo { get; set; }
        
        public string  Dir { get; set; }

        /// <summary>
        /// A new instance starts at 5, and the setter does no range check, so zero or negative
        /// values are stored as given.
        /// </summary>
        private int _showTime = 5;
        public int ShowTime { get { return _showTime; } set{ _showTime = value; } }//刷新间隔时间

        public List<VideoInfo> VideoInfos { get; set; }
        public String FirstRowInfo { get; set; }
        public String SecondRowInfo { get; set; }
        public String ThirdRowInfo { get; set; }
        public String Titlename { get; set; }
        /// <summary>
        /// DisplaySubtotal and IsCarousel start true on a new instance, while the other flags start
        /// false.
        /// </summary>
        public bool DisplaySubtotal { get; set; } = true;
        public string selectPhotoSizeInfo { get; set; }
        public bool isNetWorkScreens { get; set; }
        public string HealthCertificate { get; set; }
        public string BusinessLicense { get; set; }
        public string CustomImage1 { get; set; }
        public string CustomImage2 { get; set; }
        public bool IsCarousel { get; set; } = true;
    }
}
