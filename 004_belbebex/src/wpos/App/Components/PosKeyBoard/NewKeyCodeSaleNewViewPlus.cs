/*
 * Extends the sale keypad with one extra key whose text and action the caller supplies. The key
 * goes at column 3, row 1 of the base layout, and the existing cancel key is cut to one row to
 * make room. The clear and cancel events declared here forward their subscriptions to the base
 * class events.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;

namespace belbebex.wpos.App.Components.PosKeyBoard
{
    /// <summary>
    /// 数字键盘加一个自定义键（BtnUndefined，调用方设定文字，如称重时的“置零”）。
    /// 自定义键放在右列第二行，“取消”键因此只占右列第一行。
    /// </summary>
    public class NewKeyCodeSaleNewViewPlus : NewKeyCodeSaleNewView
    {
        /// <summary>
        /// 自定义键
        /// </summary>
        public ImageButton BtnUndefined;

        /// <summary>
        /// 自定义键点击事件
        /// </summary>
        [System.ComponentModel.Description("自定义键事件.")]
        [System.ComponentModel.Browsable(true)]
        public event Action<Object> btnUndefined = null;

        /// <summary>
        /// 全清事件
        /// </summary>
        public event Action<Object> btnClearClick
        {
            add { ClearButtonClicked += value; }
            remove { ClearButtonClicked -= value; }
        }

        /// <summary>
        /// 取消事件
        /// </summary>
        public event Action<Object> btnCancelClick
        {
            add { CancelButtonClicked += value; }
            remove { CancelButtonClicked -= value; }
        }

        public NewKeyCodeSaleNewViewPlus()
        {
            // Copies colors, background image, font and border from the base clear button so the
            // new key matches the keypad's look. Its Tag is an empty string.
            BtnUndefined = new ImageButton
            {
                Name = "BtnUndefined",
                BackColor = btnClear.BackColor,
                BackgroundImage = btnClear.BackgroundImage,
                BackgroundImageLayout = btnClear.BackgroundImageLayout,
                Dock = DockStyle.Fill,
                FontSize = btnClear.FontSize,
                FontWeight = btnClear.FontWeight,
                ForeColor = btnClear.ForeColor,
                IsNewButton = true,
                IsShowBorderColor = btnClear.IsShowBorderColor,
                Margin = btnClear.Margin,
                Tag = "",
                UseCustomBackColor = true,
                UseCustomForeColor = true,
                UseSelectable = true,
                UseVisualStyleBackColor = false
            };
            // Passes the clicked button to subscribers. Any exception they throw is caught and
            // dropped here, so it does not leave the click handler.
            BtnUndefined.Click += (s, e) =>
            {
                try
                {
                    btnUndefined?.Invoke(s);
                }
                catch
                {
                }
            };
            // Cancel is found by its text. If no control reads 取消, its span stays as the base
            // layout set it.
            Control cancel = tableLayoutPanel1.Controls.Cast<Control>().FirstOrDefault(c => c.Text == "取消");
            if (cancel != null)
            {
                tableLayoutPanel1.SetRowSpan(cancel, 1);
            }
            tableLayoutPanel1.Controls.Add(BtnUndefined, 3, 1);
        }
    }
}
