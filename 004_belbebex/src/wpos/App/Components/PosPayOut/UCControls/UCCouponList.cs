/*
 * Shows coupons as CCCouponCard controls in a scrolling flow panel and reports which one is
 * selected. LoadCouponControls replaces all cards from a CouponModel list and stores each model in
 * its card's Tag. It then shows either the "no coupons" label or, for more than four coupons, the
 * paging buttons. The paging buttons move the selection to the next or previous card by setting
 * IsChecked. This relies on the flow panel holding only cards, in list order, after a non-empty
 * load. GetSelectedCoupon returns the model behind the first checked card.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.ui.themes;
using belbebex.pos.ui;
using belbebex.wpos.App.Components.PosTrade.View;

namespace belbebex.wpos.App.Components.PosPayOut.UCControls
{
    public partial class UCCouponList : UserControl
    {
        /// <summary>
        /// The last loaded list; the paging handlers use its Count as the upper bound for card
        /// indexes.
        /// </summary>
        private List<CouponModel> DataSource;
        public UCCouponList()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            SetEvent();
        }
        public belbebex.pos.ui.UserControls.UCTurnPage BtnPage
        {
            get
            {
                // Created on first read, with both page handlers attached once. ShowBtnPage reads
                // it even for an empty list, so it exists after any load.
                if (btnPage == null)
                {
                    btnPage = new belbebex.pos.ui.UserControls.UCTurnPage();
                    BtnPage.PrePageClick += new EventHandler(BtnPage_PrePageClick);
                    BtnPage.NextPageClick += new EventHandler(BtnPage_NextPageClick);
                }
                return btnPage;
            }
            set
            {
                btnPage = value;
            }
        }

        private void SetEvent()
        {
            this.Load += new EventHandler(UCCouponList_Load);
        }

        private void UCCouponList_Load(object sender, EventArgs e)
        {
        }
        internal void LoadCouponControls(List<CouponModel> coupons)
        {
            DataSource = coupons;
            // The old cards are disposed before Clear. The "no coupons" label held in pnlMain is
            // only taken out, so a later empty list can show it again.
            foreach (Control ctrl in pnlMain.Controls.OfType<CCCouponCard>().ToList())
                ctrl.Dispose();

            this.pnlMain.Controls.Clear();
            // A null or empty list leaves only the "no coupons" label in the panel, shown, and
            // hides the last list's paging buttons.
            if (coupons == null || coupons.Count == 0)
            {
                this.pnlMain.Controls.Add(this.lblNoCoupons);
                ShowNoCouponsLbl(true);
                ShowBtnPage(0);
                return;
            }

            ShowNoCouponsLbl(false);

            foreach (var item in coupons)
            {
                // Padding is set before Size in the initializer, so the size change raises Resize
                // and lays out the text rectangles with this padding. SortNumber comes from
                // IndexOf, so the same object listed twice gets the number of its first
                // occurrence. ThemeColor is set last and rebuilds the card's colours.
                CCCouponCard card = new CCCouponCard()
                {
                    SortNumber = coupons.IndexOf(item) + 1,
                    LimitValue = item.LimitValue,
                    CouponCode = item.CardCode,
                    FaceValue = item.FaceValue,
                    Discount = (decimal)item.Discount,
                    CardType = (CardType)(item.CardType),
                    Remark = item.Remark,
                    CouponName = item.CardName,
                    AvailableBranchName = item.LimitBranchNames,
                    ExpiryTime = item.EndTime,
                    Padding = new System.Windows.Forms.Padding(10, 3, 10, 3),
                    Size = new System.Drawing.Size(pnlUnder.Width, 60),
                    Tag = item,
                    ThemeColor = ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect)
                };
                // This call has to follow the initializer: ThemeColor sets BackColor, which would
                // overwrite a disabled coupon's grey background.
                card.SetEnabled(item.IsEnabled);
                card.UCClick += new EventHandler(Card_UCClick);
                this.pnlMain.Controls.Add(card);
            }

            ShowBtnPage(coupons.Count);
        }
        private void ShowBtnPage(int count)
        {
            // More than four cards shows the 120×40 buttons at the panel's right edge, 20 pixels
            // above its bottom. With pnlUnder at 308×338 that puts them at (188, 278).
            if (count > 4)
            {
                this.BtnPage.Visible = true;
                this.BtnPage.Size = new Size(120, 40);
                this.BtnPage.Location = new Point(pnlUnder.Width - this.BtnPage.Width, pnlUnder.Height - this.BtnPage.Height - 20);
                this.pnlUnder.Controls.Add(this.BtnPage);
                this.BtnPage.BringToFront();
            }
            else
            {
                this.BtnPage.Visible = false;
            }
        }
        public CouponModel GetSelectedCoupon()
        {
            // Only the first checked card counts; returns null when no card is checked.
            CCCouponCard card = this.pnlMain.Controls.OfType<CCCouponCard>().FirstOrDefault(x => x.IsChecked);
            if (card != null)
            {
                return card.Tag as CouponModel;
            }
            return null;
        }

        private void Card_UCClick(object sender, EventArgs e)
        {
        }

        private void BtnPage_NextPageClick(object sender, EventArgs e)
        {
            var currChecedCard = this.pnlMain.Controls.OfType<CCCouponCard>().Where(x => x.IsChecked).FirstOrDefault();
            // With no checked card the index stays 0, so the first press selects the first card.
            // Otherwise it moves one past the checked card and is clamped to the last card: with
            // six coupons and the sixth checked, the sixth stays selected.
            int index = 0;
            if (currChecedCard != null)
            {
                index = this.pnlMain.Controls.IndexOf(currChecedCard);
                index++;
            }

            if (DataSource == null)
                return;

            if (index > DataSource.Count - 1)
            {
                index = DataSource.Count - 1;
            }

            var ctrl = this.pnlMain.Controls[index];
            var lb = ctrl as CCCouponCard;
            if (lb != null)
            {
                if (currChecedCard != null)
                {
                    currChecedCard.IsChecked = false;
                }
                lb.IsChecked = true;
                this.pnlMain.ScrollControlIntoView(ctrl);
            }
        }

        private void BtnPage_PrePageClick(object sender, EventArgs e)
        {
            int index = 0;
            var currChecedCard = this.pnlMain.Controls.OfType<CCCouponCard>().Where(x => x.IsChecked).FirstOrDefault();

            if (currChecedCard != null)
            {
                index = this.pnlMain.Controls.IndexOf(currChecedCard);
                index--;
            }

            if (DataSource == null)
                return;

            // Mirrors the next-page handler: no selection and a selected first card both end at
            // index 0.
            if (index < 0)
            {
                index = 0;
            }

            var ctrl = this.pnlMain.Controls[index];
            var lb = ctrl as CCCouponCard;
            if (lb != null)
            {
                if (currChecedCard != null)
                {
                    currChecedCard.IsChecked = false;
                }
                lb.IsChecked = true;
                this.pnlMain.ScrollControlIntoView(ctrl);
            }
        }

        internal void CorrectRect()
        {
            // The list panel is made 20 pixels larger than its container in each direction, so the
            // container's bounds clip that extra strip at the right and bottom edges.
            this.pnlMain.Width = this.pnlUnder.Width + 20;
            this.pnlMain.Height = this.pnlUnder.Height + 20;
        }

        internal void ShowNoCouponsLbl(bool isShow)
        {
            this.lblNoCoupons.Visible = isShow;
        }
    }
}
