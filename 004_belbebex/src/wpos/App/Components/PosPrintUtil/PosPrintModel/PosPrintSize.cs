/*
 * Holds one piece of template content to print: its text, font size and style, and flags marking
 * it as a picture or barcode.
 */
using System.Drawing;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel
{
    /// <summary>
    /// 打印内容
    /// </summary>
    public class PosPrintSize
    {
        /// <summary>
        /// 实际的模板信息文本
        /// </summary>
        public string str { get; set; }
        public float fontsize { get; set; }
        public FontStyle fontstyle { get; set; }
        public bool isPic { get; set; }
        public bool isBacode { get; set; }
    }
}
