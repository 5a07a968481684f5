/*
 * Static helpers for a WinForms POS. They convert combo box values to Guid, parse strings to long,
 * and map delivery, payment, order mode and order status enums to Chinese display text. They also
 * encode text as GB18030 and convert between millimetres and pixels using the DPI from PosPub.
 */
using belbebex.pos.constant;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace belbebex.pos.utils
{
    public static class DataConvert
    {
        #region 控件转换

        /// <summary>
        /// This is a P/Invoke signature for the GDI function that returns the device capability at
        /// the given index for a device context handle.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(
        IntPtr hdc, // handle to DC
        int Index //index of capability
        );

        /// <summary>
        /// 获取控件Guid
        /// </summary>
        /// <param name="cmb"></param>
        /// <returns></returns>
        public static Guid VerifyCmbGuid(ComboBox cmb)
        {
            // The result stays Guid.Empty when nothing is selected or the value is only
            // whitespace.
            Guid cmbSelectValue = Guid.Empty;

            if (cmb.SelectedValue != null && !string.IsNullOrEmpty(cmb.SelectedValue.ToString().Trim()))
            {
                // The untrimmed text is parsed. A value not in a GUID format makes the Guid
                // constructor throw FormatException.
                cmbSelectValue = new Guid(cmb.SelectedValue.ToString());
            }

            return cmbSelectValue;

        }
        #endregion

        #region 数据类型转换

        /// <summary>
        /// 类型转换,可通用
        /// </summary>
        /// <typeparam name="TTo"></typeparam>
        /// <param name="from"></param>
        /// <returns></returns>
        static TTo ChangeType<TTo>(string from) where TTo : struct
        {
            // Convert.ChangeType parses with the current culture. Text that cannot be converted
            // throws rather than returning a default.
            return (TTo)Convert.ChangeType(from, typeof(TTo));
        }
        /// <summary>
        /// 数据库Null值转换
        /// </summary>
        private static T GetValue<T>(object obj)
        {
            // Both null and DBNull.Value yield default(T), for example 0 for int and null for
            // string.
            if (obj == null || obj == DBNull.Value)
            {
                return default(T);
            }

            // A value that does not implement IConvertible, or cannot convert to T, throws
            // InvalidCastException.
            return (T)Convert.ChangeType(obj, typeof(T));
        }

        /// <summary>
        /// Str转换为64位整型(电话号转换为64位)
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static long Str2Long(this string str)
        {
            // Null and empty strings map to 0, so 0 means both no value and a failed parse.
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }
            else
            {
                // TryParse accepts a leading sign and surrounding whitespace but drops leading
                // zeros. For example, "0123" becomes 123, and "+8613800000000" becomes
                // 8613800000000. Text with dashes, or beyond the long range, returns 0.
                if (long.TryParse(str, out long converstrResult))
                {
                    return converstrResult;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 订单配送状态描述
        /// </summary>
        /// <param name="statusEnum"></param>
        /// <returns></returns>
        public static string GetDeliveryStatusDesc(DeliveryStatusEnum statusEnum)
        {
            // An enum value not listed below returns an empty string.
            string statusDesc = string.Empty;
            switch (statusEnum)
            {
                case DeliveryStatusEnum.Not_Delivered:
                    statusDesc = "未配送";
                    break;
                case DeliveryStatusEnum.Delivering:
                    statusDesc = "配送中";
                    break;
                case DeliveryStatusEnum.Delivered:
                    statusDesc = "已送达";
                    break;
                case DeliveryStatusEnum.Taken_Order_By_Delivery_Man:
                    statusDesc = "骑手已接单";
                    break;
                case DeliveryStatusEnum.Taken_Commodities_By_Delivery_Man:
                    statusDesc = "骑手已取货";
                    break;
                case DeliveryStatusEnum.Called_Delivery_Man:
                    statusDesc = "已呼叫骑手";
                    break;
                case DeliveryStatusEnum.Delivery_Cancel:
                    statusDesc = "取消配送";
                    break;
                case DeliveryStatusEnum.Call_Exception:
                    statusDesc = "呼叫异常";
                    break;
            }
            return statusDesc;
        }

        /// <summary>
        /// 订单支付状态描述
        /// </summary>
        /// <param name="statusEnum"></param>
        /// <returns></returns>
        public static string GetPayStatusDesc(PayStatusEnum statusEnum)
        {
            switch (statusEnum)
            {
                case PayStatusEnum.Not_Paid:
                    return "未支付";
                case PayStatusEnum.Paid:
                    return "已支付";
                case PayStatusEnum.Apply_Refund:
                    return "申请退款";
                case PayStatusEnum.Refunded:
                    return "已退款";
                case PayStatusEnum.Refused_Refund:
                    return "拒绝退款";
            }
            // Values not listed, and undefined casts, fall back to the same text as Not_Paid.
            return "未支付";
        }

        /// <summary>
        ///  订单来源类型
        /// </summary>
        /// <param name="ordermode"></param>
        /// <param name="orderSubResource"></param>
        /// <param name="bussiness"></param>
        /// <returns></returns>
        public static string GetOrderModeDesc(OrderModeEnum ordermode, int orderSubResource, string bussiness)
        {
            // This label is kept for any order mode without a case below.
            string ordertype = "微信";
            switch (ordermode)
            {
                case OrderModeEnum.DiningHere:
                    //判断为否堂食和店售
                    ordertype = (bussiness == "1" ? "堂食" : "店售");
                    break;
                case OrderModeEnum.ShopBySelf://店内自提
                    ordertype = "店内自提";
                    break;
                case OrderModeEnum.Advance:
                    ordertype = "预约点餐";
                    break;
                case OrderModeEnum.Takeout:
                    ordertype = bussiness == "1" ? "外卖" : "外送";
                    break;
                case OrderModeEnum.TakeoutBySelf:
                    ordertype = "外卖自取";
                    break;
                case OrderModeEnum.Meituan:
                    ordertype = "美团外卖";
                    break;
                case OrderModeEnum.Eleme:
                    ordertype = "饿了么";
                    //淘宝闪购特殊处理
                    if (orderSubResource == 5)
                    {
                        ordertype = "淘宝闪购";
                    }
                    break;
                case OrderModeEnum.ShoppingSelf:
                    ordertype = "自助购";
                    break;
                case OrderModeEnum.Coupon_Points_Mall:
                    ordertype = "积分商城兑换优惠券订单";
                    break;
                case OrderModeEnum.Commodity_Points_Mall:
                    ordertype = "积分商城兑换商品订单";
                    break;
                case OrderModeEnum.Seckill:
                    ordertype = "秒杀订单";
                    break;
                case OrderModeEnum.Group:
                    ordertype = "拼团订单";
                    break;
                case OrderModeEnum.EBai:
                    ordertype = "饿百订单";
                    //淘宝闪购特殊处理
                    if (orderSubResource == 5)
                    {
                        // The same sub-resource 5 override as Eleme is applied to EBai orders.
                        ordertype = "淘宝闪购";
                    }
                    break;
                case OrderModeEnum.JingDong:
                    ordertype = "京东外卖";
                    break;
                case OrderModeEnum.UnDefined:
                    ordertype = "APP点餐";
                    break;
            }
            return ordertype;
        }

        /// <summary>
        /// 订单状态描述
        /// </summary>
        /// <param name="statusEnum"></param>
        /// <returns></returns>
        public static string GetOrderStatusDesc(OrderStatusEnum statusEnum)
        {
            // Statuses not listed return an empty string, as in the delivery status mapping.
            string statusDesc = string.Empty;
            switch (statusEnum)
            {
                case OrderStatusEnum.Not_Received:
                    statusDesc = "已下单";
                    break;
                case OrderStatusEnum.Received:
                    statusDesc = "已接单";
                    break;
                case OrderStatusEnum.Delivering:
                    statusDesc = "正在派送";
                    break;
                case OrderStatusEnum.Delivered:
                    statusDesc = "已派送";
                    break;
                case OrderStatusEnum.Served:
                    statusDesc = "已上菜";
                    break;
                case OrderStatusEnum.Closed:
                    statusDesc = "已关闭";
                    break;
                case OrderStatusEnum.TakedBySelf:
                    statusDesc = "已自提";
                    break;
                case OrderStatusEnum.Waiting:
                    statusDesc = "排队中";
                    break;
                case OrderStatusEnum.Refused:
                    statusDesc = "已拒绝";
                    break;
                case OrderStatusEnum.User_Cancel_Order:
                    statusDesc = "用户撤单";
                    break;
                case OrderStatusEnum.Deliver_Fail:
                    statusDesc = "配送失败";
                    break;
                case OrderStatusEnum.Deliver_Cancel:
                    statusDesc = "配送取消";
                    break;
                case OrderStatusEnum.Request_Deliver:
                    statusDesc = "请求配送";
                    break;
                case OrderStatusEnum.Taken_Order_By_Dilivery_Man:
                    statusDesc = "骑手已接单";
                    break;
                case OrderStatusEnum.Apply_Refund:
                    statusDesc = "申请退款";
                    break;
                case OrderStatusEnum.Confirm_Meal:
                    statusDesc = "已出餐";
                    break;
                case OrderStatusEnum.Deliver_Myself:
                    statusDesc = "正在配送";
                    break;
            }
            return statusDesc;
        }
        #endregion

        #region 字符串编码
        /// <summary>
        /// 转换成 GB18030 字节数组
        /// </summary>
        /// <param name="text"></param>
        /// <param name="codepage"></param>
        /// <returns></returns>
        public static byte[] GetBytes(String text, int codepage = 65001)
        {
            // The text is always encoded as GB18030, where ASCII takes one byte and Chinese
            // characters take two or four. A null text throws ArgumentNullException.
            return Encoding.GetEncoding("GB18030").GetBytes(text);
        }
        #endregion

        #region 单位转换


        /// <summary>
        /// 转换毫米为像素  
        /// </summary>
        /// <param name="mm">毫米数  </param>
        /// <returns>像素个数  </returns>
        /// <remarks>
        /// 下列列出幾種常用的打印紙規格，供參考  
        /// A4紙  長29.7釐米 ×  寬21.0釐米  
        /// B5紙  長25.7釐米 ×  寬18.2釐米  
        /// 16開  長27.0釐米 ×  寬19.0釐米  
        /// 深圳發票 長23.6釐米 ×  寬14.0釐米  
        /// billing recepit 長15.0釐米 ×  寬9.3釐米  
        /// </remarks>
        public static int MillimetersToPixelsWidth(double mm)
        {
            // Pixels equal DPI times millimetres divided by 25.4, rounded to the nearest integer.
            // For example, 80 mm at 96 DPI gives 7680 / 25.4 = 302.36, which becomes 302.
            return Convert.ToInt32(PosPub.GetDpiX() * mm / 25.4);
        }
        /// <summary>  
        /// 转换毫米为像素  
        /// </summary>  
        /// <param name="mm">毫米数  </param>  
        /// <returns>像素个数  </returns>  
        /// <remarks>
        /// 下列列出幾種常用的打印紙規格，供參考  
        /// A4紙  長29.7釐米 ×  寬21.0釐米  
        /// B5紙  長25.7釐米 ×  寬18.2釐米  
        /// 16開  長27.0釐米 ×  寬19.0釐米  
        /// 深圳發票 長23.6釐米 ×  寬14.0釐米  
        /// billing recepit 長15.0釐米 ×  寬9.3釐米  
        /// </remarks>  
        public static int MillimetersToPixelsHeight(double mm)
        {
            // The height uses the vertical DPI, which can differ from the horizontal one. For
            // example, 50 mm at 96 DPI gives 4800 / 25.4 = 188.98, which becomes 189.
            return Convert.ToInt32(PosPub.GetDpiY() * mm / 25.4);
        }



        /// <summary>  
        /// 转換像素為毫米  
        /// </summary>  
        /// <param name="pixels">像素個數  </param>  
        /// <returns>像素的毫米個數  </returns>  
        public static int PixelToMillimetersWidth(int pixels)
        {
            double dpi = PosPub.GetDpiX();
            // This is the inverse of MillimetersToPixelsWidth, rounded to whole millimetres. For
            // example, 302 px at 96 DPI gives 7670.8 / 96 = 79.9, which becomes 80. A DPI of 0
            // makes the quotient infinite, and Convert.ToInt32 then throws OverflowException.
            return Convert.ToInt32(25.4 * pixels / dpi);
        }


        /// <summary>  
        /// 转换像素为毫米  
        /// </summary>  
        /// <param name="pixels"> 像素个数  </param>  
        /// <returns>像素的毫米个数  </returns>  
        public static int PixelToMillimetersHeight(int pixels)
        {
            double dpi = PosPub.GetDpiY();
            // Because of the rounding, a pixel-to-millimetre round trip can differ from the
            // starting value by up to half a millimetre.
            return Convert.ToInt32(25.4 * pixels / dpi);
        }


        #endregion 

    }
}
