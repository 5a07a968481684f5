/*
 * Static helpers for print layout: they turn millimetre sizes into pixel sizes through DataConvert
 * and add the _preview suffix to a button name. They also map pixel dimensions and font sizes onto
 * a few fixed steps.
 */
using belbebex.pos.utils;
using System.Drawing;

namespace belbebex.pos.driver
{
    public class PosPrintPub
    {
        public static Size GetBarCodeSize(int scaleX, int scaleY)
        {
             return new Size(DataConvert.MillimetersToPixelsWidth(scaleX),DataConvert.MillimetersToPixelsHeight(scaleY));
        }

        public static int GetQRWidth(int scale)
        {
            return DataConvert.MillimetersToPixelsWidth(scale);
        }

        public static string GetPreviewControlName(string btnName)
        {
            return btnName + "_preview";
        }

        /// <summary>
        /// Limits are exclusive: a height of 60 gives 3, 30 gives 2, and 25 or less gives 1.
        /// </summary>
        public static int GetNewHeight(int oldHeight)
        {
            if (oldHeight > 50)
            {
                return 3;
            }
            if (oldHeight > 25)
            {
                return 2;
            }
            return 1;
        }
        /// <summary>
        /// A width of 250 gives 3, 150 gives 2, and 100 or less gives 1.
        /// </summary>
        public static int GetNewWidth(int oldWidth)
        {
            if (oldWidth > 200)
            {
                return 3;
            }
            if (oldWidth > 100)
            {
                return 2;
            }
            return 1;
        }

        /// <summary>
        /// A size of 31 or more gives 24, 21 to 30 gives 16, and anything smaller gives 9.
        /// </summary>
        public static int GetNewFontSize(int fontSize)
        {
            if (fontSize > 30)
            {
                return 24;
            }
            if (fontSize > 20)
            {
                return 16;
            }
            return 9;
        }
    }
}
