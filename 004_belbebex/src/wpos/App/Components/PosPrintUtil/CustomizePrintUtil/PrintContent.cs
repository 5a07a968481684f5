/*
 * Holds one scale command together with a list of text lines, grouping lines that share that size
 * setting.
 */
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    // 打印内容
    public class PrintContent
    {
        public byte[] ScaleCommand;
        public List<string> Content = new List<string>();

        // 构造函数
        public PrintContent(byte[] scaleCommand)
        {
            this.ScaleCommand = scaleCommand;
        }
    }
}
