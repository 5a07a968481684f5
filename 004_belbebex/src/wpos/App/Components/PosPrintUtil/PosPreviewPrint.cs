/*
 * Records print output as entries in the static list ps instead of sending it to a device, each
 * entry pairing text with a font size. Because ps is static, every instance appends to one shared
 * list. It must be assigned a list before any call, since nothing here creates it. CutPage adds
 * nothing.
 */
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    public class PosPreviewPrint : IPosPrinter
    {
        public static List<PosPrintSize> ps { get; set; }

        /// <summary>
        /// Size 2 maps to 12 and 3 to 15; 1 and any other value map to 9. A newline is appended to
        /// the text.
        /// </summary>
        public void PrintLine(string str, int size = 1)
        {
            FontSize posFontSize = FontSize.Px1;
            switch (size)
            {
                case 1:
                    posFontSize = FontSize.Px1;
                    break;
                case 2:
                    posFontSize = FontSize.Px2;
                    break;
                case 3:
                    posFontSize = FontSize.Px3;
                    break;
                default:
                    posFontSize = FontSize.Px1;
                    break;
            }
            PosPrintSize pz = new PosPrintSize();
            pz.str = str + "\n";
            if (posFontSize == FontSize.Px1)
                pz.fontsize = 9;
            else if (FontSize.Px2 == posFontSize)
                pz.fontsize = 12;
            else
                pz.fontsize = 15;

            ps.Add(pz);
        }

        /// <summary>
        /// Uses the larger sizes 13, 15 and 17 and adds no newline. The text is followed by a
        /// single-space entry at size 1.
        /// </summary>
        public void PrintBigLine(string str, int size)
        {
            FontSize posFontSize = FontSize.Px1;
            switch (size)
            {
                case 1:
                    posFontSize = FontSize.Px1;
                    break;
                case 2:
                    posFontSize = FontSize.Px2;
                    break;
                case 3:
                    posFontSize = FontSize.Px3;
                    break;
                default:
                    posFontSize = FontSize.Px1;
                    break;
            }
            PosPrintSize pz = new PosPrintSize();
            pz.str = str;
            if (posFontSize == FontSize.Px1)
                pz.fontsize = 13;
            else if (posFontSize == FontSize.Px2)
                pz.fontsize = 15;
            else
                pz.fontsize = 17;

            ps.Add(pz);
            PosPrintSize pz1 = new PosPrintSize();
            pz1.str = " ";
            pz1.fontsize = 1;
            ps.Add(pz1);
        }

        public bool Print(string content)
        {
            this.PrintLine(content);
            return true;
        }
        public void CutPage()
        {
        }
        /// <summary>
        /// Each blank line becomes an entry holding only a newline at size 9.
        /// </summary>
        public void NewLine(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                this.PrintLine("");
            }
        }
    }
}
