/*
 * A scale panel that shows net weight, amount and three status lamps, and passes button clicks to
 * handler properties that the owning screen assigns. The text, lamp and enabled setters can be
 * called from any thread: each one runs its control update through InvokeAndClose when
 * InvokeRequired. SetTheme runs once in OnLoad. It applies the white theme and, when there is no
 * AI activation code, widens the re-weigh button into the re-recognise slot.
 * FreshAIAndWeightRecognition can be called later to restore that layout and switch between a
 * kg-only display and kg plus jin. Hover handlers read the image and colour fields that SetTheme
 * may replace.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using belbebex.core.@extension;
using belbebex.wpos.App.Components.Interfaces;
using belbebex.wpos.App.Components.PosTrade;
using Newtonsoft.Json;
using System.Security.Cryptography;
using belbebex.pos.ui;
using System.Web;
using System.Web.Security;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class NewPosWeighingWidget : UserControl, IWeighing
    {
        public NewPosWeighingWidget()
        {
            InitializeComponent();
            // This static flag covers every control in the process. Touching a control from any
            // thread other than the one that created it throws InvalidOperationException, so the
            // property setters below have to marshal their updates.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;

            // Click wiring has to come after InitializeComponent, because the buttons are null
            // until then.
            SetEvent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The theme is applied before base.OnLoad raises Load, so Load subscribers already see
            // the final colours and layout.
            SetTheme();
            base.OnLoad(e);
        }
        private void SetTheme()
        {
            // In the designer it returns early, so the default dark look from InitializeComponent
            // is shown and the login settings are never read.
            if (Theme.IsDesignMode(this))
            {
                return;
            }
            // Besides recolouring the current controls, this replaces the default and hover image
            // and colour fields. Later MouseEnter and MouseLeave handlers then switch between the
            // white-theme assets instead of the dark ones.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
            {
                metroLabel2.ForeColor = System.Drawing.Color.Black;
                metroLabel5.ForeColor = System.Drawing.Color.Black;
                metroLabel7.ForeColor = System.Drawing.Color.Black;
                label1.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                label2.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                labJin.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                labkg.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                labWeightJin.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                lblWeightKG.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                lblMoney.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                metroPanel1.BackColor = System.Drawing.Color.FromArgb(234, 238, 246);
                Default_Reweight_Image = Properties.Resources.新版生鲜重新取重默认白主题;
                Selected_Reweight_Image = Properties.Resources.新版生鲜重新取重悬浮白主题;
                Default_Button_Image = Properties.Resources.新版按钮背景_默认状态白主题;
                Selected_Button_Image = Properties.Resources.新版按钮背景_点击状态白主题;
                btnReWeigh.BackgroundImage = Default_Reweight_Image;
                btnZero.BackgroundImage = Default_Button_Image;
                Selected_Button_FontColor = Color.White;
                Default_Button_FontColor = System.Drawing.Color.FromArgb(36, 116, 255);
                btnZero.ForeColor = Default_Button_FontColor;
                btnSkinWeight.BackgroundImage = Default_Button_Image;
                btnSkinWeight.ForeColor = Default_Button_FontColor;
            }
            // With no activation code, the re-recognise button is hidden and re-weigh grows to
            // fill the right column. At 89x94 placed at x=297, it spans x 297–386 and y 0–94 of
            // the 97-pixel panel, covering both former slots (307,2) and (307,44).
            if (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
            {
                btnClearAIGoods.Visible = false;
                //间隔3个像素
                btnReWeigh.Size = new System.Drawing.Size(89, 94);
                btnReWeigh.Location = new Point(297, 0);
                
            }
        }

        /// <summary>
        /// This handles MouseEnter for the zero, tare and re-recognise buttons. It shows the hover
        /// background and hover text colour from the fields, so the theme chosen in SetTheme
        /// carries through.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            (sender as belbebex.pos.ui.Controls.ImageButton).BackgroundImage = Selected_Button_Image;
            (sender as belbebex.pos.ui.Controls.ImageButton).ForeColor = Selected_Button_FontColor;
        }
        /// <summary>
        /// This handles MouseLeave and restores the default background and text colour, so it must
        /// stay paired with Btn_MouseMove.
        /// </summary>
        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            (sender as belbebex.pos.ui.Controls.ImageButton).BackgroundImage = Default_Button_Image;
            (sender as belbebex.pos.ui.Controls.ImageButton).ForeColor = Default_Button_FontColor;
        }
        /// <summary>
        /// The re-weigh button only swaps its image on hover. Its text colour is left unchanged
        /// because it has its own image pair.
        /// </summary>
        private void Btn_WeightMouseMove(object sender, EventArgs e)
        {
            (sender as belbebex.pos.ui.Controls.ImageButton).BackgroundImage = Selected_Reweight_Image;
        }
        private void Btn_WeightMouseLeave(object sender, EventArgs e)
        {
            (sender as belbebex.pos.ui.Controls.ImageButton).BackgroundImage = Default_Reweight_Image;
        }


        /// <summary>
        /// Each button's Click is routed to a private forwarder, not straight to the public handler
        /// properties. A handler assigned after construction is therefore still picked up.
        /// </summary>
        private void SetEvent()
        {
            this.btnReWeigh.Click += new EventHandler(BtnReWeigh_CCClick);
            this.btnZero.Click += new EventHandler(BtnZero_CCClick);
            this.btnSkinWeight.Click += new EventHandler(BtnPeelOff_CCClick);
            this.btnClearAIGoods.Click += new EventHandler(BtnClearAIGoods_CCClick);
        }

        #region Events

        /// <summary>
        /// Calls the owner's tare handler with the button as sender. When no handler is assigned,
        /// the click does nothing.
        /// </summary>
        private void BtnPeelOff_CCClick(object sender, EventArgs e)
        {
            if (null != this.SkinWeightClickedEventHandler)
            {
                this.SkinWeightClickedEventHandler(sender, e);
            }
        }

        /// <summary>
        /// Forwards the zero click. A null handler makes the click a no-op.
        /// </summary>
        private void BtnZero_CCClick(object sender, EventArgs e)
        {
            if (null != this.ZeroClickedEventHander)
            {
                this.ZeroClickedEventHander(sender, e);
            }
        }

        /// <summary>
        /// Forwards the re-weigh click. A null handler makes the click a no-op.
        /// </summary>
        private void BtnReWeigh_CCClick(object sender, EventArgs e)
        {
            if (null != this.GetWeightClickedEventHandler)
            {
                this.GetWeightClickedEventHandler(sender, e);
            }
        }
        /// <summary>
        /// Forwards the re-recognise click. A null handler makes the click a no-op.
        /// </summary>
        private void BtnClearAIGoods_CCClick(object sender, EventArgs e)
        {
            if (null != this.ClearAIGoodsEventHandler)
            {
                this.ClearAIGoodsEventHandler(sender, e);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// These are plain delegate properties, not events. Assigning one replaces the previous
        /// handler, so each button has at most one listener.
        /// </summary>
        public EventHandler GetWeightClickedEventHandler { set; get; }

        public EventHandler ZeroClickedEventHander { set; get; }

        public EventHandler SkinWeightClickedEventHandler { get; set; }

        public EventHandler ClearAIGoodsEventHandler { get; set; }

        public string GoodsName { get; set; }

        public string TotalAmount
        {
            get { return lblMoney.Text; }
            set
            {
                // When called off the UI thread, the label write is run on the control's thread
                // through InvokeAndClose.
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        lblMoney.Text = value;
                    }));
                }
                else { 
                 lblMoney.Text = value;
                }
            }
        }
        public string UnitPrice { get; set; }

        /// <summary>
        /// The value is written as given in kilograms. The jin line shows twice the parsed number.
        /// </summary>
        public string Weight
        {
            get { return lblWeightKG.Text; }
            set
            {
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>{
                        lblWeightKG.Text = value;
                        decimal jin;
                        // If parsing fails, jin stays 0, so the jin label shows "0". For "1.25",
                        // decimal keeps the scale, so 1.25*2 gives "2.50".
                        decimal.TryParse(value, out jin);
                        labWeightJin.Text = (jin*2).ToString();
                    }));
                }
                else
                {
                    lblWeightKG.Text = value;
                    decimal jin;
                    decimal.TryParse(value, out jin);
                    labWeightJin.Text = (jin * 2).ToString();
                }
            }
        }

        /// <summary>
        /// This caches the last value set. It lets repeated identical updates from the scale skip
        /// the cross-thread invoke entirely.
        /// </summary>
        private bool _stableChecked;
        public bool StableChecked
        {
            // The getter reads the lamp colour rather than the cache. Lime means on; anything else
            // reads as off.
            get { return lblStable.ForeColor == Color.Lime; }
            set
            {
                // The comparison is against the cache, which starts false to match the Silver lamp
                // from the designer.
                if (value == _stableChecked)
                {
                    return;
                }
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        if (value)
                        {
                            lblStable.ForeColor = Color.Lime;
                        }
                        else
                        {
                            lblStable.ForeColor = Color.Silver;
                        }
                    }));
                }
                else
                {
                    if (value)
                    {
                        lblStable.ForeColor = Color.Lime;
                    }
                    else
                    {
                        lblStable.ForeColor = Color.Silver;
                    }
                }
                // The cache is updated only after the lamp colour has been written on the UI
                // thread.
                _stableChecked = value;
            }
        }

        private bool _evenWeighingChecked;
        /// <summary>
        /// This drives the zero lamp lblZero, using the same cache-then-marshal pattern as
        /// StableChecked.
        /// </summary>
        public bool EvenWeighingChecked
        {
            get { return lblZero.ForeColor == Color.Lime; }
            set
            {
                if (value == _evenWeighingChecked)
                {
                    return;
                }
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        if (value)
                        {
                            lblZero.ForeColor = Color.Lime;
                        }
                        else
                        {
                            lblZero.ForeColor = Color.Silver;
                        }
                    }));
                }
                else
                {
                    if (value)
                    {
                        lblZero.ForeColor = Color.Lime;
                    }
                    else
                    {
                        lblZero.ForeColor = Color.Silver;
                    }
                }
                _evenWeighingChecked = value;
            }
        }

        private bool _peelOffChecked;
        /// <summary>
        /// This drives the tare lamp lblShelling, using the same cache-then-marshal pattern as
        /// StableChecked.
        /// </summary>
        public bool PeelOffChecked
        {
            get { return lblShelling.ForeColor == Color.Lime; }
            set
            {
                if (value == _peelOffChecked)
                {
                    return;
                }
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        if (value)
                        {
                            lblShelling.ForeColor = Color.Lime;
                        }
                        else
                        {
                            lblShelling.ForeColor = Color.Silver;
                        }
                    }));
                }
                else
                {
                    if (value)
                    {
                        lblShelling.ForeColor = Color.Lime;
                    }
                    else
                    {
                        lblShelling.ForeColor = Color.Silver;
                    }
                }

                _peelOffChecked = value;
            }
        }

        /// <summary>
        /// Enables or disables the zero button, marshalling to the UI thread when needed. The
        /// getter reads the button directly.
        /// </summary>
        public bool ZeroEnabled
        {
            get { return btnZero.Enabled; }
            set
            {
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        btnZero.Enabled = value;
                    }));
                }
                else
                {
                    btnZero.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Enables or disables the tare button, marshalling when needed.
        /// </summary>
        public bool PeelOffEnabled
        {
            get { return btnSkinWeight.Enabled; }
            set
            {
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() => {
                        btnSkinWeight.Enabled = value;
                    }));

                }
                else { 
                btnSkinWeight.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Enables or disables the re-weigh button, marshalling when needed.
        /// </summary>
        public bool GetWeightEnabled
        {
            get { return btnReWeigh.Enabled; }
            set {

                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() => { btnReWeigh.Enabled = value; }));
                }
                else
                {
                    btnReWeigh.Enabled = value;
                }
            }
        }
        /// <summary>
        /// Enables or disables the re-recognise button. The button's visibility is controlled
        /// separately by SetTheme and FreshAIAndWeightRecognition.
        /// </summary>
        public bool ClearAIGoodsEnabled
        {
            get { return btnClearAIGoods.Enabled; }
            set
            {

                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() => { btnClearAIGoods.Enabled = value; }));
                }
                else
                {
                    btnClearAIGoods.Enabled = value;
                }
            }
        }
        /// <summary>
        /// In catty mode the kg figure shrinks to 15pt and moves up to y=40, with the jin line and
        /// the kg and jin unit labels shown below. Otherwise it returns to 18pt at y=60 and the jin
        /// labels are hidden.
        /// </summary>
        private void FreshWeight()
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty)
            {
                lblWeightKG.Font=new Font("微软雅黑", 15, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                lblWeightKG.Location = new System.Drawing.Point(6, 40);
                labWeightJin.Visible =true;
                labkg.Visible = true;
                labJin.Visible =true;
            }
            else
            {
                lblWeightKG.Font = new Font("微软雅黑", 18, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                lblWeightKG.Location = new System.Drawing.Point(6, 60);
                labWeightJin.Visible = false;
                labkg.Visible = false;
                labJin.Visible = false;
            }
        }
        /// <summary>
        /// This restores the two-button right column only when an activation code now exists. It
        /// never hides the button again; that happens only in SetTheme. It then reapplies the
        /// weight display mode.
        /// </summary>
        public void FreshAIAndWeightRecognition()
        {
            if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
            {
                btnClearAIGoods.Visible = true;
                // These size and location values match the designer layout, undoing the
                // enlargement from SetTheme.
                btnReWeigh.Size = new System.Drawing.Size(79, 50);
                btnReWeigh.Location = new Point(307, 44);
                // Both buttons are refreshed right away so the changed bounds are repainted
                // without waiting for the next paint cycle.
                btnClearAIGoods.Refresh();
                btnReWeigh.Refresh();
            }
            FreshWeight();
        }
        public string GoodsCode { get; set; }

        /// <summary>
        /// The IWeighing Tag is mapped onto Control.Tag, so both names read and write the same
        /// object.
        /// </summary>
        object IWeighing.Tag
        {
            get { return this.Tag; }
            set { this.Tag = value; }
        }

        #endregion

    }
}
