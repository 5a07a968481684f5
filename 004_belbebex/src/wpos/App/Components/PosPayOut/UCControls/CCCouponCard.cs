/*
 * Draws one coupon as a selectable card. The card has a number column, a left block with the value
 * and the spending condition, and a right block with branch, expiry and remark text. Property
 * setters only store values. ReSetRectangle turns Width, Height and Padding into text rectangles
 * on every resize, and OnPaint draws the strings into them with the brush and pen that SetTheme
 * and MouseMethod rebuild. Hover and selection share one look: MouseMethod applies the theme's
 * hover colours and border, and the IsChecked setter calls it too. A click checks the card,
 * unchecks checked siblings with a different coupon code, then raises UCClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using belbebex.pos.ui;
using belbebex.pos.ui.themes;
using belbebex.ui.metro.Controls;


namespace belbebex.wpos.App.Components.PosPayOut.UCControls
{
    [DefaultEvent("UCClick")]
    public partial class CCCouponCard : Control
    {
        private ThemeColorEnum themeColor = ThemeColorEnum.White;
        private UCBriefBillTheme themeInfo;
        private string expiryTime;
        private CardType cardType;
        private decimal discount;
        private decimal faceValue;
        private string remark;

        private string couponCode;
        private string availableBranchName;
        private decimal limitValue;
        private string couponName;
        private Font ucFont = new Font("微软雅黑", 10);
        private bool isChecked;
        private bool isShowRect;
        private int sortNumber;
        private int rectWidth = 1;

        #region 定义属性
        [Description("主题"), Category("自定义")]
        public ThemeColorEnum ThemeColor
        {
            get
            {
                return themeColor;
            }
            set
            {
                themeColor = value;
                themeInfo = new UCBriefBillTheme(value);

                SetTheme();
            }
        }


        [Description("有效期"), Category("自定义")]
        public string ExpiryTime
        {
            get { return expiryTime; }
            set
            {
                // A null or empty value is replaced by a fixed label, so the card always shows
                // text after the expiry prefix.
                if (string.IsNullOrEmpty(value))
                {
                    value = "永久有效";
                }
                expiryTime = value;
            }
        }

        [Description("券类型"), Category("自定义")]
        public CardType CardType
        {
            get { return cardType; }
            set { cardType = value; }
        }

        [Description("折扣"), Category("自定义")]
        public decimal Discount
        {
            get { return discount; }
            set { discount = value; }
        }

        [Description("面值"), Category("自定义")]
        public decimal FaceValue
        {
            get { return faceValue; }
            set { faceValue = value; }
        }


        [Description("说明"), Category("自定义")]
        public string Remark
        {
            get { return remark; }
            set
            {
                // Null or empty input is ignored, so the previous remark stays; a card that never
                // gets a remark draws only the prefix.
                if (!string.IsNullOrEmpty(value))
                {
                    // The text is cut only when both tests pass. For example, 40 ASCII characters
                    // are 40 bytes in the usual default encodings and longer than 17, so the first
                    // 17 are kept plus three dots. 30 ASCII characters are 30 bytes, so they are
                    // kept whole.
                    if (Encoding.Default.GetByteCount(value) > 33 && value.Length > 17)
                    {
                        remark = value.Substring(0, 17) + "...";
                    }
                    else
                    {
                        remark = value;
                    }
                }
            }
        }

        /// <summary>
        /// Only disabling has an effect: passing true leaves the colour and Enabled unchanged, so
        /// it does not re-enable a card. A disabled card is grey and gets no mouse or click input.
        /// </summary>
        internal void SetEnabled(bool isEnabled)
        {
            if (!isEnabled)
            {
                this.BackColor = Color.Gray;
                this.Enabled = false;
            }
        }

        [Description("券码"), Category("自定义")]
        public string CouponCode
        {
            get { return couponCode; }
            set { couponCode = value; }
        }

        [Description("有效门店"), Category("自定义")]
        public string AvailableBranchName
        {
            get { return availableBranchName; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "全部门店有效";
                }
                availableBranchName = value;
            }
        }

        [Description("使用条件"), Category("自定义")]
        public decimal LimitValue
        {
            get { return limitValue; }
            set { limitValue = value; }
        }


        [Description("优惠券名称"), Category("自定义")]
        public string CouponName
        {
            get { return couponName; }
            set { couponName = value; }
        }


        [Description("字体"), Category("自定义-字体")]
        public Font UcFont
        {
            get { return ucFont; }
        }

        [Description("是否选中"), Category("自定义-状态")]
        public bool IsChecked
        {
            get { return isChecked; }
            // Setting the flag also applies the hover look (true) or the theme's normal look
            // (false). Paging and sibling unchecking repaint a card this way.
            set { isChecked = value; MouseMethod(value); }
        }

        [Description("边框"), Category("自定义-状态")]
        public bool IsShowRect
        {
            get { return isShowRect; }
            set { isShowRect = value; }
        }

        [Description("序号"), Category("自定义")]
        public int SortNumber
        {
            get { return sortNumber; }
            set { sortNumber = value; }
        }

        #endregion

        #region 计算字符串绘制的矩形的宽度和高度属性
        private int widthSort
        {
            get { return 30; }
        }

        private int widthLeft
        {
            get
            {
                return (Width - Padding.Left - Padding.Right) * 3 / 10;
            }
        }

        private int widthFaceValue
        {
            get { return widthLeft - widthSort; }
        }

        private int widthRight
        {
            get { return (Width - Padding.Left - Padding.Right) * 7 / 10; }
        }

        private int availableHeight
        {
            get { return Height - Padding.Top - Padding.Bottom; }
        }
        #endregion
        private Font fontLarger
        {
            get { return new Font(ucFont.FontFamily, 13, FontStyle.Bold); }
        }
        /// <summary>
        /// Text areas that ReSetRectangle recomputes on every resize and OnPaint reads.
        /// </summary>
        private Rectangle rectSort, rectFaceValue, rectLimitValue, rectBranchName, rectExpiryTime, rectRemark;

        Brush foreBrush;
        Pen rectPen;

        /// <summary>
        /// Border outline, one rectWidth smaller than the control so the pen's right and bottom
        /// edges stay inside the client area.
        /// </summary>
        GraphicsPath clientPath;

        public CCCouponCard()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            // SetInit runs with the default White theme. The theme assigned next follows the
            // same themeColor, so brush, pen, colour and hover colours all match.
            SetInit();
            themeInfo = new UCBriefBillTheme(themeColor);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The number fills the full height of the 30-pixel left column. The value is aligned
            // to the bottom of the upper half of the left block and the condition to the top of
            // the lower half, so the two meet at the middle. The right block stacks branch, expiry
            // and remark from top to bottom.
            using (Graphics g = e.Graphics)
            {
                if (isShowRect)
                {
                    g.DrawPath(rectPen, clientPath);
                }
                //绘制序号

                g.DrawString(sortNumber.ToString(), ucFont, foreBrush, rectSort, new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center,
                });

                //绘制面值
                var faceValueStr = GetValueStringByType();
                g.DrawString(faceValueStr, fontLarger, foreBrush, rectFaceValue, new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Far,
                });
                //绘制使用条件
                g.DrawString(GetUseLimitString(), ucFont, foreBrush, rectLimitValue, new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Near,
                });

                g.DrawString("使用门店:" + availableBranchName, ucFont, foreBrush, rectBranchName, new StringFormat()
                {
                    Alignment = StringAlignment.Near,
                    LineAlignment = StringAlignment.Far,
                });

                g.DrawString("有效期:" + expiryTime, ucFont, foreBrush, rectExpiryTime, new StringFormat()
                {
                    Alignment = StringAlignment.Near,
                    LineAlignment = StringAlignment.Near,
                });

                g.DrawString("使用说明:" + remark, ucFont, foreBrush, rectRemark, new StringFormat()
                {
                    Alignment = StringAlignment.Near,
                    LineAlignment = StringAlignment.Near,
                });

                g.SmoothingMode = SmoothingMode.HighQuality;

                base.OnPaint(e);
            }
        }
        private string GetUseLimitString()
        {
            // Zero means there is no spending threshold. Any other value, for example 50, is
            // placed between the fixed prefix and suffix.
            if (limitValue == 0)
            {
                return "无条件";
            }
            else
            {
                return "满" + limitValue.ToString() + "可用";

            }
        }
        private string GetValueStringByType()
        {
            // Discount cards show the stored discount divided by ten, so 85 becomes 8.5 before the
            // suffix. Every other card type shows FaceValue as currency formatted by the current
            // culture.
            if (cardType == CardType.Discount)
            {
                return (discount / 10).ToString() + "折";
            }
            else
            {
                return faceValue.ToString("C");
            }
        }
        /// <summary>
        /// Raised only by a click that moves the card from unchecked to checked, after its siblings
        /// have been unchecked.
        /// </summary>
        public event EventHandler UCClick;
        private void SetInit()
        {
            // Resize keeps the text rectangles in step with the size; the other three handlers
            // drive hover and selection.
            this.Resize += new EventHandler(UCBriefBill_Resize);
            this.Click += new EventHandler(UCCoupon_Click);
            this.MouseEnter += new EventHandler(UCCoupon_MouseEnter);
            this.MouseLeave += new EventHandler(UCCouon_MouseLeave);

            themeInfo = new UCBriefBillTheme(themeColor);

            SetTheme();
            ReSetRectangle();
        }

        private void UCCoupon_Click(object sender, EventArgs e)
        {
            // A second click on a checked card does nothing: it stays checked and UCClick is not
            // raised again.
            if (isChecked)
                return;

            // The field is set rather than IsChecked, so MouseMethod is not called. The card keeps
            // the look that MouseEnter gave it, and the next line turns the border on.
            isChecked = true;
            IsShowRect = true;
            CCCouponCard clickedUC = sender as CCCouponCard;
            UnCheckedOtherUCs(clickedUC);
            this.Invalidate();

            if (UCClick != null)
            {
                UCClick(sender, e);
            }
        }

        private void UnCheckedOtherUCs(CCCouponCard currUC)
        {
            Control parent = currUC.Parent;
            if (parent != null)
            {
                // Siblings are matched by coupon code, not by reference, so a checked card with
                // the same code as the clicked one stays checked. Setting IsChecked to false on
                // the others restores their normal look through MouseMethod.
                List<CCCouponCard> otherCouponUCs = parent.Controls.OfType<CCCouponCard>()
                    .Where(x => x.couponCode != currUC.couponCode && x.IsChecked)
                    .ToList();
                if (otherCouponUCs != null)
                {
                    otherCouponUCs.ForEach(x =>
                    {
                        x.IsChecked = false;
                    });
                }
            }
        }

        private void UCBriefBill_Resize(object sender, EventArgs e)
        {
            ReSetRectangle();
        }

        private void ReSetRectangle()
        {
            // Example with the list's card size of 308×60 and padding 10,3,10,3. The usable width
            // is 288, the left block 86 (288*3/10), the value column 56, the right block 201 and
            // the usable height 54. The number goes at (10,3,30,54), the value at (40,3,56,27) and
            // the condition at (40,30,56,27). The right rows start at x 96 with heights 21, 16 and
            // 16 at y 3, 24 and 40.
            rectSort = new Rectangle(this.Padding.Left, this.Padding.Top, widthSort, availableHeight);
            rectFaceValue = new Rectangle(this.Padding.Left + widthSort, this.Padding.Top, widthFaceValue, availableHeight / 2);
            rectLimitValue = new Rectangle(this.Padding.Left + widthSort, this.Height / 2, widthFaceValue, availableHeight / 2);

            var rightLeft = this.Padding.Left + widthLeft;
            rectBranchName = new Rectangle(rightLeft, this.Padding.Top, widthRight, availableHeight * 2 / 5);
            rectExpiryTime = new Rectangle(rightLeft, this.Padding.Top + availableHeight * 2 / 5, widthRight, availableHeight * 3 / 10);
            rectRemark = new Rectangle(rightLeft, this.Padding.Top + availableHeight * 7 / 10, widthRight, availableHeight * 3 / 10);


            clientPath = new GraphicsPath();
            clientPath.AddRectangle(new Rectangle(0, 0, this.Width - rectWidth, this.Height - rectWidth));
        }
        private void UCCouon_MouseLeave(object sender, EventArgs e)
        {
            // A checked card ignores pointer enter and leave, so its highlighted look stays while
            // it is selected.
            if (isChecked)
            {
                return;
            }
            MouseMethod(false);
        }

        private void UCCoupon_MouseEnter(object sender, EventArgs e)
        {
            if (isChecked)
            {
                return;
            }
            MouseMethod(true);
        }

        private void SetTheme()
        {
            if (themeInfo.IsDefaultTheme)
            {
                // Only the default theme turns on support for a transparent back colour, before
                // BackColor is assigned.
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            }

            this.BackColor = themeInfo.BackColor;

            this.foreBrush = new SolidBrush(themeInfo.ForeColor);
            rectPen = new Pen(themeInfo.RectColor, rectWidth);
        }
        private void MouseMethod(bool isEnter)
        {
            // When the card is enabled, the back colour, brush and border all follow hover. A
            // disabled card keeps its grey background and brush and only toggles the border.
            if (this.Enabled)
            {
                if (!isEnter)
                {
                    this.BackColor = themeInfo.BackColor;
                    IsShowRect = false;
                    foreBrush = new SolidBrush(themeInfo.ForeColor);
                }
                else
                {
                    this.BackColor = themeInfo.BackColor_Move;
                    IsShowRect = true;
                    foreBrush = new SolidBrush(themeInfo.ForeColor_Move);
                }
            }
            else
            {
                if (!isEnter)
                {
                    IsShowRect = false;
                }
                else
                {
                    IsShowRect = true;
                }
            }
            this.Invalidate();
        }
    }
}
