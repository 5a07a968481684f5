/*
 * An owner-drawn WinForms product button for a point-of-sale screen. It paints a name, a price
 * line, an optional picture and a tip badge in one of three layouts chosen by ShowMode. Hover and
 * checked state are both kept in IsMouseEnter, which drives the highlight fill, the name colour
 * and the border. Every Resize rebuilds a rounded or square outline in regionPath, which clips the
 * control and which OnPaint fills and strokes. Setters mostly store values without repainting, and
 * some must be called in order: IsSellClear and IsAllClearNumber before SellClearNumber, and
 * ShowMode before Img.
 */
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace belbebex.pos.ui.Controls
{
    /// <summary>
    /// 商品UI按钮
    /// </summary>
    [DefaultEvent("BtnClick")]
    public class GoodsBtn : Control
    {
        /// <summary>
        /// Setting ThemeColor also runs SetTheme, and this value is read by DrawBackColor,
        /// BrushGoodsName and the hover fill in OnPaint.
        /// </summary>
        private ThemeColorEnum themeColor = ThemeColorEnum.Default;
        private belbebex.pos.constant.GoodsShowModeEnum showMode = belbebex.pos.constant.GoodsShowModeEnum.Normal_Img;

        /// <summary>
        /// Rebuilt by ResetRegion on every Resize; OnPaint uses it both for the hover fill and for
        /// the border.
        /// </summary>
        private GraphicsPath regionPath;
        private Color rectColor = Color.FromArgb(36, 116, 255);
        private bool isShowRadius = true;
        private bool iswhetherRMB = true;
        private int rectWidth = 3;
        private int cornerRadius = 10;
        private int fontSize = 10;
        private string goodsName = "商品名称";
        /// <summary>
        /// Pixel layout constants: the badge height, the strip kept at the bottom for the price
        /// line, and the inner paddings.
        /// </summary>
        private readonly int tipsTextHeight = 17;
        private readonly int priceHeight = 30;
        private readonly int paddingRect = 6;
        private readonly int paddingImg = 2;
        private Image img = null;

        private Color goodsNameForeColor = Color.FromArgb(89, 90, 92);
        private Color priceForeColor = Color.FromArgb(255, 153, 0);
        private Color tipsBackcolor = Color.FromArgb(249, 121, 59);
        private Color tipsForeColor = Color.White;

        private Font fontGoodsName;
        private Font fontTips;
        private Brush brushGoodsName;
        private Brush brushPrice;
        private Brush brushTips;
        private bool isMouseEnter;
        private bool isAllowChecked;
        private bool isChecked;

        private bool _isUncodedGoods = false;

        private bool isSellClear = false;

        private PriceShowMode priceShowMode = PriceShowMode.Normal;

        private IContainer components;

        /// <summary>
        /// Badge width is a flat 15 px per character, so a two-character tip gives a 30 by 17 px
        /// badge.
        /// </summary>
        private int TipsTextWidth
        {
            get
            {
                return tipsText.Length * 15;
            }
        }

        private decimal price = 0;
        private decimal specificationPrice = 0;
        private int sellClearNumber = 0;
        private string tipsText = "";
        private string unit = "";
        private bool isAllClearNumber = false;

        #region Attributes

        /// <summary>
        /// 按钮主题
        /// </summary>
        [Description("按钮主题"), Category("自定义-主题")]
        public ThemeColorEnum ThemeColor
        {
            get { return themeColor; }
            set { themeColor = value; SetTheme(themeColor); }
        }

        public belbebex.pos.constant.GoodsShowModeEnum ShowMode
        {
            get { return showMode; }
            set { showMode = value; }
        }
        /// <summary>
        /// 价格的展现方式
        /// </summary>
        [Description("价格行的显示方式"), Category("自定义-布局")]
        public PriceShowMode PriceShowMode
        {
            get { return priceShowMode; }
            set { priceShowMode = value; }
        }
        /// <summary>
        /// 是否售空
        /// </summary>
        public bool IsSellClear
        {
            get { return isSellClear; }
            set { isSellClear = value; }
        }
        /// <summary>
        /// 是否全部设置售空，为true且剩余数量不大于0时按钮不可用
        /// </summary>
        public bool IsAllClearNumber
        {
            get { return isAllClearNumber; }
            set { isAllClearNumber = value; }
        }
        /// <summary>
        /// 是否未编码商品
        /// </summary>
        public bool IsUncodedGoods
        {
            get { return _isUncodedGoods; }
            set { _isUncodedGoods = value; }
        }

        /// <summary>
        /// Only a real change sets allowDrawRect and triggers a repaint, so repeated enter events
        /// with the same value cost nothing.
        /// </summary>
        public bool IsMouseEnter
        {
            get { return isMouseEnter; }
            set
            {
                if (isMouseEnter != value)
                {
                    isMouseEnter = value;
                    allowDrawRect = true;
                    Invalidate();
                }
            }
        }

        public bool IsAllowChecked
        {
            get { return isAllowChecked; }
            set { isAllowChecked = value; }
        }

        /// <summary>
        /// Ignored unless IsAllowChecked is true; it mirrors into IsMouseEnter so a checked button
        /// stays highlighted.
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                if (isAllowChecked)
                {
                    isChecked = value;
                    IsMouseEnter = value;
                }
            }
        }

        public bool IsShowRadius
        {
            get { return isShowRadius; }
            set { isShowRadius = value; }
        }

        /// <summary>
        /// 是否显示货币符号 如： ￥
        /// </summary>
        public bool IsWhetherRMB
        {
            get { return iswhetherRMB; }
            set { iswhetherRMB = value; }
        }

        public int RectWidth
        {
            get { return rectWidth; }
            set { rectWidth = value; }
        }

        public int CornerRadius
        {
            get { return cornerRadius; }
            set { cornerRadius = value; }
        }

        /// <summary>
        /// 字体大小，默认Size = 10
        /// </summary>
        /// <value>
        /// The size of the font.
        /// </value>
        public int FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        public string GoodsName
        {
            get { return goodsName; }
            set { goodsName = value; }
        }

        /// <summary>
        /// 商品价格
        /// </summary>
        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }

        public decimal SpecificationPrice
        {
            get { return specificationPrice; }
            set { specificationPrice = value; }
        }

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }


        /// <summary>
        /// Enabled is recomputed here from the flags as they are at this moment. With IsSellClear
        /// and IsAllClearNumber both true, 0 disables the button and 3 enables it. Any other flag
        /// combination enables it. Changing the flags later does not touch Enabled until this is
        /// set again.
        /// </summary>
        public int SellClearNumber
        {
            get { return sellClearNumber; }
            set
            {
                sellClearNumber = value;

                if (isSellClear && IsAllClearNumber)
                {
                    if (value <= 0)
                    {
                        Enabled = false;
                    }
                    else
                    {
                        Enabled = true;
                    }
                }
                else
                {
                    Enabled = true;
                }
            }

        }

        public string TipsText
        {
            get { return tipsText; }
            set { tipsText = value; }
        }

        /// <summary>
        /// While ShowMode is Normal_No_Img the assigned value is dropped and img stays as it was.
        /// Otherwise null is replaced by the built-in default picture.
        /// </summary>
        public Image Img
        {
            get { return img; }
            set
            {
                if (showMode != constant.GoodsShowModeEnum.Normal_No_Img)//如果是彻底不显示图片 则不需要加载图片
                {
                    if (value != null)
                    {
                        img = value;
                    }
                    else
                    {
                        img = Properties.Resources.新版商品全图默认图;
                    }
                }
            }
        }
        #endregion

        #region Colors

        public Color GoodsNameForeColor
        {
            get { return goodsNameForeColor; }
            set { goodsNameForeColor = value; }
        }

        public Color PriceForeColor
        {
            get { return priceForeColor; }
            set { priceForeColor = value; }
        }

        public Color TipsBackcolor
        {
            get { return tipsBackcolor; }
            set { tipsBackcolor = value; }
        }

        public Color TipsForeColor
        {
            get { return tipsForeColor; }
            set { tipsForeColor = value; }
        }

        #endregion

        #region Fonts

        public Font FontGoodsName
        {
            get
            {
                // Created on first read from the current fontSize. A later FontSize change has no
                // effect on the cached font.
                return fontGoodsName ?? (fontGoodsName = new Font("微软雅黑", fontSize));
            }
            set { fontGoodsName = value; }
        }

        public Font FontTips
        {
            get
            {
                return fontTips ?? (fontTips = new Font("微软雅黑", 9));
            }
            set { fontTips = value; }
        }

        #endregion

        #region Brushes

        /// <summary>
        /// Each read builds a new SolidBrush: the fixed blue when hovered under the Default theme,
        /// otherwise goodsNameForeColor. A value given to the setter is replaced on the next read.
        /// </summary>
        public Brush BrushGoodsName
        {
            get
            {
                if (isMouseEnter && themeColor == ThemeColorEnum.Default)
                {
                    brushGoodsName = new SolidBrush(Color.FromArgb(36, 116, 255));
                }
                else
                {
                    brushGoodsName = new SolidBrush(goodsNameForeColor);
                }
                return brushGoodsName;
            }
            set
            {
                brushGoodsName = value;
            }
        }

        public Brush BrushPrice
        {
            get
            {
                // Built once with a fixed orange rather than from PriceForeColor; assign
                // BrushPrice to change the price colour.
                return brushPrice ?? (brushPrice = new SolidBrush(Color.FromArgb(255, 153, 0)));
            }
            set { brushPrice = value; }
        }

        public Brush BrushTips
        {
            get
            {
                // Captures tipsForeColor on first read; later changes to TipsForeColor or SetTheme
                // do not reach an existing brush.
                return brushTips ?? (brushTips = new SolidBrush(tipsForeColor));
            }
            set { brushTips = value; }
        }

        /// <summary>
        /// Under the Default theme this is light blue when hovered and white otherwise; any other
        /// theme gets semi-transparent black.
        /// </summary>
        private Color DrawBackColor
        {
            get
            {
                if (themeColor == ThemeColorEnum.Default)
                {
                    return isMouseEnter ? (Color.FromArgb(234, 246, 255)) : Color.White;
                }
                else
                {
                    return (Color.FromArgb(120, 0, 0, 0));
                }
            }
        }
        #endregion

        /// <summary>
        /// 单击Btn时，引发该事件
        /// </summary>
        [Description("单击事件"), Category("自定义")]
        public event EventHandler BtnClick;

        /// <summary>
        /// GoodsBtn构造函数
        /// </summary>
        public GoodsBtn()
        {
            InitializeComponent();
            // CheckForIllegalCrossThreadCalls is a static Control property, so this affects every
            // control in the process, not just this button.
            CheckForIllegalCrossThreadCalls = true;
            SetInit();
        }

        /// <summary>
        /// 重绘
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!this.Visible)//如果控件已经不可见则返回
            {
                return;
            }
            var G = e.Graphics;
            //高质量,低速度呈现.
            G.SmoothingMode = SmoothingMode.AntiAlias;
            //高质量,低速度插值法.
            G.InterpolationMode = InterpolationMode.High;
            //高速度,低质量呈现.
            G.CompositingQuality = CompositingQuality.HighSpeed;
            // Only the Default theme paints a hover fill; other themes show the BackColor set by
            // SetTheme.
            if (themeColor == ThemeColorEnum.Default && isMouseEnter)
            {
                G.FillPath(new SolidBrush(DrawBackColor), regionPath);
            }

            if (showMode == constant.GoodsShowModeEnum.Normal_Img)
            {
                // Picture on the left in a Height by Height+1 box. With Height 80 and Width 200,
                // the name goes in (82,6) sized 114x44 and the price at (82,50).
                RectangleF destRect = new RectangleF(new Point(-2, -2), new Size(Height, (Height + 1)));
                // The default picture is used here when img is still null; the Img setter only
                // fills it (using the default picture on null) while ShowMode is not
                // Normal_No_Img, so set ShowMode before Img.
                if (img == null)
                {
                    img = Properties.Resources.新版商品全图默认图;
                }
                G.DrawImage(img, destRect, new RectangleF(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);

                Rectangle rect = new Rectangle(Height + paddingImg, paddingRect, Width - Height - paddingRect, Height - priceHeight - paddingRect);
                G.DrawString(goodsName, FontGoodsName, BrushGoodsName, rect);

                G.DrawString(GetPriceUnitSellClearStr(), FontGoodsName, BrushPrice, new PointF(Height + paddingImg, (Height - priceHeight)));
                if (!string.IsNullOrEmpty(tipsText))
                {
                    // In the picture layouts the tip badge sits in the top-left corner over the
                    // image.
                    rect = new Rectangle(0, 0, TipsTextWidth, tipsTextHeight);
                    G.FillRectangle(new SolidBrush(tipsBackcolor), rect);
                    G.DrawString(tipsText, FontTips, BrushTips, rect);
                }
            }
            else if (showMode == constant.GoodsShowModeEnum.Big_Img)
            {
                // Integer percentage: Height 150 gives imgHeight 102, a name box 18 px tall
                // starting at y 102, and the price at y 120.
                var imgHeight = Height * 68 / 100;//68%高度
                RectangleF destRect = new RectangleF(new Point(-2, -2), new Size(Width + 1, imgHeight));
                G.DrawImage(img, destRect, new RectangleF(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);

                Rectangle rect = new Rectangle(paddingRect, imgHeight, Width - 2 * paddingRect, Height - priceHeight - imgHeight);
                G.DrawString(goodsName, FontGoodsName, BrushGoodsName, rect);

                G.DrawString(GetPriceUnitSellClearStr(), FontGoodsName, BrushPrice, new PointF(paddingRect, (Height - priceHeight)));
                if (!string.IsNullOrEmpty(tipsText))
                {
                    rect = new Rectangle(0, 0, TipsTextWidth, tipsTextHeight);
                    G.FillRectangle(new SolidBrush(tipsBackcolor), rect);
                    G.DrawString(tipsText, FontTips, BrushTips, rect);
                }
            }
            else
            {
                // Text-only layout. Here the badge goes to the top-right corner, e.g. Width 200
                // with a two-character tip puts it at x 164, y 6.
                Rectangle rect = new Rectangle(paddingRect, paddingRect, Width - 2 * paddingRect, Height - priceHeight);
                G.DrawString(goodsName, FontGoodsName, BrushGoodsName, rect);

                G.DrawString(GetPriceUnitSellClearStr(), FontGoodsName, BrushPrice, new PointF(paddingRect, (Height - priceHeight)));
                if (!string.IsNullOrEmpty(tipsText))
                {
                    rect = new Rectangle(Width - TipsTextWidth - paddingRect, paddingRect, TipsTextWidth, tipsTextHeight);
                    G.FillRectangle(new SolidBrush(tipsBackcolor), rect);
                    G.DrawString(tipsText, FontTips, BrushTips, rect);
                }
            }


            // The border needs allowDrawRect, which is first set when IsMouseEnter changes and is
            // not cleared here, plus the current hover state.
            if (allowDrawRect && isMouseEnter)
            {
                Pen rectPen = new Pen(rectColor, rectWidth);
                G.DrawPath(rectPen, regionPath);
            }
            base.OnPaint(e);
        }

        private bool allowDrawRect;

        /// <summary>
        /// Builds the price line. In Normal mode, price 12.50 with unit 斤 gives ￥12.50/斤, because
        /// decimal ToString keeps the stored scale. Password mode masks the amount and Hide gives
        /// an empty string.
        /// </summary>
        private string GetPriceUnitSellClearStr()
        {
            string outDataStr;
            switch (priceShowMode)
            {
                case PriceShowMode.Password:
                    {
                        outDataStr = "***" + "/" + unit;
                    }
                    break;
                case PriceShowMode.Hide:
                    {
                        outDataStr = "";
                    }
                    break;
                case PriceShowMode.Normal:
                default:
                    {
                        if (iswhetherRMB)
                        {
                            outDataStr = "￥" + price.ToString() + "/" + unit;
                        }
                        else
                        {
                            outDataStr = price.ToString() + "/" + unit;
                        }
                    }
                    break;
            }
            // Sold-out mode prefixes the remaining count. When the count is 0, the price text is
            // first replaced, so unit 份 gives 剩0份 已售罄 followed by a trailing space.
            if (isSellClear) //已售空
            {
                if (sellClearNumber == 0)
                {
                    outDataStr = "已售罄 ";
                }
                outDataStr = "剩" + sellClearNumber.ToString() + unit + " " + outDataStr;
            }
            return outDataStr;
        }

        private void SetInit()
        {
            // The control subscribes to its own events. The region and regionPath exist only after
            // the first Resize.
            this.Resize += BtnEx_Resize;
            this.Click += ctl_Click;
            this.MouseEnter += ctl_MouseEnter;
            this.MouseLeave += ctl_MouseLeave;
        }

        /// <summary>
        /// 重置按钮主题
        /// </summary>
        /// <param name="theme"></param>
        private void SetTheme(ThemeColorEnum theme)
        {
            // The Image theme lightens the text colours, sets the border colour and sets a
            // translucent BackColor. The SupportsTransparentBackColor style must be on before an
            // alpha BackColor is assigned, or Control rejects it. Other themes only reset
            // BackColor to white and leave the colours changed here as they are.
            if (theme == ThemeColorEnum.Image)
            {
                //字体色调浅
                goodsNameForeColor = Color.FromArgb(220, 220, 220);
                tipsForeColor = Color.FromArgb(220, 220, 220);
                priceForeColor = Color.FromArgb(243, 243, 243);
                //背景色使用透明度
                rectColor = Color.FromArgb(200, 56, 206, 203);
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                BackColor = Color.FromArgb(120, 0, 0, 0);
                return;
            }
            BackColor = Color.White;
        }

        /// <summary>
        /// 重置区域
        /// </summary>
        /// <returns></returns>
        private GraphicsPath ResetRegion()
        {
            // AddArc takes a bounding box, so cornerRadius is the corner diameter; the -1 and -2
            // offsets pull the outline inside the control edges. The result is also assigned to
            // Region, clipping both painting and mouse hits to the shape. IsShowRadius and
            // CornerRadius changes apply only on the next resize.
            GraphicsPath path = new GraphicsPath();
            Rectangle rect = new Rectangle(-1, -1, this.Width, this.Height);
            if (isShowRadius)
            {
                Rectangle arcRect = new Rectangle(-1, -1, cornerRadius, cornerRadius);
                path.AddArc(arcRect, 180, 90);

                arcRect.X = this.Width - cornerRadius - 2;
                path.AddArc(arcRect, 270, 90);

                arcRect.Y = this.Height - cornerRadius - 2;
                path.AddArc(arcRect, 0, 90);

                arcRect.X = -1;
                path.AddArc(arcRect, 90, 90);
                path.CloseFigure();
            }
            else
            {
                path.AddRectangle(rect);
            }
            Region = new Region(path);
            return path;
        }

        #region Events handlers

        /// <summary>
        /// When checking is allowed, a click toggles isChecked and syncs the highlight. BtnClick is
        /// raised in either case, with this control as sender.
        /// </summary>
        private void ctl_Click(object sender, EventArgs e)
        {
            if (isAllowChecked)
            {
                isChecked = !isChecked;
                IsMouseEnter = isChecked;
            }
            if (BtnClick != null)
            {
                BtnClick(sender, e);
            }
        }

        /// <summary>
        /// A checked button keeps its highlight after the pointer leaves.
        /// </summary>
        private void ctl_MouseLeave(object sender, EventArgs e)
        {
            if (!isChecked)
            {
                IsMouseEnter = false;
            }
        }

        private void ctl_MouseEnter(object sender, EventArgs e)
        {
            IsMouseEnter = true;
        }

        private void BtnEx_Resize(object sender, EventArgs e)
        {
            regionPath = ResetRegion();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the container created in InitializeComponent before the base control is
            // released.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

    }
}
