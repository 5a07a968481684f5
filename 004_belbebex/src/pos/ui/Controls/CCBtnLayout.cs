/*
 * Draws a button surface split into two text regions along one axis and adds checked-state
 * handling on top of CCBase. Rect1PercentValue and Orientation decide where the split falls:
 * Length1 turns the fraction into pixels, and Rect1 and Rect2 are derived from it. These values
 * are computed on each access, so every paint uses the current size. Each text has its own font,
 * colour and alignment, and the setters that affect drawing call Invalidate so a change repaints
 * at once. A click toggles IsChecked under the base class's flags and, unless MultiChecked is set,
 * clears other checked CCBtnLayout siblings in the same parent; it then raises CCClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.pos.ui.Controls
{
    /// <summary>
    /// 按钮布局用户控件
    /// </summary>
    [DefaultEvent("CCClick")]
    public partial class CCBtnLayout : CCBase
    {
        /// <summary>
        /// Raised at the end of every click, whether or not checking is allowed, after IsChecked
        /// has been updated.
        /// </summary>
        [Description("默认你点击事件")]
        [Category("自定义")]
        public event EventHandler CCClick;

        /// <summary>
        /// Vertical stacks region 1 above region 2; Horizontal places region 1 on the left.
        /// </summary>
        private Orientation orientation = Orientation.Vertical;
        /// <summary>
        /// 布局方式
        /// </summary>
        [Description("布局方式")]
        [Category("自定义")]
        public Orientation Orientation
        {
            get => this.orientation;
            set
            {
                this.orientation = value;
                this.Invalidate();
            }
        }

        private decimal rect1PercentValue = 0.5M;
        /// <summary>
        /// 区域1占比
        /// </summary>
        [Description("区域1占宽度或者高度的百分比")]
        [Category("自定义")]
        public decimal Rect1PercentValue
        {
            get => this.rect1PercentValue;
            set
            {
                // Values are clamped to the range 0 to 1. For example, 1.5 becomes 1, so region 1
                // fills the control and text2 is not drawn, and -0.2 becomes 0.
                if (value >= decimal.One)
                {
                    value = decimal.One;
                }
                else if (value <= decimal.Zero)
                {
                    value = decimal.Zero;
                }
                this.rect1PercentValue = value;
                this.Invalidate();
            }
        }

        private Color foreColor1 = Color.FromArgb(153, 153, 153);
        /// <summary>
        /// 字体1前景色
        /// </summary>
        [Description("区域1内的字体颜色")]
        [Category("自定义")]
        public Color ForeColor1
        {
            get => this.foreColor1;
            set
            {
                this.foreColor1 = value;
                this.Invalidate();
            }
        }

        private Color foreColor2 = Color.FromArgb(51, 51, 51);
        /// <summary>
        /// 字体2前景色
        /// </summary>
        [Description("区域2内的字体颜色")]
        [Category("自定义")]
        public Color ForeColor2
        {
            get => this.foreColor2;
            set
            {
                this.foreColor2 = value;
                this.Invalidate();
            }
        }

        private Font font1 = new Font("微软雅黑", 9, FontStyle.Regular);
        /// <summary>
        /// 字体1
        /// </summary>
        [Description("区域1内的字体")]
        [Category("自定义")]
        public Font Font1
        {
            get => this.font1; 
            set
            {
                this.font1 = value;
                this.Invalidate();
            }
        }

        private Font font2 = new Font("微软雅黑",10, FontStyle.Bold);
        /// <summary>
        /// 字体2
        /// </summary>
        [Description("区域2内的字体")]
        [Category("自定义")]
        public Font Font2
        {
            get => this.font2;
            set
            {
                this.font2 = value;
                this.Invalidate();
            }
        }

        private string text1 = "文本1";
        /// <summary>
        /// 文本1属性
        /// </summary>
        [Description("文本1")]
        [Category("自定义")]
        public string Text1
        {
            get => this.text1;
            set
            {
                this.text1 = value;
                this.Invalidate();
            }
        }

        private string text2 = "文本2";
        /// <summary>
        /// 文本2属性
        /// </summary>
        [Description("文本2")]
        [Category("自定义")]
        public string Text2
        {
            get => this.text2;
            set
            {
                this.text2 = value;
                this.Invalidate();
            }
        }

        private ContentAlignment text1Align=ContentAlignment.MiddleCenter;
        /// <summary>
        /// 文本1的对齐方式
        /// </summary>
        [Description("文本1的内容对齐方式")]
        [Category("自定义")]
        public ContentAlignment Text1Align
        {
            get => this.text1Align;
            set
            {
                this.text1Align = value;
                this.Invalidate();
            }
        }


        private ContentAlignment text2Align = ContentAlignment.MiddleCenter;
        /// <summary>
        /// 文本2的对齐方式
        /// </summary>
        [Description("文本2的内容对齐方式")]
        [Category("自定义")]
        public ContentAlignment Text2Align
        {
            get => this.text2Align;
            set
            {
                this.text2Align = value;
                this.Invalidate();
            }
        }

        private string shortcutKeyName = String.Empty;
        /// <summary>
        /// 快捷键的字段名
        /// </summary>
        [Description("快捷键Name")]
        [Category("自定义")]
        public string ShortcutKeyName
        {
            get => this.shortcutKeyName;
            set
            {
                this.shortcutKeyName = value;
            }
        }

        private int fontSizeBase1;
        /// <summary>
        /// 始终记录原始字体大小
        /// </summary>
        [Description("fontsize 此值记录原始字体大小")]
        [Category("自定义")]
        public int FontSizeBase1 { get => fontSizeBase1; set => fontSizeBase1 = value; }

        private int fontSizeBase2;
        /// <summary>
        /// 始终记录原始字体大小
        /// </summary>
        [Description("fontsize 此值记录原始字体大小")]
        [Category("自定义")]
        public int FontSizeBase2 { get => fontSizeBase2; set => fontSizeBase2 = value; }
        #region 计算相关

        /// <summary>
        /// 计算region1的占比
        /// </summary>
        private int Length1
        {
            get
            {
                // Convert.ToInt32 on a decimal rounds to the nearest integer, with halves going to
                // the even number: Width 101 at 0.5 gives 50.5, which becomes 50.
                if (this.orientation == Orientation.Horizontal)
                {
                    //按照宽度来区分，返回区域1的宽度
                    return Convert.ToInt32(this.Width * rect1PercentValue);
                }
                else
                {
                    //按照高度来区分，返回区域1的高度
                    return Convert.ToInt32(this.Height * rect1PercentValue);
                }
            }
        }

        /// <summary>
        /// 第一个区域
        /// </summary>
        private Rectangle Rect1
        {
            get
            {
                // Region 1 always starts at the origin and spans the full length of the other
                // axis.
                if (this.orientation == Orientation.Horizontal)
                {
                    //按照纵向布局区分
                    return new Rectangle(0, 0, this.Length1, this.Height);
                }
                else
                {
                    //按照横向布局
                    return new Rectangle(0, 0, this.Width, this.Length1);
                }
            }
        }

        /// <summary>
        /// 第二个区域
        /// </summary>
        private Rectangle Rect2
        {
            get
            {
                // At 100%, region 2 gets an empty rectangle; OnPaint also skips text2 in that
                // case.
                if (this.rect1PercentValue == decimal.One)
                {
                    return new Rectangle(0, 0, 0, 0);
                }
                // Region 2 takes what region 1 leaves. For Vertical with Height 60 and 0.4,
                // Length1 is 24, so Rect1 is (0,0,Width,24) and Rect2 is (0,24,Width,36).
                if (this.orientation == Orientation.Horizontal)
                {
                    //按照纵向布局区分
                    return new Rectangle(this.Length1, 0, this.Width - this.Length1, this.Height);
                }
                else
                {
                    //按照横向布局
                    return new Rectangle(0, this.Length1, this.Width, this.Height - this.Length1);
                }
            }
        }


        /// <summary>
        /// 第一个笔刷
        /// </summary>
        private Brush Brush1
        {
            get
            {
                // A new brush is created on every access.
                return new SolidBrush(this.foreColor1);
            }
        }

        /// <summary>
        /// 第二个笔刷
        /// </summary>
        private Brush Brush2
        {
            get
            {
                return new SolidBrush(this.foreColor2);
            }
        }

        private StringFormat GetTextFormat(int rectIndex)
        {
            // Index 1 selects Text1Align; any other index falls back to Text2Align.
            if (rectIndex == 1)
            {
                return ControlUtil.ContentAlignment2StringFormat(this.text1Align);
            }
            else
            {
                return ControlUtil.ContentAlignment2StringFormat(this.text2Align);
            }
        }
        #endregion
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            // Each text is laid out inside its own region with that region's font, brush and
            // alignment.
            g.DrawString(this.text1, this.font1, this.Brush1, this.Rect1, this.GetTextFormat(1));
            if (this.rect1PercentValue < decimal.One)
            {
                g.DrawString(this.text2, this.font2, this.Brush2, this.Rect2, this.GetTextFormat(2));
            }
            // Called last, so whatever it draws lies above both texts.
            this.DrawSplitLineAndBubble(g);
        }

        /// <summary>
        /// 控件构造函数
        /// </summary>
        public CCBtnLayout()
        {
            InitializeComponent();
            // This static setting affects every control in the process.
            CheckForIllegalCrossThreadCalls = true;
            this.SetEventBind();
        }


        /// <summary>
        /// 设置事件绑定
        /// </summary>
        private void SetEventBind()
        {
            // The control subscribes to its own Click, so sender in the handler is this control.
            this.Click += CCBtnLayout_Click;
        }



        /// <summary>
        /// 默认的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CCBtnLayout_Click(object sender, EventArgs e)
        {
            // When checking is not allowed, the state is left alone and only CCClick fires.
            if (this.IsAllowChecked)
            {
                // An unchecked control becomes checked. A checked one is unchecked only if
                // IsAllowClickCancel is true; otherwise it stays checked.
                if (this.IsChecked)
                {
                    if (this.IsAllowClickCancel)
                    {
                        this.IsChecked = false;
                    }
                }
                else
                {
                    this.IsChecked = true;
                }
                //排除多选，伪装选中，且支持取消选中
                if (this.IsChecked && !this.MultiChecked)
                {
                    // Single-selection mode: once this control is checked, every other checked
                    // CCBtnLayout directly inside the same parent is unchecked, which gives
                    // radio-button behaviour. Controls nested in other containers are not reached,
                    // and nothing happens if the control has no parent.
                    Control.ControlCollection controlCollection = (sender as Control)?.Parent?.Controls;//容器内的所有控件
                    if (controlCollection != null && controlCollection.Count > 0)
                    {
                        List<CCBtnLayout> selfControlCollection = controlCollection.OfType<CCBtnLayout>().ToList();//容器内的所有按钮布局控件
                        // The comparison is by reference, so only this control itself is excluded.
                        List<CCBtnLayout> otherCCBtnLayoutControlCollection = selfControlCollection.Where(x => x != (sender as CCBtnLayout) && x.IsChecked == true).ToList();
                        otherCCBtnLayoutControlCollection.ForEach(x => { x.IsChecked = false; });
                    }
                }
            }
            // Listeners receive the sender and EventArgs that came from Click.
            CCClick?.Invoke(sender, e);
        }

    }
}
