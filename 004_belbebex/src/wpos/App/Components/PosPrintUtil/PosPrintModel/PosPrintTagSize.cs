/*
 * Holds the layout of one label field, copied from a stored tag-configuration row by the second
 * constructor. That constructor converts millimetre offsets to pixels through DataConvert, fills
 * missing nullable settings with defaults, and marks the field as a QR code when its template text
 * is "追溯码".
 */
using System.Collections.Generic;
using belbebex.pos.utils;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel
{
    /// <summary>
    /// 标签打印配置-标签内容-基于PosPrintTagConfig
    /// </summary>
    public class PosPrintTagSize
    {          
        /// <summary>
        /// 行id--PosPrintTagConfigModel表主键id
        /// </summary>
        public string RowId { get; set; }

        public string Name { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// 顶端距上距离
        /// </summary>
        public int TopDistance { get; set; }
        /// <summary>
        /// 左侧边距
        /// </summary>
        public int LeftDistance { get; set; }
        /// <summary>
        /// Y方向放大倍数
        /// </summary>
        public int ScaleY { get; set; }
        /// <summary>
        /// X方向放大倍数
        /// </summary>
        public int ScaleX { get; set; }
        /// <summary>
        /// 打印字体大小
        /// </summary>
        public int FontSize { get; set; }
        /// <summary>
        /// 是否加粗
        /// </summary>
        public bool IsBold { get; set; }
        /// <summary>
        /// 条形码
        /// </summary>
        public string BarCode { get; set; }
        /// <summary>
        /// 是否是条形码
        /// </summary>
        public bool IsBargraph { get; set; }

        /// <summary>
        /// 是否生成二维码
        /// </summary>
        public bool IsQRCode { get; set; }
        /// <summary>
        /// 品名的行数，默认为1行
        /// </summary>
        public int RowCnt { get; set; } = 1;

        /// <summary>
        /// 是否显示标签
        /// </summary>
        public bool IsLblNameShow { get; set; }

        /// <summary>
        /// Leaves every property at its default, so RowCnt is 1 and the rest are null, 0 or false.
        /// </summary>
        public PosPrintTagSize() { }
        /// <summary>
        /// Null numeric and flag values from the row become 0 or false through GetValueOrDefault;
        /// RowCnt is the one exception and falls back to 1.
        /// </summary>
        public PosPrintTagSize(belbebex.pos.model.cashierdb.table.PosPrintTagConfig p) 
        {
            this.RowId = p.localid;
            this.Name = p.name;
            // Top and left offsets go from millimetres to pixels through separate height and width
            // methods; a null distance is converted as 0.
            this.TopDistance = DataConvert.MillimetersToPixelsHeight(p.topDistance.GetValueOrDefault());
            this.LeftDistance = DataConvert.MillimetersToPixelsWidth(p.leftDistance.GetValueOrDefault());
            this.BarCode = p.barCode;
            // The height and width multipliers are copied as they are, with no unit conversion.
            this.ScaleY = p.heightM.GetValueOrDefault();
            this.ScaleX = p.widthM.GetValueOrDefault();
            this.FontSize = p.size.GetValueOrDefault();
            this.IsBold = p.isBold.GetValueOrDefault();
            this.IsBargraph = p.isBargraph.GetValueOrDefault();
            //模板信息文本时不是填写的标准品名之类的
            this.Text = p.autoTxt;
            IsLblNameShow = p.isshowlblname;
            // A null rowCnt keeps a single row; any other value is cast to int.
            RowCnt = p.rowCnt == null ? 1 : (int)p.rowCnt;
            // Only an exact match sets IsQRCode; otherwise it stays false.
            if (p.autoTxt == "追溯码")//如果模板文本是追溯码 
            { this.IsQRCode = true; }
        }
    }
}
