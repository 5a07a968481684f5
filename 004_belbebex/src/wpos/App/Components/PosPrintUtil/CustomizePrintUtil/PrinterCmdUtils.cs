/*
 * Supplies raw printer command bytes as properties and one method. Every getter builds a new
 * array, so a caller can change or keep the returned bytes without affecting later calls.
 */
namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    /// <summary>
    /// POS打印指令
    /// </summary>
    public class PrinterCmdUtils
    {
        /// <summary>
        /// 打印机复位命令
        /// </summary>
        public byte[] ClearBuffer
        {
            get { return new byte[] { 27, 64 }; }
        }
        ////纵向放大
        public byte[] H2
        {
            // H2, W2, HW2, HW3 and HW share their two leading bytes and differ only in the last
            // byte, which selects the size.
            get { return new byte[] { 29, 33, 1 }; }
        }
        ////横向放大
        public byte[] W2
        {
            get { return new byte[] { 29, 33, 16 }; }
        }
        ////字体放大
        public byte[] HW2
        {
            get { return new byte[] { 29, 33, 17 }; }
        }
        ////字体放大
        public byte[] HW3
        {
            get { return new byte[] { 29, 33, 34 }; }
        }
        ////正常的指令，

        public byte[] HW
        {
            get { return new byte[] { 29, 33, 0 }; }
        }
        ///<summary>
        ///设置为左对齐
        ///</summary>
        public byte[] AlignLeft
        {
            // The last byte 0, 1 or 2 follows the same left, center, right order as AlignType in
            // PosPrinterInfo.
            get { return new byte[] { 27, 97, 0 }; }
        }
        ///<summary>
        ///设置为中间对齐
        ///</summary>
        public byte[] AlignCenter
        {
            get { return new byte[] { 27, 97, 1 }; }
        }
        ///<summary>
        ///设置为右对齐
        ///</summary>
        public byte[] AlignRight
        {
            get { return new byte[] { 27, 97, 2 }; }
        }

        ///<summary>
        ///打印机走纸换行
        /// </summary>
        public byte[] NextLine
        {
            get { return new byte[] { 0x0A }; }
        }

        ///<summary>
        ///打印机走多不纸
        ///<param name="step">走纸的步数</param>
        /// </summary>
        public byte[] WalkingPaper(byte step)
        {
            // step is a byte, so one call feeds at most 255 steps; a larger feed needs several
            // calls.
            return new byte[] { 27, 100, step };
        }

        ///<summary>
        /// 打印机半切
        ///</summary>
        public byte[] HalfCut
        {
            get { return new byte[] { 27, 109 }; }
        }
    }
}
