/*
 * Supplies fixed choice lists for the settings, member, sales, promotion and quoting screens as
 * ValueAndName pairs, where Value is the code that is stored or compared and Text is the label
 * shown. Every getter builds a new List on each call, so a caller may add, remove or reorder items
 * without affecting any other caller. GetPort, GetMemberCardState, GetPriority, GetIntData and the
 * two-argument GetBool shape their list from an argument; every other getter returns the same
 * contents each time. The POS_PAYMENT constants and the two member-name strings are kept alongside
 * these lists.
 */
using System.Collections.Generic;

namespace belbebex.pos.models
{
    /// <summary>
    /// 系统数据字典
    /// 后面如果数据量大可以放到文件中
    /// </summary>
    public static class SystemDictionary
    {
        // 收款单 收款方式编码
        /// <summary>
        /// 收款 方式:现金
        /// </summary>
        public const string POS_PAYMENT_CASH = "50FFC11A-134C-475C-A661-BE40B5CC423E";
        /// <summary>
        /// 收款 方式:储值卡
        /// </summary>
        public const string POS_PAYMENT_CARD = "50FFC11A-234C-475C-A661-BE40B5CC423E";
        /// <summary>
        /// 收款 方式:银行卡
        /// </summary>
        public const string POS_PAYMENT_BANK = "50FFC11A-334C-475C-A661-BE40B5CC423E";
        /// <summary>
        /// 收款 方式:代金券
        /// </summary>
        public const string POS_PAYMENT_VOUCHER = "50FFC11A-434C-475C-A661-BE40B5CC423E";
        /// <summary>
        /// 收款 方式:定金
        /// </summary>
        public const string POS_PAYMENT_DEPOSIT = "50FFC11A-534C-475C-A661-BE40B5CC423E";


        /// <summary>
        /// Equals the name of the ValueAndName property that holds the label, so it can name that
        /// property wherever a member is chosen by a string; renaming Text on ValueAndName means
        /// changing this too.
        /// </summary>
        public const string DisplayMember = "Text";
        /// <summary>
        /// Names the ValueAndName property that holds the code; keep it in step if that property is
        /// renamed.
        /// </summary>
        public const string ValueMember = "Value";
        /// <summary>
        /// 收银机设置->小票样式->字体名称
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetFontName()
        {
            // Each code from 1 to 6 pairs with a typeface name in Text, e.g. code 3 with
            // 楷体_GB2312, so turning a saved code back into a name means looking it up here.
            return new List<ValueAndName>()
            {
                new ValueAndName() { Value = "1", Text = "宋体" },
                new ValueAndName() { Value = "2", Text = "黑体" },
                new ValueAndName() { Value = "3", Text = "楷体_GB2312" },
                new ValueAndName() { Value = "4", Text = "隶书" },
                new ValueAndName() { Value = "5", Text = "新宋体" },
                new ValueAndName() { Value = "6", Text = "幼圆" }
            };
        }
        /// <summary>
        /// 收银机设置->小票样式->字体大小
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetFontSize()
        {
            // Value is a code and Text is the size as a string, e.g. code 3 gives "16" and code 1
            // gives "10.5"; a numeric size comes from Text, because the codes are not sizes.
            return new List<ValueAndName>()
            {
                new ValueAndName("1", "10.5"),
                new ValueAndName("2", "12"),
                new ValueAndName("3", "16"),
                new ValueAndName("4", "22")
            };
        }
        /// <summary>
        /// 收银机设置->小票样式->字体样式
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetFontStyle()
        {
            // The codes are 0, 1, 2 and 4 rather than consecutive, so a code does not always equal
            // its position: code 4, the underline entry, sits at index 3. Look entries up by
            // Value, not by index.
            return new List<ValueAndName>()
            {
                new ValueAndName("0", "普通"),
                new ValueAndName("1", "加粗"),
                new ValueAndName("2", "倾斜"),
                new ValueAndName("4", "下划线")
            };
        }
        /// <summary>
        /// 收银机设置->打印机端口
        /// </summary>
        /// <param name="str">"CashBox":钱箱设置</param>
        /// <returns></returns>
        public static List<ValueAndName> GetPort(string str)
        {
            // Every caller gets these six parallel and serial ports, coded 1 to 6.
            List<ValueAndName> List = new List<ValueAndName>();
            List.Add(new ValueAndName("1", "LPT1"));
            List.Add(new ValueAndName("2", "LPT2"));
            List.Add(new ValueAndName("3", "COM1"));
            List.Add(new ValueAndName("4", "COM2"));
            List.Add(new ValueAndName("5", "COM3"));
            List.Add(new ValueAndName("6", "COM4"));
            // Only the exact, case-sensitive string "CashBox" adds codes 7 to 9; null or any other
            // value returns just the six ports.
            if (str == "CashBox")
            {
                List.Add(new ValueAndName("7", "接端口"));
                List.Add(new ValueAndName("8", "接打印机"));
                List.Add(new ValueAndName("9", "接客显"));
            }
            return List;
        }

        /// <summary>
        /// 收银机设置->波特率
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetBaudrate()
        {
            // Value is a code from 1 to 8 and Text is the rate, e.g. code 4 stands for 9600 and
            // code 8 for 115200, so the rate has to be read from Text.
            return new List<ValueAndName>()
            {
                new ValueAndName("1", "1200"),
                new ValueAndName("2", "2400"),
                new ValueAndName("3", "4800"),
                new ValueAndName("4", "9600"),
                new ValueAndName("5", "19200"),
                new ValueAndName("6", "38400"),
                new ValueAndName("7", "57600"),
                new ValueAndName("8", "115200")
            };
        }
        /// <summary>
        /// 收银机设置->数据位
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetDataBit()
        {
            // Value and Text are the same digit, 4 through 8, so the stored code is itself the
            // data-bit count.
            return new List<ValueAndName>()
            {
                new ValueAndName("4", "4"),
                new ValueAndName("5", "5"),
                new ValueAndName("6", "6"),
                new ValueAndName("7", "7"),
                new ValueAndName("8", "8")
            };
        }
        /// <summary>
        /// 收银机设置->校验位
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetOddEvenCheck()
        {
            // Value and Text are the same single letter, so the stored code is the letter itself.
            return new List<ValueAndName>()
            {
                new ValueAndName("E", "E"),
                new ValueAndName("N", "N"),
                new ValueAndName("O", "O")
            };
        }
        /// <summary>
        /// 收银机设置->停止位
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetStopBit()
        {
            // Value and Text are both 1 or 2, so the stored code is the stop-bit count.
            return new List<ValueAndName>()
            {
                new ValueAndName("1", "1"),
                new ValueAndName("2", "2")
            };
        }
        /// <summary>
        /// 安装打印机（小票机）
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetTicketPrinterType()
        {
            // The codes mix digits and words, so they must be compared as strings; two entries are
            // picked by the words WinDrive and TicketPrinterDefault rather than by a number.
            return new List<ValueAndName>()
            {
                new ValueAndName(){Value="1",Text="无"},
                new ValueAndName(){Value="2",Text="通用文本打印机"},
                new ValueAndName(){Value="WinDrive",Text="使用Windows驱动打印机"},
                new ValueAndName(){Value="TicketPrinterDefault",Text="EPSON 热敏打印机"},

            };
        }
        /// <summary>
        /// 安装客显设备
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetGuestDisplayerType()
        {
            // Code 1 means no display device, and code 2 selects the single model listed.
            return new List<ValueAndName>()
            {
                new ValueAndName(){Value="1",Text="无"},
                new ValueAndName(){Value="2",Text="海信HK-V110（单行客显）"},
            };
        }
        /// <summary>
        /// 安装刷卡器设备
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetCardDisplayerType()
        {
            // Code 1 means no card reader, and code 2 selects the one model listed.
            return new List<ValueAndName>()
            {
                new ValueAndName(){Value="1",Text="无"},
                new ValueAndName(){Value="2",Text="海信LK602"},
            };
        }
        /// <summary>
        /// 安装钱箱设备
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetCashBoxType()
        {
            return new List<ValueAndName>()
            {
                new ValueAndName("1", "无"),
                new ValueAndName("2", "普通钱箱")
            };
        }
        /// <summary>
        /// 常规设置->抹零方式
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetWipeZeroOperation()
        {
            // These are the operation codes that GlobalSettingInfo.WipeZeroFormula switches on: 1
            // none, 2 round half up, 3 round down, 4 round up. Changing a code here changes which
            // branch a saved setting takes there.
            return new List<ValueAndName>()
            {
                new ValueAndName("1", "无"),
                new ValueAndName("2", "四舍五入"),
                new ValueAndName("3", "全舍"),
                new ValueAndName("4", "全入")
            };
        }
        /// <summary>
        /// 常规设置->抹零精度
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetWipeZeroPrecision()
        {
            // Code 1 leaves no decimals, 2 leaves one and 3 leaves two, which is the number of
            // decimals WipeZeroFormula keeps for each precision.
            return new List<ValueAndName>()
            {
                new ValueAndName("1", "元"),
                new ValueAndName("2", "角"),
                new ValueAndName("3", "分")
            };
        }
        /// <summary>
        /// 常规设置->支付方式
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetPayMode()
        {
            // The codes run from 0 to 4, starting at zero, unlike most lists here, which start at
            // 1.
            return new List<ValueAndName>()
            {
                new ValueAndName("0", "现金"),
                new ValueAndName("1", "储值卡"),
                new ValueAndName("2", "银行卡"),
                new ValueAndName("3", "礼券"),
                new ValueAndName("4", "定金")
            };
        }

        /// <summary>
        /// 常规设置->打印样式
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetPrintStyle()
        {
            // Codes 1 to 3 choose the item-line layout; only the first part changes, adding the
            // item code (2) or the barcode (3) after the name.
            return new List<ValueAndName>() 
            {
                new ValueAndName()
                {
                    Value="1",
                    Text="商品名 / 单价+数量+金额"
                },
                new ValueAndName()
                {
                    Value="2",
                    Text="商品名+商品编码 / 单价+数量+金额"
                },
                new ValueAndName()
                {
                    Value="3",
                    Text="商品名+商品条码 / 单价+数量+金额"
                }
            };
        }
        /// <summary>
        /// 会员编辑界面->血型类型:
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetBloodType()
        {
            // The first entry has an empty code and a single-space label as the blank choice; AB
            // is coded "D", so the codes are not always the blood-type letters.
            return new List<ValueAndName>()
            {
                new ValueAndName("", " "),
                new ValueAndName("A", "A型"),
                new ValueAndName("B", "B型"),
                new ValueAndName("O", "O型"),
                new ValueAndName("D", "AB型"),
            };
        }
        /// <summary>
        /// 会员编辑界面->收入水平信息
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetLevelIncome()
        {
            // Code 0 with a blank label means not given; codes 1 to 5 rise with the income band.
            return new List<ValueAndName>()
            {
                new ValueAndName("0", " "),
                new ValueAndName("1", "2000以下"),
                new ValueAndName("2", "2000-5000"),
                new ValueAndName("3", "5000-10000"),
                new ValueAndName("4", "10000-50000"),
                new ValueAndName("5", "50000以上")
            };
        }
        /// <summary>
        /// 会员编辑界面->卡类别: 储值卡,积分卡,积分储值卡
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetMemberCardCategory()
        {
            // The codes are the single upper-case letters S, P and A, so they are matched as exact
            // strings.
            return new List<ValueAndName>()
            {
                new ValueAndName("S", "储值卡"),
                new ValueAndName("P", "积分卡"),
                new ValueAndName("A", "积分储值卡")
            };
        }
        /// <summary>
        /// 会员编辑界面->卡类型: 磁卡 IC卡 条形码卡
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetMemberCardType()
        {
            return new List<ValueAndName>()
            {
                new ValueAndName("M", "磁卡"),
                new ValueAndName("I", "IC卡"),
                new ValueAndName("B", "条码卡")
            };
        }
        /// <summary>
        /// 会员编辑界面->卡状态: 已制作 已登记 使用中 挂失中 已作废  已禁用
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetMemberCardState( bool sta )
        {
            // The empty code labelled 全部 always comes first, as the no-filter choice.
            List<ValueAndName> List = new List<ValueAndName>();
            List.Add(new ValueAndName("", "全部"));
            // When sta is true, three more states follow it: true yields "", R, M, D, U, L, F
            // (seven entries), while false yields "", U, L, F (four).
            if (sta)
            {
                List.Add(new ValueAndName("R", "已登记"));
                List.Add(new ValueAndName("M", "已制作"));
                List.Add(new ValueAndName("D", "已作废"));
            }
            List.Add(new ValueAndName("U", "使用中"));
            List.Add(new ValueAndName("L", "挂失中"));
            List.Add(new ValueAndName("F", "已禁用"));
            return List;
        }
        /// <summary>
        /// 销售流水界面->销售类型：销售 凭票退货 直接退货 取消 删除
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetSalesOrderState()
        {
            // An empty Value stands for every type, so a filter must treat it as no restriction;
            // the other codes are the single letters S, R, E, C and D.
            return new List<ValueAndName>()
            {
                new ValueAndName("", "全部"),
                new ValueAndName("S", "销售"),
                new ValueAndName("R", "凭票退货"),
                new ValueAndName("E", "直接退货"),
                new ValueAndName("C", "取消"),
                new ValueAndName("D", "删除")
            };
        }
        /// <summary>
        /// 充值->支付信息
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetRechargePaymentType()
        {
            // The Values are the same strings as POS_PAYMENT_CASH, POS_PAYMENT_BANK,
            // POS_PAYMENT_CARD and POS_PAYMENT_VOUCHER, in that order, so a selected Value can be
            // compared with those constants.
            return new List<ValueAndName>()
            {
                new ValueAndName("50FFC11A-134C-475C-A661-BE40B5CC423E", "现金"),
                new ValueAndName("50FFC11A-334C-475C-A661-BE40B5CC423E", "银行卡"),
                new ValueAndName("50FFC11A-234C-475C-A661-BE40B5CC423E", "信用卡"),
                new ValueAndName("50FFC11A-434C-475C-A661-BE40B5CC423E", "其他方式")
            };
        }
        /// <summary>
        /// 储值卡功能设置->积分清零条件
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetPointClearCondition()
        {
            // The two codes, "All" and "level", must be matched with their exact spelling and
            // case.
            return new List<ValueAndName>(){
            new ValueAndName("All", "全部"),
                new ValueAndName("level", "会员级别")
                    };
        }

        /// <summary>
        ///  积分倍数设定
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetPointsDoubling()
        {
            // Code "0" with an empty label is the blank choice; the other codes are the multiplier
            // written as a decimal string, e.g. "2.5" for 2.5 times.
            return new List<ValueAndName>()
            {
                new ValueAndName("0", ""),
                new ValueAndName("1.5", "1.5倍"),
                new ValueAndName("2", "2倍"),
                new ValueAndName("2.5", "2.5倍"),
                new ValueAndName("3", "3倍"),
                new ValueAndName("3.5", "3.5倍")
            };
        }
        /// <summary>
        /// 储值卡功能设置->会员卡优先级
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetPriority(int icount)
        {
            // Builds icount entries numbered from 1, e.g. icount 3 gives codes 1, 2 and 3 labelled
            // 优先级1 to 优先级3; a count of zero or less gives an empty list.
            List<ValueAndName> List = new List<ValueAndName>();
            for (int i = 0; i < icount; i++)
            {
                List.Add(new ValueAndName((i + 1).ToString(), "优先级" + (i + 1).ToString()));
            }
            return List;
        }
        /// <summary>
        /// 自定义整型数据
        /// </summary>
        /// <param name="icount"></param>
        /// <returns></returns>
        public static List<ValueAndName> GetIntData(int icount)
        {
            // Numbers entries as GetPriority does, but the label is the bare number, so icount 2
            // yields ("1","1") and ("2","2"); a count of zero or less gives an empty list.
            List<ValueAndName> List = new List<ValueAndName>();
            for (int i = 0; i < icount; i++)
            {
                List.Add(new ValueAndName((i + 1).ToString(), (i + 1).ToString()));
            }
            return List;
        }
        /// <summary>
        /// 星期-用在促销模块
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetWeekData()
        {
            // Code 0 is blank, and codes 1 to 7 run from Monday to Sunday, unlike
            // System.DayOfWeek, where Sunday is 0, so convert before comparing with a DateTime's
            // day.
            return new List<ValueAndName>()
            {
                new ValueAndName("0", ""),
                new ValueAndName("1", "星期一"),
                new ValueAndName("2", "星期二"),
                new ValueAndName("3", "星期三"),
                new ValueAndName("4", "星期四"),
                new ValueAndName("5", "星期五"),
                new ValueAndName("6", "星期六"),
                new ValueAndName("7", "星期天")
            };
        }

        /// <summary>
        /// 性别数据
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetGenderData()
        {
            // The first pair is empty in both parts as the unset choice; the others use the words
            // male and female as codes.
            return new List<ValueAndName>()
            {
                new ValueAndName("",""),
                new ValueAndName("male","男"),
                new ValueAndName("female","女"),
            };
        }

        /// <summary>
        /// 是/否
        /// 报表会用到
        /// </summary>
        public static List<ValueAndName> GetBool()
        {
            // Uses the yes and no labels with the same codes as the two-argument overload.
            return GetBool("是", "否");
        }
        public static List<ValueAndName> GetBool(string strBool, string strFlase)
        {
            // The codes are always all, true and false, and only the labels come from the
            // arguments; bool.Parse accepts true and false regardless of case but throws on all,
            // so handle that code first.
            return new List<ValueAndName>()
            {
                new ValueAndName("all","全部"),
                new ValueAndName("true",strBool),
                new ValueAndName("false",strFlase)
            };
        }
        /// <summary>
        /// 标签打印机类型
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetBarcodePrinterType()
        {
            // Value and Text are both the printer model name, so the stored code is the full name
            // string.
            return new List<ValueAndName>()
            {
                new ValueAndName() { Value = "TSC TTP-243E PRO", Text = "TSC TTP-243E PRO" },
                new ValueAndName() { Value = "TSC TDP-243", Text = "TSC TDP-243" },
                new ValueAndName() { Value = "TSC TTP-244 Plus", Text = "TSC TTP-244 Plus" }
            };
        }
        /// <summary>
        /// 商品资料编辑中要输入助记符
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetInputClerk()
        {
            // Codes 1 to 3 rise in strictness: never entered, a reminder when it is missing, and
            // required.
            return new List<ValueAndName>
            {
                new ValueAndName("1","从不录入"),
                new ValueAndName("2","未录入时提醒"),
                new ValueAndName("3","必须录入")
            };
        }

        /// <summary>
        /// 返回系統模块
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetModeleList()
        {
            // Code -1 with an empty label is the blank choice; the numeric codes skip 1 and 5, and
            // two entries use letters, so codes must be handled as strings rather than as a range.
            return new List<ValueAndName>()
            {
                new ValueAndName(){Value="-1",Text=""},
                new ValueAndName(){Value="2",Text="采购管理"},
                new ValueAndName(){Value="3",Text="库存管理"},
                new ValueAndName(){Value="4",Text="销售管理"},
                new ValueAndName(){Value="6",Text="配送管理"},
                new ValueAndName(){Value="7",Text="财务结算"},
                new ValueAndName(){Value="A",Text="在线订货"},
                new ValueAndName(){Value="B",Text="维修管理"},
            };
        }

        /// <summary>
        /// 报价单-报价目标
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetQuoteTargetType()
        {
            // Code 0 targets a customer level, and code 1 targets one customer.
            return new List<ValueAndName>()
            {
                new ValueAndName(){Value="0",Text="客户级别"},
                new ValueAndName(){Value="1",Text="个别客户"}
                
            };
        }
        /// <summary>
        /// 报价单类型
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetQuoteApproveStatus()
        {
            // Code -1 means all, as the no-filter choice; 0 and 1 are the two review states.
            return new List<ValueAndName>()
            {
                new ValueAndName(){Value="-1",Text="全部"},
                new ValueAndName(){Value="0",Text="未审核"},
                new ValueAndName(){Value="1",Text="已审核"}
            };
        }

        /// <summary>
        /// 商品基础数据 价格关联关系
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetPriceAssociatively()
        {
            // Code 0 keeps the two prices independent; codes 1 and 2 name which price drives the
            // other when it changes.
            return new List<ValueAndName>
            {
                new ValueAndName(){Value="0",Text="不关联"},
                new ValueAndName(){Value="1",Text="去税变化时含税也跟着变"},
                new ValueAndName(){Value="2",Text="含税变化时去税也跟着变"}
            };
        }

    }
}
