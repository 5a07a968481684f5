/*
 * Draws a clickable topping tile for the cashier screen: description text top-left, price
 * bottom-right and, once Quantity is above zero, a minus button, the count and a plus button along
 * the top right. The Quantity and AllowAdd setters and the Resize handler call RstRect to rebuild
 * the rectangles that both painting and hit-testing use. A mouse press is mapped by GetClickArea
 * to plus, minus or the body. That changes Quantity and raises CCAction, AddAction or SubAction
 * with Tag, then sets IsChecked from whether Quantity is positive.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;
using belbebex.wpos.App.Components.PosCashier.Models;

namespace belbebex.wpos.App.Components.PosCashier
{
    [DefaultEvent("CCAction")]
    public partial class CCTopping : CCBase
    {
        public CCTopping()
        {
            InitializeComponent();
            // Makes WinForms throw when this control is touched from a thread other than the one
            // that created it.
            CheckForIllegalCrossThreadCalls = true;
            SetEvent();
        }
        #region 事件

        /// <summary>
        /// Raised with Tag when a click on the tile body adds one; AddAction and SubAction below
        /// are raised for the plus and minus buttons.
        /// </summary>
        public Action<Object> CCAction { get; set; }

        public Action<Object> AddAction { get; set; }

        public Action<Object> SubAction { get; set; }
        #endregion

        #region 属性
        /// <summary>
        /// Used through BrushDesc for the description, price and count text while IsChecked is
        /// true.
        /// </summary>
        [Description("选中后，字体颜色")]
        [Category("自定义-口味")]
        public Color ForeColor_Enter
        {
            get
            {
                return this._foreColorEnter;
            }
            set
            {
                this._foreColorEnter = value;
            }
        }
        [Description("加料描述")]
        [Category("自定义-口味")]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                this._description = value;
                this.Invalidate();
            }
        }
        [Description("加料价格")]
        [Category("自定义-口味")]
        public string Price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
                this.Invalidate();
            }
        }
        [Description("数量")]
        [Category("自定义-口味")]
        public int Quantity
        {
            get
            {
                return this._quantity;
            }
            // Rebuilds the rectangles before repainting: dropping to 0 or below clears the
            // operator cells, and rising above 0 from there builds them.
            set
            {
                this._quantity = value;
                this.RstRect();
                this.Invalidate();
            }
        }
        [Description("是否允许添加")]
        [Category("自定义-口味")]
        public bool AllowAdd
        {
            get
            {
                return this._allowAdd;
            }
            // When false, body and plus clicks change nothing and the plus sign is drawn in dark
            // gray.
            set
            {
                this._allowAdd = value;
                this.RstRect();
                this.Invalidate();
            }
        }
        #endregion

        #region Brush 画刷

        /// <summary>
        /// Each access creates a new brush.
        /// </summary>
        private Brush BrushNormal => new SolidBrush(Color.FromArgb(102, 102, 102));

        private Brush BrushUnEnable => new SolidBrush(Color.FromArgb(Color.DarkGray.ToArgb()));

        /// <summary>
        /// Picks ForeColor_Enter while checked, otherwise the control's ForeColor.
        /// </summary>
        private Brush BrushDesc => IsChecked ? new SolidBrush(_foreColorEnter) : new SolidBrush(ForeColor);

        #endregion

        #region StringFormat 文本格式
        private StringFormat MiddleCenter => new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        private StringFormat TopLeft => new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near };

        private StringFormat MiddleRight => new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
        #endregion

        #region 变量

        private Color _foreColorEnter = Color.FromArgb(42, 149, 255);
        private string _description = string.Empty;
        private string _price = string.Empty;
        private int _quantity = 0;
        private bool _allowAdd = true;
        /// <summary>
        /// Space left free at the right edge; every width below is derived from Width minus this.
        /// </summary>
        private readonly int _marginRight = 10;
        #endregion

        #region 矩形

        private int WidthActual => Width - _marginRight;
        /// <summary>
        /// One sixth of the usable width: the right half is split into three equal cells for minus,
        /// count and plus.
        /// </summary>
        private int WidthOperator => (WidthActual / 2) / 3;

        /// <summary>
        /// With items the text takes the left half; without, it takes the full width.
        /// </summary>
        private int WidthDesc => Quantity > 0 ? WidthActual / 2 : WidthActual;

        /// <summary>
        /// Without items the text keeps to the upper two thirds, leaving the bottom third to the
        /// price.
        /// </summary>
        private int HeightDesc => Quantity > 0 ? Height : (Height / 3) * 2;

        private Rectangle rectAdd;

        private Rectangle rectSub;

        private Rectangle rectQuantity;

        private Rectangle rectDesc;

        private Rectangle rectPrice;

        private Size SizeOperator => new Size(WidthOperator, WidthOperator); 

        private Size SizeQuantity => new Size(WidthActual / 6, WidthOperator);

        private Font FontAdd => new Font("微软雅黑", 20);
        #endregion

        #region 事件操作

        private void SetEvent()
        {
            MouseDown += CCTopping_MouseDown;
            Resize += CCTopping_Resize;
        }

        private void CCTopping_Resize(object sender, EventArgs e)
        {
            RstRect();
        }

        /// <summary>
        /// Example: Width 130, Height 60, Quantity 1 gives WidthActual 120 and WidthOperator 20.
        /// The description is 60x60 at (3,5) and the price is (0,40,120,20). Minus sits at x 60,
        /// the 20x20 count at x 80 and plus at x 100, ending at 120.
        /// </summary>
        private void RstRect()
        {
            if (Quantity <= 0)
            {
                rectAdd = Rectangle.Empty;
                rectQuantity = Rectangle.Empty;
                rectSub = Rectangle.Empty;
                rectDesc = new Rectangle(3, 5, WidthDesc, HeightDesc);
                rectPrice = new Rectangle(0, Height / 3 * 2, WidthActual, Height / 3);
                return;
            }

            rectDesc = new Rectangle(3, 5, WidthDesc, HeightDesc);
            rectPrice = new Rectangle(0, Height / 3 * 2, WidthActual, Height / 3);

            int marginTop = 5;

            // The operator cells are built only while empty, so they keep their positions until
            // Quantity drops to 0 or below and they are reset.
            if (rectSub == Rectangle.Empty)
            {
                int left = (WidthDesc);
                rectSub = new Rectangle(new Point(left, marginTop), SizeOperator);
            }
            if (rectAdd == Rectangle.Empty)
            {
                int left = WidthDesc + WidthOperator * 2;
                Point rectAddLocation = new Point(left, marginTop);
                rectAdd = new Rectangle(rectAddLocation, SizeOperator);
            }

            if (rectQuantity == Rectangle.Empty)
            {
                int x = WidthDesc + WidthOperator;
                rectQuantity = new Rectangle(new Point(x, 5), SizeQuantity);
            }
        }
        #endregion

        #region 绘制操作区
        /// <summary>
        /// Draws rounded outlines using Radius, a dash in the minus cell with the control font and
        /// a larger plus sign in the plus cell.
        /// </summary>
        private void DrawOperatorRects(Graphics graphics)
        {
            Pen pen = new Pen(Color.FromArgb(198, 199, 202), 1);
            GraphicsPath pathSub = PaintCommon.GetRoundRectangle(rectSub, radius);
            graphics.DrawPath(pen, pathSub);
            graphics.DrawString("—", Font, BrushNormal, rectSub, MiddleCenter);


            GraphicsPath pathAdd = PaintCommon.GetRoundRectangle(rectAdd, radius);
            graphics.DrawPath(pen, pathAdd);
            graphics.DrawString("+", FontAdd, AllowAdd ? BrushNormal : BrushUnEnable, rectAdd, MiddleCenter);
        }
        #endregion

        #region 绘制模块

        #region 绘制边框属性

        int radius = 6;//控件边框的圆角角度
        [DefaultValue(typeof(int), "0")]
        [Description("控件边框角度")]
        public int Radius
        {
            set
            {
                radius = value;
                Invalidate();
            }
            get
            {
                return radius;
            }
        }
        #endregion

        #region 绘制边框

        /// <summary>
        /// Description and price are always drawn; the operator cells and count only while Quantity
        /// is positive, which is when RstRect fills their rectangles.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            var graphics = pe.Graphics;
            graphics.DrawString(Description, Font, BrushDesc, rectDesc, TopLeft);
            graphics.DrawString(Price, Font, BrushDesc, rectPrice, MiddleRight);

            if (Quantity > 0)
            {
                DrawOperatorRects(graphics);
                graphics.DrawString(Quantity.ToString(), Font, BrushDesc, rectQuantity, MiddleCenter);
            }
        }
        #endregion
        #endregion

        #region 操作

        /// <summary>
        /// Body and plus clicks add one only if AllowAdd; minus always subtracts one. Each change
        /// goes through the Quantity setter, so the layout is rebuilt before the callback runs.
        /// </summary>
        void CCTopping_MouseDown(object sender, MouseEventArgs e)
        {
            UCEnum.ClickAreaEnum type = GetClickArea(e);

            switch (type)
            {
                case UCEnum.ClickAreaEnum.Default:
                    if (AllowAdd)
                    {
                        Quantity++;
                        this.CCAction?.Invoke(this.Tag);
                    }
                    break;
                case UCEnum.ClickAreaEnum.OperatorMinus:
                    Quantity--;
                    this.SubAction?.Invoke(this.Tag); ;
                    break;
                case UCEnum.ClickAreaEnum.OperatorPlus:
                    if (AllowAdd)
                    {
                        Quantity++;
                        this.AddAction?.Invoke(this.Tag); ;
                    }
                    break;
                default:
                    break;
            }

            // Runs after every press, including ignored ones, so IsChecked follows Quantity > 0.
            IsChecked = Quantity > 0;
        }

        /// <summary>
        /// Plus is tested first and covers everything from its left edge rightwards, above its
        /// bottom. Minus covers x from its own left edge up to the count cell. The count cell falls
        /// through to Default, so with AllowAdd it adds one like a body click. With the cells
        /// empty, the minus test cannot match, since it needs X &gt;= 0 and X &lt; 0.
        /// </summary>
        private UCEnum.ClickAreaEnum GetClickArea(MouseEventArgs e)
        {
            if (e.X >= rectAdd.X && e.Y <= rectAdd.Y + rectAdd.Height)
            {
                return UCEnum.ClickAreaEnum.OperatorPlus;
            }

            if (e.X >= rectSub.X && e.X < rectQuantity.X && e.Y <= rectSub.Y + rectSub.Height)
            {
                return UCEnum.ClickAreaEnum.OperatorMinus;
            }

            return UCEnum.ClickAreaEnum.Default;
        }
        #endregion

        #region 绘制圆角矩形
        public static class PaintCommon
        {
            /// <summary>
            /// Traces the outline clockwise from the top edge, joining the straight sides with
            /// 90-degree arcs of diameter 2r; for example, r 6 uses a 12x12 arc box in each corner.
            /// </summary>
            public static GraphicsPath GetRoundRectangle(Rectangle rectangle, int r)
            {
                int l = 2 * r;

                GraphicsPath gp = new GraphicsPath();

                gp.AddLine(new Point(rectangle.X + r, rectangle.Y), new Point(rectangle.Right - r, rectangle.Y));

                gp.AddArc(new Rectangle(rectangle.Right - l, rectangle.Y, l, l), 270, 90);

                gp.AddLine(new Point(rectangle.Right, rectangle.Y + r), new Point(rectangle.Right, rectangle.Bottom - r));

                gp.AddArc(new Rectangle(rectangle.Right - l, rectangle.Bottom - l, l, l), 0, 90);

                gp.AddLine(new Point(rectangle.Right - r, rectangle.Bottom), new Point(rectangle.X + r, rectangle.Bottom));

                gp.AddArc(new Rectangle(rectangle.X, rectangle.Bottom - l, l, l), 90, 90);

                gp.AddLine(new Point(rectangle.X, rectangle.Bottom - r), new Point(rectangle.X, rectangle.Y + r));

                gp.AddArc(new Rectangle(rectangle.X, rectangle.Y, l, l), 180, 90);

                return gp;
            }
        }
        #endregion
    }
}
