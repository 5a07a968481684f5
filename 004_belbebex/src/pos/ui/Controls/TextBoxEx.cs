/*
 * A borderless TextBox that draws its own rectangle border and an empty-box prompt, and filters
 * and clamps input for integer or decimal entry. TextBoxEx_KeyPress screens keystrokes by TxtType.
 * txt_Changed then checks each resulting text against MaxValue, MinValue and DecimalPlaces, and
 * rewrites Text when it falls outside them. Drawing goes through OnPaint(null), which paints
 * straight onto the window handle; it runs after WndProc handles paint and focus messages, and
 * when the prompt text changes. The Text getter reports a lone minus sign as 0, so those checks
 * see a number while a sign is being typed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Windows.Forms;
using belbebex.pos.ui.Helper;
using belbebex.pos.extension;
using belbebex.pos.utils;

namespace belbebex.pos.ui.Controls
{
    public class TextBoxEx : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// 小数点位数
        /// </summary>
        private int decimalPlaces = 2;

        /// <summary>
        /// 小数点位数
        /// </summary>
        [Description("小数点位数")]
        [Category("自定义")]
        public int DecimalPlaces
        {
            get { return decimalPlaces; }
            set
            {
                decimalPlaces = value;
            }
        }

        /// <summary>
        /// 输入类型
        /// </summary>
        private TxtInputType txtType;

        /// <summary>
        /// 输入类型
        /// </summary>
        [Description("文本框类型")]
        [Category("自定义")]
        public TxtInputType TxtType
        {
            get { return txtType; }
            set
            {
                txtType = value;
            }
        }

        private string _promptText = string.Empty;

        /// <summary>
        /// 是否显边框
        /// </summary>
        private bool isShowRect = true;
        [Description("是否显示边框")]
        [Category("自定义")]
        public bool IsShowRect
        {
            get
            {
                return isShowRect;
            }
            set
            {
                // Repaints only when the value actually changes, so setting the same value costs
                // no redraw. RectColor and RectWidth follow the same rule.
                if (isShowRect != value)
                {
                    isShowRect = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// 矩形颜色(边框颜色)
        /// </summary>
        private Color rectColor;

        /// <summary>
        /// 矩形颜色(边框颜色)
        /// </summary>
        [Description("边框颜色")]
        [Category("自定义")]
        public Color RectColor
        {
            get
            {
                return rectColor;
            }
            set
            {
                if (rectColor != value)
                {
                    rectColor = value;
                    this.Refresh();
                }
            }
        }

        private int rectWidth = 1;

        /// <summary>
        /// 矩形宽度(边框宽度)
        /// </summary>
        [Description("边框宽度")]
        [Category("自定义")]
        public int RectWidth
        {
            get
            {
                return rectWidth;
            }
            set
            {
                if (rectWidth != value) { rectWidth = value; this.Refresh(); }
            }
        }

        #region 水印字体，颜色，文字，坐标

        /// <summary>
        /// Measured in pixels rather than points, so the prompt does not scale with display DPI the
        /// way the 12 pt control font does.
        /// </summary>
        private Font _promptFont = new Font("微软雅黑", 15, FontStyle.Regular, GraphicsUnit.Pixel);

        /// <summary>
        /// 水印文字
        /// </summary>
        [Description("水印文字")]
        [Category("自定义")]
        public string PromptText
        {
            get { return _promptText; }
            set
            {
                //水印内容
                _promptText = value;
                // Mono 下画在窗口上的旧提示不随窗体刷新擦掉，换提示时新旧两句叠在一起：让输入框整个重画一次
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    Invalidate();
                }
                // Draws the prompt at once through the window handle instead of waiting for a
                // paint message.
                OnPaint(null);
            }
        }

        /// <summary>
        /// 水印字体
        /// </summary>
        [Description("水印字体")]
        [Category("自定义")]
        public Font PromptFont
        {
            get { return _promptFont; }
            set
            {
                _promptFont = value;
                Refresh();
            }
        }

        private Color _promptColor = Color.Gray;

        /// <summary>
        /// 水印颜色
        /// </summary>
        [Description("水印颜色")]
        [Category("自定义")]
        public Color PromptColor
        {
            get { return _promptColor; }
            set
            {
                _promptColor = value;
                Refresh();
            }
        }
        #endregion

        // 主容器
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造
        /// </summary>
        public TextBoxEx()
        {
            InitializeComponent();
            //检查跨线程调用
            CheckForIllegalCrossThreadCalls = true;
            // The native border is removed so that the rectangle drawn in OnPaint is the only
            // border.
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            // The KeyPress filter stops disallowed characters before they reach Text. txt_Changed
            // then checks whatever text results, including pasted text.
            this.KeyPress += new KeyPressEventHandler(TextBoxEx_KeyPress);
            this.TextChanged += new System.EventHandler(this.txt_Changed);
        }

        /// <summary>
        /// 最大值，当类型为数字时，生效
        /// </summary>
        [Description("最大值，当类型为数字时，生效")]
        [Category("自定义")]
        public decimal MaxValue { get; set; }

        [Description("最小值，当类型为数字时，生效")]
        [Category("自定义")]
        private decimal _minValue = new Decimal(-1, -1, -1, true, 0);
        public decimal MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                _minValue = value;
            }
        }


        /// <summary>
        /// Allows a leading minus sign in Integer and Decimal boxes; TextBoxEx_KeyPress and the
        /// Text getter both read it.
        /// </summary>
        [Description("是否允许输入负数")]
        [Category("自定义")]
        public bool IsNegatice { get; set; }

        /// <summary>
        /// TextChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Changed(object sender, EventArgs e)
        {
            // Each rewrite of Text below raises TextChanged again and re-enters this handler with
            // the new value. That is why every branch returns right after its rewrite instead of
            // checking the stale text further.
            if (txtType == TxtInputType.Decimal)
            {
                // A MaxValue of 0 turns the upper limit off. With MaxValue 100, typing 150
                // replaces the text with 100 and puts the caret at its end.
                if (this.MaxValue != 0 && this.Text.Obj2Decimal() > this.MaxValue)
                {
                    this.Text = this.MaxValue.ToString();
                    Focus();
                    //控制滚动条在最右
                    Select(this.TextLength, 0);
                    //滚动到插入符号的位置-保证插入符号是可见的
                    ScrollToCaret();
                    return;
                }

                if (this.Text.Obj2Decimal() < this.MinValue)
                {
                    this.Text = this.MinValue.ToString();
                    Focus();
                    //控制滚动条在最右
                    Select(this.TextLength, 0);
                    //滚动到插入符号的位置-保证插入符号是可见的
                    ScrollToCaret();
                    return;
                }

                // Only the last character is dropped per pass, but each drop re-enters the
                // handler. With DecimalPlaces 2, pasting 1.2345 becomes 1.234 and then 1.23.
                if (decimalPlaces > 0)
                {
                    string[] arr = Text.Split('.');
                    // Text without a dot, or with more than one, splits into a different count and
                    // is left alone. Text.Length > 1 keeps the Substring length from going below
                    // zero.
                    if (arr.Length == 2 && arr[1].Length > decimalPlaces && Text.Length > 1)
                    {
                        this.Text = this.Text.Substring(0, Text.Length - 1);
                        Focus();
                        //控制滚动条在最右
                        Select(this.TextLength, 0);
                        //滚动到插入符号的位置-保证插入符号是可见的
                        ScrollToCaret();
                        return;
                    }
                }
            }

            // Validity against MaxValue is decided by PosPub.IsInteger. When it fails on empty
            // text, the handler returns without touching the text or checking the minimum.
            if (txtType == TxtInputType.Integer)
            {
                if (!PosPub.IsInteger(this.Text, (long)MaxValue))
                {
                    if (Text.Length > 0)
                    {
                        this.Text = (MaxValue - 1).ToString();
                        Focus();
                        //控制滚动条在最右
                        Select(this.TextLength, 0);
                        //滚动到插入符号的位置-保证插入符号是可见的
                        ScrollToCaret();
                    }
                    return;
                }

                // Reached only when PosPub.IsInteger accepted the text; values under MinValue are
                // raised to MinValue.
                if (this.Text.Obj2Decimal() < this.MinValue)
                {
                    this.Text = this.MinValue.ToString();
                    Focus();
                    //控制滚动条在最右
                    Select(this.TextLength, 0);
                    //滚动到插入符号的位置-保证插入符号是可见的
                    ScrollToCaret();
                    return;
                }
            }
        }

        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {

            // The path gets a shape only when the border is shown.
            GraphicsPath gps = new GraphicsPath();

            if (isShowRect)
            {
                Rectangle rectangle = this.ClientRectangle;
                // Shrinking by one pixel keeps the right and bottom edges inside the client area:
                // a 100×30 box gets a rectangle from 0,0 with width 99 and height 29.
                rectangle.Width = rectangle.Width - 1;
                rectangle.Height = rectangle.Height - 1;
                gps.AddRectangle(rectangle);
            }

            if (isShowRect)
            {
                Pen pen = new Pen(rectColor, rectWidth);
                // A null argument means a direct call from WndProc or a property setter. In that
                // case a Graphics is taken from the window handle and disposed here; otherwise the
                // paint event's Graphics is used and left to its owner.
                if (e == null)
                {
                    Graphics g = Graphics.FromHwnd(this.Handle);
                    ControlHelper.SetGDIHigh(g);
                    g.DrawPath(pen, gps);
                    g.Dispose();
                }
                else
                {
                    ControlHelper.SetGDIHigh(e.Graphics);
                    e.Graphics.DrawPath(pen, gps);
                }
            }

            // The prompt is drawn only when the text is empty, and only on the null-argument path
            // through the window handle.
            if (string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(_promptText))
            {
                if (e == null)
                {
                    Graphics g = Graphics.FromHwnd(this.Handle);
                    if (Text.Length == 0 && !string.IsNullOrEmpty(PromptText))
                    {
                        ControlHelper.SetGDIHigh(g);
                        TextFormatFlags flags = TextFormatFlags.EndEllipsis |
                                TextFormatFlags.VerticalCenter;
                        // Right-to-left layout moves the prompt to the right edge and reverses its
                        // reading order.
                        if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                            flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
                        TextRenderer.DrawText(g, PromptText, _promptFont, this.ClientRectangle,
                            _promptColor, flags);
                    }
                    g.Dispose();
                }
            }
            base.OnPaint(e);
        }

        public override string Text
        {
            get
            {
                // With IsNegatice on and a numeric type, a lone '-' reads as 0. The range checks
                // in txt_Changed and any caller then see zero while the user is still typing the
                // sign, and the stored text stays '-'.
                if (this.IsNegatice && this.TxtType != TxtInputType.String && base.Text == "-")
                {
                    return "0";
                }
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Base handling runs first, so the border and prompt are drawn over whatever the
            // native control has just painted, and are redrawn after focus is gained or lost.
            base.WndProc(ref m);

            // WM_PAINT, WM_SETFOCUS, WM_KILLFOCUS
            if (m.Msg == 0x000F || m.Msg == 0x0007 || m.Msg == 0x0008)
            {
                OnPaint(null);
            }
        }

        /// <summary>
        /// 内部事件，限制只能录入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxEx_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A String TxtType matches no case, so every key passes through.
            switch (txtType)
            {
                case TxtInputType.Integer:
                    // Key code 8 is backspace, which stays allowed so digits can be deleted.
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
                    {
                        // When the text already holds a '-', another minus is blocked at any caret
                        // position after 0. When it holds none, a minus is blocked everywhere but
                        // position 0.
                        if (IsNegatice && e.KeyChar == '-')
                        {
                            if (Text.Contains("-"))
                            {
                                if (SelectionStart > 0)
                                {
                                    e.Handled = true;
                                }
                            }
                            else
                            {
                                if (SelectionStart != 0)
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    break;
                case TxtInputType.Decimal:
                    // Same screening as Integer, but a '.' is also accepted while the text has
                    // none yet, so 12.5 can be typed and a second dot is rejected.
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && !(e.KeyChar == '.' && Text.IndexOf('.') == -1))
                    {
                        if (IsNegatice && e.KeyChar == '-')
                        {
                            if (Text.Contains("-"))
                            {
                                if (SelectionStart > 0)
                                {
                                    e.Handled = true;
                                }
                            }
                            else
                            {
                                if (SelectionStart != 0)
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    break;
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the 12 pt default font, which the constructor leaves in place; the prompt draws
        /// with its own pixel-sized font.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
        }
        #endregion
    }
}
