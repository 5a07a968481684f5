/*
 * Builds the settlement screen's controls in code and exposes them as public fields for outside
 * code to read and write. It keeps two pieces of state. The dining mode is mirrored into three
 * flags and three checked buttons. The cash/stored-value change split lives in two label Tags, and
 * both change buttons rewrite it through SetPnlChange, which also pushes the stored part into the
 * current trade. Member clicks are forwarded as events, and a dining-mode click reports through
 * DealBoxPrice whether a box fee applies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosTrade;
using log4net;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    /// <summary>
    /// 结算界面主体：应收、未付、找零、支付方式、已付明细、会员信息、就餐方式和确认按钮。
    /// 结算窗体（FrmNewPayMeony）和结算控制器按名字直接读写这些控件。
    /// </summary>
    public class FrmNewPayOut : UserControl
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewPayOut));

        /// <summary>
        /// 点击会员图标或会员名（录入会员）
        /// </summary>
        public event MouseEventHandler VipMouseDown;

        /// <summary>
        /// 点击退出会员图标
        /// </summary>
        public event MouseEventHandler VipExitMouseDown;

        /// <summary>
        /// 切换就餐方式后重算餐盒费（参数为是否收餐盒费）
        /// </summary>
        public Action<bool> DealBoxPrice;

        /// <summary>
        /// 实收框是否还是初次显示的金额（初次输入时覆盖而不是追加）
        /// </summary>
        public bool _isFirst = true;

        /// <summary>
        /// 结账单打印方式（结算设置中的下拉序号）
        /// </summary>
        public int PrintJieZhang { get; set; }

        /// <summary>
        /// These flags are set only by the JiuCanType setter, so at most one is true. A value of 0
        /// or any number outside 1–3 leaves all three false.
        /// </summary>
        public bool IsTanghi { get; private set; }
        public bool IsDaBao { get; private set; }
        public bool IsWaiMai { get; private set; }

        private int _jiuCanType;

        /// <summary>
        /// 就餐方式：0 未选，1 堂食，2 打包，3 外卖
        /// </summary>
        public int JiuCanType
        {
            get { return _jiuCanType; }
            set
            {
                _jiuCanType = value;
                IsTanghi = value == 1;
                IsDaBao = value == 2;
                IsWaiMai = value == 3;
                // Keeps the buttons' checked state in step with the value, whether it was set by a
                // click or from code.
                btnTangShi.IsChecked = IsTanghi;
                btnDaBao.IsChecked = IsDaBao;
                btnWaiMai.IsChecked = IsWaiMai;
            }
        }

        public Panel bgplnTop;
        public Panel bgPnlCoupon;
        public Panel paymentPanel;
        public Panel payInfoDetail;
        public Panel pnlBtn;
        public Panel pnlChange;
        public Panel pnlIndx;
        public Panel pnlGuide;
        public Panel pnlMemo;
        public Panel pnlPrint;

        public MetroTextBox txtPayOut;
        public Label labPaymentMethod;
        public Label labTotalConsumption;
        public Label labTotalPreferences;
        public Label labScrub;
        public Label labReceivable;
        public Label labUnpaid;
        public Label labChange;
        public Label labMessage;
        public Label labBillNumber;
        public Label labVip;
        public Label labBalance;
        public Label labBalanceshow;
        public Label labIntegration;
        public Label labIntegrationshow;
        public Label labCoupon;
        public Label labCouponname;
        public Label lblLuRuVip;
        public Label lblStored;
        public Label lblChange;
        public Label lblDskNum;
        public Label lblInputIdx;
        public Label lblInputGuide;
        public Label lblInputMemo;
        public Label lblPrintTip;
        public PictureBox picVipIcon;
        public PictureBox picVipExit;

        public ImageButton PrePageButton;
        public ImageButton NextPageButton;
        public ImageButton btn10;
        public ImageButton btn20;
        public ImageButton btn50;
        public ImageButton btn100;
        public ImageButton btnSure;
        public ImageButton btnReturns;
        public ImageButton btnCashCfg;

        public BtnEx btnYouhui;
        public BtnEx btnCoupon;
        public BtnEx btnOPenMoneyBox;
        public BtnEx btnAllChangeStored;
        public BtnEx btnChange;
        public BtnEx btnTangShi;
        public BtnEx btnDaBao;
        public BtnEx btnWaiMai;

        public FrmNewPayOut()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示找零拆分：stored 为转入会员储值的零钱，change 为找给顾客的现金。
        /// 两个数分别记在 lblStored.Tag、lblChange.Tag；找零储值区显示时（有会员），储值部分同时记入当前交易。
        /// </summary>
        public void SetPnlChange(decimal stored, decimal change)
        {
            // The Tags hold the decimal amounts that the two change buttons read back; the label
            // text is for display only.
            lblStored.Tag = stored;
            lblChange.Tag = change;
            lblStored.Text = "零钱储值：" + stored.ToString("0.00");
            lblChange.Text = "找零：" + change.ToString("0.00");
            // Change stays visible whenever anything is stored. For example, stored 3 and change 0
            // shows both labels, with change at 0.00.
            lblStored.Visible = stored > 0;
            lblChange.Visible = change > 0 || stored > 0;
            // The stored part reaches the trade only while pnlChange is visible, so show the panel
            // before calling this, or 0 is recorded.
            CurrUserLogin.CurrSaleTradeInfo.stored = pnlChange.Visible ? stored : 0m;
        }

        /// <summary>
        /// 全部找零存入会员储值
        /// </summary>
        public void btnAllChangeStored_BtnClick(object sender, EventArgs e)
        {
            // Returns early while hidden, so a call made while the button is not shown changes
            // nothing.
            if (!btnAllChangeStored.Visible)
            {
                return;
            }
            // Moves everything into stored value: stored 2 and change 3 become SetPnlChange(5, 0).
            SetPnlChange((decimal)(lblStored.Tag ?? 0m) + (decimal)(lblChange.Tag ?? 0m), 0m);
        }

        /// <summary>
        /// 修改找零：取消零钱储值，全部找现金
        /// </summary>
        public void btnChange_BtnClick(object sender, EventArgs e)
        {
            if (!btnChange.Visible)
            {
                return;
            }
            // The reverse of the button above: stored 2 and change 3 become SetPnlChange(0, 5).
            SetPnlChange(0m, (decimal)(lblStored.Tag ?? 0m) + (decimal)(lblChange.Tag ?? 0m));
        }

        /// <summary>
        /// The mode is set first, then DealBoxPrice gets true for pack (2) or takeaway (3) and
        /// false for dine-in (1). An exception from the callback is only logged, and the new mode
        /// stays set.
        /// </summary>
        private void JiuCanButtonClick(int jiuCanType)
        {
            try
            {
                JiuCanType = jiuCanType;
                DealBoxPrice?.Invoke(jiuCanType == 2 || jiuCanType == 3);
            }
            catch (Exception ex)
            {
                _log.Error("切换就餐方式异常", ex);
            }
        }

        /// <summary>
        /// The label and button helpers fix heights at 28 and 44 px, so callers pass only text,
        /// position and width.
        /// </summary>
        private static Label NewLabel(string text, int x, int y, int width = 160)
        {
            return new Label { Text = text, Location = new Point(x, y), Size = new Size(width, 28), TextAlign = ContentAlignment.MiddleLeft };
        }

        private static ImageButton NewImageButton(string text, string tag, int x, int y, int width = 90, int height = 50)
        {
            return new ImageButton { Text = text, Tag = tag, Location = new Point(x, y), Size = new Size(width, height) };
        }

        private static BtnEx NewBtnEx(string text, int x, int y, int width = 110)
        {
            return new BtnEx { Text = text, Location = new Point(x, y), Size = new Size(width, 44), ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default };
        }

        /// <summary>
        /// Builds every control in code. The amount labels hold bare numbers next to separate
        /// caption labels, and the split Tags start at 0m so the change buttons can add them.
        /// labVip shares lblLuRuVip's position, so visibility decides which one shows. The VIP
        /// events use ?. so having no subscriber is fine.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 深色底、白字：控制器给支付方式按钮、翻页按钮和已付明细的都是白字（白主题下结算窗体也把这里设成 53,55,64）
            BackColor = Color.FromArgb(53, 55, 64);
            ForeColor = Color.White;
            Size = new Size(1244, 768);

            // 顶部：合计、优惠、抹零、应收、未付、找零，各在其标题之后（金额标签只放数字，控制器按数字读回）
            bgplnTop = new Panel { Dock = DockStyle.Top, Height = 168 };
            labBillNumber = NewLabel("", 20, 8, 300);
            labTotalConsumption = NewLabel("0.00", 70, 40, 110);
            labTotalPreferences = NewLabel("0.00", 250, 40, 110);
            labScrub = NewLabel("0.00", 430, 40, 110);
            labReceivable = NewLabel("0.00", 70, 80, 110);
            labUnpaid = NewLabel("0.00", 250, 80, 110);
            labChange = NewLabel("0.00", 430, 80, 110);
            labMessage = NewLabel("", 20, 120, 500);
            bgplnTop.Controls.AddRange(new Control[] { labBillNumber, labTotalConsumption, labTotalPreferences, labScrub, labReceivable, labUnpaid, labChange, labMessage,
                NewLabel("合计", 20, 40, 50), NewLabel("优惠", 200, 40, 50), NewLabel("抹零", 380, 40, 50),
                NewLabel("应收", 20, 80, 50), NewLabel("未付", 200, 80, 50), NewLabel("找零", 380, 80, 50) });

            // 会员
            picVipIcon = new PictureBox { Location = new Point(600, 8), Size = new Size(32, 32), Cursor = Cursors.Hand };
            lblLuRuVip = NewLabel("录入会员", 640, 8, 120);
            labVip = NewLabel("", 640, 8, 240);
            labVip.Visible = false;
            picVipExit = new PictureBox { Location = new Point(890, 8), Size = new Size(24, 24), Cursor = Cursors.Hand, Visible = false };
            labBalanceshow = NewLabel("余额", 600, 48, 60);
            labBalance = NewLabel("0.00", 660, 48, 100);
            labIntegrationshow = NewLabel("积分", 770, 48, 60);
            labIntegration = NewLabel("0", 830, 48, 100);
            labBalanceshow.Visible = labBalance.Visible = labIntegrationshow.Visible = labIntegration.Visible = false;
            picVipIcon.MouseDown += (s, e) => VipMouseDown?.Invoke(s, e);
            lblLuRuVip.MouseDown += (s, e) => VipMouseDown?.Invoke(s, e);
            labVip.MouseDown += (s, e) => VipMouseDown?.Invoke(s, e);
            picVipExit.MouseDown += (s, e) => VipExitMouseDown?.Invoke(s, e);
            bgplnTop.Controls.AddRange(new Control[] { picVipIcon, lblLuRuVip, labVip, picVipExit, labBalanceshow, labBalance, labIntegrationshow, labIntegration });

            // 优惠券
            bgPnlCoupon = new Panel { Location = new Point(600, 88), Size = new Size(400, 36), Visible = false };
            labCouponname = NewLabel("", 0, 4, 100);
            labCoupon = NewLabel("", 100, 4, 290);
            bgPnlCoupon.Controls.AddRange(new Control[] { labCouponname, labCoupon });
            bgplnTop.Controls.Add(bgPnlCoupon);

            // 实收金额、支付方式、快捷金额
            labPaymentMethod = NewLabel("现金", 20, 190, 160);
            labPaymentMethod.Tag = "CSH";
            txtPayOut = new MetroTextBox { Location = new Point(190, 190), Size = new Size(260, 30), Font = new Font(Font.FontFamily, 16f) };
            btn10 = NewImageButton("10", "10", 20, 240);
            btn20 = NewImageButton("20", "20", 120, 240);
            btn50 = NewImageButton("50", "50", 220, 240);
            btn100 = NewImageButton("100", "100", 320, 240);

            // 找零拆分
            pnlChange = new Panel { Location = new Point(20, 300), Size = new Size(480, 50), Visible = false };
            lblStored = NewLabel("", 0, 10, 120);
            lblChange = NewLabel("", 125, 10, 120);
            lblStored.Tag = 0m;
            lblChange.Tag = 0m;
            btnAllChangeStored = NewBtnEx("全部找零存", 250, 3, 110);
            btnChange = NewBtnEx("找零", 365, 3, 110);
            btnAllChangeStored.Visible = false;
            btnChange.Visible = false;
            btnAllChangeStored.BtnClick += btnAllChangeStored_BtnClick;
            btnChange.BtnClick += btnChange_BtnClick;
            pnlChange.Controls.AddRange(new Control[] { lblStored, lblChange, btnAllChangeStored, btnChange });

            // 序号、导购、备注
            pnlIndx = new Panel { Location = new Point(20, 360), Size = new Size(480, 34) };
            lblDskNum = NewLabel("序号", 0, 3, 80);
            lblInputIdx = NewLabel("请输入序号", 90, 3, 380);
            pnlIndx.Controls.AddRange(new Control[] { lblDskNum, lblInputIdx });
            pnlGuide = new Panel { Location = new Point(20, 400), Size = new Size(480, 34) };
            lblInputGuide = NewLabel("请选择导购", 90, 3, 380);
            pnlGuide.Controls.AddRange(new Control[] { NewLabel("导购", 0, 3, 80), lblInputGuide });
            pnlMemo = new Panel { Location = new Point(20, 440), Size = new Size(480, 34) };
            lblInputMemo = NewLabel("请输入备注", 90, 3, 380);
            pnlMemo.Controls.AddRange(new Control[] { NewLabel("备注", 0, 3, 80), lblInputMemo });

            // 就餐方式
            btnTangShi = NewBtnEx("堂食", 20, 490, 100);
            btnDaBao = NewBtnEx("打包", 130, 490, 100);
            btnWaiMai = NewBtnEx("外卖", 240, 490, 100);
            btnTangShi.IsAllowCheckd = btnDaBao.IsAllowCheckd = btnWaiMai.IsAllowCheckd = true;
            btnTangShi.BtnClick += (s, e) => JiuCanButtonClick(1);
            btnDaBao.BtnClick += (s, e) => JiuCanButtonClick(2);
            btnWaiMai.BtnClick += (s, e) => JiuCanButtonClick(3);

            // 已付明细（控制器按 (宽 - 40) / 2 排两列，每行名称、金额、结果和取消键占 318，故宽 700）
            payInfoDetail = new Panel { Location = new Point(20, 545), Size = new Size(700, 120), AutoScroll = true };

            // 支付方式按钮区（由控制器动态生成按钮，最后一行为翻页）
            paymentPanel = new Panel { Location = new Point(740, 190), Size = new Size(480, 400) };
            PrePageButton = NewImageButton("上一页", "PrePage", 0, 300, 240, 100);
            NextPageButton = NewImageButton("下一页", "NextPage", 240, 300, 240, 100);
            paymentPanel.Controls.AddRange(new Control[] { PrePageButton, NextPageButton });

            // 底部按钮
            pnlBtn = new Panel { Location = new Point(740, 600), Size = new Size(480, 50) };
            btnYouhui = NewBtnEx("优惠", 0, 3);
            btnCoupon = NewBtnEx("券", 120, 3);
            btnOPenMoneyBox = NewBtnEx("开现金盒", 240, 3);
            pnlBtn.Controls.AddRange(new Control[] { btnYouhui, btnCoupon, btnOPenMoneyBox });
            pnlPrint = new Panel { Location = new Point(268, 680), Size = new Size(240, 40) };
            lblPrintTip = NewLabel("打印小票", 0, 6, 200);
            pnlPrint.Controls.Add(lblPrintTip);
            btnCashCfg = NewImageButton("设置", "CashCfg", 740, 670, 100);
            btnReturns = NewImageButton("返回", "Return", 900, 670, 140, 60);
            btnSure = NewImageButton("确认收款", "Sure", 1060, 670, 160, 60);

            Controls.AddRange(new Control[] { bgplnTop, labPaymentMethod, txtPayOut, btn10, btn20, btn50, btn100, pnlChange, pnlIndx, pnlGuide, pnlMemo,
                btnTangShi, btnDaBao, btnWaiMai, payInfoDetail, paymentPanel, pnlBtn, pnlPrint, btnCashCfg, btnReturns, btnSure });
            ResumeLayout(false);
        }
    }
}
