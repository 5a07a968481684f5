/*
 * Draws a two-part toggle split at the horizontal midpoint, with one half shown as selected.
 * Resize and the IsShowArc setter rebuild three cached GraphicsPath objects and the two text
 * rectangles in GetRoundedRectPath. OnPaint only reads these and never recomputes them, so the
 * drawn shape matches the size at the last rebuild. A mouse press picks the half under the cursor
 * and flips the leftSelected/rightSelected pair through LeftSelected, which repaints. It raises
 * SelectedChangedEvent only when the selection actually changes. Colours come from the properties,
 * or from a ButtonExchangeTheme built for ThemeColor when IsApplyTheme is true.
 */
using belbebex.pos.ui.themes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.pos.ui.Controls
{
    /// <summary>
    /// 左右切换按钮
    /// </summary>
    public partial class BtnExchange : Control
    {
        /// <summary>
        /// While this is false, assignments to ThemeColor are dropped, so IsApplyTheme must be set
        /// to true before ThemeColor for a theme to take effect.
        /// </summary>
        private bool isApplyTheme = false;
        /// <summary>
        /// Built from the last accepted ThemeColor; ReSetTheme copies its four colours into the
        /// drawing fields.
        /// </summary>
        private ButtonExchangeTheme themeInfo;
        private ThemeColorEnum themeColor;
        /// <summary>
        /// 是否应用主题，不使用主题的话此值赋false
        /// </summary>
        [Description("是否应用主题，不使用主题的话此值赋false")]
        [Category("自定义-样式")]
        public bool IsApplyTheme
        {
            get => isApplyTheme;
            set
            {
                isApplyTheme = value;
            }
        }

        /// <summary>
        /// 主题
        /// </summary>
        [Description("主题")]
        [Category("自定义-样式")]
        public ThemeColorEnum ThemeColor
        {
            get => themeColor;
            set
            {
                if (isApplyTheme)
                {
                    themeColor = value;
                    // A new theme object is created for each accepted assignment. Its colours then
                    // overwrite BackColorDefault, BackColorSelected, ForeColor and
                    // ForeColorSelected, replacing any values set earlier through those
                    // properties.
                    themeInfo = new ButtonExchangeTheme(value);
                    ReSetTheme();
                }
            }
        }

        /// <summary>
        /// No repaint is requested here, so the new colours appear on the next paint. ForeColor on
        /// the base control serves as the text colour of the unselected half.
        /// </summary>
        private void ReSetTheme()
        {
            backColorDefault = themeInfo.BackColorDefault;
            backColorSelected = themeInfo.BackColorSelected;
            ForeColor = themeInfo.ForeColorDefault;
            foreColorSelected = themeInfo.ForeColorSelected;
        }

        #region 属性

        /// <summary>
        /// 当选中变更时触发
        /// </summary>
        public event EventHandler SelectedChangedEvent;


        /// <summary>
        /// 左右按钮对象
        /// </summary>
        private GraphicsPath regionPath;
        /// <summary>
        /// Fill outlines of the two halves; regionPath is the outline of the whole control that is
        /// stroked as the border. GetRoundedRectPath replaces all three with new objects rather
        /// than editing them.
        /// </summary>
        private GraphicsPath leftPath;
        private GraphicsPath rightPath;

        /// <summary>
        /// Text layout boxes for the halves, each Width / 2 wide, so with Width 200 they are
        /// (0,0,100,H) and (100,0,100,H).
        /// </summary>
        private Rectangle rectLeft;
        private Rectangle rectRight;

        /// <summary>
        /// 当前选中按钮
        /// </summary>
        private SelectedBtnEnum selectedBtn = SelectedBtnEnum.Left;
        /// <summary>
        /// Painting is driven by leftSelected, not by this value; the mouse handler updates both
        /// together.
        /// </summary>
        [Description("当前选中左还是右按钮")]
        [Category("自定义-布局")]
        public SelectedBtnEnum SelectedBtn
        {
            get => selectedBtn;
            set
            {
                this.selectedBtn = value;
            }
        }

        /// <summary>
        /// Used as the width and height of the square that each corner arc is drawn in. A change is
        /// picked up only when the paths are rebuilt, by a resize or by setting IsShowArc.
        /// </summary>
        private int radiusWidth = 10;
        [Description("圆角半径")]
        [Category("自定义-布局")]
        public int RadiusWidth { get => radiusWidth; set => radiusWidth = value; }

        private bool isShowArc = false;
        /// <summary>
        /// 是否显示圆角
        /// </summary>
        [Description("是否显示圆角")]
        [Category("自定义-布局")]
        public bool IsShowArc { get => isShowArc; 
            set
            {
                isShowArc = value;
                // Rebuilds the paths at once so the next paint uses the rounded or square outline.
                GetRoundedRectPath();
            } }

        /// <summary>
        /// 左侧默认选中
        /// </summary>
        private bool leftSelected = true;
        [Description("左侧是否选中")]
        [Category("自定义-布局")]
        public bool LeftSelected
        {
            get =>leftSelected;
            set
            {
                // The two flags are kept as opposites so exactly one half is painted as selected;
                // RightSelected does the same from the other side.
                leftSelected = value;
                rightSelected = !value;
                this.Invalidate();
            }
        }

        private bool rightSelected = false;
        [Description("右侧是否选中")]
        [Category("自定义-布局")]
        public bool RightSelected
        {
            get => rightSelected;
            set {
                rightSelected = value;
                leftSelected = !value;
                this.Invalidate();
            }
        }

        private Color backColorSelected;
        /// <summary>
        /// 选中按钮背景颜色
        /// </summary>
        [Description("选中按钮的背景色")]
        [Category("自定义-样式")]
        public Color BackColorSelected { get => backColorSelected; set => backColorSelected = value; }

        private Color foreColorSelected;
        /// <summary>
        /// 选中按钮前景颜色
        /// </summary>
        [Description("选中按钮的前景色")]
        [Category("自定义-样式")]
        public Color ForeColorSelected { get => foreColorSelected; set => foreColorSelected = value; }

        private Color borderColor;
        /// <summary>
        /// 边框颜色
        /// </summary>
        [Description("边框颜色")]
        [Category("自定义-样式")]
        public Color BorderColor { get => borderColor; set => borderColor = value; }

        private bool isShowBorder;
        /// <summary>
        /// 是否显示边框
        /// </summary>
        [Description("是否显示边框")]
        [Category("自定义-样式")]
        public bool IsShowBorder { get => isShowBorder; set => isShowBorder = value; }

        private int _borderWidth = 1;
        /// <summary>
        /// 边框宽度
        /// </summary>
        [Description("边框宽度")]
        [Category("自定义-样式")]
        public int BorderWidth { get => _borderWidth; set => _borderWidth = value; }


        private Color backColorDefault = Color.WhiteSmoke;
        /// <summary>
        /// 非选中按钮背景颜色
        /// </summary>
        [Description("非选中按钮的背景色")]
        [Category("自定义-样式")]
        public Color BackColorDefault { get => backColorDefault; set => backColorDefault = value; }

        private string leftText;
        /// <summary>
        /// 左侧文字
        /// </summary>
        [Description("左侧文字")]
        [Category("自定义-文本")]
        public string LeftText { get => leftText; set => leftText = value; }

        private string _rightText;
        /// <summary>
        /// 右侧文字
        /// </summary>
        [Description("右侧文字")]
        [Category("自定义-文本")]
        public string RightText { get => _rightText; set => _rightText = value; } 
        # endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        public BtnExchange()
        {
            // Control.CheckForIllegalCrossThreadCalls is static, so this assignment applies to
            // every control in the process, not just this one.
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = true;
            // Lets BackColor be given an alpha below 255.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetEvent();
        }

        /// <summary>
        /// 设置事件绑定
        /// </summary>
        private void SetEvent()
        {
            // Geometry is rebuilt on every Resize, and OnPaint depends on the paths it produces.
            this.Resize += BtnExchange_Resize;
            this.MouseDown += BtnExchange_MouseDown;
        }

        /// <summary>
        /// A press at X greater than Width / 2 goes to the right half and anything else to the
        /// left; with Width 200, X = 100 selects left and X = 101 selects right. Pressing the half
        /// that is already selected does nothing, so SelectedChangedEvent fires only on a real
        /// change. The MouseEventArgs are passed through as its EventArgs.
        /// </summary>
        private void BtnExchange_MouseDown(object sender, MouseEventArgs e)
        {
            //如果是点击到右侧按钮区域
            if (e.Location.X > this.Width / 2)
            {
                if (!rightSelected)
                {
                    selectedBtn = SelectedBtnEnum.Right;
                    // Setting LeftSelected to false also sets rightSelected to true and
                    // invalidates the control.
                    LeftSelected = false;
                    //触发事件
                    SelectedChangedEvent?.Invoke(sender, e);
                }
            }
            else
            {
                if (!leftSelected)
                {
                    selectedBtn = SelectedBtnEnum.Left;
                    LeftSelected = true;
                    //触发事件
                    SelectedChangedEvent?.Invoke(sender, e);
                }
            }
        }

        /// <summary>
        /// 控件Resize时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExchange_Resize(object sender, EventArgs e)
        {
            GetRoundedRectPath();
        }

        /// <summary>
        /// 重绘控件方法
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            // High-quality smoothing keeps the curved edges of the paths anti-aliased.
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;

            //绘制圆角边框
            if (isShowBorder)
            {
                // The border is stroked first, before the halves are filled.
                graphics.DrawPath(new Pen(new SolidBrush(borderColor)), regionPath);
            }
            // Only leftSelected is tested; its setter keeps rightSelected as the opposite, so the
            // else branch is the right-selected case. The selected half gets BackColorSelected and
            // ForeColorSelected, and the other gets BackColorDefault and the control's ForeColor.
            // Text is centred both ways in its rectangle.
            if (leftSelected)
            {
                graphics.FillPath(new SolidBrush(backColorSelected), leftPath);
                graphics.FillPath(new SolidBrush(backColorDefault), rightPath);
                graphics.DrawString(leftText, this.Font, new SolidBrush(foreColorSelected), rectLeft, new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                });
                graphics.DrawString(_rightText, this.Font, new SolidBrush(this.ForeColor), rectRight, new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                });
            }
            else
            {
                graphics.FillPath(new SolidBrush(backColorSelected), rightPath);
                graphics.FillPath(new SolidBrush(backColorDefault), leftPath);
                graphics.DrawString(_rightText, this.Font, new SolidBrush(foreColorSelected), rectRight, new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                });
                graphics.DrawString(leftText, this.Font, new SolidBrush(this.ForeColor), rectLeft, new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                });
            }
        }

        /// <summary>
        /// 获得控件绘制的区域与边框区域
        /// </summary>
        private void GetRoundedRectPath()
        {
            // Builds the left, right and border outlines from the current client size, and new
            // GraphicsPath objects replace the old ones on every call.
            Rectangle baseRect = this.ClientRectangle;
            leftPath = new GraphicsPath();
            rightPath = new GraphicsPath();
            regionPath = new GraphicsPath();

            rectLeft = new Rectangle(new Point(0, 0), new Size(this.Width / 2, this.Height));
            rectRight = new Rectangle(new Point(this.Width / 2, 0), new Size(this.Width / 2, this.Height));
            // The arc rectangle is a radiusWidth square moved to each corner. With a 200×40 client
            // area and radiusWidth 10, the bottom corners use Y = 40 - 10 - 1 = 29 and the right
            // corners use X = 200 - 10 - 1 = 189. This keeps the arcs inside the last pixel row
            // and column.
            if (isShowArc)
            {
                //左边区域
                Rectangle arc = new Rectangle(baseRect.Location, new Size(radiusWidth, radiusWidth));
                arc.Y = baseRect.Bottom - radiusWidth - 1;
                // Left half: the bottom-left arc runs from 90° to 180°, then the top-left arc from
                // 180° to 270°. The lines to (Width/2, 0) and (Width/2, Height) plus CloseFigure
                // give it a flat inner edge.
                leftPath.AddArc(arc, 90, 90);
                arc.Y = 0;
                leftPath.AddArc(arc, 180, 90);

                List<Point> listPoint = new List<Point>()
                {
                    new Point(this.Width/2,0),
                    new Point(this.Width/2,this.Height)
                };
                leftPath.AddLines(listPoint.ToArray());
                leftPath.CloseFigure();
                // The list is cleared and reused, with the midpoint pair in bottom-then-top order
                // so the right outline continues from its bottom-right arc.
                listPoint.Clear();

                //右边区域
                arc.X = baseRect.Right - radiusWidth - 1;
                arc.Y = 0;
                // Right half: the top-right arc runs from 270° to 360°, then the bottom-right arc
                // from 360° to 450°, and lines join it back to the midpoint.
                rightPath.AddArc(arc, 270, 90);
                arc.Y = baseRect.Bottom - radiusWidth - 1;
                rightPath.AddArc(arc, 360, 90);

                listPoint.Add(new Point(this.Width / 2, this.Height));
                listPoint.Add(new Point(this.Width / 2, 0));
                rightPath.AddLines(listPoint.ToArray());
                rightPath.CloseFigure();

                // 需要绘制边框的区域
                arc.X = 0;
                arc.Y = 0;
                regionPath.AddArc(arc, 180, 90);

                arc.X = baseRect.Right - radiusWidth - 1;
                regionPath.AddArc(arc, 270, 90);

                arc.Y = baseRect.Bottom - radiusWidth - 1;
                regionPath.AddArc(arc, 360, 90);

                arc.X = baseRect.Left;
                regionPath.AddArc(arc, 90, 90);
                regionPath.CloseFigure();
            }
            else
            {
                // Without arcs, every path is a plain rectangle, and the border one covers the
                // whole client area.
                leftPath.AddRectangle(rectLeft);
                leftPath.CloseFigure();

                rightPath.AddRectangle(rectRight);
                rightPath.CloseFigure();

                regionPath.AddRectangle(baseRect);
                regionPath.CloseFigure();
            }

        }
    }
}
