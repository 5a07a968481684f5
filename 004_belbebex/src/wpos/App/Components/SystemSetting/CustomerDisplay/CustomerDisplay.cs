// 替代件：顾客显示屏（客显，串口数显设备）。本机无此设备，也无串口驱动；
// 这里只记下各栏应显示的内容并写日志，不向任何端口发送数据。
using System.Collections.Generic;
using log4net;

namespace belbebex.wpos.App.Components.SystemSetting.CustomerDisplay
{
    /// <summary>
    /// 客显显示栏（单价、金额、收款、找零、总计）
    /// </summary>
    public enum CustomerDisplayType
    {
        /// <summary>
        /// Clear also serves as a field key: CustomDisplayClear(true) stores "0.00" under it.
        /// </summary>
        Clear,
        Price,
        Amount,
        Receive,
        Change,
        Total
    }

    /// <summary>
    /// 顾客显示屏（替代件：只保存当前应显示的数据）
    /// </summary>
    public static class CustomerDisplay
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(CustomerDisplay));
        /// <summary>
        /// Shared lock for Shown. Show writes under the lock but logs after releasing it.
        /// </summary>
        private static readonly object _locker = new object();

        /// <summary>
        /// 各栏当前显示的内容
        /// </summary>
        private static readonly Dictionary<CustomerDisplayType, string> Shown = new Dictionary<CustomerDisplayType, string>();

        /// <summary>
        /// 按机器设置重新初始化客显（替代件无设备可开）
        /// </summary>
        public static void IntiVar()
        {
            // Initialization only empties the stored fields and does not add the zero placeholder.
            CustomDisplayClear(false);
        }

        /// <summary>
        /// 清屏
        /// </summary>
        public static void CustomDisplayClear(bool showZero = false)
        {
            lock (_locker)
            {
                Shown.Clear();
                // With showZero, the Clear slot is set to "0.00" after the wipe, so a cleared
                // screen still holds a zero.
                if (showZero)
                    Shown[CustomerDisplayType.Clear] = "0.00";
            }
        }

        /// <summary>
        /// 显示单品信息（单价、数量、金额）
        /// </summary>
        public static void CustomDisplayOneProdInfo(string price, string quantity, string amount)
        {
            Show(CustomerDisplayType.Price, price);
            Show(CustomerDisplayType.Amount, amount);
        }

        /// <summary>
        /// 显示应付总计
        /// </summary>
        public static void CustomDisplayOrderTotal(string total, bool clear = false)
        {
            // When clear is true, every field is wiped first, which leaves the total as the only
            // stored value.
            if (clear)
                CustomDisplayClear(false);
            Show(CustomerDisplayType.Total, total);
        }

        /// <summary>
        /// 显示收款与找零
        /// </summary>
        public static void CustomDisplayPayInfo(string receive, string change)
        {
            Show(CustomerDisplayType.Receive, receive);
            Show(CustomerDisplayType.Change, change);
        }

        /// <summary>
        /// 一次显示多栏数据
        /// </summary>
        public static void DisplayData(string displayString, bool clear, Dictionary<CustomerDisplayType, string> data)
        {
            // With clear true, only the fields in data remain afterward. Each entry overwrites the
            // previous text of its field.
            if (clear)
                CustomDisplayClear(false);
            _log.Info("客显：" + displayString);
            foreach (var kv in data)
                Show(kv.Key, kv.Value);
        }

        private static void Show(CustomerDisplayType type, string text)
        {
            lock (_locker)
                Shown[type] = text;
            // Each field holds one text, and a new write replaces it. Writing and logging are
            // separate steps, so across threads the log order can differ from the write order.
            _log.Info("客显 " + type + "：" + text);
        }
    }
}
