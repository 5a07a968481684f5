/*
 * Draws a restaurant table tile as a custom WinForms control and turns mouse clicks on it into
 * table actions. Callers set properties such as ShowMode, OpenTableStatus, PlatterQuantity and the
 * text fields. The control then paints a colored shape from them: an upper area with name, code,
 * guest count, and amount or elapsed time, plus a lower action band when IsFullDisplay is set. A
 * Resize handler rebuilds the rounded outline and the control's Region, which OnPaint fills and
 * strokes. The MouseClick handler wired in the constructor toggles the checked flag and picks one
 * of the public events by mode, status and click position, using the same layout sums OnPaint
 * uses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Windows.Forms;
using belbebex.pos.ui;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.Properties;

namespace belbebex.wpos.App.Components.PosTableView
{
    /// <summary>
    /// Makes BtnClick the event the forms designer wires by default; all seven events are raised
    /// only from the click router added in SetInit.
    /// </summary>
    [DefaultEvent("BtnClick")]
    public class TableBtn : Control
    {
        #region 变量

        private IContainer components;
        /// <summary>
        /// Outline rebuilt by ResetRegion on each Resize and read by OnPaint for filling and
        /// stroking, so a change to CornerRadius or IsShowRadius shows only after the next resize.
        /// </summary>
        private GraphicsPath regionPath;
        /// <summary>
        /// Width and height of the square box each corner arc is drawn in, so the visible curve
        /// radius is half this value.
        /// </summary>
        private int cornerRadius = 10;
        private bool isShowRadius = true;  
        private PosTableModel.TableShowModeEnum showMode = PosTableModel.TableShowModeEnum.Unopened_table;
        /// <summary>
        /// Backing field for BrushGoodsName; the getter replaces it with a fresh brush on every
        /// read, so a value assigned from outside is not kept.
        /// </summary>
        private Brush brushGoodsName;
        Color goodsNameForeColor  = Color.FromArgb(255, 255, 255);
        private ThemeColorEnum themeColor = ThemeColorEnum.White;

        //四边边距
        private int paddingRect = 12;
        /// <summary>
        /// Vertical layout is built by adding these values. The name row starts at paddingTopRect
        /// (15) and is NameHeight (25) tall. The code and time row starts at 15+25+5 = 45, and the
        /// guest and amount row at 45+20+5 = 70. The lower action band starts at 70+PriceHeight
        /// (25) = 95.
        /// </summary>
        private int paddingTopRect = 15;
        //笔距
        private int paddingTop = 5;
        //文本高度
        private int NameHeight = 25;
        private int PriceHeight = 25;
        //金额
        private decimal tableAmount = 299.99M;
        private int fontSize = 30;

        //就餐人数
        private int contentHeight = 20;
        /// <summary>
        /// Default texts show until set; OnPaint may overwrite tableName with tableCode when the
        /// table style option is 2, and that change stays in the field.
        /// </summary>
        private string tableName = "桌台名称";
        private string tableCode = "101";
        private bool isChecked = false;
        private string numberOfpeole = "4人";
        private string turnAndUnitedTable = "转至";
        /// <summary>
        /// Start point for the elapsed-time display; OnPaint subtracts it from the current clock on
        /// each paint.
        /// </summary>
        private DateTime openingTime = DateTime.Now;
        /// <summary>
        /// Sub-status of an opened table. Status 1 shows the waiting color and routes lower-band
        /// clicks to BtnWaitingOrdersClick. Status 2 shows the waiting color with the order and
        /// settle buttons. Any other value uses the opened colors.
        /// </summary>
        private int openTableStatus = 0;
        private bool turnAndConnectTable  = false;
        /// <summary>
        /// Guest-count icon; on the White theme OnPaint swaps it between two resources depending on
        /// the mode, while other themes keep whatever image is current.
        /// </summary>
        private Image imgNumberofpeople = Resources.Numberofpeople;
        private Image imgPlatter = Resources.imgPlatterSelectedWhite;

        /// <summary>
        /// Upper fill colors per mode; the DeepBlue theme reassigns the unopened and wait-clean
        /// ones, and the wait color is used for opened tables with status 1 or 2.
        /// </summary>
        private Color fillBackColor_Unopened_table = Color.FromArgb(255, 255, 255);
        private Color fillBackColor_Opened_table = Color.FromArgb(255, 167, 20);
        private Color fillBackColor_Wait_Table = Color.FromArgb(53, 191, 100);
        private Color fillBackColor_WaitClean_table = Color.FromArgb(107, 169, 255);

        /// <summary>
        /// Darker companion colors used for the lower action band of each mode.
        /// </summary>
        private Color belowOpenTale_Color = Color.FromArgb(211, 221, 241);
        private Color below_Opened_table_Color = Color.FromArgb(245, 135, 8);
        private Color below_Wait_Table_Color = Color.FromArgb(36, 162, 79);
        private Color below_WaitClean_table_Color = Color.FromArgb(77, 150, 252);

        //拼桌笔颜色
        Color rectColor = Color.FromArgb(70, 183, 255);
        //拼桌背景颜色
        Color fillBackColorDrawRect = Color.FromArgb(100, 0, 0, 0);
        /// <summary>
        /// Border color for the checked state; OnPaint draws it after every other element so it
        /// sits on top.
        /// </summary>
        Color isCheckedRectColor = Color.FromArgb(46, 201, 250);
        /// <summary>
        /// rectWidth is the pen width for both the merge outline and the checked border. A
        /// platterQuantity above 1 shows the merged-table badge and enables the badge click area.
        /// </summary>
        private int rectWidth = 10, platterQuantity;
        private bool allowDrawRect = false, isShowPinTai;
        /// <summary>
        /// When false, the lower action band and its labels are skipped in every mode and only the
        /// upper area is painted.
        /// </summary>
        private bool isFullDisplay = true;
        #endregion

        #region 属性
        /// <summary>
        ///  寻台，移台，并台，转台 设为true,要不会触发booBtn事件
        /// </summary>
        public bool TurnAndConnectTable
        {
            get { return turnAndConnectTable; }
            set { turnAndConnectTable = value; }
        }

        /// <summary>
        /// 并台，拼台时 画寻台的轮廓
        /// </summary>
        public bool AllowDrawRect
        {
            get { return allowDrawRect; }
            set { allowDrawRect = value; }
        }

        /// <summary>
        /// 显示移台、寻台、转台、并台的字眼
        /// </summary>
        public string TurnAndUnitedTable
        {
            get => turnAndUnitedTable;
            set { turnAndUnitedTable = value; }
        }

        /// <summary>
        /// 边框笔宽
        /// </summary>
        public int RectWidth
        {
            get { return rectWidth; }
            set { rectWidth = value; }
        }

        /// <summary>
        /// 显示台位合并数(暂时只允许上限9,但开台时可以合并上限取决于参数配置)
        /// </summary>
        public int PlatterQuantity
        {
            get { return platterQuantity; }
            set { platterQuantity = value; }
        }

        public bool IsShowPinTai
        {
            get { return isShowPinTai; }
            set { isShowPinTai = value; }
        }

        /// <summary>
        ///  为true时整个块都有背景色为false时只有顶部有背景色，
        ///  false只在前台订餐黑色模式+全部满屏铺满背景时使用
        /// </summary>
        public bool IsFullDisplay
        {
            get { return isFullDisplay; }
            set { isFullDisplay = value; }
        }
        /// <summary>
        /// 选中
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        /// <summary>
        /// 开台时的状态
        /// </summary>
        public int OpenTableStatus
        {
            get { return openTableStatus; }
            set { openTableStatus = value; }
        }

        /// <summary>
        /// 开台时间
        /// </summary>
        public DateTime OpeningTime
        {
            get { return openingTime; }
            set { openingTime = value; }
        }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal TableAmount
        {
            get { return tableAmount; }
            set { tableAmount = value; }
        }
        /// <summary>
        /// 就餐人数
        /// </summary>
        public string NumberOfpeole
        {
            get { return numberOfpeole; }
            set { numberOfpeole = value; }
        }

        /// <summary>
        /// 显示状态
        /// </summary>
        public PosTableModel.TableShowModeEnum ShowMode
        {
            get { return showMode; }
            set { showMode = value; }
        }

        /// <summary>
        /// 字体大小
        /// </summary>
        public int FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        /// <summary>
        /// 桌台名称
        /// </summary>
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        /// <summary>
        /// 桌台编号
        /// </summary>
        public string TableCode
        {
            get { return tableCode; }
            set { tableCode = value; }
        }

        /// <summary>
        /// 角的弧度 配合isShowRadius
        /// </summary>
        public int CornerRadius
        {
            get { return cornerRadius; }
            set { cornerRadius = value; }
        }

        /// <summary>
        /// 否显示圆角
        /// </summary>
        public bool IsShowRadius
        {
            get { return isShowRadius; }
            set { isShowRadius = value; }
        }

        /// <summary>
        /// Picks the text color from the current mode and theme on each read. It is dark gray for
        /// an unopened table on any theme other than DeepBlue, and white in all other cases. Each
        /// read returns a new brush and overwrites the stored one.
        /// </summary>
        public Brush BrushGoodsName
        {
            get
            {
                if (showMode == PosTableModel.TableShowModeEnum.Unopened_table)
                {
                    if (themeColor != ThemeColorEnum.DeepBlue)
                    {
                        goodsNameForeColor = Color.FromArgb(51, 51, 51);
                    }
                    else 
                    {
                        goodsNameForeColor = Color.FromArgb(255, 255, 255);
                    }
                  
                }
                else
                {
                    goodsNameForeColor = Color.FromArgb(255, 255, 255);
                }
                return brushGoodsName = new SolidBrush(goodsNameForeColor);

            }
            set { brushGoodsName = value; }
        }

        [Description("按钮主题")]
        [Category("自定义-主题")]
        public ThemeColorEnum ThemeColor
        {
            get { return themeColor; }
            // Assigning the theme applies its colors at once, but SetTheme changes fields only for
            // DeepBlue, so any other value leaves the colors already present.
            set { themeColor = value; SetTheme(themeColor); }
        }
        /// <summary>
        /// For DeepBlue, reassigns the unopened and wait-clean fills and bands, the opened band,
        /// both outline colors and the platter image. Several of the assigned values match the
        /// defaults.
        /// </summary>
        private void SetTheme(ThemeColorEnum themeColor)
        {
            if (themeColor == ThemeColorEnum.DeepBlue)
            {
                 this.fillBackColor_Unopened_table = Color.FromArgb(45, 54, 59);
                 this.belowOpenTale_Color = Color.FromArgb(34, 39, 43);

                 this.fillBackColor_Opened_table = Color.FromArgb(255, 167, 20);
                 this.below_Opened_table_Color = Color.FromArgb(245, 136, 8);

                 this.fillBackColor_WaitClean_table = Color.FromArgb(107, 169, 255);
                 this.below_WaitClean_table_Color = Color.FromArgb(77, 150, 252);
                 this.rectColor = Color.FromArgb(62, 237, 234);
                 this.isCheckedRectColor = Color.FromArgb(62, 237, 234);
                 this.imgPlatter = Resources.imgPlatterSelected;

            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 将BtnClick事件对外暴露
        /// </summary>
        [Description("单击选中事件")]
        [Category("自定义")]

        public event EventHandler BtnClick;
        /// <summary>
        /// 开台
        /// </summary>
        [Description("开台")]
        [Category("自定义")]
        public event EventHandler BtnOpenTableClick;
        /// <summary>
        /// 清台
        /// </summary>
        [Description("清台")]
        [Category("自定义")]
        public event EventHandler BtnClearTableClick;
        /// <summary>
        /// 点餐
        /// </summary>
        [Description("点餐")]
        [Category("自定义")]
        public event EventHandler BtnOrderMealClick;
        /// <summary>
        /// 结账
        /// </summary>
        [Description("结账")]
        [Category("自定义")]
        public event EventHandler BtnSettlementClick;
        /// <summary>
        /// 查看订单
        /// </summary>
        [Description("查看订单")]
        [Category("自定义")]
        public event EventHandler BtnViewOrdersClick;
        /// <summary>
        /// 待接单
        /// </summary>
        [Description("待接单")]
        [Category("自定义")]
        public event EventHandler BtnWaitingOrdersClick;
        #endregion

        #region 构造
        public TableBtn()
        {
            this.InitializeComponent();
            // This is a static setting of Control, so assigning it here affects every control in
            // the process, not only this tile.
            Control.CheckForIllegalCrossThreadCalls = true;
            SetInit();
        }

        #endregion



        #region 方法
        /// <summary>
        /// Hooks Resize to rebuild the outline and adds the click router. The router runs the first
        /// matching branch and returns after raising one event, so at most one event fires per
        /// click.
        /// </summary>
        private void SetInit()
        {
            this.Resize += BtnEx_Resize;
            this.MouseClick += (x, y) =>
            {
                // The checked flag flips on every click, with any mouse button, before routing;
                // only left clicks go on to raise events.
                isChecked = !isChecked;
                #region 并台  转台  移台  寻台
                if (y.Button == MouseButtons.Left)
                {
                    // In merge, move, transfer and find modes the whole tile raises BtnClick only.
                    // With no subscriber nothing happens, and the position-based branches below
                    // are not tried.
                    if (TurnAndConnectTable)//拼台，转台，移台，寻台
                    {
                        if (BtnClick != null)
                        {
                            BtnClick(x, y);
                            return;
                        }
                    }
                    #endregion
                    else if (y.Location.Y <= (NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + contentHeight))//页面样式
                    {

                        // Reached when the click Y is at most 15+25+5+20+5+20 = 90. OnPaint starts
                        // the lower band at 95, so a click at Y 91 to 94 is routed as a lower-band
                        // click.
                        if (showMode != PosTableModel.TableShowModeEnum.Unopened_table)
                        {
                            if (platterQuantity > 1)//已经拼台
                            {
                                // Badge area matches the rectangle OnPaint fills: X strictly
                                // between Width-62 and Width-12, and Y strictly between 15 and 40.
                                // For a 200-pixel tile that is X 139 to 187. A hit there raises
                                // BtnViewOrdersClick, or nothing when it has no subscriber.
                                if (y.Location.X > (Width - 50 - paddingRect) && y.Location.X < (Width - paddingRect) && y.Location.Y > paddingTopRect && y.Location.Y < paddingTopRect + NameHeight)
                                {
                                    if (BtnViewOrdersClick != null)//查看订单页
                                    {
                                        BtnViewOrdersClick(x, y);
                                        return;
                                    }
                                    return;
                                }
                            }
                            // Outside the badge, an opened or wait-clean tile raises BtnClick for
                            // the upper area.
                            if (BtnClick != null)
                            {
                                BtnClick(x, y);
                                return;
                            }
                        }
                        else
                        {
                            if (BtnClick != null)
                            {
                                BtnClick(x, y);
                                return;
                            }
                        }
                    }
                    else if (showMode == PosTableModel.TableShowModeEnum.Opened_table)
                    {
                        // Status 1 gives the whole lower band to BtnWaitingOrdersClick, matching
                        // the single 待接单 label OnPaint draws there.
                        if (openTableStatus == 1)
                        {
                            if (BtnWaitingOrdersClick != null)
                            {
                                BtnWaitingOrdersClick(x, y);
                                return;
                            }
                        }
                        else
                        {
                            // Otherwise the band splits at Width/2, the same X as the divider
                            // OnPaint draws. The left side raises BtnOrderMealClick and the right
                            // side BtnSettlementClick; with Width 200, X 99 orders and X 100
                            // settles.
                            if (y.Location.X < (Width) / 2)
                            {
                                if (BtnOrderMealClick != null)
                                {
                                    BtnOrderMealClick(x, y);
                                    return;
                                }
                            }
                            else
                            {
                                if (BtnSettlementClick != null)
                                {
                                    BtnSettlementClick(x, y);
                                    return;
                                }
                            }
                        }
                    }
                    else if (showMode == PosTableModel.TableShowModeEnum.Unopened_table)
                    {
                        if (BtnOpenTableClick != null)
                        {
                            BtnOpenTableClick(x, y);
                            return;
                        }
                    }
                    else if (BtnClearTableClick != null)
                    {
                        // Any mode other than opened or unopened, such as wait-clean, sends
                        // lower-band clicks to BtnClearTableClick.
                        BtnClearTableClick(x, y);
                        return;
                    }
                }
            };
        }

        /// <summary>
        /// Paints in layers. The mode-specific background and lower band come first, then the name,
        /// code, guest icon and count shared by all modes. The merge overlay and the checked border
        /// come last, so later layers cover earlier ones.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Skips all drawing while the control is hidden.
            if (!Visible) { return; }

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;//使绘图质量最高，即消除锯齿
            g.InterpolationMode = InterpolationMode.High;
            g.CompositingQuality = CompositingQuality.HighSpeed;
            if (showMode == PosTableModel.TableShowModeEnum.Unopened_table)//待开台 白
            {
                if (themeColor == ThemeColorEnum.White)
                {
                    // On the White theme the unopened tile is light, so it switches to the variant
                    // icon. The opened and wait-clean branches switch it back, and the choice
                    // persists in the field for later paints.
                    imgNumberofpeople = Resources.NumberofpeopleWhite;//白 颜色不一样
                }
                // Fills the whole outline; the lower band drawn next covers its bottom part.
                g.FillPath(new SolidBrush(fillBackColor_Unopened_table), regionPath);
                if (IsFullDisplay)
                {
                    // Lower band runs from Y 95 to the bottom edge; with Height 140 it is 45
                    // pixels tall.
                    Rectangle rectBelowLand = new Rectangle(0, NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + PriceHeight, Width,
                        Height - (NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + PriceHeight));

                    g.FillRectangle(new SolidBrush(belowOpenTale_Color), rectBelowLand);

                    // The label sits 12 pixels into the band, at Y 107, and starts 20 pixels left
                    // of the middle to look roughly centered.
                    Rectangle rectanglePrice = new Rectangle(Width / 2 - 20, NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + PriceHeight + paddingRect, Width - 2, PriceHeight);
                    g.DrawString("开台", new Font("微软雅黑", 11), BrushGoodsName, rectanglePrice);
                }

            }
            else if (showMode == PosTableModel.TableShowModeEnum.Opened_table)//已开台
            {
                if (themeColor == ThemeColorEnum.White)
                {
                    imgNumberofpeople = Resources.Numberofpeople;//白 颜色不一样
                }
                // Status 1 and 2 both use the waiting fill color; any other status uses the opened
                // color.
                Color fillBackColor = openTableStatus == 1 || openTableStatus == 2 ? fillBackColor_Wait_Table : fillBackColor_Opened_table;
                g.FillPath(new SolidBrush(fillBackColor), regionPath);

                #region （已开台）提示拼XX桌（状态显示）
                // With more than one merged table, the badge replaces the amount and elapsed time
                // in the upper area. Its text uses the opened fill color so it reads against the
                // white badge.
                if (this.platterQuantity > 1)
                {
                    Rectangle rectLandPlace = new Rectangle((Width - 50 - paddingRect), paddingTopRect, 50, NameHeight);
                    g.FillRectangle(BrushGoodsName, rectLandPlace);
                    Rectangle rectanglePlace = new Rectangle((Width - 50 - paddingRect) + 3, paddingTopRect + 3, Width / 2, PriceHeight);
                    g.DrawString("拼" + this.platterQuantity.ToString() + "桌", new Font("微软雅黑", 11), new SolidBrush(fillBackColor_Opened_table), rectanglePlace);
                }
                else
                {
                    #endregion

                    // Amount sits right of center at X Width/2+15 on the Y 70 row, sharing that
                    // row with the guest count on the left.
                    Rectangle rectanglePrice = new Rectangle(Width / 2 + paddingTopRect, NameHeight + paddingTopRect + (paddingTop + contentHeight) + paddingTop, Width - 2, PriceHeight);
                    g.DrawString("￥ " + this.tableAmount, new Font("微软雅黑", 11), BrushGoodsName, rectanglePrice);

                    #region 时间状态
                    Rectangle rectFoodTime = new Rectangle((Width) / 2 + paddingRect * 2, NameHeight + paddingTopRect + paddingTop, Width - 2 * paddingRect, 18);
                    TimeSpan dt1 = DateTime.Now.Subtract(openingTime);
                    // Total hours including whole days, for example 1 day 2 hours gives "26".
                    string timeStr = Convert.ToString(dt1.Days * 24 + dt1.Hours);
                    if (dt1.Days > 0)
                    {
                        // For a day or more it prints the last two characters of the total-hours
                        // string, so 1 day 2 hours 5 minutes shows 26:05. Under a day it prints
                        // Hours zero-padded, for example 03:07.
                        g.DrawString(timeStr.Substring(timeStr.Length - 2, 2) + ":" + dt1.Minutes.ToString("00"), new Font("微软雅黑", 11), BrushGoodsName, rectFoodTime);
                    }
                    else
                    {
                        g.DrawString(dt1.Hours.ToString("00") + ":" + dt1.Minutes.ToString("00"), new Font("微软雅黑", 11), BrushGoodsName, rectFoodTime);
                    }
                }
                #endregion

                if (IsFullDisplay)
                {
                    #region  已点餐 待接单
                    Rectangle rectBelowLand = new Rectangle(0, NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + PriceHeight, Width,
                                      Height - (NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + PriceHeight));
                    // Status 1 shows a single centered label in the waiting color instead of the
                    // two action labels.
                    if (openTableStatus == 1)
                    {
                        g.FillRectangle(new SolidBrush(below_Wait_Table_Color), rectBelowLand);
                        //画待接单
                        rectBelowLand = new Rectangle(0, NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + PriceHeight, Width, Height - (NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + PriceHeight));

                        Rectangle rectanglePrice = new Rectangle(Width / 2 - 20, NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + PriceHeight + paddingRect, Width - 2, PriceHeight);
                        g.DrawString("待接单", new Font("微软雅黑", 11), BrushGoodsName, rectanglePrice);
                    }
                    #endregion
                    #region  已开台
                    else
                    {
                        // Status 2 keeps the two action labels but uses the waiting band color.
                        if (openTableStatus == 2)
                        {
                            g.FillRectangle(new SolidBrush(below_Wait_Table_Color), rectBelowLand);
                        }
                        else
                        {
                            g.FillRectangle(new SolidBrush(below_Opened_table_Color), rectBelowLand);
                        }
                        // The two labels sit near the quarter points, order at Width/4-20 and
                        // settle at 3*Width/4-20; for Width 200 that is X 30 and X 130.
                        Rectangle rectanglePrice1 = new Rectangle((Width / 2) / 2 - 20, NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + PriceHeight + paddingRect, Width - 2, PriceHeight);
                        g.DrawString("点餐", new Font("微软雅黑", 11), BrushGoodsName, rectanglePrice1);

                        // Faint white divider at Width/2, from Y 100 to Y 132, marking the same
                        // split the click router uses.
                        g.DrawLine(new Pen(new SolidBrush(Color.FromArgb(80, 255, 255, 255)), 1),
                            new Point(Width / 2, NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + PriceHeight + paddingTop),
                            new Point(Width / 2, NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + PriceHeight + paddingRect + 25));

                        Rectangle rectanglePrice3 = new Rectangle((Width * 3 / 4) - 20, NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + PriceHeight + paddingRect, Width - 2, PriceHeight);
                        g.DrawString("结账", new Font("微软雅黑", 11), BrushGoodsName, rectanglePrice3);
                    }
                    #endregion
                }
            }
            else if (showMode == PosTableModel.TableShowModeEnum.WaitClean_table)//待清台  蓝色快
            {
                if (themeColor == ThemeColorEnum.White)
                {
                    imgNumberofpeople = Resources.Numberofpeople;//白 颜色不一样
                }
                g.FillPath(new SolidBrush(fillBackColor_WaitClean_table), regionPath);
                // The wait-clean status text takes the Y 70 row right of center, where opened
                // tiles show the amount.
                Rectangle rectanglePrice = new Rectangle((Width) / 2 + paddingRect * 2, NameHeight + paddingTopRect + (paddingTop + contentHeight) + paddingTop, Width - 2 * paddingRect, 18);
                g.DrawString("待清台", new Font("微软雅黑", 11), BrushGoodsName, rectanglePrice);
                if (IsFullDisplay)
                {
                    Rectangle rectBelowLand = new Rectangle(0, NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + PriceHeight, Width,
                  Height - (NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + PriceHeight));
                    g.FillRectangle(new SolidBrush(below_WaitClean_table_Color), rectBelowLand);

                    rectanglePrice = new Rectangle(Width / 2 - 20, NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + PriceHeight + paddingRect, Width - 2, PriceHeight);
                    g.DrawString("清台", new Font("微软雅黑", 11), BrushGoodsName, rectanglePrice);

                }
                // Unlike the opened mode, the merged badge here is drawn in addition to the status
                // text, not in place of it.
                if (this.platterQuantity > 1)
                {
                    Rectangle rectLandPlace = new Rectangle((Width - 50 - paddingRect), paddingTopRect, 50, NameHeight);
                    g.FillRectangle(BrushGoodsName, rectLandPlace);
                    Rectangle rectanglePrice1 = new Rectangle((Width - 50 - paddingRect) + 3, paddingTopRect + 3, Width / 2, PriceHeight);
                    g.DrawString("拼" + this.platterQuantity.ToString() + "桌", new Font("微软雅黑", 11), new SolidBrush(fillBackColor_WaitClean_table), rectanglePrice1);
                }
            }
            #region 桌名 编号
            // With table style 2 the code replaces the name whenever a code is set. The assignment
            // writes the field, so TableName returns the code afterwards.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableStyle == 2)//餐厅风格（黑色风格直接显示桌台编号）
            {
                if (!String.IsNullOrEmpty(tableCode))
                {
                    tableName = tableCode;
                }
            }
           


            // Name row spans the width between 12-pixel side margins at Y 15, in bold 15-point
            // text.
            Rectangle rectName = new Rectangle(paddingRect, paddingTopRect, Width - 2 * paddingRect, NameHeight);
            g.DrawString(this.tableName, new Font("微软雅黑", 15, FontStyle.Bold), BrushGoodsName, rectName);

            // Only style 0 adds the code on its own row at Y 45, and only when it differs from the
            // name, so the same text is not printed twice.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableStyle == 0)
            {
                if (this.tableCode != this.tableName)
                {
                    Rectangle recTableCode = new Rectangle(paddingRect, NameHeight + paddingTopRect + paddingTop, Width - 2 * paddingRect, 18);
                    g.DrawString(this.tableCode, new Font("微软雅黑", 11), BrushGoodsName, recTableCode);
                }
            }
            #endregion
         
            // Guest icon is scaled to 14 by 14 at X 12 and Y 73, three pixels below the top of its
            // text row. The count text starts at X 32, 20 pixels further right.
            RectangleF rectF2 = new RectangleF(new PointF(paddingRect, NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop + 3), new SizeF(14, 14));
            g.DrawImage(this.imgNumberofpeople, rectF2, new RectangleF(0, 0, this.imgNumberofpeople.Width, this.imgNumberofpeople.Height), GraphicsUnit.Pixel);
            Rectangle rectanglePerson = new Rectangle(paddingRect + 20, NameHeight + paddingTopRect + paddingTop + contentHeight + paddingTop, Width - 2 * paddingRect, 18);
            g.DrawString(this.numberOfpeole, new Font("微软雅黑", 11), BrushGoodsName, rectanglePerson);
           
            // The merge overlay dims the whole tile with a translucent black fill, adds the
            // platter image at the top right, outlines the shape and centers the mode word.
            if (allowDrawRect == true)
            {
                g.FillPath(new SolidBrush(fillBackColorDrawRect), regionPath);

                // The image is scaled into a 42 by 42 box on the top edge.
                RectangleF rect = new RectangleF(new PointF(Width - imgPlatter.Width, 0), new SizeF(42, 42));
                g.DrawImage(this.imgPlatter, rect, new RectangleF(0, 0, this.imgPlatter.Width, this.imgPlatter.Height), GraphicsUnit.Pixel);

                Pen pen = new Pen(rectColor, rectWidth);
                g.DrawPath(pen, regionPath);

                // Measures the word in the same 16-point bold font used to draw it, so (Width -
                // text width)/2 centers it horizontally; its top is 20 pixels above the middle.
                var rectSize = g.MeasureString(TurnAndUnitedTable, new Font("微软雅黑", 16, FontStyle.Bold));
                Rectangle rectanglePrice = new Rectangle((Width - Convert.ToInt32(rectSize.Width)) / 2, Height / 2 - 20, Width / 2, Height / 2);
                g.DrawString(TurnAndUnitedTable, new Font("微软雅黑", 16, FontStyle.Bold), new SolidBrush(rectColor), rectanglePrice);
            }

            // Checked border is painted over the overlay with the same pen width as the merge
            // outline.
            if (isChecked)
            {
                Pen pen = new Pen(isCheckedRectColor, rectWidth);
                g.DrawPath(pen, regionPath);
            }
         
            // The base call comes after the custom drawing, so any Paint subscribers draw over the
            // tile.
            base.OnPaint(e);
        }


        /// <summary>
        /// Runs on every size change so the outline and the clipping Region follow the new Width
        /// and Height.
        /// </summary>
        private void BtnEx_Resize(object sender, EventArgs e)
        {
            regionPath = ResetRegion();
        }

        /// <summary>
        /// 绘制边角
        /// </summary>
        /// <returns></returns>
        private GraphicsPath ResetRegion()
        {
            // Builds the outline from four corner arcs traced clockwise from the top-left, or a
            // plain rectangle. It also assigns the outline as the control's Region, so drawing and
            // mouse hits outside the shape do not reach this control.
            GraphicsPath p = new GraphicsPath();
            // The shape starts one pixel outside the top-left corner.
            Rectangle r = new Rectangle(-1, -1, this.Width, this.Height);
            if (isShowRadius)
            {
                // AddArc joins consecutive arcs in one figure with straight edges, and CloseFigure
                // closes the last side.
                Rectangle ArcRectangle = new Rectangle(-1, -1, cornerRadius, cornerRadius);
                p.AddArc(ArcRectangle, 180, 90);

                // Moves the arc box to the right edge: with Width 200 and cornerRadius 10, X =
                // 188.
                ArcRectangle.X = Width - cornerRadius - 2;
                p.AddArc(ArcRectangle, 270, 90);

                // Then moves it to the bottom edge: with Height 140, Y = 128. The next step moves
                // back to X -1 for the bottom-left corner.
                ArcRectangle.Y = Height - cornerRadius - 2;
                p.AddArc(ArcRectangle, 0, 90);

                ArcRectangle.X = -1;
                p.AddArc(ArcRectangle, 90, 90);

                p.CloseFigure();
            }
            else
            {
                p.AddRectangle(r);
            }
            this.Region = new Region(p);
            return p;
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent when disposing is true, then lets
        /// the base release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the empty container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }


        #endregion
    }
}
