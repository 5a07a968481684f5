/*
 * Draws a card-style control for one barcode scale configuration and turns clicks on it into
 * callbacks. SizeChanged lays out the text rows and the bottom strip as rectangles. OnPaint draws
 * the delete and settings icons, the scale's name, type, IP and goods range, and the "一键下发方案"
 * strip, and records the settings icon's horizontal hit bounds. MouseDown compares the click
 * position with those rectangles and bounds to pick the region. The owner supplies DataSource and
 * assigns the Delete, Edit and DownPlu actions; a click does nothing when its action is null.
 */
using belbebex.pos.ui.Controls;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;
using belbebex.wpos.App.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosConfig.Components
{
    public class CCBarcodeConfig : CCCorner
    {
        private IContainer components;

        private Image img_delete = Resources.barcodescale_delete;
        private Image img_set = Resources.barcodescale_set;

        #region Rect

        /// <summary>
        /// The top band takes 75% of the height and holds the text rows and icons; everything below
        /// rectTop.Bottom is the send strip.
        /// </summary>
        private Rectangle rectTop;
        private Rectangle rectBottom;

        private Rectangle rectName;
        private Rectangle rectType;
        private Rectangle rectIp;
        private Rectangle rectCat;

        private Rectangle rectDel;
        private Rectangle rectDown;
        private Rectangle rectHotKey;

        /// <summary>
        /// Left and right x bounds of the settings-icon hit zone. They are written only in OnPaint
        /// while DataSource is set, so MouseDown tests against the last painted layout and sees 0
        /// before the first such paint.
        /// </summary>
        private float img_set_l;
        private float img_set_r;

        #endregion Rect

        #region Font And Color

        private Font fontBold = new Font("微软雅黑", 12, FontStyle.Bold);
        private Font fontSmall = new Font("微软雅黑", 10, FontStyle.Bold);
        private Font fontRegular = new Font("微软雅黑", 10, FontStyle.Regular);

        private Color foreColorWhite = Color.White;
        private Color foreColorWhiteSmoke = Color.WhiteSmoke;
        private Color foreColorRed = Color.Red;

        private Color foreColorGreen = Color.FromArgb(196, 230, 53);

        public Font FontBold
        {
            get { return fontBold; }
            set { fontBold = value; }
        }

        public Font FontRegular
        {
            get { return fontRegular; }
            set { fontRegular = value; }
        }

        public Color ForeColorWhite
        {
            get { return foreColorWhite; }
            set { foreColorWhite = value; }
        }

        public Color ForeColorWhiteSmoke
        {
            get { return foreColorWhiteSmoke; }
            set { foreColorWhiteSmoke = value; }
        }

        public Color ForeColorRed
        {
            get { return foreColorRed; }
            set { foreColorRed = value; }
        }

        public Color ForeColorGreen
        {
            get { return foreColorGreen; }
            set { foreColorGreen = value; }
        }

        /// <summary>
        /// Each read creates a new SolidBrush from the current colour, so a change made through the
        /// colour properties shows on the next paint.
        /// </summary>
        private Brush brushWhite
        {
            get { return new SolidBrush(foreColorWhite); }
        }

        private Brush brushGreen
        {
            get { return new SolidBrush(foreColorGreen); }
        }

        private Brush brushWhiteSmoke
        {
            get { return new SolidBrush(foreColorWhiteSmoke); }
        }

        private Brush brushRed
        {
            get { return new SolidBrush(ForeColorRed); }
        }

        #endregion Font And Color

        /// <summary>
        /// Inset above the name row; it is subtracted twice from the top band's height before the
        /// rows split the rest 4:2:2:2.
        /// </summary>
        private int paddingTopBottom = 10;
        public Action<string> Delete;
        public Action<object> Edit;

        public BarcodeScaleConfig DataSource { get; set; }
        /// <summary>
        /// 一键下发方案
        /// </summary>
        public Action<object> DownPlu;
        /// <summary>
        /// 热键设置
        /// </summary>
        public Action<object> MakeHotKey;

        public CCBarcodeConfig()
        {
            InitializeComponent();
            // CheckForIllegalCrossThreadCalls is a static Control property, so this turns on
            // cross-thread checks for every control in the process, not only this one.
            CheckForIllegalCrossThreadCalls = true;

            this.SetEvent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Icon offsets scale with the control. At Width 200, padding is 10, so the delete
            // icon's left edge is 10 pixels plus its own width from the right, and the settings
            // icon ends 15 pixels left of the delete icon.
            float padding = Width * 0.05f;
            float paddingTop = Height * 0.05f;

            base.OnPaint(pe);

            Graphics graphic = pe.Graphics;

            if (DataSource != null)
            {
                graphic.DrawImage(img_delete, new RectangleF(Width - img_delete.Width - padding, paddingTop, img_delete.Width, img_delete.Height),
                            new RectangleF(-1, 0, img_delete.Width + 1, img_delete.Height), GraphicsUnit.Pixel);
                graphic.DrawImage(img_set, new RectangleF(Width - img_delete.Width - img_set.Width - (padding * 25 / 10), paddingTop, img_set.Width, img_set.Height),
                           new RectangleF(-1, 0, img_set.Width + 1, img_set.Height), GraphicsUnit.Pixel);

                // Hit bounds for MouseDown: img_set_r lies 7.5 pixels left of the delete icon at
                // Width 200, and img_set_l lies 7.5 pixels left of the settings icon. The edit
                // zone therefore reaches slightly past the settings icon on both sides.
                img_set_r = (Width - img_delete.Width - (padding * 35 / 20));
                img_set_l = (Width - img_delete.Width - img_set.Width - (padding * 65 / 20));

                // A name is cut only when both limits are exceeded. Where each character takes two
                // bytes, a 12-character name counts 24 bytes and is drawn as its first 11
                // characters plus "...". A 12-character name of one-byte characters counts 12
                // bytes and is drawn whole.
                graphic.DrawString(Encoding.Default.GetByteCount(DataSource.Name) > 21 && DataSource.Name.Length > 11 ? DataSource.Name.Substring(0, 11) + "..." : DataSource.Name, FontBold, brushWhite, rectName, new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                });
                graphic.DrawString(DataSource.BarcodeScaleType, FontBold, brushWhite, rectType, new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                });
                graphic.DrawString(DataSource.Ip, FontRegular, brushWhiteSmoke, rectIp, new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                });
                // GetCatString reads DataSource, so it must be called only inside this null check.
                graphic.DrawString(GetCatString(), FontRegular, brushWhiteSmoke, rectCat, new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                });
            }
            // The send-strip label is drawn even without a DataSource. The white line marks
            // rectTop.Bottom, the same boundary MouseDown uses to detect a send click.
            graphic.DrawString("一键下发方案", FontBold, brushGreen, rectDown, new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            });

            graphic.DrawLine(new Pen(brushWhite, 2), new Point(0, rectTop.Bottom), new Point(Width, rectTop.Bottom));
        }

        /// <summary>
        /// rangeAll takes priority over the other flags. Otherwise the selected ranges are joined
        /// with "/" in the order goods, category, supplier: rangeGoods plus rangeSupplier gives
        /// "指定商品/指定供应商". When no flag is set, the result is an empty string.
        /// </summary>
        private string GetCatString()
        {
            string cat = string.Empty;
            if (DataSource.rangeAll)
            {
                cat = "全部";
            }
            else
            {
                if (DataSource.rangeGoods)
                {
                    cat = "指定商品";
                }
                if (DataSource.rangeCategory)
                {
                    if (!string.IsNullOrEmpty(cat))
                    {
                        cat += "/指定分类";
                    }
                    else
                    {
                        cat = "指定分类";
                    }
                }
                if (DataSource.rangeSupplier)
                {
                    if (!string.IsNullOrEmpty(cat))
                    {
                        cat += "/指定供应商";
                    }
                    else
                    {
                        cat = "指定供应商";
                    }
                }
            }
            return cat;
        }

        private void SetEvent()
        {
            this.SizeChanged += CCBarcodeConfig_SizeChanged;
            this.MouseDown += CCBarcodeConfig_MouseDown;
        }

        private void CCBarcodeConfig_MouseDown(object sender, MouseEventArgs e)
        {
            // Regions are tested by y: the bottom 25% sends, the top 3/16 holds the icons, and
            // clicks between them are ignored. At Height 160 that means y >= 120 sends and y <= 30
            // reaches the icons.
            if (e.Y >= rectTop.Bottom)
            {
                //一键下发
                if (DownPlu != null)
                {
                    // DownPlu receives DataSource as is, which may still be null when no
                    // configuration is bound.
                    DownPlu(DataSource);
                }
            }
            else if (e.Y <= Height * 3 / 16)
            {
                //删除
                if (e.X >= img_set_r)
                {
                    if (Delete != null)
                    {
                        Delete(DataSource.LocalId);
                    }
                }
                else if (e.X >= img_set_l)
                {
                    //编辑
                    if (Edit != null)
                    {
                        Edit(DataSource);
                    }
                }
            }
        }

        private void CCBarcodeConfig_SizeChanged(object sender, EventArgs e)
        {
            // At Height 160 the top band is 120 high. After the two 10-pixel insets, the remaining
            // 100 pixels split into name 40, type 20, IP 20 and category 20, which fill y 10 to
            // 110. The bottom strip is 40 high.
            rectTop.Width = Width;
            rectTop.Height = Height * 75 / 100;

            rectDel.Y = 0;
            rectDel.Width = Width / 5;
            rectDel.Height = rectTop.Height / 4;
            rectDel.X = Width - rectDel.Width;

            rectBottom.Width = Width;
            rectBottom.Height = Height - rectTop.Height;

            rectName.Y = paddingTopBottom;
            rectName.Width = Width;
            rectName.Height = (rectTop.Height - 2 * paddingTopBottom) * 4 / 10;

            rectType.Y = rectName.Bottom;
            rectType.Width = Width;
            rectType.Height = (rectTop.Height - 2 * paddingTopBottom) * 2 / 10;

            rectIp.Y = rectType.Bottom;
            rectIp.Width = Width;
            rectIp.Height = (rectTop.Height - 2 * paddingTopBottom) * 2 / 10;

            rectCat.Y = rectIp.Bottom;
            rectCat.Width = Width;
            rectCat.Height = (rectTop.Height - 2 * paddingTopBottom) * 2 / 10;

            rectDown.X = rectHotKey.Right;
            rectDown.Y = rectTop.Bottom;
            rectDown.Width = Width;
            rectDown.Height = rectBottom.Height;
        }

        protected override void Dispose(bool disposing)
        {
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
