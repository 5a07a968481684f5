/*
 * A WinForms control that draws one bill as a card. The card holds a date line, a branch or
 * supplier name, a bill code, a bold centred bill name and a tilted status stamp inside two nested
 * ellipses. Layout rectangles are rebuilt from the control size at construction and on every
 * resize. Brushes and pens are rebuilt when the theme changes, on hover and when the checked state
 * changes, and OnPaint draws with whatever is current. Clicking an unchecked card checks it,
 * unchecks sibling cards under the same parent that have a different bill code, and then raises
 * UCClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using belbebex.pos.ui.themes;


namespace belbebex.wpos.App.Components.PosStock
{
    [DefaultEvent("UCClick")]
    public class UCBriefBill : Control
    {
        public event EventHandler UCClick;

        /// <summary>
        /// This Classic instance is replaced in SetInit by one built from themeColor, before the
        /// control is ever painted.
        /// </summary>
        UCBriefBillTheme themeInfo = new UCBriefBillTheme(pos.ui.ThemeColorEnum.Classic); //默认主题颜色
        /// <summary>
        /// The theme built from this value is what IsShowRect checks when it refuses to show the
        /// border.
        /// </summary>
        pos.ui.ThemeColorEnum themeColor = pos.ui.ThemeColorEnum.WhiteTheme;

        /// <summary>
        /// Used for the date, branch, code and stamp text; UcFont exposes it read-only, and
        /// billNameFont is a bold copy of it.
        /// </summary>
        Font ucFont = new Font("微软雅黑", 13);

        /// <summary>
        ///单据时间
        /// </summary>
        private string billDateTime;

        /// <summary>
        ///配送机构
        /// </summary>
        private string deliveryBranchName;

        /// <summary>
        /// 单号
        /// </summary>
        private string billCode;

        /// <summary>
        /// 单据名称
        /// </summary>
        private string billName;

        /// <summary>
        /// 单据状态
        /// </summary>
        private BillStatusEnum billStatus;

        /// <summary>
        /// Stays as the stamp text until BillStatus maps a status to another label.
        /// </summary>
        string reviewString = "未审核";//条件需要

        /// <summary>
        /// ReSetRectangle sets this back to 70 on each call, so a value given through WidthPrompt
        /// lasts only until the next resize.
        /// </summary>
        private int widthPrompt;//水印宽度

        /// <summary>
        /// Used both as the border pen width and to shrink the border path, so the 1 px line stays
        /// inside the client area.
        /// </summary>
        private int rectWidth = 1;//边框宽度

        private bool isChecked = false;

        Rectangle rectDateTime;
        Rectangle rectDelivery;
        Rectangle rectBillNumber;
        Rectangle rectBillName;
        Rectangle rectPrompt;

        /// <summary>
        /// Replaced as a set by SetTheme and MouseMethod, then read by OnPaint.
        /// </summary>
        Brush foreBrush;
        Brush promptBrush;
        /// <summary>
        /// 方框画笔
        /// </summary>
        Pen rectPen;
        Pen promptPen;

        /// <summary>
        /// 控件路径
        /// </summary>
        GraphicsPath clientPath;

        Font billNameFont;

        bool isShowRect;

        private System.ComponentModel.IContainer components = null;

        public UCBriefBill()
        {
            InitializeComponent();
            // This static flag makes Windows Forms throw InvalidOperationException when a control
            // is touched from a thread that did not create it.
            CheckForIllegalCrossThreadCalls = true;
            // Runs after InitializeComponent so the rectangles are computed from the 420x110 size.
            SetInit();
        }

        [Description("主题"), Category("自定义")]
        public pos.ui.ThemeColorEnum ThemeColor
        {
            get { return themeColor; }
            set
            {
                themeColor = value;
                // A new theme object is needed because SetTheme reads every colour from themeInfo.
                themeInfo = new UCBriefBillTheme(value);
                SetTheme();
            }
        }

        [Description("单据时间"), Category("自定义-单据内容")]
        public string BillDateTime
        {
            set { billDateTime = value; }
            get { return billDateTime; }
        }
        [Description("配送机构/供应商名"), Category("自定义-单据内容")]
        public string DeliveryBranchName
        {
            get { return deliveryBranchName; }
            set
            {
                // A null or empty value is ignored, so the previous name stays.
                if (!String.IsNullOrEmpty(value))
                {
                    // Long names are cut to 17 characters plus "...". For example, 20 characters
                    // counting 2 bytes each give 40 > 33 and 20 > 17, so the name is truncated. A
                    // 30-character ASCII name is 30 bytes, which is not over 33, so it is kept
                    // whole.
                    if (Encoding.Default.GetByteCount(value) > 15 * 2 + 3 && value.Length > 17)
                    {
                        deliveryBranchName = value.Substring(0, 17) + "...";
                    }
                    else
                    {
                        deliveryBranchName = value;
                    }
                }
            }
        }

        [Description("单据号"), Category("自定义-单据内容")]
        public string BillCode
        {
            get { return billCode; }
            set
            {
                billCode = value;
            }
        }

        [Description("单据名称"), Category("自定义-单据内容")]
        public string BillName
        {
            set { billName = value; }
            get { return billName; }
        }

        [Description("字体"), Category("自定义-字体")]
        public Font UcFont
        {
            get { return ucFont; }
        }

        [Description("状态"), Category("自定义-状态")]
        public BillStatusEnum BillStatus
        {
            get { return billStatus; }
            set
            {
                billStatus = value;
                // Maps the status to the stamp text; Reviewed and Submited share a label, and
                // unlisted values keep the previous text.
                switch (value)
                {
                    case BillStatusEnum.Local_Temporary_Storage:
                        reviewString = "已暂存";
                        break;
                    case BillStatusEnum.Not_Submit:
                        reviewString = "未审核";
                        break;
					case BillStatusEnum.Paid:
						reviewString = "已付款";
						break;
					case BillStatusEnum.Delivered:
						reviewString = "已配送";
						break;
                    case BillStatusEnum.Reviewed:
                    case BillStatusEnum.Submited:
                        reviewString = "已审核";
                        break;
                    case BillStatusEnum.B2BCancellation:
                        reviewString = "B2B作废";
                        break;
                    case BillStatusEnum.PartialDistribution:
                        reviewString = "部分配送";
                        break;
                    default:
                        break;
                }
            }
        }

        [Description("水印宽度"), Category("自定义-水印")]
        public int WidthPrompt
        {
            get { return widthPrompt; }
            set { widthPrompt = value; }
        }

        [Description("是否选中"), Category("自定义-状态")]
        public bool IsChecked
        {
            get { return isChecked; }
            set 
            {
                isChecked = value;
                // Checking applies the highlight colours and border; unchecking restores the
                // normal look.
                MouseMethod(value);
            }
        }

        public bool IsShowRect
        {
            get { return isShowRect; }
            set
            {
                // Under the white theme a request to show the border is ignored, while hiding it
                // is still allowed.
                if (value == true && themeInfo.ThemeColor == "WhiteTheme")
                {
                    return;
                }
                isShowRect = value;
            }
        }

		private int widthBillName
		{
			get
			{
				// The bill name box is 30 px wider than the stamp: 70 gives 100 px, right-aligned
				// at Width - 100.
				return widthPrompt + 30;
			}
		}

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Graphics g = e.Graphics)
            {
                if (isShowRect)
                {
                    //线条边框
                    g.DrawPath(rectPen, clientPath);
                }

                //日期时间
                g.DrawString(billDateTime, ucFont, foreBrush, rectDateTime);

                //配送机构
                g.DrawString(deliveryBranchName, ucFont, foreBrush, rectDelivery);

                //单号
                g.DrawString(billCode, ucFont, foreBrush, rectBillNumber);

                //单据类型
                StringFormat stringFormat = new StringFormat();
                // Centres the name within its right-aligned box.
                stringFormat.Alignment = StringAlignment.Center;
                g.DrawString(billName, billNameFont, foreBrush, rectBillName, stringFormat);

                //椭圆水印
                g.SmoothingMode = SmoothingMode.HighQuality;
                // The outer ring is 5 px and the inner ring 3 px. The inner ring is inset 6 px on
                // each side, so at width 420 the stamp (340,35,70,70) gets an inner ring of
                // (346,41,58,58).
                promptPen.Width = 5;
                g.DrawEllipse(promptPen, rectPrompt);
                promptPen.Width = 3;
                Rectangle rectSecond = new Rectangle(rectPrompt.Location.X + 6, rectPrompt.Location.Y + 6, rectPrompt.Width - 12, rectPrompt.Height - 12);
                g.DrawEllipse(promptPen, rectSecond);

                // Rotates by -13 degrees about the control origin, so the stamp text is slanted.
                // The point below is given in rotated coordinates, and its y of 140 is fixed
                // rather than taken from rectPrompt.
                g.RotateTransform(-13);
                PointF pointF = new PointF(rectSecond.X - 24, 140);
                g.DrawString(reviewString, ucFont, promptBrush, pointF);

                // Clears the rotation before base painting runs.
                g.ResetTransform();
                base.OnPaint(e);
            }
        }

        void SetInit()
        {
            // Matches the fixed 420 px width that the minimum and maximum sizes allow.
            Width = 420;
            //单据名称粗体
            billNameFont = new Font(ucFont.OriginalFontName, ucFont.Size, FontStyle.Bold);

            this.Resize += new EventHandler(UCBriefBill_Resize);
            this.Click += new EventHandler(UCBriefBill_Click);
            this.MouseEnter += new EventHandler(UCBriefBill_MouseEnter);
            this.MouseLeave += new EventHandler(UCBriefBill_MouseLeave);

            // Replaces the field-initialised Classic theme with the one for themeColor, then
            // builds the brushes and pens from it.
            themeInfo = new UCBriefBillTheme(themeColor);
            SetTheme();

            // The Resize handler is attached only after InitializeComponent has set the size, so
            // the first layout must be computed here.
            ReSetRectangle();
        }

        void UCBriefBill_Click(object sender, EventArgs e)
        {
            // A card that is already checked ignores clicks and does not raise UCClick again.
            if (isChecked)
            {
                return;
            }
            // Sets the field directly, so MouseMethod is not run; the hover colours from
            // MouseEnter are kept.
            isChecked = true;
            // Goes through the property so the white-theme rule still applies.
            IsShowRect = true;
            //去掉其他控件的选中
            UCBriefBill ucBrf = sender as UCBriefBill;
            UnCheckedOtherUCs(ucBrf);

            Invalidate();
            // Raised only on the click that changes the card from unchecked to checked.
            UCClick?.Invoke(sender, e);//事件触发
        }

        private void UnCheckedOtherUCs(UCBriefBill currUC)
        {
            Control parent = currUC.Parent;
            if (parent != null)
            {
                // Cards are matched by bill code, not by reference, so a sibling that shares the
                // current code (or whose code is also null) stays checked.
                List<UCBriefBill> ucs = parent.Controls
                    .OfType<UCBriefBill>()
                    .Where(x => x.billCode != currUC.billCode && x.IsChecked).ToList();
                if (ucs != null)
                {
                    // Setting IsChecked to false runs MouseMethod(false), which restores each
                    // card's normal colours.
                    ucs.ForEach(x => { x.IsChecked = false; });
                }
            }
        }

        void UCBriefBill_Resize(object sender, EventArgs e)
        {
            ReSetRectangle();
        }

        void ReSetRectangle()
        {
            // At 420x110 this gives date (10,10,340,30), delivery (10,40,340,40), bill code
            // (10,70,340,30), bill name (320,10,100,30) and stamp (340,35,70,70).
            widthPrompt = 70;
            //第一行日期时间位置
            rectDateTime = new Rectangle(10, 10, Width - widthPrompt - 10, 30);
            //第三行单据编号位置
            rectBillNumber = new Rectangle(10, Height - 40, Width - widthPrompt - 10, 30);
            //第二行配送机构
            rectDelivery = new Rectangle(10, 40, Width - widthPrompt - 10, Height - 70);
            
            //单据类型
            rectBillName = new Rectangle(Width - widthBillName, 10, widthBillName, 30);

            //状态水印
            rectPrompt = new Rectangle(Width - widthPrompt - 10, 35, widthPrompt, widthPrompt);

            //方框
            clientPath = new GraphicsPath();
            // The border rectangle is drawn as 0,0,419,109 for a 420x110 control.
            clientPath.AddRectangle(new Rectangle(0, 0, Width - rectWidth, Height - rectWidth));
        }

        void UCBriefBill_MouseLeave(object sender, EventArgs e)
        {
            // While checked, hover changes are skipped so the highlighted look persists.
            if (isChecked)
            {
                return;
            }
            MouseMethod(false);
        }

        void UCBriefBill_MouseEnter(object sender, EventArgs e)
        {
			if (isChecked)
			{
				return;
			}
			MouseMethod(true);
        }

        void SetTheme()
        {
            // Transparent back colours are enabled only for the default theme.
            if (themeInfo.IsDefaultTheme)
            {
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            }
            BackColor = themeInfo.BackColor;
            foreBrush = new SolidBrush(themeInfo.ForeColor); //前景色
            promptBrush = new SolidBrush(themeInfo.PromptColor);//水印颜色
            promptPen = new Pen(themeInfo.PromptColor);
            // The border pen uses rectWidth, matching the inset applied to the border path.
            rectPen = new Pen(themeInfo.RectColor, rectWidth);
        }

        void MouseMethod(bool isEnter)
        {
            // Leaving switches to the theme's normal colours and hides the border.
            if (isEnter == false)
            {
                BackColor = themeInfo.BackColor;
                IsShowRect = false;
                foreBrush = new SolidBrush(themeInfo.ForeColor); //前景色
                promptBrush = new SolidBrush(themeInfo.PromptColor);//水印颜色
                promptPen = new Pen(themeInfo.PromptColor);
            }
            else
            {
                // Entering switches to the *_Move colours and asks for the border, which the white
                // theme refuses.
                BackColor = themeInfo.BackColor_Move;
                IsShowRect = true;
                foreBrush = new SolidBrush(themeInfo.ForeColor_Move); //前景色
                promptBrush = new SolidBrush(themeInfo.PromptColor_Move);//水印颜色
                promptPen = new Pen(themeInfo.PromptColor_Move);
            }
            // Repaints so the new brushes take effect.
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.MaximumSize = new System.Drawing.Size(420, 200);
            this.MinimumSize = new System.Drawing.Size(420, 110);
            this.Size = new System.Drawing.Size(420, 110);
            this.ResumeLayout(false);
        }
    }
}
