/*
 * Lets the cashier pick a coupon either from a member's coupon list fetched from the server, or by
 * typing, scanning or card-reading a code into an input box, and reports the chosen code and
 * amount. LoadCoupons picks the starting view from the open type and member id. SwitchShow flips
 * the two child controls and the toggle button together, so the toggle's LeftSelected tells
 * GetCurrCouponCode and GetCurrCouponAmount which view is active. While ICTimer runs, each tick
 * polls the IC card reader through GetNo, which pauses the timer during a read and puts the digits
 * it reads into the code box.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.core.extension;
using belbebex.pos.extension;
using belbebex.pos.ui.Controls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPayOut.Models;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Web.UI.WebControls;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosPayOut.UCControls
{
    public partial class UCSelectCoupon : UserControl
    {
        /// <summary>
        /// When set, LoadCoupons shows the list view even for an empty result instead of falling
        /// back to input, and the JustShow setter hides the toggle.
        /// </summary>
        private bool justShow; // true 仅仅展示，不可操作
        /// <summary>
        /// 输入还是滑动
        /// </summary>
        private ShowMode showMode; // 显示模式

        /// <summary>
        /// Always reads and writes the code box, whichever view is shown; GetCurrCouponCode is the
        /// call that follows the active view.
        /// </summary>
        public string CouponCode
        {
            get
            {
                return this.ucCouponInput.GetCouponCode();
            }
            internal set
            {
                this.ucCouponInput.SetCouponCode(value);
            }
        }

        public bool JustShow
        {
            get
            {
                return this.justShow;
            }
            set
            {
                this.justShow = value;
                this.pnlTop.Visible = !justShow;
            }
        }

        public string LblTips
        {
            get
            {
                return this.lblTips.Text;
            }
            internal set
            {
                // A non-empty message shows the tip in red; null or empty hides it and resets the
                // colour to yellow-green through LblTipsVisible.
                if (!string.IsNullOrEmpty(value))
                {
                    this.lblTips.ForeColor = Color.Red;
                    LblTipsVisible = true;
                }
                else
                {
                    LblTipsVisible = false;
                }
                this.lblTips.Text = value;
            }
        }

        public bool LblTipsVisible { 
            get => this.lblTips.Visible; internal set
            {
                this.lblTips.Visible = value;
                if (value)
                {
                    this.lblTips.ForeColor = Color.Red;
                }
                else
                {
                    this.lblTips.ForeColor = Color.YellowGreen;
                }
            }
        }

        /// <summary>
        /// Setting this always switches with open type 0 and loads no coupon list. LoadCoupons
        /// needs another open type or a list, so it sets the field and calls SwitchShow itself.
        /// </summary>
        public ShowMode ShowMode
        {
            get => this.showMode; set
            {
                this.showMode = value;
                SwitchShow(value, 0);
            }
        }

        #region 构造
        public UCSelectCoupon()
        {
            InitializeComponent();
            // This static switch covers every control in the process and makes control access from
            // a non-UI thread throw; GetNo sends its control changes through InvokeAndClose.
            Control.CheckForIllegalCrossThreadCalls = true;
            this.SetEvent();

        }

        private void SetEvent()
        {
            this.btnExchange.SelectedChangedEvent += BtnExchange_SelectedChangedEvent;
        }

        private void BtnExchange_SelectedChangedEvent(object sender, EventArgs e)
        {
            // Left is the list side. Because the property is used, the switch runs with open type
            // 0.
            this.ShowMode = this.btnExchange.LeftSelected ? ShowMode.List : ShowMode.Input;
        }
        #endregion

        #region 核销优惠券读取处理
        /// <summary>
        /// Only open type 0 with a positive member id fetches coupons. Every other case hides the
        /// toggle, so the cashier stays on code entry labelled for that open type.
        /// </summary>
        internal void LoadCoupons(int openType, long vipID, int cardType, decimal couponAmount)
        {
            if (vipID > 0 && openType == 0)
            {
                this.showMode = ShowMode.List;
                var coupons = GetCoupons(vipID + "", cardType + "", couponAmount);
                if (coupons.Count > 0 || this.justShow)
                {
                    // After the sort in GetCoupons, this keeps the 200 coupons with the lowest
                    // thresholds.
                    if (coupons.Count>200)
                    {
                        coupons = coupons.Take(200).ToList();
                    }
                    this.SwitchShow(this.showMode, openType, coupons);
                }
                else
                {
                    // With no coupons the property is used, so the screen switches to input
                    // through SwitchShow with open type 0; the list drops the last member's cards.
                    this.ucCouponList.LoadCouponControls(coupons);
                    this.ShowMode = ShowMode.Input;
                }
            }
            else
            {
                this.showMode = ShowMode.Input;
                this.pnlTop.Visible = false;
                this.SwitchShow(ShowMode.Input, openType);
            }
        }
        /// <summary>
        /// Last card number put into the code box; reading the same card again does nothing until a
        /// different number is read.
        /// </summary>
        private string oldICCardNo = "";
        private void GetNo()
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                this.InvokeAndClose(new ThreadStart(() =>
                {
                    // Stops the timer for the whole read so no tick starts a second read. Every
                    // path after the read turns it back on, except the no-device case.
                    this.ICTimer.Enabled = false;
                }));
                belbebex.wpos.App.Components.SystemSetting.Card.CardFactory myCardFactory = new belbebex.wpos.App.Components.SystemSetting.Card.CardFactory();
                belbebex.wpos.App.Components.SystemSetting.ICard card = myCardFactory.GetInstance("Urf_R330");
                var cardno = "";
                bool savaResult = card.ReadCard("", ref cardno, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCustomConfig, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICSector, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICPiece, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCardLength);
                if (savaResult)
                {
                    // Non-digits are dropped, so a raw read of "A12-34" becomes "1234"; a read
                    // with no digits puts nothing in the box.
                    cardno = new string(cardno.Where(char.IsDigit).ToArray());
                    if (cardno.Length > 0)
                    {
                        this.InvokeAndClose(new ThreadStart(() =>
                        {
                            if (!oldICCardNo.Equals(cardno))
                            {
                                oldICCardNo = cardno;
                                this.ucCouponInput.SetCouponCode(cardno);
                                // Sends an Enter keystroke after filling the box, so the focused
                                // control's Enter handling acts on the new code.
                                SendKeys.Send("{ENTER}");
                            }
                        }));
                    }
                    this.InvokeAndClose(new ThreadStart(() =>
                    {
                        this.ICTimer.Enabled = true;
                    }));
                    return;
                }
                this.InvokeAndClose(new ThreadStart(() =>
                {
                    this.ICTimer.Enabled = true;
                    ICTimer.Interval = 500;
                    // The reader reports a missing device through this text. Polling then stays
                    // off, and the tip is set directly, so its colour is not turned red.
                    if (cardno == "未检测到设备")
                    {
                        this.lblTips.Text = "未检测到设备,请连接读卡设备后重启该窗口.";
                        this.lblTips.Visible = true;
                        this.ICTimer.Enabled = false;
                    }
                }));
            }
        }
        /// <summary>
        /// 获取优惠券
        /// </summary>
        /// <param name="vipId"></param>
        /// <returns></returns>
        private List<CouponModel> GetCoupons(string vipId, string cardType, decimal couponAmount)
        {
            List<CouponModel> result = new List<CouponModel>();
            // An empty reply, a false isSuccess, or missing or empty data each give an empty list.
            var temp = PosApi.QryCouponsOfVip(vipId, cardType, couponAmount);
            if (!string.IsNullOrEmpty(temp))
            {
                var json = JsonUtil.JsonToObject<JObject>(temp);
                if (json != null && json["isSuccess"].Obj2Bool())
                {
                    var data = (JArray)json["data"];
                    if (data != null && data.Count > 0)
                    {
                        foreach (var item in data)
                        {
                            // Each item is written back to JSON with fixed-format dates and then
                            // parsed by CouponModel.FromJson, so the model's converter settings
                            // apply.
                            var m = CouponModel.FromJson(JsonUtil.ObjectToJson(item, "yyyy-MM-dd HH:mm:ss"));
                            // Coupons over the threshold are still listed, only disabled: a limit
                            // of 100 against an amount of 80 gives false.
                            m.IsEnabled = (m.LimitValue <= couponAmount);
                            result.Add(m);
                        }
                    }
                }
            }
            if (result != null && result.Count > 0)
            {
                // OrderBy is stable, so coupons with equal thresholds keep the server's order.
                result = result.OrderBy(x => x.LimitValue).ToList();
            }
            return result;
        }


        /// <summary>
        /// 切换模式
        /// </summary>
        /// <param name="showMode">输入还是列表</param>
        /// <param name="openType"></param>
        /// <param name="coupons"></param>
        private void SwitchShow(ShowMode showMode, int openType, List<CouponModel> coupons = null)
        {
            if (showMode == ShowMode.Input)
            {
                this.ucCouponList.Visible = false;
                this.ucCouponInput.Visible = true;
                this.ucCouponInput.SetLblCode(this.GetLblText(openType));
                this.ucCouponInput.FocusTextBox();
                // Open types 1 and 3 take digits only; all others take free text.
                this.ucCouponInput.SetTxtType(openType == 1 || openType == 3 ? TxtInputType.Numeric : TxtInputType.Normal);
                // Keeps the toggle in step with the view, because the code and amount getters test
                // LeftSelected.
                this.btnExchange.LeftSelected = false;
            }
            else
            {
                this.ucCouponInput.Visible = false;
                this.ucCouponList.Visible = true;
                // The list is refreshed before loading. A loaded list, even an empty one, replaces
                // the cards shown; a plain switch (no list) keeps them and shows the no-coupons
                // label only where no cards are.
                this.ucCouponList.CorrectRect();
                this.btnExchange.LeftSelected = true;

                if (coupons != null)
                {
                    this.ucCouponList.LoadCouponControls(coupons);
                }
                else
                {
                    this.ucCouponList.ShowNoCouponsLbl(true);
                }
            }
        }

        private string GetLblText(int openType)
        {
            switch (openType)
            {
                case 0: return "优惠券卡号:";
                case 1: return "面值卡卡号";
                case 2: return "米雅券卡号";
                case 3: return "抖音券码";
                default: return "卡号";
            }
        }

        /// <summary>
        /// In list view, returns the selected coupon's code, or empty when nothing is selected.
        /// Otherwise returns the code box text.
        /// </summary>
        public string GetCurrCouponCode()
        {
            if (this.btnExchange.LeftSelected)
            {
                var c = this.ucCouponList.GetSelectedCoupon();
                if (c == null)
                {
                    return string.Empty;
                }
                else
                {
                    return c.CardCode;
                }
            }
            else
            {
                return this.ucCouponInput.GetCouponCode();
            }
        }

        /// <summary>
        /// Only the list view yields an amount. A typed code, no selection, or a card type other
        /// than 1 or 3 returns 0. For type 3, a total of 120 with Discount 90 gives 120 × 10 / 100
        /// = 12.
        /// </summary>
        public decimal GetCurrCouponAmount()
        {
            decimal amount = 0;
            if (this.btnExchange.LeftSelected)
            {
                var c = this.ucCouponList.GetSelectedCoupon();
                if (c != null)
                {
                    if (c.CardType == 1)
                    {
                        amount = c.FaceValue;
                    }
                    else if (c.CardType == 3)
                    {
                        amount = CurrUserLogin.CurrSaleTradeInfo.Total * ((100 - c.Discount) / 100.0m);
                    }
                }
            }
            return amount;
        }
        #endregion

        #region 扫码输入获取焦点
        /// <summary>
        /// Tests the mode field, so the focus moves only while the input view is the current mode.
        /// </summary>
        internal void SetTextBoxFocus()
        {
            if (this.showMode == ShowMode.Input)
            {
                this.ucCouponInput.FocusTextBox();
            }
        }

        #endregion

        /// <summary>
        /// Runs every 500 ms while ICTimer is enabled.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            GetNo();
        }
    }
}
