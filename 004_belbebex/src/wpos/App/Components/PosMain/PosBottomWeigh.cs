/*
 * A weighing strip for the POS main screen. It shows the goods name and code, the weight, a second
 * weight figure, the amount, and two indicator dots, and it has buttons for get weight, zero, tare
 * and clear AI goods. Each button click is forwarded to an EventHandler property that the host
 * assigns. The IWeighing setters check InvokeRequired and pass off-thread updates to
 * InvokeAndClose. The host calls FreshAIAndWeightRecognition to pick the weight layout and show or
 * hide the clear-AI button from the logged-in options.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.core;
using belbebex.core.extension;
using belbebex.pos.ui.Controls;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.Interfaces;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.Properties;

namespace belbebex.wpos.App.Components.PosMain {
    public class PosBottomWeigh : UserControl, IWeighing {
        /// <summary>
        /// Holds the last value given to StableChecked so that repeating the same value returns
        /// early. The getter reads the label colour instead of this field.
        /// </summary>
        private bool _stableChecked = false;
        private bool _evenWeighingChecked = false;
        public PosBottomWeigh() {
            // Double-buffered user painting with transparent background support, so the strip can
            // be redrawn often without flicker.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |ControlStyles.SupportsTransparentBackColor| ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            // CheckForIllegalCrossThreadCalls is a static Control setting, so touching a control
            // from a non-UI thread throws. That is why every UI setter below checks InvokeRequired
            // first.
            CheckForIllegalCrossThreadCalls = true;
            // Click wiring must come after InitializeComponent, because the buttons are created
            // there and would still be null before it.
            btnGetWeight.Click += btnGetWeight_Click;
            btnZero.Click += btnZero_Click;
            btnSkinWeight.Click += btnSkinWeight_Click;
            this.btnClearAIGoods.Click += btnClearAIGoods_CCClick;
        }
        /// <summary>
        /// Each click forwarder calls the host's handler only when one is assigned. With no handler
        /// the click does nothing.
        /// </summary>
        private void btnSkinWeight_Click(object sender, EventArgs e)
        {
            if (this.SkinWeightClickedEventHandler != null) {
                this.SkinWeightClickedEventHandler(sender, e);
            }
        }
        private void btnGetWeight_Click(object sender, EventArgs e)
        {
            if (this.GetWeightClickedEventHandler != null) {
                this.GetWeightClickedEventHandler(sender, e);
            }
        }
        private void btnZero_Click(object sender, EventArgs e)
        {
            if (this.ZeroClickedEventHander != null) {
                this.ZeroClickedEventHander(sender, e);
            }
        }
        private void btnClearAIGoods_CCClick(object sender, EventArgs e) {
            if (this.ClearAIGoodsEventHandler != null) {
                this.ClearAIGoodsEventHandler(sender, e);
            }
        }
        /// <summary>
        /// Hover swaps the background image on the zero, tare and clear-AI buttons. The get-weight
        /// button uses its own image pair in Btn_WeightMouseMove and Btn_WeightMouseLeave.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e) {
            (sender as ImageButton).BackgroundImage = Resources.新版按钮背景_点击状态;
        }

        private void Btn_MouseLeave(object sender, EventArgs e) {
            (sender as ImageButton).BackgroundImage = Resources.新版按钮背景_默认状态;
        }

        private void Btn_WeightMouseMove(object sender, EventArgs e) {
            (sender as ImageButton).BackgroundImage = Resources.新版二次取重按钮_点击状态;
        }
        private void Btn_WeightMouseLeave(object sender, EventArgs e) {
            (sender as ImageButton).BackgroundImage = Resources.新版二次取重按钮_默认状态;
        }

        #region IWeighing 成员

        /// <summary>
        /// The getter returns the label text directly. The setter writes the label on the UI
        /// thread, either now or through InvokeAndClose.
        /// </summary>
        public string GoodsName
        {
            get { return this.lblGoods.Text; }
            set 
            {
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        this.lblGoods.Text = value;
                    }));
                    return;
                }
                this.lblGoods.Text = value;
            }
        }

        /// <summary>
        /// Only stored. No label shows this value.
        /// </summary>
        public string UnitPrice
        {
            get ;
            set;
        }

        public string TotalAmount
        {
            get
            {
                return this.lblMoney.Text;
            }
            set 
            {
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        this.lblMoney.Text = value;
                    }));
                    return;
                }
                this.lblMoney.Text = value;
            }
        }

        /// <summary>
        /// The setter puts the text in the kg label as given, parses it as a decimal, and writes
        /// twice that value into labWeightJin. For example "1.250" becomes 2.500, since decimal
        /// keeps the scale. Text that does not parse leaves weight at 0, so the second label shows
        /// "0".
        /// </summary>
        public string Weight
        {
            get { return this.lblWeightKG.Text; }
            set
            {
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        this.lblWeightKG.Text = value;
                        decimal weight;
                        decimal.TryParse(value, out weight);
                        this.labWeightJin.Text = (weight * 2).ToString();
                    }));
                    return;
                }
                this.lblWeightKG.Text = value;
                decimal weights;
                decimal.TryParse(value, out weights);
                this.labWeightJin.Text = (weights * 2).ToString();
            }
        }

        /// <summary>
        /// On means the dot turns Lime and off means Silver. The getter rebuilds the state from
        /// that colour.
        /// </summary>
        public bool StableChecked {
            get { return this.lblStable.ForeColor == Color.Lime; }
            set { 
                if (value == this._stableChecked) {
                    return;
                }

                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        if (value)
                        {
                            this.lblStable.ForeColor = Color.Lime;
                        }
                        else
                        {
                            this.lblStable.ForeColor = Color.Silver;
                        }
                    }));
                }
                    else if (value) {
                        this.lblStable.ForeColor = Color.Lime;
                } else {
                    this.lblStable.ForeColor = Color.Silver;
                }

                // The cache is updated on both paths, including the one that only queued the
                // colour change through InvokeAndClose.
                this._stableChecked = value;
            }
        }

        /// <summary>
        /// Same scheme as StableChecked, applied to the lblZero dot with its own cache field.
        /// </summary>
        public bool EvenWeighingChecked {
            get { return this.lblZero.ForeColor == Color.Lime; }
            set
            {
                if (value == this._evenWeighingChecked) {
                    return;
                }

                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        if (value)
                        {
                            this.lblZero.ForeColor = Color.Lime;
                        }
                        else
                        {
                            this.lblZero.ForeColor = Color.Silver;
                        }
                    }));
                }
                else if (value)
                {
                    this.lblZero.ForeColor = Color.Lime;
                }
                else
                {
                    this.lblZero.ForeColor = Color.Silver;
                }
                this._evenWeighingChecked = value;
            }
        }

        /// <summary>
        /// Only stored. Nothing on screen reflects it.
        /// </summary>
        public bool PeelOffChecked
        {
            get;
            set;
        }

        /// <summary>
        /// Enabled state lives on the button itself, so the getter always reports what the button
        /// currently shows.
        /// </summary>
        public bool ZeroEnabled
        {
            get
            {
                return this.btnZero.Enabled;
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        this.btnZero.Enabled = value;
                    }));
                    return;
                }
                this.btnZero.Enabled = value;
            }
        }

        /// <summary>
        /// This drives btnSkinWeight, which InitializeComponent creates with Visible set to false.
        /// It can be enabled while staying hidden.
        /// </summary>
        public bool PeelOffEnabled
        {
            get
            {
                return this.btnSkinWeight.Enabled;
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        this.btnSkinWeight.Enabled = value;
                    }));
                    return;
                }
                this.btnSkinWeight.Enabled = value;
            }
        }

        public bool GetWeightEnabled
        {
            get
            {
                return this.btnGetWeight.Enabled;
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        this.btnGetWeight.Enabled = value;
                    }));
                    return;
                }
                this.btnGetWeight.Enabled = value;
            }
        }
        /// <summary>
        /// Enables or disables the clear-AI button. Its visibility is set separately by
        /// FreshAIAndWeightRecognition.
        /// </summary>
        public bool ClearAIGoodsEnabled {
            get {
                return this.btnClearAIGoods.Enabled;
            }
            set {
                if (this.InvokeRequired) {
                    this.InvokeAndClose(new Action(() => {
                        this.btnClearAIGoods.Enabled = value;
                    }));
                    return;
                }
                this.btnClearAIGoods.Enabled = value;
            }
        }

        public string GoodsCode
        {
            get { return this.lblGoodsCode.Text; }
            set 
            {
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        this.lblGoodsCode.Text = value;
                    }));
                    return;
                }
                this.lblGoodsCode.Text = value;
            }
        }

        /// <summary>
        /// Explicit interface member that passes straight through to Control.Tag.
        /// </summary>
        object IWeighing.Tag
        {
            get { return this.Tag; }
            set { this.Tag = value; }
        }
        #endregion

        #region 事件

        /// <summary>
        /// These handlers are plain properties, not events, so each holds one delegate. Assigning a
        /// new one replaces the old one rather than adding to it.
        /// </summary>
        public EventHandler GetWeightClickedEventHandler
        {
            get;
            set;            
        }
        public EventHandler ZeroClickedEventHander
        {
            get;
            set;
        }
        public EventHandler SkinWeightClickedEventHandler
        {
            get;
            set;
        }

        public EventHandler ClearAIGoodsEventHandler {
            get;
            set;
        }

        #endregion

        //刷新重量托盘重量显示
        private void FreshWeight() {
            // When IsCatty is set, the kg label shrinks to 20.25pt and moves to y=0 so the doubled
            // figure and both unit labels fit below it. Otherwise it uses 26.25pt at y=10 and
            // those three labels are hidden.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty) {
                this.lblWeightKG.Font = new Font("微软雅黑", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.lblWeightKG.Location = new Point(199, 0);
                this.labWeightJin.Visible = true;
                this.labkg.Visible = true;
                this.labJin.Visible = true;
            } else {
                //非斤两条码秤绑定
                this.lblWeightKG.Font = new Font("微软雅黑", 26.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.lblWeightKG.Location = new Point(199, 10);
                this.labWeightJin.Visible = false;
                this.labkg.Visible = false;
                this.labJin.Visible = false;
            }
        }

        /// <summary>
        /// Returns at once in design mode, so the designer never reads CurrUserLogin.
        /// </summary>
        public void FreshAIAndWeightRecognition() {
            if (belbebex.pos.ui.Theme.IsDesignMode(this)) {
                return;
            }
            // Layout is applied before the button visibility. The two checks below are
            // complementary: a null or empty activation code hides the clear-AI button, and any
            // other value shows it.
            FreshWeight();
            if (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode)) {
                this.btnClearAIGoods.Visible = false;
            }

            if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode)) {
                this.btnClearAIGoods.Visible = true;
                // Refresh repaints the button right away instead of waiting for the next paint
                // cycle.
                this.btnClearAIGoods.Refresh();
            }
        }

        /// <summary>
        /// Designer component container. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MetroPanel metroPanel1;
        private MetroLabel metroLabel6;
        public MetroLabel lblTareWeight;
        private MetroLabel metroLabel1;
        private MetroLabel metroLabel4;
        private ImageButton btnZero;
        private ImageButton btnSkinWeight;
        private ImageButton btnGetWeight;
        private MetroLabel lalNetWeight;
        private MetroLabel metroLabel7;
        private MetroLabel metroLabel5;
        private MetroLabel metroLabel2;
        private MetroPanel metroPanel2;
        private MetroLabel lblGoodsCode;
        private MetroLabel lblGoods;
        private System.Windows.Forms.Label lblStable;
        public MetroCheckBox btnWeightAccumulation;
        private System.Windows.Forms.Label lblWeightKG;
        private System.Windows.Forms.Label lblMoney;
        private System.Windows.Forms.Label lblZero;
        private ImageButton btnClearAIGoods;
        private MetroLabel labJin;
        private MetroLabel labkg;
        private System.Windows.Forms.Label labWeightJin;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then defers to the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Builds the fixed 1024x85 layout. Both indicator dots start Silver, which matches the
        /// false cache fields. The tare button, tare labels, net-weight dot and label, and the
        /// accumulation checkbox start hidden. The hover handlers are wired here, and the click
        /// handlers in the constructor.
        /// </summary>
        private void InitializeComponent() {
            this.lblStable = new System.Windows.Forms.Label();
            this.lblZero = new System.Windows.Forms.Label();
            this.btnWeightAccumulation = new MetroCheckBox();
            this.metroPanel2 = new MetroPanel();
            this.metroLabel2 = new MetroLabel();
            this.lalNetWeight = new MetroLabel();
            this.metroLabel7 = new MetroLabel();
            this.metroLabel5 = new MetroLabel();
            this.btnZero = new ImageButton();
            this.btnSkinWeight = new ImageButton();
            this.btnGetWeight = new ImageButton();
            this.metroPanel1 = new MetroPanel();
            this.lblWeightKG = new System.Windows.Forms.Label();
            this.labJin = new MetroLabel();
            this.labkg = new MetroLabel();
            this.labWeightJin = new System.Windows.Forms.Label();
            this.lblMoney = new System.Windows.Forms.Label();
            this.lblGoodsCode = new MetroLabel();
            this.lblGoods = new MetroLabel();
            this.metroLabel6 = new MetroLabel();
            this.lblTareWeight = new MetroLabel();
            this.metroLabel1 = new MetroLabel();
            this.metroLabel4 = new MetroLabel();
            this.btnClearAIGoods = new ImageButton();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStable
            // 
            this.lblStable.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblStable.BackColor = Color.Transparent;
            this.lblStable.ForeColor = Color.Silver;
            this.lblStable.Location = new Point(975, 17);
            this.lblStable.Name = "lblStable";
            this.lblStable.Size = new Size(24, 30);
            this.lblStable.TabIndex = 25;
            this.lblStable.Text = "●";
            this.lblStable.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblZero
            // 
            this.lblZero.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblZero.BackColor = Color.Transparent;
            this.lblZero.ForeColor = Color.Silver;
            this.lblZero.Location = new Point(976, 42);
            this.lblZero.Name = "lblZero";
            this.lblZero.Size = new Size(24, 30);
            this.lblZero.TabIndex = 27;
            this.lblZero.Text = "●";
            this.lblZero.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnWeightAccumulation
            // 
            this.btnWeightAccumulation.Anchor = AnchorStyles.Left;
            this.btnWeightAccumulation.AutoSize = true;
            this.btnWeightAccumulation.ForeColor = Color.White;
            this.btnWeightAccumulation.Location = new Point(617, 22);
            this.btnWeightAccumulation.Name = "btnWeightAccumulation";
            this.btnWeightAccumulation.Size = new Size(58, 42);
            this.btnWeightAccumulation.Style = MetroColorStyle.Blue;
            this.btnWeightAccumulation.TabIndex = 30;
            this.btnWeightAccumulation.Text = "累计\r\n取重";
            this.btnWeightAccumulation.Theme = MetroThemeStyle.Dark;
            this.btnWeightAccumulation.UseCustomBackColor = true;
            this.btnWeightAccumulation.UseCustomForeColor = true;
            this.btnWeightAccumulation.UseSelectable = false;
            this.btnWeightAccumulation.Visible = false;
            // 
            // metroPanel2
            // 
            this.metroPanel2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.metroPanel2.BackColor = Color.Transparent;
            this.metroPanel2.BackgroundImage = Resources.新版搜索商品左侧分割线;
            this.metroPanel2.BackgroundImageLayout = ImageLayout.Center;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new Point(965, -4);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new Size(10, 95);
            this.metroPanel2.TabIndex = 29;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // metroLabel2
            // 
            this.metroLabel2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.metroLabel2.BackColor = Color.Transparent;
            this.metroLabel2.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontShape = LabelFontShape.Regular;
            this.metroLabel2.FontSize = LabelFontSize.Small;
            this.metroLabel2.ForeColor = Color.White;
            this.metroLabel2.Location = new Point(996, 15);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new Size(38, 30);
            this.metroLabel2.TabIndex = 28;
            this.metroLabel2.Text = "稳定";
            this.metroLabel2.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // lalNetWeight
            // 
            this.lalNetWeight.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lalNetWeight.BackColor = Color.Transparent;
            this.lalNetWeight.BorderColor = Color.FromArgb(212, 212, 212);
            this.lalNetWeight.FontShape = LabelFontShape.Regular;
            this.lalNetWeight.FontSize = LabelFontSize.Small;
            this.lalNetWeight.ForeColor = Color.Lime;
            this.lalNetWeight.Location = new Point(975, 30);
            this.lalNetWeight.Name = "lalNetWeight";
            this.lalNetWeight.Size = new Size(24, 30);
            this.lalNetWeight.TabIndex = 26;
            this.lalNetWeight.Text = "●";
            this.lalNetWeight.TextAlign = ContentAlignment.MiddleCenter;
            this.lalNetWeight.UseCustomBackColor = true;
            this.lalNetWeight.UseCustomForeColor = true;
            this.lalNetWeight.Visible = false;
            // 
            // metroLabel7
            // 
            this.metroLabel7.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.metroLabel7.BackColor = Color.Transparent;
            this.metroLabel7.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel7.FontShape = LabelFontShape.Regular;
            this.metroLabel7.FontSize = LabelFontSize.Small;
            this.metroLabel7.ForeColor = Color.White;
            this.metroLabel7.Location = new Point(996, 45);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new Size(32, 27);
            this.metroLabel7.TabIndex = 24;
            this.metroLabel7.Text = "零位";
            this.metroLabel7.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel7.UseCustomBackColor = true;
            this.metroLabel7.UseCustomForeColor = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.metroLabel5.BackColor = Color.Transparent;
            this.metroLabel5.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontShape = LabelFontShape.Regular;
            this.metroLabel5.FontSize = LabelFontSize.Small;
            this.metroLabel5.ForeColor = Color.White;
            this.metroLabel5.Location = new Point(996, 29);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new Size(38, 33);
            this.metroLabel5.TabIndex = 23;
            this.metroLabel5.Text = "净重";
            this.metroLabel5.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            this.metroLabel5.Visible = false;
            // 
            // btnZero
            // 
            this.btnZero.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnZero.BackColor = Color.Transparent;
            this.btnZero.BackgroundImage = Resources.新版按钮背景_默认状态;
            this.btnZero.BackgroundImageDown = null;
            this.btnZero.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnZero.BackgroundImageUp = null;
            this.btnZero.BottomLineColor = Color.FromArgb(204, 204, 204);
            this.btnZero.FontWeight = ButtonFontShape.Regular;
            this.btnZero.ForeColor = Color.FromArgb(0, 192, 188);
            this.btnZero.IsChecked = false;
            this.btnZero.IsShowBorderColor = Color.Transparent;
            this.btnZero.IsShowBottomLine = false;
            this.btnZero.Location = new Point(872, 14);
            this.btnZero.Name = "btnZero";
            this.btnZero.Size = new Size(90, 62);
            this.btnZero.TabIndex = 19;
            this.btnZero.Tag = " ";
            this.btnZero.Text = "置零";
            this.btnZero.UseCustomBackColor = true;
            this.btnZero.UseCustomForeColor = true;
            this.btnZero.UseCustomMouseDownForeColor = true;
            this.btnZero.UseSelectable = false;
            this.btnZero.UseVisualStyleBackColor = false;
            this.btnZero.MouseEnter += new EventHandler(this.Btn_MouseMove);
            this.btnZero.MouseLeave += new EventHandler(this.Btn_MouseLeave);
            // 
            // btnSkinWeight
            // 
            this.btnSkinWeight.Anchor = AnchorStyles.Right;
            this.btnSkinWeight.BackColor = Color.Transparent;
            this.btnSkinWeight.BackgroundImage = Resources.新版按钮背景_默认状态;
            this.btnSkinWeight.BackgroundImageDown = null;
            this.btnSkinWeight.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSkinWeight.BackgroundImageUp = null;
            this.btnSkinWeight.BottomLineColor = Color.FromArgb(204, 204, 204);
            this.btnSkinWeight.FontWeight = ButtonFontShape.Regular;
            this.btnSkinWeight.ForeColor = Color.FromArgb(0, 192, 188);
            this.btnSkinWeight.IsChecked = false;
            this.btnSkinWeight.IsShowBorderColor = Color.Transparent;
            this.btnSkinWeight.IsShowBottomLine = false;
            this.btnSkinWeight.Location = new Point(600, 10);
            this.btnSkinWeight.Name = "btnSkinWeight";
            this.btnSkinWeight.Size = new Size(31, 62);
            this.btnSkinWeight.TabIndex = 18;
            this.btnSkinWeight.Tag = " ";
            this.btnSkinWeight.Text = "去皮";
            this.btnSkinWeight.UseCustomBackColor = true;
            this.btnSkinWeight.UseCustomForeColor = true;
            this.btnSkinWeight.UseCustomMouseDownForeColor = true;
            this.btnSkinWeight.UseVisualStyleBackColor = false;
            this.btnSkinWeight.UseSelectable = false;
            this.btnSkinWeight.Visible = false;
            this.btnSkinWeight.MouseEnter += new EventHandler(this.Btn_MouseMove);
            this.btnSkinWeight.MouseLeave += new EventHandler(this.Btn_MouseLeave);
            // 
            // btnGetWeight
            // 
            this.btnGetWeight.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnGetWeight.BackColor = Color.Transparent;
            this.btnGetWeight.BackgroundImage = Resources.新版二次取重按钮_默认状态;
            this.btnGetWeight.BackgroundImageDown = null;
            this.btnGetWeight.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnGetWeight.BackgroundImageUp = null;
            this.btnGetWeight.BottomLineColor = Color.FromArgb(204, 204, 204);
            this.btnGetWeight.FontWeight = ButtonFontShape.Regular;
            this.btnGetWeight.ForeColor = Color.White;
            this.btnGetWeight.IsChecked = false;
            this.btnGetWeight.IsShowBorderColor = Color.Transparent;
            this.btnGetWeight.IsShowBottomLine = false;
            this.btnGetWeight.Location = new Point(779, 14);
            this.btnGetWeight.Name = "btnGetWeight";
            this.btnGetWeight.Size = new Size(90, 62);
            this.btnGetWeight.TabIndex = 17;
            this.btnGetWeight.Tag = " ";
            this.btnGetWeight.UseCustomBackColor = true;
            this.btnGetWeight.UseCustomForeColor = true;
            this.btnGetWeight.UseSelectable = false;
            this.btnGetWeight.UseVisualStyleBackColor = false;
            this.btnGetWeight.MouseEnter += new EventHandler(this.Btn_WeightMouseMove);
            this.btnGetWeight.MouseLeave += new EventHandler(this.Btn_WeightMouseLeave);
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = Color.FromArgb(32, 38, 44);
            this.metroPanel1.Controls.Add(this.lblWeightKG);
            this.metroPanel1.Controls.Add(this.labJin);
            this.metroPanel1.Controls.Add(this.labkg);
            this.metroPanel1.Controls.Add(this.labWeightJin);
            this.metroPanel1.Controls.Add(this.lblMoney);
            this.metroPanel1.Controls.Add(this.lblGoodsCode);
            this.metroPanel1.Controls.Add(this.lblGoods);
            this.metroPanel1.Controls.Add(this.metroLabel6);
            this.metroPanel1.Controls.Add(this.lblTareWeight);
            this.metroPanel1.Controls.Add(this.metroLabel1);
            this.metroPanel1.Controls.Add(this.metroLabel4);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new Point(9, 10);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new Size(590, 68);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // lblWeightKG
            // 
            this.lblWeightKG.AutoSize = true;
            this.lblWeightKG.Font = new Font("微软雅黑", 26.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblWeightKG.ForeColor = Color.White;
            this.lblWeightKG.Location = new Point(199, 3);
            this.lblWeightKG.Name = "lblWeightKG";
            this.lblWeightKG.Size = new Size(118, 46);
            this.lblWeightKG.TabIndex = 31;
            this.lblWeightKG.Text = "0.000";
            // 
            // labJin
            // 
            this.labJin.BackColor = Color.Transparent;
            this.labJin.BorderColor = Color.FromArgb(212, 212, 212);
            this.labJin.FontShape = LabelFontShape.Regular;
            this.labJin.FontSize = LabelFontSize.Medium;
            this.labJin.ForeColor = Color.White;
            this.labJin.Location = new Point(314, 35);
            this.labJin.Name = "labJin";
            this.labJin.Size = new Size(27, 35);
            this.labJin.TabIndex = 38;
            this.labJin.Text = "斤";
            this.labJin.TextAlign = ContentAlignment.MiddleLeft;
            this.labJin.UseCustomBackColor = true;
            this.labJin.UseCustomForeColor = true;
            // 
            // labkg
            // 
            this.labkg.BackColor = Color.Transparent;
            this.labkg.BorderColor = Color.FromArgb(212, 212, 212);
            this.labkg.FontShape = LabelFontShape.Regular;
            this.labkg.FontSize = LabelFontSize.Medium;
            this.labkg.ForeColor = Color.White;
            this.labkg.Location = new Point(312, -1);
            this.labkg.Name = "labkg";
            this.labkg.Size = new Size(27, 35);
            this.labkg.TabIndex = 37;
            this.labkg.Text = "kg";
            this.labkg.TextAlign = ContentAlignment.MiddleLeft;
            this.labkg.UseCustomBackColor = true;
            this.labkg.UseCustomForeColor = true;
            // 
            // labWeightJin
            // 
            this.labWeightJin.AutoSize = true;
            this.labWeightJin.Font = new Font("微软雅黑", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.labWeightJin.ForeColor = Color.White;
            this.labWeightJin.Location = new Point(199, 34);
            this.labWeightJin.Name = "labWeightJin";
            this.labWeightJin.Size = new Size(91, 36);
            this.labWeightJin.TabIndex = 36;
            this.labWeightJin.Text = "0.000";
            // 
            // lblMoney
            // 
            this.lblMoney.AutoSize = true;
            this.lblMoney.Font = new Font("微软雅黑", 26.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblMoney.ForeColor = Color.White;
            this.lblMoney.Location = new Point(409, 11);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new Size(96, 46);
            this.lblMoney.TabIndex = 32;
            this.lblMoney.Text = "0.00";
            // 
            // lblGoodsCode
            // 
            this.lblGoodsCode.AutoSize = true;
            this.lblGoodsCode.BackColor = Color.Transparent;
            this.lblGoodsCode.BorderColor = Color.FromArgb(212, 212, 212);
            this.lblGoodsCode.FontShape = LabelFontShape.Regular;
            this.lblGoodsCode.FontSize = LabelFontSize.Tall;
            this.lblGoodsCode.ForeColor = Color.White;
            this.lblGoodsCode.Location = new Point(4, 41);
            this.lblGoodsCode.Name = "lblGoodsCode";
            this.lblGoodsCode.Size = new Size(122, 21);
            this.lblGoodsCode.TabIndex = 22;
            this.lblGoodsCode.Text = "稳定后点选商品";
            this.lblGoodsCode.TextAlign = ContentAlignment.MiddleLeft;
            this.lblGoodsCode.UseCustomBackColor = true;
            this.lblGoodsCode.UseCustomForeColor = true;
            // 
            // lblGoods
            // 
            this.lblGoods.BackColor = Color.Transparent;
            this.lblGoods.BorderColor = Color.FromArgb(212, 212, 212);
            this.lblGoods.FontShape = LabelFontShape.Regular;
            this.lblGoods.FontSize = LabelFontSize.Tall;
            this.lblGoods.ForeColor = Color.White;
            this.lblGoods.Location = new Point(4, 8);
            this.lblGoods.Name = "lblGoods";
            this.lblGoods.Size = new Size(154, 22);
            this.lblGoods.TabIndex = 21;
            this.lblGoods.Text = "将商品放入秤盘";
            this.lblGoods.TextAlign = ContentAlignment.MiddleLeft;
            this.lblGoods.UseCustomBackColor = true;
            this.lblGoods.UseCustomForeColor = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.metroLabel6.BackColor = Color.Transparent;
            this.metroLabel6.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel6.FontShape = LabelFontShape.Regular;
            this.metroLabel6.FontSize = LabelFontSize.Medium;
            this.metroLabel6.ForeColor = Color.White;
            this.metroLabel6.Location = new Point(361, 18);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new Size(41, 35);
            this.metroLabel6.TabIndex = 27;
            this.metroLabel6.Text = "金额";
            this.metroLabel6.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel6.UseCustomBackColor = true;
            this.metroLabel6.UseCustomForeColor = true;
            // 
            // lblTareWeight
            // 
            this.lblTareWeight.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblTareWeight.BackColor = Color.Transparent;
            this.lblTareWeight.BorderColor = Color.FromArgb(212, 212, 212);
            this.lblTareWeight.FontShape = LabelFontShape.Bold;
            this.lblTareWeight.FontSize = LabelFontSize.Huge;
            this.lblTareWeight.ForeColor = Color.White;
            this.lblTareWeight.Location = new Point(474, 4);
            this.lblTareWeight.Name = "lblTareWeight";
            this.lblTareWeight.Size = new Size(111, 50);
            this.lblTareWeight.TabIndex = 26;
            this.lblTareWeight.Text = "0.00";
            this.lblTareWeight.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTareWeight.UseCustomBackColor = true;
            this.lblTareWeight.UseCustomForeColor = true;
            this.lblTareWeight.Visible = false;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = Color.Transparent;
            this.metroLabel1.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontShape = LabelFontShape.Regular;
            this.metroLabel1.FontSize = LabelFontSize.Medium;
            this.metroLabel1.ForeColor = Color.White;
            this.metroLabel1.Location = new Point(152, 19);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new Size(41, 35);
            this.metroLabel1.TabIndex = 23;
            this.metroLabel1.Text = "重量";
            this.metroLabel1.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.metroLabel4.BackColor = Color.Transparent;
            this.metroLabel4.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel4.FontShape = LabelFontShape.Regular;
            this.metroLabel4.FontSize = LabelFontSize.Medium;
            this.metroLabel4.ForeColor = Color.White;
            this.metroLabel4.Location = new Point(432, 14);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new Size(41, 35);
            this.metroLabel4.TabIndex = 25;
            this.metroLabel4.Text = "皮重";
            this.metroLabel4.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel4.UseCustomBackColor = true;
            this.metroLabel4.UseCustomForeColor = true;
            this.metroLabel4.Visible = false;
            // 
            // btnClearAIGoods
            // 
            this.btnClearAIGoods.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClearAIGoods.BackColor = Color.Transparent;
            this.btnClearAIGoods.BackgroundImage = Resources.新版按钮背景_默认状态;
            this.btnClearAIGoods.BackgroundImageDown = null;
            this.btnClearAIGoods.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClearAIGoods.BackgroundImageUp = null;
            this.btnClearAIGoods.BottomLineColor = Color.FromArgb(204, 204, 204);
            this.btnClearAIGoods.FontWeight = ButtonFontShape.Regular;
            this.btnClearAIGoods.ForeColor = Color.FromArgb(0, 192, 188);
            this.btnClearAIGoods.IsChecked = false;
            this.btnClearAIGoods.IsShowBorderColor = Color.Transparent;
            this.btnClearAIGoods.IsShowBottomLine = false;
            this.btnClearAIGoods.Location = new Point(683, 14);
            this.btnClearAIGoods.Name = "btnClearAIGoods";
            this.btnClearAIGoods.Size = new Size(90, 62);
            this.btnClearAIGoods.TabIndex = 18;
            this.btnClearAIGoods.Tag = " ";
            this.btnClearAIGoods.Text = "重新\r\n识别";
            this.btnClearAIGoods.UseCustomBackColor = true;
            this.btnClearAIGoods.UseCustomForeColor = true;
            this.btnClearAIGoods.UseCustomMouseDownForeColor = true;
            this.btnClearAIGoods.UseSelectable = false;
            this.btnClearAIGoods.UseVisualStyleBackColor = false;
            this.btnClearAIGoods.MouseEnter += new EventHandler(this.Btn_MouseMove);
            this.btnClearAIGoods.MouseLeave += new EventHandler(this.Btn_MouseLeave);
            // 
            // PosBottomWeigh
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.lblStable);
            this.Controls.Add(this.btnWeightAccumulation);
            this.Controls.Add(this.metroPanel2);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.lblZero);
            this.Controls.Add(this.lalNetWeight);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.btnZero);
            this.Controls.Add(this.btnClearAIGoods);
            this.Controls.Add(this.btnSkinWeight);
            this.Controls.Add(this.btnGetWeight);
            this.Controls.Add(this.metroPanel1);
            this.DoubleBuffered = true;
            this.Name = "PosBottomWeigh";
            this.Size = new Size(1024, 85);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
