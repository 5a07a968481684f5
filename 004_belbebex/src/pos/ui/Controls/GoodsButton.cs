/*
 * Draws a product tile for a point-of-sale screen as a custom WinForms control: a rounded frame,
 * the product name, an optional picture, a badge, a remaining-count row, the price with its unit,
 * and an optional plan caption. All drawing happens in OnPaint. The public properties set private
 * fields that OnPaint reads on each repaint. Which layout is drawn depends on IsPictureMode, which
 * palette is used depends on Theme, and IsCheck, MouseFore and IsforbiddenBackgroundImage change
 * the colors. The mouse enter and leave handlers set MouseFore and invalidate the control, so
 * hover styling appears on the next paint.
 */
using log4net;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace belbebex.pos.ui.Controls
{
    public class GoodsButton : Control
    {
        /// <summary>
        /// Used only by the catch block in OnPaint, which logs any exception thrown while drawing.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(GoodsButton));

        /// <summary>
        /// Backs GoodImg. When it is null, OnPaint draws two default bitmaps from the resources
        /// instead. When it is set, OnPaint casts it to Bitmap for both picture layouts.
        /// </summary>
        private Image mimgBackgroundImage;
        /// <summary>
        /// In layout 3 this gates the large picture and the badge. In layout 1 it gates the left
        /// picture and the badge. Layouts 0 and 2 ignore it.
        /// </summary>
        private bool isAllowDrawImg = true;
        private bool isCheck, isPlan;
        public bool IsAllowDrawImg
        {
            get { return isAllowDrawImg; }
            set { isAllowDrawImg = value; }
        }

        /// <summary>
        /// Unlike most setters here, this one calls Refresh, so the control repaints at once with
        /// the checked colors. Changing the checked state does not need a separate invalidate.
        /// </summary>
        public bool IsCheck
        {
            get { return isCheck; }
            set
            {
                isCheck = value;
                Refresh();
            }
        }

        private int gooods_id;

        /// <summary>
        /// Only stored. OnPaint never reads it.
        /// </summary>
        public int Gooods_id
        {
            get { return gooods_id; }
            set { gooods_id = value; }
        }

        /// <summary>
        /// Only read in OnPaint, where it decides whether PlanName is drawn. The setter does not
        /// repaint, so callers must invalidate after changing it.
        /// </summary>
        public bool IsPlan
        {
            get { return isPlan; }
            set { isPlan = value; }
        }
        private string planName = "";
        public string PlanName
        {
            get { return planName; }
            set { planName = value; }
        }
        /// <summary>
        /// Setting the picture repaints immediately through Refresh. Assigning null switches back
        /// to the default resource images on that repaint.
        /// </summary>
        public Image GoodImg
        {
            get { return mimgBackgroundImage; }
            set
            {
                mimgBackgroundImage = value;
                Refresh();
            }
        }
        private int goodsProperty;
        /// <summary>
        /// Values 1 to 7 each select one badge bitmap from the resources. Any other value,
        /// including the default 0, draws no badge. Where the badge goes depends on the layout and,
        /// in layouts 0 and 1, on the name length.
        /// </summary>
        public int GoodsProperty
        {
            get { return goodsProperty; }
            set { goodsProperty = value; }
        }

        /// <summary>
        /// The remaining-count row is drawn only when this is above zero and
        /// IsforbiddenBackgroundImage is false. The default -1 and any value of 0 hide it.
        /// </summary>
        private int goodNumber = -1;
        public int GoodNumber
        {
            get { return goodNumber; }
            set { goodNumber = value; }

        }

        private string goodStandardPrice = "0.00";
        /// <summary>
        /// Only stored. OnPaint never draws it.
        /// </summary>
        public string GoodStandardPrice
        {
            get { return goodStandardPrice; }
            set { goodStandardPrice = value; }

        }

        private string goodPrice = "0.00";
        /// <summary>
        /// The price is drawn as given, with no formatting. Its character count sets how far left
        /// of the right edge it starts, so a longer string moves further left.
        /// </summary>
        public string Goodprice
        {
            get { return goodPrice; }
            set { goodPrice = value; }
        }
        /// <summary>
        /// 是否是禁用切图
        /// </summary>
        private bool isforbiddenBackgroundImage;
        /// <summary>
        /// When true, the name and price are drawn in the gray FixedcolorGoodName, the count row is
        /// hidden, and in the non-hover state the outline uses figureColor3. The setter does not
        /// repaint.
        /// </summary>
        public bool IsforbiddenBackgroundImage
        {
            get { return isforbiddenBackgroundImage; }
            set { isforbiddenBackgroundImage = value; }
        }

        private int isPictureMode;
        /// <summary>
        /// Selects the layout: 0 is name and badge with no picture, 1 is a picture on the left with
        /// the name to its right, 2 is the name alone in a larger font, 3 is a large picture over
        /// the name. Other values draw only the frame, price and plan caption.
        /// </summary>
        public int IsPictureMode
        {
            get { return isPictureMode; }
            set { isPictureMode = value; }
        }

        private string goodUnit = "斤";
        /// <summary>
        /// OnPaint cuts this to its first two characters and writes the shortened value back. After
        /// the first paint the property returns at most two characters.
        /// </summary>
        public string GoodUnit
        {
            get { return goodUnit; }
            set { goodUnit = value; }
        }
        private string GoodsName = string.Empty;
        /// <summary>
        /// The name lives only in the GoodsName field and base.Text is never set. Setting Text does
        /// not raise TextChanged or repaint. Some layouts also write a shortened name back into
        /// this field while painting, so Text can later return the truncated form.
        /// </summary>
        public override string Text
        {
            get { return GoodsName; }
            set { GoodsName = value; }
        }
        private int theme;
        /// <summary>
        /// Theme 1 selects one palette, and any other value selects the other. The setter does not
        /// repaint.
        /// </summary>
        public int Theme
        {
            get { return theme; }
            set { theme = value; }
        }
        private bool mouseFore;
        /// <summary>
        /// Set by the mouse enter and leave handlers. While true, OnPaint uses the hover outline
        /// and fill.
        /// </summary>
        public bool MouseFore
        {
            get { return mouseFore; }
            set { mouseFore = value; }
        }
        /// <summary>
        /// Registers the hover handlers. All other state comes from the field defaults until
        /// properties are set.
        /// </summary>
        public GoodsButton()
        {

            CheckForIllegalCrossThreadCalls = true;
            // The transparent-color style must be enabled before the fully transparent BackColor
            // is assigned, because WinForms rejects a transparent BackColor on controls without
            // this style.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.FromArgb(0, 0, 0, 0);

            // The handler is attached to MouseEnter despite its name, so hover styling starts as
            // soon as the pointer enters the control.
            MouseEnter += new EventHandler(GoodsButton_MouseHover);
            MouseLeave += new EventHandler(GoodsButton_MouseLeave);
        }
        /// <summary>
        /// Works out every position as a fraction of the current Width and Height, chooses colors
        /// from Theme, IsCheck and hover state, and builds a rounded frame. It then draws one of
        /// four layouts, the price and unit on the right, and the plan caption. Everything after
        /// the image choice runs inside a try, so a drawing failure is logged and base.OnPaint
        /// still runs.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            int width = Width;
            int height = Height;
            //img1属性，比例界面
            float img1Left = width * 0.02f;
            float img1Top = height * 0.05f;
            float img1Width = width * 0.4f;
            float img1Height = height * 0.9f;
            Bitmap img1 = null;
            //img2属性,全图界面
            float img2attributeLeft = width * 0.08f;
            float img2attributeTop = height * 0.08f;
            float img2NameLeft = width * 0.045f;
            float img2NameTop = height * 0.7f;
            //img3属性，大图模式
            float img3Left = width * 0.023f;
            float img3Top = height * 0.025f;
            float img3Width = width * 0.95f;
            float img3Height = height * 0.65f;
            Bitmap img3;
            //图规格参数
            float specificationTop = height * 0.89f - 1.33f * 9 - 5;
            //固定图参数
            float fixedLeft = height * 0.05f;
            // fixedLeft is computed from height, not width, and serves as both the x and y inset
            // of the name in layouts 0 and 2. For a 100-pixel-tall tile it is 5.
            float nameImg1FontSzie = 11.25f;
            float nameImg2FontSzie = 15.25f;
            float nameImg3FontSzie = 14.25f;
            Color FixedcolorGoodName;
            //计划任务属性
            float planAttributeLeft = width * 0.049f;
            float planImg1Left = width * 0.42f;
            float planNameLeft = width * 0.319f;
            float planNameTop = height * 0.438f;
            float img1MarkFontSzie = 11.25f;
            float img3MarkFontSzie = 9f;
            float img1NumberFontSzie = 10.5f;
            float numberImg3Left = width * 0.319f;
            // Same formula as specificationTop. For height 100 it gives 89 - 11.97 - 5 = 72.03,
            // the baseline of the count row in layouts 0 and 1.
            float numberTop = height * 0.89f - 1.33f * 9 - 5;
            //图外边框
            Color figureoutColor;
            Color figurefillColor;
            Color figureColor;
            //图属性
            Color goodsNameColor;
            Color figureColor1;
            Color goodscolor;
            Color unitColor;
            Color figureColor2;
            float padding;
            Color figureColor3;
            //图属性;
            FixedcolorGoodName = Color.FromArgb(136, 136, 136);

            //价格字体大小
            float img2NameFontSzie = 14.25f;
            // Places the price row above 89% of the height. For height 100 it is 89 - 18.95 - 5 ≈
            // 65.05. Layout 3 later adds 12 to this value.
            float img2NameTop2 = height * 0.89f - 1.33f * 14.25f - 5;//价格字体font大小，用于计算垂直位置
            Color cw;
            // Only here do the two image variables differ. With no GoodImg, layout 3 draws img1
            // and layout 1 draws img3, each from its own default resource. With a GoodImg, both
            // refer to the same picture.
            if (mimgBackgroundImage == null)
            {
                img1 = Properties.Resources.新版商品全图默认图;
                img3 = Properties.Resources.新版商品默认图;
            }
            else
            {
                img1 = (Bitmap)mimgBackgroundImage;
                img3 = (Bitmap)mimgBackgroundImage;
            }
            // These are starting values. Both theme branches below assign every one of them again.
            figureoutColor = Color.FromArgb(100, 0, 0, 0);
            figurefillColor = Color.FromArgb(56, 206, 203);
            figureColor = Color.FromArgb(100, 0, 63, 62);
            padding = 5;
            figureColor3 = Color.FromArgb(50, 0, 0, 0);
            figureColor2 = Color.FromArgb(100, 0, 0, 0);
            // Theme 1 uses a corner radius of 8 instead of 5. When checked, its outline and fill
            // switch to the blue fill color and every text color turns white.
            if (theme == 1)
            {
                cw = Color.FromArgb(255, 153, 0);
                goodsNameColor = Color.FromArgb(51, 51, 51);
                figureColor1 = Color.FromArgb(255, 102, 2);
                goodscolor = Color.FromArgb(136, 136, 136);
                FixedcolorGoodName = Color.FromArgb(153, 153, 153);
                unitColor = Color.FromArgb(136, 136, 136);

                figureoutColor = Color.FromArgb(255, 255, 255);
                figureColor2 = Color.FromArgb(255, 255, 255);
                figurefillColor = Color.FromArgb(115, 163, 248);
                figureColor = Color.FromArgb(115, 163, 248);
                figureColor3 = Color.FromArgb(239, 242, 247);
                padding = 8;
                if (isCheck)
                {
                    figureoutColor = Color.FromArgb(115, 163, 248);
                    figureColor2 = Color.FromArgb(115, 163, 248);
                    goodsNameColor = Color.White;
                    cw = Color.White;
                    figureColor1 = Color.White;
                    unitColor = Color.White;
                }
            }
            else
            {
                cw = Color.White;
                unitColor = Color.FromArgb(136, 136, 136);
                goodsNameColor = Color.FromArgb(243, 243, 243);
                figureColor1 = Color.FromArgb(227, 73, 73);
                goodscolor = Color.FromArgb(119, 119, 119);
                FixedcolorGoodName = Color.FromArgb(136, 136, 136);
                figureoutColor = Color.FromArgb(100, 0, 0, 0);
                figureColor2 = Color.FromArgb(100, 0, 0, 0);
                figurefillColor = Color.FromArgb(56, 206, 203);
                figureColor = Color.FromArgb(100, 0, 63, 62);
                figureColor3 = Color.FromArgb(50, 0, 0, 0);
                padding = 5;
                // In the other theme, checking changes only the outline and fill. The text colors
                // stay as they are.
                if (isCheck)
                {
                    figureoutColor = Color.FromArgb(56, 206, 203);
                    figureColor2 = Color.FromArgb(100, 0, 63, 62);
                }
            }
            Rectangle rect = new Rectangle(ClientRectangle.Location, ClientRectangle.Size);
            // Shrinking by one pixel on each side keeps the 1-pixel outline inside the client
            // area. For a 120×80 control the path spans x 1–119 and y 1–79.
            rect.Inflate(-1, -1);
            using (Graphics g = e.Graphics)
            {
                try
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    System.Drawing.Drawing2D.GraphicsPath p = new GraphicsPath();
                    p.StartFigure();
                    // The path goes clockwise: four quarter arcs of diameter 2*padding at the
                    // corners, starting at 180°, 270°, 0° and 90°, joined by straight edges. With
                    // padding 5, each corner arc sits in a 10×10 box.
                    p.AddArc(new Rectangle(new Point(rect.X, rect.Y), new Size(2 * (int)padding, 2 * (int)padding)), 180, 90);
                    p.AddLine(new Point(rect.X + (int)padding, rect.Y), new Point(rect.Right - (int)padding, rect.Y));
                    p.AddArc(new Rectangle(new Point(rect.Right - 2 * (int)padding, rect.Y), new Size(2 * (int)padding, 2 * (int)padding)), 270, 90);
                    p.AddLine(new Point(rect.Right, rect.Y + (int)padding), new Point(rect.Right, rect.Bottom - (int)padding));
                    p.AddArc(new Rectangle(new Point(rect.Right - 2 * (int)padding, rect.Bottom - 2 * (int)padding), new Size(2 * (int)padding, 2 * (int)padding)), 0, 90);
                    p.AddLine(new Point(rect.Right - (int)padding, rect.Bottom), new Point(rect.X + (int)padding, rect.Bottom));
                    p.AddArc(new Rectangle(new Point(rect.X, rect.Bottom - 2 * (int)padding), new Size(2 * (int)padding, 2 * (int)padding)), 90, 90);
                    p.AddLine(new Point(rect.X, rect.Bottom - (int)padding), new Point(rect.X, rect.Y + (int)padding));
                    p.CloseFigure();
                    // Only the non-hover state honors the forbidden flag, replacing the outline
                    // color with figureColor3.
                    if (!MouseFore)//非鼠标悬停事件
                    {
                        if (isforbiddenBackgroundImage)
                        {
                            figureoutColor = figureColor3;
                        }
                        g.DrawPath(new Pen(figureoutColor, 1f), p); //外框
                        g.FillPath(new SolidBrush(figureColor2), p);//填充

                    }
                    else
                    {
                        // On hover, theme 1 also forces all text colors to white, overriding the
                        // checked or unchecked colors chosen above.
                        g.DrawPath(new Pen(figurefillColor, 1f), p);
                        g.FillPath(new SolidBrush(figureColor), p);
                        if (theme == 1)
                        {
                            goodsNameColor = Color.White;
                            cw = Color.White;
                            figureColor1 = Color.White;
                            unitColor = Color.White;
                        }
                    }
                    if (isPictureMode == 2)
                    {
                        if (GoodsName.Length <= 5)
                        {
                            if (isforbiddenBackgroundImage)
                            {
                                g.DrawString(GoodsName, new Font("微软雅黑", nameImg2FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(fixedLeft, fixedLeft));
                            }
                            else
                            {
                                g.DrawString(GoodsName, new Font("微软雅黑", nameImg2FontSzie), new SolidBrush(goodsNameColor), new PointF(fixedLeft, fixedLeft));
                            }
                        }
                        else if (GoodsName.Length <= 10)
                        {
                            if (isforbiddenBackgroundImage)
                            {
                                g.DrawString(GoodsName.Substring(0, 5), new Font("微软雅黑", nameImg2FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(fixedLeft, fixedLeft));
                                g.DrawString(GoodsName.Substring(5, GoodsName.Length - 5), new Font("微软雅黑", nameImg2FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(fixedLeft, fixedLeft + 19));
                            }
                            else
                            {
                                g.DrawString(GoodsName.Substring(0, 5), new Font("微软雅黑", nameImg2FontSzie), new SolidBrush(goodsNameColor), new PointF(fixedLeft, fixedLeft));
                                g.DrawString(GoodsName.Substring(5, GoodsName.Length - 5), new Font("微软雅黑", nameImg2FontSzie), new SolidBrush(goodsNameColor), new PointF(fixedLeft, fixedLeft + 19));
                            }

                        }
                        else
                        {
                            if (isforbiddenBackgroundImage)
                            {
                                g.DrawString(GoodsName.Substring(0, 5), new Font("微软雅黑", nameImg2FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(fixedLeft, fixedLeft));
                                g.DrawString(GoodsName.Substring(5, 5) + "*", new Font("微软雅黑", nameImg2FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(fixedLeft, fixedLeft + 19));
                            }
                            else
                            {
                                g.DrawString(GoodsName.Substring(0, 5), new Font("微软雅黑", nameImg2FontSzie), new SolidBrush(goodsNameColor), new PointF(fixedLeft, fixedLeft));
                                g.DrawString(GoodsName.Substring(5, 5) + "*", new Font("微软雅黑", nameImg2FontSzie), new SolidBrush(goodsNameColor), new PointF(fixedLeft, fixedLeft + 19));

                            }
                            // Writes the shortened name back into the field. A 14-character name
                            // becomes 11 characters, the first 10 plus an asterisk. Later paints
                            // then take this same branch and produce the same value again.
                            GoodsName = GoodsName.Substring(0, 10) + "*";
                        }
                    }
                    else if (isPictureMode == 3)
                    {
                        // Layout 3 puts the picture across 95% of the width and 65% of the height
                        // near the top, with the badge laid over the picture at 8% of each
                        // dimension.
                        if (isAllowDrawImg)
                        {
                            // The whole source image is scaled into the destination rectangle, so
                            // its aspect ratio is not kept.
                            g.DrawImage(img1, new RectangleF(img3Left, img3Top, img3Width, img3Height), new RectangleF(0, 0, img1.Width, img1.Height), GraphicsUnit.Pixel);
                            //商品属性图片
                            if (goodsProperty == 1)
                            {
                                // For each badge, the destination is the bitmap's own size at its
                                // pixel scale. The source rectangle starts one pixel to the left
                                // of the bitmap and is one pixel wider.
                                g.DrawImage(Properties.Resources.新版商品属性新品, new RectangleF(img2attributeLeft, img2attributeTop, Properties.Resources.新版商品属性新品.Width, Properties.Resources.新版商品属性新品.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品属性新品.Width + 1.0F, Properties.Resources.新版商品属性新品.Height), GraphicsUnit.Pixel);

                            }
                            else if (goodsProperty == 2)
                            {
                                g.DrawImage(Properties.Resources.新版商品属性热销, new RectangleF(img2attributeLeft, img2attributeTop, Properties.Resources.新版商品属性热销.Width, Properties.Resources.新版商品属性热销.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品属性热销.Width + 1.0F, Properties.Resources.新版商品属性热销.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 3)
                            {
                                g.DrawImage(Properties.Resources.新版商品促销买赠, new RectangleF(img2attributeLeft, img2attributeTop, Properties.Resources.新版商品促销买赠.Width, Properties.Resources.新版商品促销买赠.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销买赠.Width + 1.0F, Properties.Resources.新版商品促销买赠.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 4)
                            {
                                g.DrawImage(Properties.Resources.新版商品促销满减, new RectangleF(img2attributeLeft, img2attributeTop, Properties.Resources.新版商品促销满减.Width, Properties.Resources.新版商品促销满减.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销满减.Width + 1.0F, Properties.Resources.新版商品促销满减.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 5)
                            {
                                g.DrawImage(Properties.Resources.新版商品促销促销价, new RectangleF(img2attributeLeft, img2attributeTop, Properties.Resources.新版商品促销促销价.Width, Properties.Resources.新版商品促销促销价.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销促销价.Width + 1.0F, Properties.Resources.新版商品促销促销价.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 6)
                            {
                                g.DrawImage(Properties.Resources.新版商品促销会员价, new RectangleF(img2attributeLeft, img2attributeTop, Properties.Resources.新版商品促销会员价.Width, Properties.Resources.新版商品促销会员价.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销会员价.Width + 1.0F, Properties.Resources.新版商品促销会员价.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 7)
                            {
                                g.DrawImage(Properties.Resources.新版商品促销折扣价, new RectangleF(img2attributeLeft, img2attributeTop, Properties.Resources.新版商品促销折扣价.Width, Properties.Resources.新版商品促销折扣价.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销折扣价.Width + 1.0F, Properties.Resources.新版商品促销折扣价.Height), GraphicsUnit.Pixel);
                            }

                        }
                        // Moves the price 12 pixels lower in this layout only, below the name row
                        // at 70% of the height.
                        img2NameTop2 = img2NameTop2 + 12;

                        //剩余数量显示
                        if (goodNumber > 0 && !isforbiddenBackgroundImage)
                        {
                            // The count row has three pieces. The count sits 2.66*9 = 23.94 pixels
                            // right of the first label, and the second label sits 3.99*9 = 35.91
                            // pixels right of it, so the gap between them is fixed whatever the
                            // number of digits.
                            g.DrawString("仅剩", new Font("微软雅黑", img3MarkFontSzie), new SolidBrush(goodscolor), new PointF(img2NameLeft, specificationTop + 12));
                            g.DrawString(goodNumber.ToString(), new Font("微软雅黑", img1NumberFontSzie), new SolidBrush(figureColor1), new PointF(img2NameLeft + 2.66f * img3MarkFontSzie, specificationTop + 10));
                            g.DrawString("份", new Font("微软雅黑", img3MarkFontSzie), new SolidBrush(goodscolor), new PointF(img2NameLeft + 3.99f * img3MarkFontSzie, specificationTop + 12));
                        }
                        // 计算字符串要显示的长度，分一行显示和两行显示
                        if (GoodsName.Length <= 9)
                        {
                            // Names up to nine characters are drawn on one line. Longer names show
                            // their first nine plus an asterisk. Unlike the other layouts, this
                            // one does not write the name back.
                            if (isforbiddenBackgroundImage)
                            {
                                g.DrawString(GoodsName, new Font("微软雅黑", nameImg3FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(img2NameLeft, img2NameTop));
                            }
                            else
                            {
                                g.DrawString(GoodsName, new Font("微软雅黑", nameImg3FontSzie), new SolidBrush(goodsNameColor), new PointF(img2NameLeft, img2NameTop));
                            }
                        }
                        else
                        {
                            if (isforbiddenBackgroundImage)
                            {
                                g.DrawString(GoodsName.Substring(0, 9) + "*", new Font("微软雅黑", nameImg3FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(img2NameLeft, img2NameTop));

                            }
                            else
                            {
                                g.DrawString(GoodsName.Substring(0, 9) + "*", new Font("微软雅黑", nameImg3FontSzie), new SolidBrush(goodsNameColor), new PointF(img2NameLeft, img2NameTop));

                            }
                        }
                    }
                    else if (isPictureMode == 0)
                    {

                        // Layout 0 draws the name in up to two lines of ten characters, the second
                        // 20 pixels lower. For names of ten characters or fewer, the badge sits at
                        // fixedLeft + 22 under the first line.
                        if (GoodsName.Length <= 10)
                        {
                            //商品属性图片
                            if (goodsProperty == 1)
                            {
                                g.DrawImage(Properties.Resources.新版商品属性新品, new RectangleF(fixedLeft, fixedLeft + 22, Properties.Resources.新版商品属性新品.Width, Properties.Resources.新版商品属性新品.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品属性新品.Width + 1.0F, Properties.Resources.新版商品属性新品.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 2)
                            {
                                g.DrawImage(Properties.Resources.新版商品属性热销, new RectangleF(fixedLeft, fixedLeft + 22, Properties.Resources.新版商品属性热销.Width, Properties.Resources.新版商品属性热销.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品属性热销.Width + 1.0F, Properties.Resources.新版商品属性热销.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 3)
                            {
                                g.DrawImage(Properties.Resources.新版商品促销买赠, new RectangleF(fixedLeft, fixedLeft + 22, Properties.Resources.新版商品促销买赠.Width, Properties.Resources.新版商品促销买赠.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销买赠.Width + 1.0F, Properties.Resources.新版商品促销买赠.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 4)
                            {
                                g.DrawImage(Properties.Resources.新版商品促销满减, new RectangleF(fixedLeft, fixedLeft + 22, Properties.Resources.新版商品促销满减.Width, Properties.Resources.新版商品促销满减.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销满减.Width + 1.0F, Properties.Resources.新版商品促销满减.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 5)
                            {
                                g.DrawImage(Properties.Resources.新版商品促销促销价, new RectangleF(fixedLeft, fixedLeft + 22, Properties.Resources.新版商品促销促销价.Width, Properties.Resources.新版商品促销促销价.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销促销价.Width + 1.0F, Properties.Resources.新版商品促销促销价.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 6)
                            {
                                g.DrawImage(Properties.Resources.新版商品促销会员价, new RectangleF(fixedLeft, fixedLeft + 22, Properties.Resources.新版商品促销会员价.Width, Properties.Resources.新版商品促销会员价.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销会员价.Width + 1.0F, Properties.Resources.新版商品促销会员价.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 7)
                            {
                                g.DrawImage(Properties.Resources.新版商品促销折扣价, new RectangleF(fixedLeft, fixedLeft + 22, Properties.Resources.新版商品促销折扣价.Width, Properties.Resources.新版商品促销折扣价.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销折扣价.Width + 1.0F, Properties.Resources.新版商品促销折扣价.Height), GraphicsUnit.Pixel);
                            }
                            if (isforbiddenBackgroundImage)
                            {
                                g.DrawString(GoodsName, new Font("微软雅黑", nameImg3FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(fixedLeft, fixedLeft));
                            }
                            else
                            {
                                g.DrawString(GoodsName, new Font("微软雅黑", nameImg3FontSzie), new SolidBrush(goodsNameColor), new PointF(fixedLeft, fixedLeft));
                            }
                        }
                        else
                        {

                            // Between 11 and 17 characters, the second line holds the rest. Longer
                            // names show 10 + 7 characters plus two asterisks.
                            if (GoodsName.Length <= 17)
                            {
                                if (isforbiddenBackgroundImage)
                                {
                                    g.DrawString(GoodsName.Substring(0, 10), new Font("微软雅黑", nameImg3FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(fixedLeft, fixedLeft));
                                    g.DrawString(GoodsName.Substring(10, GoodsName.Length - 10), new Font("微软雅黑", nameImg3FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(fixedLeft, fixedLeft + 20));
                                }
                                else
                                {
                                    g.DrawString(GoodsName.Substring(0, 10), new Font("微软雅黑", nameImg3FontSzie), new SolidBrush(goodsNameColor), new PointF(fixedLeft, fixedLeft));
                                    g.DrawString(GoodsName.Substring(10, GoodsName.Length - 10), new Font("微软雅黑", nameImg3FontSzie), new SolidBrush(goodsNameColor), new PointF(fixedLeft, fixedLeft + 20));
                                }
                            }
                            else
                            {
                                if (isforbiddenBackgroundImage)
                                {
                                    g.DrawString(GoodsName.Substring(0, 10), new Font("微软雅黑", nameImg3FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(fixedLeft, fixedLeft));
                                    g.DrawString(GoodsName.Substring(10, 7) + "**", new Font("微软雅黑", nameImg3FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(fixedLeft, fixedLeft + 20));
                                }
                                else
                                {
                                    g.DrawString(GoodsName.Substring(0, 10), new Font("微软雅黑", nameImg3FontSzie), new SolidBrush(goodsNameColor), new PointF(fixedLeft, fixedLeft));
                                    g.DrawString(GoodsName.Substring(10, 7) + "**", new Font("微软雅黑", nameImg3FontSzie), new SolidBrush(goodsNameColor), new PointF(fixedLeft, fixedLeft + 20));
                                }
                                // Stores the first 18 characters plus two asterisks, 20 in total.
                                // This is the length used by the badge offset below, and later
                                // paints keep it stable.
                                GoodsName = GoodsName.Substring(0, 18) + "**";
                            }
                            //商品属性图片
                            if (goodsProperty == 1)
                            {
                                // The badge x grows with the length beyond ten. A 15-character
                                // name gives fixedLeft + 20 + 1.33*5*9 = fixedLeft + 79.85. A
                                // stored 20-character name gives fixedLeft + 139.7.
                                g.DrawImage(Properties.Resources.新版商品属性新品, new RectangleF(fixedLeft + 20 + 1.33F * (GoodsName.Length - 10) * img3MarkFontSzie, fixedLeft + 22, Properties.Resources.新版商品属性新品.Width, Properties.Resources.新版商品属性新品.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品属性新品.Width + 1.0F, Properties.Resources.新版商品属性新品.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 2)
                            {
                                g.DrawImage(Properties.Resources.新版商品属性热销, new RectangleF(fixedLeft + 20 + 1.33F * (GoodsName.Length - 10) * img3MarkFontSzie, fixedLeft + 22, Properties.Resources.新版商品属性热销.Width, Properties.Resources.新版商品属性热销.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品属性热销.Width + 1.0F, Properties.Resources.新版商品属性热销.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 3)
                            {
                                g.DrawImage(Properties.Resources.新版商品促销买赠, new RectangleF(fixedLeft + 20 + 1.33F * (GoodsName.Length - 10) * img3MarkFontSzie, fixedLeft + 22, Properties.Resources.新版商品促销买赠.Width, Properties.Resources.新版商品促销买赠.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销买赠.Width + 1.0F, Properties.Resources.新版商品促销买赠.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 4)
                            {
                                g.DrawImage(Properties.Resources.新版商品促销满减, new RectangleF(fixedLeft + 20 + 1.33F * (GoodsName.Length - 10) * img3MarkFontSzie, fixedLeft + 22, Properties.Resources.新版商品促销满减.Width, Properties.Resources.新版商品促销满减.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销满减.Width + 1.0F, Properties.Resources.新版商品促销满减.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 5)
                            {
                                g.DrawImage(Properties.Resources.新版商品促销促销价, new RectangleF(fixedLeft + 20 + 1.33F * (GoodsName.Length - 10) * img3MarkFontSzie, fixedLeft + 22, Properties.Resources.新版商品促销促销价.Width, Properties.Resources.新版商品促销促销价.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销促销价.Width + 1.0F, Properties.Resources.新版商品促销促销价.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 6)
                            {
                                g.DrawImage(Properties.Resources.新版商品促销会员价, new RectangleF(fixedLeft + 20 + 1.33F * (GoodsName.Length - 10) * img3MarkFontSzie, fixedLeft + 22, Properties.Resources.新版商品促销会员价.Width, Properties.Resources.新版商品促销会员价.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销会员价.Width + 1.0F, Properties.Resources.新版商品促销会员价.Height), GraphicsUnit.Pixel);
                            }
                            else if (goodsProperty == 7)
                            {
                                g.DrawImage(Properties.Resources.新版商品促销折扣价, new RectangleF(fixedLeft + 20 + 1.33F * (GoodsName.Length - 10) * img3MarkFontSzie, fixedLeft + 22, Properties.Resources.新版商品促销折扣价.Width, Properties.Resources.新版商品促销折扣价.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销折扣价.Width + 1.0F, Properties.Resources.新版商品促销折扣价.Height), GraphicsUnit.Pixel);
                            }
                        }
                        // In layout 0, the count row sits at numberTop on the left inset, with the
                        // count nudged 2 pixels right and 2 pixels up relative to the labels.
                        if (goodNumber > 0 && !isforbiddenBackgroundImage)
                        {
                            g.DrawString("仅剩", new Font("微软雅黑", img3MarkFontSzie), new SolidBrush(goodscolor), new PointF(fixedLeft, numberTop));
                            g.DrawString(goodNumber.ToString(), new Font("微软雅黑", img1NumberFontSzie), new SolidBrush(figureColor1), new PointF(fixedLeft + 2 + 2.66f * img3MarkFontSzie, numberTop - 2));
                            g.DrawString("份", new Font("微软雅黑", img3MarkFontSzie), new SolidBrush(goodscolor), new PointF(fixedLeft + 3.99f * img3MarkFontSzie, numberTop));
                        }
                    }
                    else if (isPictureMode == 1)
                    {
                        // Layout 1 scales the picture into the left 40% of the width and 90% of
                        // the height. The name and badge start at 42% of the width.
                        if (isAllowDrawImg)
                        {
                            g.DrawImage(img3, new RectangleF(img1Left, img1Top, img1Width, img1Height), new RectangleF(0, 0, img3.Width, img3.Height), GraphicsUnit.Pixel);
                        }

                        // Up to seven characters fit on one line, with the badge 20 pixels below
                        // the name's top. Up to 12 characters go on two lines, the second 17
                        // pixels lower.
                        if (GoodsName.Length <= 7)
                        {
                            if (isAllowDrawImg)
                            {
                                //商品属性图片
                                if (goodsProperty == 1)
                                {
                                    g.DrawImage(Properties.Resources.新版商品属性新品, new RectangleF(planImg1Left, fixedLeft + 20, Properties.Resources.新版商品属性新品.Width, Properties.Resources.新版商品属性新品.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品属性新品.Width + 1.0F, Properties.Resources.新版商品属性新品.Height), GraphicsUnit.Pixel);
                                }
                                else if (goodsProperty == 2)
                                {
                                    g.DrawImage(Properties.Resources.新版商品属性热销, new RectangleF(planImg1Left, fixedLeft + 20, Properties.Resources.新版商品属性热销.Width, Properties.Resources.新版商品属性热销.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品属性热销.Width + 1.0F, Properties.Resources.新版商品属性热销.Height), GraphicsUnit.Pixel);
                                }
                                else if (goodsProperty == 3)
                                {
                                    g.DrawImage(Properties.Resources.新版商品促销买赠, new RectangleF(planImg1Left, fixedLeft + 20, Properties.Resources.新版商品促销买赠.Width, Properties.Resources.新版商品促销买赠.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销买赠.Width + 1.0F, Properties.Resources.新版商品促销买赠.Height), GraphicsUnit.Pixel);
                                }
                                else if (goodsProperty == 4)
                                {
                                    g.DrawImage(Properties.Resources.新版商品促销满减, new RectangleF(planImg1Left, fixedLeft + 20, Properties.Resources.新版商品促销满减.Width, Properties.Resources.新版商品促销满减.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销满减.Width + 1.0F, Properties.Resources.新版商品促销满减.Height), GraphicsUnit.Pixel);
                                }
                                else if (goodsProperty == 5)
                                {
                                    g.DrawImage(Properties.Resources.新版商品促销促销价, new RectangleF(planImg1Left, fixedLeft + 20, Properties.Resources.新版商品促销促销价.Width, Properties.Resources.新版商品促销促销价.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销促销价.Width + 1.0F, Properties.Resources.新版商品促销促销价.Height), GraphicsUnit.Pixel);
                                }
                                else if (goodsProperty == 6)
                                {
                                    g.DrawImage(Properties.Resources.新版商品促销会员价, new RectangleF(planImg1Left, fixedLeft + 20, Properties.Resources.新版商品促销会员价.Width, Properties.Resources.新版商品促销会员价.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销会员价.Width + 1.0F, Properties.Resources.新版商品促销会员价.Height), GraphicsUnit.Pixel);
                                }
                                else if (goodsProperty == 7)
                                {
                                    g.DrawImage(Properties.Resources.新版商品促销折扣价, new RectangleF(planImg1Left, fixedLeft + 20, Properties.Resources.新版商品促销折扣价.Width, Properties.Resources.新版商品促销折扣价.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销折扣价.Width + 1.0F, Properties.Resources.新版商品促销折扣价.Height), GraphicsUnit.Pixel);
                                }
                            }
                            if (isforbiddenBackgroundImage)
                            {
                                g.DrawString(GoodsName, new Font("微软雅黑", nameImg1FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(planImg1Left, fixedLeft));
                            }
                            else
                            {
                                g.DrawString(GoodsName, new Font("微软雅黑", nameImg1FontSzie), new SolidBrush(goodsNameColor), new PointF(planImg1Left, fixedLeft));

                            }

                        }
                        else
                        {
                            if (GoodsName.Length <= 12)
                            {

                                if (isforbiddenBackgroundImage)
                                {
                                    g.DrawString(GoodsName.Substring(0, 7), new Font("微软雅黑", nameImg1FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(planImg1Left, fixedLeft));
                                    g.DrawString(GoodsName.Substring(7, GoodsName.Length - 7), new Font("微软雅黑", nameImg1FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(planImg1Left, fixedLeft + 17));
                                }
                                else
                                {
                                    g.DrawString(GoodsName.Substring(0, 7), new Font("微软雅黑", nameImg1FontSzie), new SolidBrush(goodsNameColor), new PointF(planImg1Left, fixedLeft));
                                    g.DrawString(GoodsName.Substring(7, GoodsName.Length - 7), new Font("微软雅黑", nameImg1FontSzie), new SolidBrush(goodsNameColor), new PointF(planImg1Left, fixedLeft + 17));
                                }

                            }
                            else
                            {

                                if (isforbiddenBackgroundImage)
                                {
                                    g.DrawString(GoodsName.Substring(0, 7), new Font("微软雅黑", nameImg1FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(planImg1Left, fixedLeft));
                                    // The second line shows only characters 7 to 9 plus two
                                    // asterisks, so ten characters of the name are visible.
                                    g.DrawString(GoodsName.Substring(7, 3) + "**", new Font("微软雅黑", nameImg1FontSzie), new SolidBrush(FixedcolorGoodName), new PointF(planImg1Left, fixedLeft + 17));
                                }
                                else
                                {
                                    g.DrawString(GoodsName.Substring(0, 7), new Font("微软雅黑", nameImg1FontSzie), new SolidBrush(goodsNameColor), new PointF(planImg1Left, fixedLeft));
                                    g.DrawString(GoodsName.Substring(7, 3) + "**", new Font("微软雅黑", nameImg1FontSzie), new SolidBrush(goodsNameColor), new PointF(planImg1Left, fixedLeft + 17));
                                }
                                // Keeps 12 characters plus two asterisks, 14 in total, even though
                                // only ten were drawn. The badge offset then uses 14 - 7 = 7:
                                // 1.33*7*9 = 83.79 pixels right of the name start.
                                GoodsName = GoodsName.Substring(0, 12) + "**";
                            }
                            if (isAllowDrawImg)
                            {
                                //商品属性图片
                                if (goodsProperty == 1)
                                {
                                    // For 8 to 12 characters the offset grows with the length
                                    // beyond seven. A 10-character name puts the badge 1.33*3*9 =
                                    // 35.91 pixels right of 42% of the width.
                                    g.DrawImage(Properties.Resources.新版商品属性新品, new RectangleF(planImg1Left + 1.33F * (GoodsName.Length - 7) * img3MarkFontSzie, fixedLeft + 20, Properties.Resources.新版商品属性新品.Width, Properties.Resources.新版商品属性新品.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品属性新品.Width + 1.0F, Properties.Resources.新版商品属性新品.Height), GraphicsUnit.Pixel);

                                }
                                else if (goodsProperty == 2)
                                {
                                    g.DrawImage(Properties.Resources.新版商品属性热销, new RectangleF(planImg1Left + 1.33F * (GoodsName.Length - 7) * img3MarkFontSzie, fixedLeft + 20, Properties.Resources.新版商品属性热销.Width, Properties.Resources.新版商品属性热销.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品属性热销.Width + 1.0F, Properties.Resources.新版商品属性热销.Height), GraphicsUnit.Pixel);
                                }
                                else if (goodsProperty == 3)
                                {
                                    g.DrawImage(Properties.Resources.新版商品促销买赠, new RectangleF(planImg1Left + 1.33F * (GoodsName.Length - 7) * img3MarkFontSzie, fixedLeft + 20, Properties.Resources.新版商品促销买赠.Width, Properties.Resources.新版商品促销买赠.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销买赠.Width + 1.0F, Properties.Resources.新版商品促销买赠.Height), GraphicsUnit.Pixel);
                                }
                                else if (goodsProperty == 4)
                                {
                                    g.DrawImage(Properties.Resources.新版商品促销满减, new RectangleF(planImg1Left + 1.33F * (GoodsName.Length - 7) * img3MarkFontSzie, fixedLeft + 20, Properties.Resources.新版商品促销满减.Width, Properties.Resources.新版商品促销满减.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销满减.Width + 1.0F, Properties.Resources.新版商品促销满减.Height), GraphicsUnit.Pixel);
                                }
                                else if (goodsProperty == 5)
                                {
                                    g.DrawImage(Properties.Resources.新版商品促销促销价, new RectangleF(planImg1Left + 1.33F * (GoodsName.Length - 7) * img3MarkFontSzie, fixedLeft + 20, Properties.Resources.新版商品促销促销价.Width, Properties.Resources.新版商品促销促销价.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销促销价.Width + 1.0F, Properties.Resources.新版商品促销促销价.Height), GraphicsUnit.Pixel);
                                }
                                else if (goodsProperty == 6)
                                {
                                    g.DrawImage(Properties.Resources.新版商品促销会员价, new RectangleF(planImg1Left + 1.33F * (GoodsName.Length - 7) * img3MarkFontSzie, fixedLeft + 20, Properties.Resources.新版商品促销会员价.Width, Properties.Resources.新版商品促销会员价.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销会员价.Width + 1.0F, Properties.Resources.新版商品促销会员价.Height), GraphicsUnit.Pixel);
                                }
                                else if (goodsProperty == 7)
                                {
                                    g.DrawImage(Properties.Resources.新版商品促销折扣价, new RectangleF(planImg1Left + 1.33F * (GoodsName.Length - 7) * img3MarkFontSzie, fixedLeft + 20, Properties.Resources.新版商品促销折扣价.Width, Properties.Resources.新版商品促销折扣价.Height), new RectangleF(-1.0F, 0, Properties.Resources.新版商品促销折扣价.Width + 1.0F, Properties.Resources.新版商品促销折扣价.Height), GraphicsUnit.Pixel);
                                }
                            }
                        }
                        // This layout draws only the count and the trailing label, starting from
                        // 31.9% of the width. There is no leading label.
                        if (goodNumber > 0 && !isforbiddenBackgroundImage)
                        {
                            g.DrawString(goodNumber.ToString(), new Font("微软雅黑", img1NumberFontSzie), new SolidBrush(figureColor1), new PointF(numberImg3Left + 2 + 2.66f * img3MarkFontSzie, numberTop - 2));
                            g.DrawString("份", new Font("微软雅黑", img3MarkFontSzie), new SolidBrush(goodscolor), new PointF(numberImg3Left + 3.99f * img3MarkFontSzie, numberTop));
                        }
                    }

                    // 计算需要显示的价格的长度
                    if (isforbiddenBackgroundImage)
                    {
                        // The price starts (3 + length)*1.33*9 pixels from the right edge. For
                        // "12.50" on a 200-pixel tile that is 200 - 95.76 = 104.24. The unit
                        // always starts 35.91 pixels from the right edge, 5 pixels lower than the
                        // price.
                        int gp = goodPrice.Length;
                        g.DrawString(goodPrice, new Font("微软雅黑", img2NameFontSzie), new SolidBrush(FixedcolorGoodName), new PointF(width - (3 + gp) * 1.33f * img3MarkFontSzie, img2NameTop2));
                        // Truncates the unit through the property and writes it back, so GoodUnit
                        // itself changes. A one-character unit is left as is.
                        if (GoodUnit.Length >= 2)
                        {
                            GoodUnit = GoodUnit.Substring(0, 2);
                        }
                        g.DrawString("/" + GoodUnit, new Font("微软雅黑", img3MarkFontSzie), new SolidBrush(FixedcolorGoodName), new PointF(width - 3.99f * img3MarkFontSzie, img2NameTop2 + 5));
                    }
                    else
                    {
                        int gp = goodPrice.Length;
                        g.DrawString(goodPrice, new Font("微软雅黑", img2NameFontSzie), new SolidBrush(cw), new PointF(width - (3 + gp) * 1.33f * img3MarkFontSzie, img2NameTop2));

                        if (GoodUnit.Length >= 2)
                        {
                            GoodUnit = GoodUnit.Substring(0, 2);
                        }
                        g.DrawString("/" + GoodUnit, new Font("微软雅黑", img3MarkFontSzie), new SolidBrush(unitColor), new PointF(width - 3.99f * img3MarkFontSzie, img2NameTop2 + 5));
                    }

                    // The plan caption is drawn last, on top of any layout, always in the same
                    // light gray. In layout 0 it starts at 31.9% of the width, and in every other
                    // layout at 4.9%, at 43.8% of the height.
                    if (isPlan)
                    {
                        if (isPictureMode == 0)
                        {
                            g.DrawString(planName, new Font("微软雅黑", img1MarkFontSzie), new SolidBrush(Color.FromArgb(243, 243, 243)), new PointF(planNameLeft, planNameTop));
                        }
                        else
                        {
                            g.DrawString(planName, new Font("微软雅黑", img1MarkFontSzie), new SolidBrush(Color.FromArgb(243, 243, 243)), new PointF(planAttributeLeft, planNameTop));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the drawing above stops the remaining drawing for this
                    // paint, and what was already drawn stays on screen.
                    _log.Error(ex);
                }
                finally
                {
                    // Runs after the custom drawing even when it failed, so base.OnPaint still
                    // raises the Paint event.
                    base.OnPaint(e);
                }
            }
        }
        /// <summary>
        /// Handles MouseEnter. Invalidate only queues a repaint, so the hover colors appear on the
        /// next paint cycle.
        /// </summary>
        private void GoodsButton_MouseHover(object sender, EventArgs e)
        {
            MouseFore = true;
            this.Invalidate();
        }

        private void GoodsButton_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the flag restores the normal outline and fill on the next paint, including
            // the forbidden outline color when that flag is set.
            MouseFore = false;
            this.Invalidate();

        }

    }
}
