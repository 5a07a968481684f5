/*
 * Holds one driver printer's settings as public fields: id, name, paper type and whether it is
 * chosen, status, label and price-ticket flags, margins and a logo flag.
 */
using belbebex.pos.model.cashierdb.table;

namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    public class TempDriverPrint
    {
        public string PrintID;
        //打印机名称
        public string PrintName;
        //小票型号 
        public int PaperType;

        //是否选用型号
        public bool IsChoosePaperType;
        //打印机状态
        public string Status;
        //是否打印价格标签
        public bool priceTicket;
        //左边距
        public int leftMargin;
        //打印的行的个数
        public int topLine;
        //是否 标签打印
        public bool isLabelPrice;

        public bool isPrintgLogo;
    }
}
