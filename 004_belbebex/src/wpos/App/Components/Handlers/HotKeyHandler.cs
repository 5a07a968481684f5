using System;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.Handlers
{
    /// <summary>
    /// 快捷键判断与分发。快捷键的设置来自 CurrUserLogin.ShortCuts（用户快捷键表）。
    /// VerifyKey 判断按键是否是某个命名的快捷键；Invoke 把按键交给 ShortCutTrigger 的订阅者（主窗体的切换页面等公共快捷键），
    /// 订阅者处理后把 KeyEventArgs.Handled 置 true，Invoke 就返回 true，调用方不再往下处理。
    /// </summary>
    public static class HotKeyHandler
    {
        /// <summary>
        /// 快捷键触发事件：参数为快捷键名称和按键事件。F1 不能设为快捷键（固定用于打开快捷键设置），按下时名称为 "F1"
        /// </summary>
        public static event Action<string, KeyEventArgs> ShortCutTrigger;

        /// <summary>
        /// 按键是否是名为 shortCutName 的快捷键
        /// </summary>
        public static bool VerifyKey(string shortCutName, KeyEventArgs e)
        {
            return IsMatch(CurrUserLogin.ShortCuts.GetTargetShortCut(shortCutName), e);
        }

        /// <summary>
        /// 同 VerifyKey(shortCutName, e)
        /// </summary>
        public static bool VerifyKey(KeyEventArgs e, string shortCutName)
        {
            return VerifyKey(shortCutName, e);
        }

        /// <summary>
        /// 把按键依次作为它匹配的各个快捷键（F1 键作为 "F1"）交给 ShortCutTrigger，
        /// 有订阅者处理（Handled 为 true）即停止。isYes 为 false 时不分发。返回按键是否已被处理。
        /// </summary>
        public static bool Invoke(KeyEventArgs e, bool isYes)
        {
            var trigger = ShortCutTrigger;
            if (!isYes || e == null || trigger == null)
            {
                return false;
            }
            var names = CurrUserLogin.ShortCuts.Where(s => IsMatch(s, e)).Select(s => s.Name).ToList();
            if (e.KeyCode == Keys.F1)
            {
                names.Add("F1");
            }
            foreach (var name in names)
            {
                trigger(name, e);
                if (e.Handled)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 没有设置组合键的快捷键：按键值相同，且修饰键不单是 Alt、Shift 或 Control；
        /// 设置了组合键的：修饰键等于该组合键且按键值相同。按键值取不含修饰键的键码（Mono 的 KeyValue 带着修饰键）
        /// </summary>
        private static bool IsMatch(ShortCutUtil shortCut, KeyEventArgs e)
        {
            if (shortCut == null || e == null)
            {
                return false;
            }
            bool isFnKeyPress = e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift && e.Modifiers != Keys.Control;
            return (shortCut.KeyValue == (int)e.KeyCode && isFnKeyPress && !shortCut.IsBaseKey)
                || (shortCut.IsBaseKey && e.Modifiers == shortCut.BaseKey && shortCut.KeyValue == (int)e.KeyCode);
        }
    }
}
