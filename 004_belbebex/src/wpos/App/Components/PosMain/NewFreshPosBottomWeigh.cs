/*
 * Drives the scale readout strip of the fresh-goods screen: goods name, unit price, amount, weight
 * in kg plus a second figure at twice that value, and three dot indicators that turn lime when on
 * and silver when off. Clicks on the four buttons are only forwarded to EventHandler properties
 * that the host assigns; the control itself does no weighing. Setters called from another thread
 * hand the write to InvokeAndClose and return, while on the UI thread they write directly. At
 * construction, ThemeColor reads the logged-in settings to pick colours, images and the button
 * layout, and the host can later call FreshAIAndWeightRecognition to apply the layout again and
 * switch the weight display to kg-plus-jin mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using belbebex.core.@extension;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.ui.metro;
using belbebex.wpos.App.Components.Interfaces;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Properties;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class NewFreshPosBottomWeigh : UserControl, IWeighing
    {
        /// <summary>
        /// Last values passed to the indicator setters, used only so a repeated value returns
        /// early; the getters instead read the indicator label's colour.
        /// </summary>
        private bool _stableChecked = false;
        private bool _evenWeighingChecked = false;
        private bool _peelOffChecked = false;
        /// <summary>
        /// Hover and leave images for the weigh button and the text buttons; ThemeColor swaps these
        /// for the white-theme images, so the mouse handlers always use the current theme.
        /// </summary>
        private Image Default_Reweight_Image = Resources.新版生鲜重新取重默认;
        private Image Selected_Reweight_Image = Resources.新版生鲜重新取重悬浮;
        private Image Default_Button_Image = Resources.新版按钮背景_默认状态;
        private Image Selected_Button_Image = Resources.新版按钮背景_点击状态;
        /// <summary>
        /// Only applied to the three divider panels when the white theme is active.
        /// </summary>
        private Image SplitLine_Image = Resources.新版搜索商品左侧分割线白主题;
        /// <summary>
        /// Both start as the same teal, so hovering changes only the image; the white theme sets
        /// them to white and blue.
        /// </summary>
        private Color Selected_Button_FontColor = Color.FromArgb(0, 192, 188);
        private Color Default_Button_FontColor = Color.FromArgb(0, 192, 188);
        /// <summary>
        /// Assigned by the host; when left null, a click on the matching button does nothing.
        /// </summary>
        public EventHandler GetWeightClickedEventHandler { get; set; }

        public EventHandler ZeroClickedEventHander { get; set; }

        public EventHandler SkinWeightClickedEventHandler { get; set; }

        public EventHandler ClearAIGoodsEventHandler { get; set; }

        public NewFreshPosBottomWeigh()
        {
            InitializeComponent();
            // This is a static Control setting, so it applies to every control in the process:
            // touching a control from a thread other than its creator throws, which is why the
            // setters below marshal through InvokeAndClose.
            CheckForIllegalCrossThreadCalls = true;
            // Runs once here, so theme and AI-code changes made after construction are not picked
            // up by this call.
            ThemeColor();
            // Click handlers are attached here; the designer attaches only the hover handlers.
            btnGetWeight.Click += BtnGetWeight_Click;
            btnZero.Click += BtnZero_Click;
            btnSkinWeight.Click += BtnSkinWeight_Click;
            btnClearAIGoods.Click += BtnClearAIGoods_CCClick;
        }

        /// <summary>
        /// Passes the button as sender, so the host sees which control raised the click.
        /// </summary>
        private void BtnSkinWeight_Click(object sender, EventArgs e)
        {
            if (this.SkinWeightClickedEventHandler != null)
            {
                this.SkinWeightClickedEventHandler(sender, e);
            }
        }

        private void BtnGetWeight_Click(object sender, EventArgs e)
        {
            if (GetWeightClickedEventHandler != null)
            {
                GetWeightClickedEventHandler(sender, e);
            }
        }

        private void BtnZero_Click(object sender, EventArgs e)
        {
            if (ZeroClickedEventHander != null)
            {
                ZeroClickedEventHander(sender, e);
            }
        }

        private void BtnClearAIGoods_CCClick(object sender, EventArgs e)
        {
            if (ClearAIGoodsEventHandler != null)
            {
                ClearAIGoodsEventHandler(sender, e);
            }
        }

        /// <summary>
        /// Attached to MouseEnter of the three text buttons; the cast assumes the sender is an
        /// ImageButton, which holds for every button the designer wires to it.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Selected_Button_Image;
            (sender as ImageButton).ForeColor = this.Selected_Button_FontColor;
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Default_Button_Image;
            (sender as ImageButton).ForeColor = this.Default_Button_FontColor;
        }

        /// <summary>
        /// The weigh button shows its label through the image, so only the image changes, not the
        /// text colour.
        /// </summary>
        private void Btn_WeightMouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Selected_Reweight_Image;
        }

        private void Btn_WeightMouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Default_Reweight_Image;
        }

        private void ThemeColor()
        {
            // In the designer the method returns here and the designer's dark colours stay in
            // place.
            if (Theme.IsDesignMode(this))//判断是否是在ide设计器里，是则跳过
                return;

            // Only the exact value "WhiteTheme" switches colours; any other value keeps the dark
            // layout from the designer.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
            {
                metroPanel1.BackColor = Color.FromArgb(233, 240, 246);
                lblWeightKG.ForeColor = Color.FromArgb(51, 51, 51);
                labWeightJin.ForeColor = Color.FromArgb(51, 51, 51);
                lblUnivalent.ForeColor = Color.FromArgb(51, 51, 51);
                lblGoods.ForeColor = Color.FromArgb(51, 51, 51);
                lblMoney.ForeColor = Color.FromArgb(255, 153, 0);
                metroLabel2.ForeColor = Color.FromArgb(102, 102, 102);
                metroLabel7.ForeColor = Color.FromArgb(102, 102, 102);
                metroLabel5.ForeColor = Color.FromArgb(102, 102, 102);
                metroLabel1.ForeColor = Color.FromArgb(102, 102, 102);
                metroLabel3.ForeColor = Color.FromArgb(102, 102, 102);
                metroLabel6.ForeColor = Color.FromArgb(102, 102, 102);
                labJin.ForeColor = Color.FromArgb(102, 102, 102);
                labkg.ForeColor = Color.FromArgb(102, 102, 102);

                // Replacing the fields rather than just the button images makes the later hover
                // and leave handlers use the white-theme images too.
                Default_Reweight_Image = Resources.新版生鲜重新取重默认白主题;
                Selected_Reweight_Image = Resources.新版生鲜重新取重悬浮白主题;
                Default_Button_Image = Resources.新版按钮背景_默认状态白主题;
                Selected_Button_Image = Resources.新版按钮背景_点击状态白主题;

                // Applied now so these buttons show the white images before the mouse ever touches
                // them.
                btnGetWeight.BackgroundImage = Default_Reweight_Image;

                btnZero.BackgroundImage = Default_Button_Image;
                // With the white theme, hovered text turns white on the pressed image and returns
                // to blue on leave.
                Selected_Button_FontColor = Color.White;
                Default_Button_FontColor = Color.FromArgb(36, 116, 255);
                btnZero.ForeColor = Default_Button_FontColor;
                btnSkinWeight.BackgroundImage = Default_Button_Image;
                btnSkinWeight.ForeColor = Default_Button_FontColor;

                metroPanel4.BackgroundImage = SplitLine_Image;
                metroPanel2.BackgroundImage = SplitLine_Image;
                metroPanel3.BackgroundImage = SplitLine_Image;
            }
            // A null or empty AI activation code hides the re-recognise button and grows the weigh
            // button to 90x92 at (773, 2), filling both rows of the right-hand column.
            if (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
            {
                btnClearAIGoods.Visible = false;
                btnGetWeight.Size = new System.Drawing.Size(90, 92);
                btnGetWeight.Location = new Point(773, 2);
            }
        }

        public string GoodsName
        {
            get { return lblGoods.Text; }
            set
            {
                if (InvokeRequired)
                {
                    // The setter returns right after handing off, so the direct write below runs
                    // only on the UI thread.
                    this.InvokeAndClose(new Action(() => lblGoods.Text = value));
                    return;
                }
                lblGoods.Text = value;
            }
        }

        public string UnitPrice
        {
            get { return lblUnivalent.Text; }
            set
            {
                if (InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() => lblUnivalent.Text = value));
                    return;
                }
                lblUnivalent.Text = value;
            }
        }

        public string TotalAmount
        {
            get { return lblMoney.Text; }
            set
            {
                if (InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() => lblMoney.Text = value));
                    return;
                }
                lblMoney.Text = value;
            }
        }

        /// <summary>
        /// Writes the kg label and a second label at twice the value; for "1.250" the second shows
        /// "2.500", since decimal keeps the scale. Text that does not parse leaves weight at 0, so
        /// the second label shows "0".
        /// </summary>
        public string Weight
        {
            get { return lblWeightKG.Text; }

            set
            {
                if (InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        lblWeightKG.Text = value;
                        decimal weight = 0;
                        decimal.TryParse(value, out weight);
                        labWeightJin.Text = (weight * 2).ToString();
                    }));
                    return;
                }
                lblWeightKG.Text = value;
                decimal weight1 = 0;
                decimal.TryParse(value, out weight1);
                labWeightJin.Text = (weight1 * 2).ToString();
            }
        }

        /// <summary>
        /// Static, so it is shared by every instance; it captures the label's font size the first
        /// time a long price arrives.
        /// </summary>
        private static float __defaultFontSize = -1;

        /// <summary>
        /// Keeps the unit price inside its column: text longer than five characters is redrawn in
        /// smaller fonts until the label is at most 155 px wide. From the 36pt default the size
        /// starts at 36.1 and the do-while subtracts 1 before the first check, so tries run 35.1,
        /// 34.1 and so on. AutoSize lets the width follow each new font. Five characters or fewer,
        /// such as "12.50", restore 36pt.
        /// </summary>
        private void lblUnivalent_TextChanged(object sender, EventArgs e)
        {
            var label = sender as Label;
            if (label != null)
            {
                var defaultFontFamily = label.Font.FontFamily;

                if (label.Text.Length > 5)
                {
                    if (__defaultFontSize <= 0)
                        __defaultFontSize = label.Font.Size;

                    var fontSize = __defaultFontSize;
                    fontSize += 0.1f;
                    var defaultFontStyle = label.Font.Style;
                    label.SuspendLayout();
                    do
                    {
                        fontSize -= 1;
                        label.Font = new Font(defaultFontFamily, fontSize, defaultFontStyle);
                    } while (label.Width > 155);
                    label.ResumeLayout();
                    label.Refresh();
                }
                else
                {
                    label.Font = new Font("微软雅黑", 36f, label.Font.Style);
                }
            }
        }

        /// <summary>
        /// True when the stable dot is lime; setting it colours the dot lime or silver.
        /// </summary>
        public bool StableChecked
        {
            get { return (this.lblStable.ForeColor == Color.Lime); }
            set
            {
                if (value == _stableChecked) return;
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
                else
                {
                    if (value)
                    {
                        this.lblStable.ForeColor = Color.Lime;
                    }
                    else
                    {
                        this.lblStable.ForeColor = Color.Silver;
                    }
                }
                this._stableChecked = value;
            }
        }

        /// <summary>
        /// Same pattern as StableChecked, driving the zero dot.
        /// </summary>
        public bool EvenWeighingChecked
        {
            get { return (this.lblZero.ForeColor == Color.Lime); }
            set
            {
                if (value == _evenWeighingChecked) return;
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
                else
                {
                    if (value)
                    {
                        this.lblZero.ForeColor = Color.Lime;
                    }
                    else
                    {
                        this.lblZero.ForeColor = Color.Silver;
                    }
                }
                this._evenWeighingChecked = value;
            }
        }

        /// <summary>
        /// Same pattern as StableChecked, driving the tare dot.
        /// </summary>
        public bool PeelOffChecked
        {
            get { return (this.lblShelling.ForeColor == Color.Lime); }
            set
            {
                if (value == _peelOffChecked) return;
                if (this.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() =>
                    {
                        if (value)
                        {
                            this.lblShelling.ForeColor = Color.Lime;
                        }
                        else
                        {
                            this.lblShelling.ForeColor = Color.Silver;
                        }
                    }));
                }
                else
                {
                    if (value)
                    {
                        this.lblShelling.ForeColor = Color.Lime;
                    }
                    else
                    {
                        this.lblShelling.ForeColor = Color.Silver;
                    }
                }
                this._peelOffChecked = value;
            }
        }

        /// <summary>
        /// Enables or disables the zero button with the same thread marshalling as the text
        /// setters; the three properties below do the same for their buttons.
        /// </summary>
        public bool ZeroEnabled
        {
            get { return btnZero.Enabled; }
            set
            {
                if (InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() => btnZero.Enabled = value));
                    return;
                }
                btnZero.Enabled = value;
            }
        }

        public bool PeelOffEnabled
        {
            get { return btnSkinWeight.Enabled; }
            set
            {
                if (InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() => btnSkinWeight.Enabled = value));
                    return;
                }
                btnSkinWeight.Enabled = value;
            }
        }

        public bool GetWeightEnabled
        {
            get { return btnGetWeight.Enabled; }
            set
            {
                if (InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() => btnGetWeight.Enabled = value));
                    return;
                }
                btnGetWeight.Enabled = value;
            }
        }

        public bool ClearAIGoodsEnabled
        {
            get { return btnClearAIGoods.Enabled; }
            set
            {
                if (InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() => btnClearAIGoods.Enabled = value));
                    return;
                }
                btnClearAIGoods.Enabled = value;
            }
        }

        /// <summary>
        /// Plain stored value, not shown in or read from any control.
        /// </summary>
        public string GoodsCode { get; set; }

        /// <summary>
        /// When an AI activation code is set, shows the re-recognise button and puts a 79x50 weigh
        /// button under it at its X and Y = its height + 4 (46 with the designer's 42). With no
        /// code this step changes nothing, leaving the layout ThemeColor set. The weight mode is
        /// then applied either way.
        /// </summary>
        public void FreshAIAndWeightRecognition()
        {
            //AI码识别和重量识别布局
            if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
            {
                btnClearAIGoods.Visible = true;
                btnGetWeight.Size = new System.Drawing.Size(79, 50);
                btnGetWeight.Location = new Point(btnClearAIGoods.Location.X, btnClearAIGoods.Height + 4);
                btnClearAIGoods.Refresh();
                btnGetWeight.Refresh();
            }
            FreshWeight();
        }

        /// <summary>
        /// With IsCatty on, the kg figure shrinks to 24pt at (288, 3) above the jin figure at (288,
        /// 51), and both unit labels show. Otherwise the kg figure returns to 36pt at the designer
        /// position (238, 29) and the jin parts are hidden, though Weight still writes the jin
        /// text.
        /// </summary>
        private void FreshWeight()
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty)
            {
                lblWeightKG.Font = new Font("微软雅黑", 24f, FontStyle.Bold,
                    GraphicsUnit.Point,
                    ((byte)(134)));
                lblWeightKG.Location = new Point(288, 3);
                labWeightJin.Visible = true;
                labkg.Visible = true;
                labJin.Visible = true;
            }
            else
            {
                lblWeightKG.Font = new Font("微软雅黑", 36f, FontStyle.Bold,
                    GraphicsUnit.Point,
                    ((byte)(134)));
                lblWeightKG.Location = new Point(238, 29);
                labWeightJin.Visible = false;
                labkg.Visible = false;
                labJin.Visible = false;
            }
        }
    }
}
