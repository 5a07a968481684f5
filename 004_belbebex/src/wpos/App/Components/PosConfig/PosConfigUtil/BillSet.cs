/*
 * Plain data holders for point-of-sale printing and connection settings, with no behaviour beyond
 * one lazily created list. BillPrintS and ChudaPrintS hold option flags, counts and text for two
 * kinds of printed output. BuiltInPrints, UProtPrints, ParallelPrints, ComPrints and DriverPrint
 * each describe one printer entry, and DriverPrint also carries label-layout options. PosConfigS
 * gathers one instance of each settings type and a list of each printer type into a single object.
 * PosConnectConfig pairs two on/off flags with their connection strings.
 */
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using System.Windows.Forms;
using System.Data.Common;

namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    /// <summary>
    /// Receipt print options. Every field starts at false, 0 or null except IsPrintSubtotal, so a
    /// freshly constructed instance prints subtotals and nothing else is switched on.
    /// </summary>
    public class BillPrintS
    {
        public bool IsPrintHead;
        public bool IsPrintCode;
        public bool IsFlaver;
        public bool Isprintn;
        public string FirstRow;
        public string SencondRow;
        public string ThirdRow;
        public int PrintCount;
        public string Head;
        //新增次级标题，用于添加广告语
        public string SecondHead;
        public bool NotPrintJiaoBan;
        public bool NotPrintJiaoBanDetail;
        public bool IsFullMemo;
        public bool IsPrintMember;
        public bool IsPrintIntegral;
        public int PrnFont;
        public int PrintOrderNum;
        public int PrintGuide;//是否打印导购单
        public bool IsPrintDetailOrderByClass;//是否按分类打印明细
        /// <summary>
        /// Defaults to true, so a value that is never assigned still prints the subtotal.
        /// </summary>
        public bool IsPrintSubtotal = true;//是否打印小计

    }


    /// <summary>
    /// BuiltInPrints, UProtPrints and ParallelPrints have the same three fields but share no base
    /// type, so code that handles one kind cannot be handed another without copying the fields.
    /// </summary>
    public class BuiltInPrints
    {
        public string ID;
        public string PrintName;
       public int PaperType;
    }
    public class UProtPrints
    {
        public string ID;
        public string PrintName;
        public int PaperType;
    }

    public class ParallelPrints
    {
        public string ID;
        public string PrintName;
        public int PaperType;
    }


    /// <summary>
    /// 厨打配置
    /// </summary>
    public class ChudaPrintS
    {
        public int HeadFontSize;
        public int DetailFontSize;
        public int SqecFontSize;
        public bool IsPrintHead;
        public bool IsPrintCode;
        public int PrintCount;
        public int PrintType;//打印类型：0：正常打印；1：仅打印,新增商品；2：仅打印已打印商品只打印新增的格口；3：仅打印已打印商品只打印新增的叫起；4：仅打印已打印商品只打印新增的数量；5：仅打印已打印商品只打印新增的规格做法；
        public string PrintAttach;//打印旁注：1：每次打印旁注区别新点；2：新点打印旁注，退菜打印退菜标识；
        public bool isShowPriceCBox;
        public bool isNumSum;
        public int PrintAllProcess; // 打印全流程 0-不打印该流程 1-打印该流程

    }

    public class ComPrints
    {
        private string port;
        /// <summary>
        /// Plain wrapper over the port field with no checks, so it behaves like the auto-properties
        /// below it.
        /// </summary>
        public string Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }
        public string type { get; set; }
        public string Code { get; set; }
        public string State { get; set; }
        public string name { get; set; }
        public string ID { get; set; }
        public string Kind { get; set; }
        /// <summary>
        /// The serial line settings from BaudRate to DataFlow are all strings, so any conversion to
        /// numbers or enums has to happen where they are read.
        /// </summary>
        public string BaudRate { get; set; }
        public string DataBits { get; set; }
        public string Parity { get; set; }
        public string StopBits { get; set; }
        public string DataFlow { get; set; }
        public bool IsPaperChoosed { get; set; }

    }

    /// <summary>
    /// Position, size, text colour, font, image and alignment for one item of type ShowType. Weight
    /// is kept alongside Height as the code names it.
    /// </summary>
    public class DefinedModel
    {
        public ShowType ShowType { get; set; }
        public string Name { get; set; }
        public Image Image { get; set; }
        public Color TextColor { get; set; }
        public belbebex.ui.metro.ButtonFontSize FontSize { get; set; }
        public System.Drawing.ContentAlignment Alignment { get; set; }
        public int Top { get; set; }
        public int Left { get; set; }
        public int Weight { get; set; }
        public int Height { get; set; }

    }

    public class DriverPrint
    {
        /// <summary>
        /// 打印机和标签打印方案关系主键
        /// </summary>
        public string PrintPlanId { get; set; }
        /// <summary>
        /// 配置条目标识uuid
        /// </summary>
        public Guid Id = Guid.NewGuid();  //打印机标识

        public string PrintID; //打印机唯一标识（厂商标识）

        public string PrintName;//打印机别名
        public int PaperType;
        public bool IsChoosePaperType;
        public string Status;
        //以下为标签打印专有属性
        public bool priceTicket;
        public int leftMargin;
        public int topLine;
        public bool isLabelPrice;
        public bool isPrintgLogo;
        public bool isShowName;
        public bool isShowTimer;
        public bool isShowRemark1;
        public bool isShowRemark2;
        public string ShopNameInfo;
        public string TimerInfo;
        public string Remark1Info;
        public string Remark2Info;
    }
    /// <summary>
    /// Gathers every print setting into one object. The list properties have no initialiser and
    /// stay null until they are assigned; only ShortCutSortList creates itself on first read.
    /// </summary>
    public class PosConfigS
    {
        public BillPrintS BillPrint { get; set; }
        public ChudaPrintS ChudaPrint { get; set; }
        public TakeFoodPrintS TakeFood { get; set; }
        public List<DriverPrint> DriverPrint { get; set; }
        public List<WebPrintS> WebPrint { get; set; }
        public List<ComPrints> ComPrint { get; set; }
        public List<TagPrintS> TagPrint { get; set; }
        public List<BuiltInPrints> BuiltInPrint { get; set; }
        public List<UProtPrints> UProtPrint { get; set; }
        public List<ParallelPrints> ParallelPrint { get; set; }
        private List<ShortCutSort> shortCutSortList;
        public List<ShortCutSort> ShortCutSortList
        {
            get
            {
                // Creating the list on first read lets callers Add without a null check. Assigning
                // null through the setter means the next read returns a new empty list.
                if (shortCutSortList == null)
                {
                    shortCutSortList = new List<ShortCutSort>();
                }
                return shortCutSortList;
            }
            set { shortCutSortList = value; }
        }
    }

    /// <summary>
    /// 微信支付宝、云端 连接配置
    /// </summary>
    public class PosConnectConfig
    {

        /// <summary>
        /// Each flag goes with the connection string of the same prefix: IsWebConnect with
        /// WebConnect and IsYunConnect with YunConnect.
        /// </summary>
        public bool IsWebConnect { get; set; }

        public bool IsYunConnect { get; set; }

        public string WebConnect { get; set; }

        public string YunConnect { get; set; }
    }
}
