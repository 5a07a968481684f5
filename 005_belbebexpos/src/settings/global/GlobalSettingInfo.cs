/*
 * Groups the receipt style, cashier, general, member and scale settings, and applies the
 * configured wipe-zero rule to an amount. WipeZeroFormula reads its rule from the info argument
 * rather than from this instance. It picks an operation code first and a precision code second,
 * and it returns any amount below the configured start amount as given.
 */
using System;

namespace belbebex.pos.settings.@global
{
    public class GlobalSettingInfo
    {
        /// <summary>
        /// 小票样式（包括小票批次）
        /// </summary>
        public TicketStyleInfo SalesTicketStyle { get; set; }

        /// <summary>
        /// 收银员配置信息
        /// </summary>
        public CashierSettingInfo CashierSettingInfo { get; set; }

        /// <summary>
        /// 常规
        /// </summary>
        public GeneralSettingInfo GeneralSetting { get; set; }

        /// <summary>
        /// 会员设置
        /// </summary>
        public MemberSettingInfo MemberSetting { get; set; }

        /// <summary>
        /// 电子秤设置
        /// </summary>
        public EScalesSettingInfo EScalesSetting { get; set; }

        /// <summary>
        /// 自动抹零
        /// </summary>
        public Decimal WipeZeroFormula(Decimal Amount, GlobalSettingInfo info)
        {
            // Starts at the amount, so a path that assigns nothing returns the amount as is.
            Decimal amt = Amount;
            //当抹零数不小于起始金额时执行抹零公式
            if (Amount >= Convert.ToDecimal(info.CashierSettingInfo.WipeZeroAndPay.WipeZero.StartMoney))
            {
                // Only amounts at or above StartMoney reach this point. A null StartMoney converts
                // to 0, so every non-negative amount is wiped, while text that is not a number
                // throws FormatException. The chain
                // info.CashierSettingInfo.WipeZeroAndPay.WipeZero must be non-null.
                switch (info.CashierSettingInfo.WipeZeroAndPay.WipeZero.WipeZeroOperation)
                {
                    //无抹零
                    case "1":
                        amt = Amount;
                        break;
                    //四舍五入
                    case "2":
                        // Precision codes follow GetWipeZeroPrecision: 1 yuan, 2 jiao, 3 fen. An
                        // unknown precision leaves the amount as is.
                        switch (info.CashierSettingInfo.WipeZeroAndPay.WipeZero.WipeZeroPrecision)
                        {
                            //精确到元
                            case "1":
                                // Halves go up: 12.50 becomes 13 and 12.49 becomes 12, where the
                                // default to-even rounding would turn 12.50 into 12.
                                amt = Math.Round(Amount, 0, MidpointRounding.AwayFromZero);
                                break;
                            //精确到角
                            case "2":
                                // 12.35 becomes 12.4 and 12.34 becomes 12.3.
                                amt = Math.Round(Amount, 1, MidpointRounding.AwayFromZero);
                                break;
                            //精确到分
                            case "3":
                                amt = Math.Round(Amount, 2, MidpointRounding.AwayFromZero);
                                break;
                        }
                        break;
                    //全舍
                    case "3":
                        switch (info.CashierSettingInfo.WipeZeroAndPay.WipeZero.WipeZeroPrecision)
                        {
                            //精确到元
                            case "1":
                                // Drops the fraction, so 12.99 becomes 12.
                                amt = Math.Truncate(Amount);
                                break;
                            //精确到角
                            case "2":
                                // Keeps the whole yuan plus the first decimal, cut rather than
                                // rounded: 12.37 gives 12 + Truncate(3.7)/10 = 12.3.
                                amt = Math.Truncate(Amount) + (Convert.ToDecimal(Math.Truncate((Amount - Math.Truncate(Amount)) * 10) / 10));
                                break;
                            //精确到分
                            case "3":
                                // 12.375 gives 12 + Truncate(37.5)/100 = 12.37.
                                amt = Math.Truncate(Amount) + (Convert.ToDecimal(Math.Truncate((Amount - Math.Truncate(Amount)) * 100) / 100));
                                break;
                        }
                        break;
                    //全入
                    case "4":
                        switch (info.CashierSettingInfo.WipeZeroAndPay.WipeZero.WipeZeroPrecision)
                        {
                            //精确到元
                            case "1":
                                // Any fraction moves the amount up to the next yuan, so 12.01
                                // becomes 13, while 12.00 stays 12.
                                if (Amount - Math.Truncate(Amount) > 0)
                                {
                                    amt = Math.Truncate(Amount) + 1;
                                }
                                else
                                {
                                    amt = Math.Truncate(Amount);
                                }
                                break;
                            //精确到角
                            case "2":
                                var decLie = Amount - Math.Truncate(Amount);
                                // Checks for anything beyond the first decimal. For 12.31, decLie
                                // is 0.31, and 3.1 − 3 = 0.1 > 0, so the result is
                                // Truncate(4.1)/10 + 12 = 12.4. An amount such as 12.30 has
                                // nothing beyond the first decimal and is returned as given.
                                if ((decLie * 10) - Math.Truncate(decLie * 10) > 0)
                                {
                                    amt = (Convert.ToDecimal(Math.Truncate((decLie * 10) + 1) / 10) + Math.Truncate(Amount));
                                }
                                else
                                {
                                    amt = Amount;
                                }
                                break;
                            //精确到分
                            case "3":
                                var decFenLie = Amount - Math.Truncate(Amount);
                                // The same check at the second decimal: for 12.345, 34.5 − 34 =
                                // 0.5 > 0, so Truncate(35.5)/100 = 0.35, and the result is 12.35.
                                if ((decFenLie * 100) - Math.Truncate(decFenLie * 100) > 0)
                                {
                                    amt = (Convert.ToDecimal(Math.Truncate((decFenLie * 100) + 1) / 100) + Math.Truncate(Amount));
                                }
                                else
                                {
                                    amt = Amount;
                                }
                                break;
                        }
                        break;
                    default:
                        amt = Amount;
                        break;
                }
            }
            else
            {
                amt = Amount;
            }
            return amt;
        }

        public override string ToString()
        {
            return "GlobalSetting";
        }
    }
}
