/*
 * Holds the sale, goods, payment and voice settings widgets for a POS configuration screen. The
 * constructor builds a PosConfigBC, fetches a label text theme, creates the controls, turns on
 * cross-thread call checking and records the result of TradeProdBC.CheckHaveLs. On Load, SetBind,
 * SetInit and SetTheme run in that order inside one try block, and any exception is logged through
 * _log. SetTheme recolors panels, labels and switches only when the logged-in user's options turn
 * the default theme off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using log4net;
using belbebex.pos.ui;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.Controller;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Common;

namespace belbebex.wpos.App.POS.PosConfig.ParameterConfig
{
    public partial class UCParameterSale : UserControl
    {
        /// <summary>
        /// Fetched once in the constructor; SetTheme applies its ForeColorLabel to each Label that
        /// sits directly inside a top-level Panel.
        /// </summary>
        private readonly TxtTheme txtTheme;
        private readonly PosConfigBC _posConfigBc;
        /// <summary>
        /// Created by the field initializer, so it exists before the constructor body and
        /// InitializeComponent run.
        /// </summary>
        readonly RemainProdController rpc = new RemainProdController();
        /// <summary>
        /// Assigned once at construction, so it reflects the state when the control was created,
        /// not when it is later loaded or shown.
        /// </summary>
        private bool todayHaveLS = false;

        private IContainer components;
        /// <summary>
        /// SetTheme matches pnlGoods, pnlSale, pnlPayment and pnlVoice by their Name strings, so
        /// renaming one of these panels drops its themed background.
        /// </summary>
        private Panel pnlPayment;
        private Panel Panel6;
        private Panel metroPanel6;
        private Panel pnlSale;
        private Label lblRound;
        private MetroComboBox newMetroComboBox_Round;
        private Label lblRoundRange;
        private MetroComboBox newMetroComboBox_RoundRange;
        private Label lblCutDegree;
        private MetroComboBox newMetroComboBox_CutDegree;
        private Panel panel5;
        private Label label6;
        private Label label15;
        private Label label12;
        private Label label16;
        private Label label17;
        private Label label5;
        private Label label18;
        private Label label3;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label labSerialMode;
        private Label lblIsEnterGuide;
        private Label label23;
        private Label label24;
        private Label label1;
        private Label label25;
        private Label label26;
        private Label lblIsShowVipWindow;
        private Label lblExpressPayment1;
        private MetroComboBox mcbExpressPayment1;
        private Label lblExpressPayment2;
        private MetroComboBox mcbExpressPayment2;
        private MetroComboBox metroComboBox_ShowGoods;
        private Label metroLabel34;
        private BtnEx btnSetRowCol;
        private MetroComboBox metroComboBox_WeighingArea;
        private Label metroLabel26;
        private MetroComboBox metroComboBox_precision;
        private Label metroLabel32;
        private MetroComboBox metroComboBox_Classification;
        private Label metroLabel23;
        private MetroComboBox cboxGoodsSort;
        private Label label7;
        private Label label8;
        private Label label_currentgood;
        private Label label11;
        private Label label13;
        private Label label14;
        private Panel pnlGoods;
        /// <summary>
        /// When the default theme is off, SetTheme overwrites TrueColor and FalseColor, but only
        /// for switches placed directly inside a top-level Panel.
        /// </summary>
        private BtnSwitchNew btnReplay;
        private BtnSwitchNew btnIsShowConfirmBox;
        private BtnSwitchNew btnTasteInformation;
        private BtnSwitchNew btnAutomaticPeeling;
        private BtnSwitchNew btnInventoryWarning;
        private BtnSwitchNew btnNoCard;
        private BtnSwitchNew btnCardManage;
        private BtnSwitchNew BtnIsAutoMerge;
        private BtnSwitchNew btnCurrentGoods;
        private BtnSwitchNew btnAutoPopupCardEdit;
        private BtnSwitchNew btnCashierPageGoodsSearch;
        private BtnSwitchNew btnUncode;
        private BtnSwitchNew btnNeedDeskNum;
        private BtnSwitchNew btnIsEnterGuide;
        private BtnSwitchNew btnOpenPayment;
        private BtnSwitchNew btnIsUpwindowToconfirm;
        private BtnSwitchNew btnHZFPay;
        private BtnSwitchNew btnCZPay;
        private BtnSwitchNew btnFasterHZFPayIsFindVIP;
        private BtnSwitchNew btnIsShowVipWindow;
        private Label lblSerial;
        private MetroComboBox metroComboBox_Serial;
        private Label label4;
        private MetroComboBox mcbIsAddGoodsWarning;
        private BtnSwitchNew btnCZPayConfirm;
        private Label lblCZPayConfirm;
        private BtnSwitchNew btnNotPrintReceived;
        private Label lblNotPrintReceived;
        private Panel pnlVoice;
        private Panel panel2;
        private Label label37;
        private BtnSwitchNew btnAddGoodsVoice;
        private Label label9;
        private BtnSwitchNew btnAuthCodeVoice;
        private Label label10;
        private BtnSwitchNew btnPayMoneyVoice;
        private Label label27;
        private BtnSwitchNew btnIsSpeechCheckOut;
        private Label label28;
        private Label label31;
        private BtnSwitchNew btnMiniProgrmOrderVoice;
        private Label label29;
        private BtnSwitchNew btnScanAddGoodsVoice;
        private Label label30;
        private Label label33;
        private BtnSwitchNew btnWaiMaiVoice;
        private Label label34;
        private Label label32;
        private MetroComboBox cbxOrderNumberRule;
        private RadiusTextBoxEx edtFirstOrderNumber;
        private BtnSwitchNew btnUnknowProdAddArchives;
        private Label label35;
        private Label metroLabel19;
        private MetroComboBox cbxShowPackDetail;
        private BtnSwitchNew btnProdMemoShowList;
        private Label label36;
        private BtnSwitchNew btnStoredPayFirst;
        private Label lblStoredPayFirst;
        private BtnSwitchNew btnVipCouponTip;
        private Label lblVipCouponTip;
        private BtnSwitchNew btnSelfWeighingCashPay;
        private Label lblSelfWeighingCashPay;
        private Label lblDefaultPaySelection;
        private MetroComboBox mcbDefaultPaySelection;

        public UCParameterSale()
        {
            // Both readonly fields are set before InitializeComponent, so they are ready before
            // the controls are built.
            this._posConfigBc = new PosConfigBC();
            this.txtTheme = ThemeHelper.GetTxtTheme(LabelType.Label_2);
            InitializeComponent();
            // This is a static Control property, so the setting applies to every control in the
            // process, not just this one.
            Control.CheckForIllegalCrossThreadCalls = true;
            // Runs on the constructing thread, so any time CheckHaveLs takes delays creation of
            // the control.
            this.todayHaveLS = TradeProdBC.CheckHaveLs();
        }
        private void UCParameterSale_Load(object sender, EventArgs e)
        {
            try
            {
                // The order matters inside one try block: if SetBind throws, SetInit and SetTheme
                // are skipped and the control keeps its designer state.
                this.SetBind();
                this.SetInit();
                this.SetTheme();
            }
            catch (Exception ex)
            {
                // The exception is only logged and not rethrown, so a failed load leaves a partly
                // set-up control on screen.
                _log.Error("UCParameterSale_Load 异常", ex);
            }
        }


        private void SetTheme()
        {
            // With the default theme on, nothing is changed and the colors from
            // InitializeComponent stay.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDefaultTheme)
            {
                // Only the control's direct children and their direct children are visited;
                // controls nested deeper keep their own colors.
                foreach (Control item in this.Controls)
                {
                    if (item is Panel)
                    {
                        // For example, if Panel6 or panel5 sits at the top level, it keeps its
                        // background but still has its children recolored by the loop below.
                        if ((item as Panel).Name == "pnlGoods" || (item as Panel).Name == "pnlSale" || (item as Panel).Name == "pnlPayment" || (item as Panel).Name == "pnlVoice")
                        {
                            (item as Panel).BackColor = Color.FromArgb(250, 253, 255);
                        }
                        // This inner loop runs for every top-level Panel, not only the four named
                        // ones.
                        foreach (Control child in item.Controls)
                        {
                            if (child is Label)
                            {
                                child.ForeColor = this.txtTheme.ForeColorLabel;
                            }
                            // A BtnSwitchNew is not a Label, so at most one of the two recolor
                            // branches applies to a given child.
                            if (child is BtnSwitchNew)
                            {
                                (child as BtnSwitchNew).TrueColor = Color.FromArgb(36, 116, 255);
                                (child as BtnSwitchNew).FalseColor = Color.FromArgb(188, 193, 199);
                            }
                        }

                    }
                }
            }
        }
    }
}
