/*
 * Runs the barcode-scale settings screen: a left flow panel holds one card per configured scale,
 * and a right panel holds the global scale-barcode options (13- and 18-digit layouts, rounding,
 * custom prefixes, selling-price rule). On load, the current options are read from
 * CurrUserLogin.CurrReadAllOpt.PosOptPrm into the controls, and only then are the change handlers
 * wired. Each handler then writes the new value back into PosOptPrm and also persists it through a
 * service, so the in-memory settings and stored options move together. Scale cards are fetched on
 * a background task and added on the UI thread, and each card calls back here to edit, delete,
 * download PLU data to, or build hot keys for its scale. Downloads started from this screen and
 * those started by the static IssueSelectedPLU share the LocalIssuing and OnlineIssuing flags, so
 * each path declines to start while the other is running.
 */
namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig.BarCodeScale
{
    #region 命名空间

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using log4net;
    using Newtonsoft.Json.Linq;
    using belbebex.core.@extension;
    using belbebex.core.diagnostics;
    using belbebex.ui.metro.Controls;
    using belbebex.wpos.App.Components.PosConfig;
    using belbebex.wpos.App.Components.PosConfig.BarCodeScale;
    using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;
    using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Services;
    using belbebex.wpos.App.Components.PosTrade;
    using Size = System.Drawing.Size;
    using belbebex.wpos.App.Components.PosWeb;
    using belbebex.pos.ui.Controls;
    using belbebex.pos.ui.Forms;
    using belbebex.pos.ui.UserControls;
    using belbebex.wpos.App.Components.FrmCommonUtil;
    using belbebex.pos.utils;
    using belbebex.pos.ui;
    using belbebex.wpos.App.Components.PosConfig.Components;
    using System.Linq.Expressions;
    using belbebex.pos.ui.themes;

    #endregion

    /// <summary>
    /// FrmBarCodeScaleIndex 的摘要说明。
    /// </summary>
    public class FrmBarCodeScaleIndex : BaseForm
    {
        /// <summary>
        /// Shared logger, also used by the static issuing methods, which run without a form
        /// instance.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmBarCodeScaleIndex));

        /// <summary>
        /// Service that lists scale configurations, deletes them, pushes PLU data to scales and
        /// saves most of the options on this screen.
        /// </summary>
        private readonly BarcodeScaleIndexService _service = new BarcodeScaleIndexService();
        /// <summary>
        /// Saves the option keys that go through PosConfigBC rather than _service: the reading
        /// types, the selling-price rule, and the clearing done when a piece-precision changes.
        /// </summary>
        private readonly PosConfigBC _posConfigBc = new PosConfigBC();

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Used only on load, to get the mapping whose values fill the two reading-type combo
        /// boxes.
        /// </summary>
        private readonly BarcodeScaleEditService _barcodeScaleEditService =
              new BarcodeScaleEditService();

        /// <summary>
        /// 包含型号和显示格式
        /// </summary>
        private Dictionary<string, string> _scaleModelWrapper = new Dictionary<string, string>();
        private SplitContainer splitContainer1;
        private MetroPanel panlWeightcode;
        private MetroComboBox mcbPrecision;
        private MetroComboBox mcbRule;
        private LabelEx labPrecision;
        private LabelEx labRule;
        private BtnEx btnNumberCode;
        private BtnEx btnAmountCode;
        private LabelEx metroLabel2;
        private BtnEx btnAllDown;
        private LabelEx labelEx1;
        private MetroComboBox mcbPieceReading;
        private LabelEx labelEx2;
        private LabelEx labelEx4;
        private LabelEx labelEx3;
        public RadiusTextBoxEx txtCustomIdentifier;
        private Panel panel2;
        private MetroComboBox mcbScaleTotalType;
        private LabelEx labelEx14;
        private MetroPanel metroPanel1;
        private MetroComboBox mcbPieceReadingEighteen;
        private LabelEx labelEx7;
        private BtnEx btnAmountFirst;
        private BtnEx btnMoneyFirst;
        private LabelEx labelEx13;
        private Panel panel1;
        private FlowLayoutPanel pnlLeft;
        private BtnIcon btnAdd;
        private MetroPanel pnl18Top;
        private MetroPanel pnl13Top;
        private MetroComboBox cbx13Total;
        private LabelEx labelEx15;
        private LabelEx labelEx11;
        private LabelEx labelEx10;
        private LabelEx lbl13Clm3Tip;
        private LabelEx labelEx8;
        private LabelEx labelEx6;
        private LabelEx labelEx5;
        private Panel pnl13Lin8;
        private Panel pnl13Lin7;
        private Panel pnl13Lin6;
        private Panel pnl13Lin5;
        private Panel pnl13Lin4;
        private Panel pnl13Lin3;
        private Panel pnl13Lin2;
        private Panel pnl13Lin1;
        private MetroComboBox cbx18Weight;
        private MetroComboBox cbx18Total;
        private Panel panel3;
        private LabelEx lbl18Clm4Tip;
        private LabelEx labelEx12;
        private LabelEx labelEx16;
        private LabelEx labelEx17;
        private LabelEx lbl18Clm3Tip;
        private LabelEx labelEx19;
        private LabelEx labelEx20;
        private LabelEx labelEx21;
        private Panel pnl18Lin8;
        private Panel pnl18Lin7;
        private Panel pnl18Lin6;
        private Panel pnl18Lin5;
        private Panel pnl18Lin4;
        private Panel pnl18Lin3;
        private Panel pnl18Lin2;
        private Panel pnl18Lin1;
        private MetroPanel pnl13PreCode;
        private Label lbl13Add;
        private Panel panel5;
        private Panel panel4;
        private MetroComboBox cbx18PcsPrecision;
        private LabelEx labelEx23;
        private MetroComboBox cbx13PcsPrecision;
        private LabelEx labelEx22;
        /// <summary>
        /// Design-time positions captured on load. Sert13Chart and Sert18Chart move combo boxes
        /// between these slots, so the slots must be recorded before either method runs.
        /// </summary>
        private Point cbx13Vis;
        private Point cbx13UnVis;
        private Point cbx18Clm3;
        private Point cbx18Clm4;

        /// <summary>
        /// Position and size of the designer-placed prefix row; every added row is placed relative
        /// to it in steps of 33 pixels.
        /// </summary>
        private Point oldEdtPoint;
        private Point oldLblPoint;
        private int edtH;
        private int edtW;
        /// <summary>
        /// Prefix rows keyed by a GUID string. The same key is in a textbox's and its label's Tag,
        /// which lets a click on a label find its textbox in this map and in dic13CodeLbl.
        /// </summary>
        private Dictionary<string, RadiusTextBoxEx> dic13CodeEdt = new Dictionary<string, RadiusTextBoxEx>();
        private Dictionary<string, Label> dic13CodeLbl = new Dictionary<string, Label>();
        /// <summary>
        /// Prefixes that trigger a confirmation when entered as a custom identifier; the
        /// constructor adds "69" as the only entry.
        /// </summary>
        private List<string> normalCode = new List<string>();
        private BtnSwitchNew mcbWeigheCodeAllowedChangPrice;
        private MetroComboBox cbx13Weight;

        public FrmBarCodeScaleIndex()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // With this set, WinForms throws when a control is touched from a thread other than
            // the one that created it, so every UI update after background work here is scheduled
            // on the captured synchronization context.
            CheckForIllegalCrossThreadCalls = true;
            normalCode.Add("69");
            // The rest of setup runs on Load rather than here because it needs the final form
            // width and the designer control positions.
            this.Load += new EventHandler(FrmBarCodeScaleIndex_Load);
        }

        private void FrmBarCodeScaleIndex_Load(object sender, EventArgs e)
        {
            // Gives the card list all but 600 pixels of the width. For example, a 1024-wide form
            // leaves 424 for cards and about 600 for the options panel, which is then pinned to
            // 585 wide.
            splitContainer1.Panel1MinSize = this.Width - 600;
            splitContainer1.SplitterDistance = this.Width - 600;
            // Copies the design-time slots before SetControlValue, because that method calls
            // Sert13Chart and Sert18Chart, which move these same combo boxes.
            cbx13Vis = JsonUtil.DeepCopy(cbx13Total.Location);
            cbx13UnVis = JsonUtil.DeepCopy(cbx13Weight.Location);
            cbx18Clm3 = JsonUtil.DeepCopy(cbx18Total.Location);
            cbx18Clm4 = JsonUtil.DeepCopy(cbx18Weight.Location);
            this.panel2.Location = new Point(8, 8);
            this.panel2.Width = 585;
            SetColor();
            posTopView1.toptitle.Text = "条码秤";
            posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.Click += ReturnClick;
            posTopView1.HiddenControl();
            SetControlValue();
            _scaleModelWrapper = _barcodeScaleEditService.GetScaleModelWrapper();

            if (_scaleModelWrapper != null && _scaleModelWrapper.Count > 0)
            {
                var scaleSource = new List<string>(_scaleModelWrapper.Values);
                // Each combo box gets its own copy of the list, so the two are not bound to one
                // shared source and one shared selection position.
                mcbPieceReading.DataSource = JsonUtil.DeepCopy(scaleSource);

                if (scaleSource.Contains(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCodeBalance))
                {
                    mcbPieceReading.SelectedItem = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCodeBalance;
                }
                else
                {
                    // A stored value that is not in the model list leaves the combo box empty
                    // instead of picking the first entry.
                    mcbPieceReading.SelectedIndex = -1;
                }

                mcbPieceReadingEighteen.DataSource = JsonUtil.DeepCopy(scaleSource);
                if (scaleSource.Contains(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCodeBalanceEighteen))
                {
                    mcbPieceReadingEighteen.SelectedItem = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCodeBalanceEighteen;
                }
                else
                {
                    mcbPieceReadingEighteen.SelectedIndex = -1;
                }
            }
            // The stored rule is used directly as an index into the three designer items (0 to 2).
            mcbScaleTotalType.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType;
            // Scale configurations are read off the UI thread. The continuation runs on the UI
            // context because cards are controls, and it adds nothing when the list is empty.
            Task.Factory.StartNew(() =>
            {
                return _service.GetBarcodeConfigs(0);
            }).ContinueWith(x =>
            {
                if (x.Result.Count > 0)
                {
                    LoadBarcode(x.Result);
                }
            }, TaskScheduler.FromCurrentSynchronizationContext()).LogExceptions();
            // Handlers are attached last so that the SelectedIndex and DataSource assignments made
            // during loading do not fire the save handlers and rewrite the same values.
            SetEvent();
        }

        private void SetColor()
        {
            // Only the exact theme string "WhiteTheme" switches colours; any other value gets the
            // dark, semi-transparent backing.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
            {
                this.panel2.BackColor = Color.White;
                Color ctlColor = Color.Gray;

                // The Panel children of both chart panels are the 1-pixel divider lines, so this
                // greys the table grid for the light background.
                pnl13Top.Controls.OfType<Panel>().Select(c => c).ToList().ForEach(x => x.BackColor = ctlColor);
                pnl18Top.Controls.OfType<Panel>().Select(c => c).ToList().ForEach(x => x.BackColor = ctlColor);
                mcbWeigheCodeAllowedChangPrice.TrueColor = Color.FromArgb(36, 116, 255);
                mcbWeigheCodeAllowedChangPrice.FalseColor = Color.FromArgb(188, 193, 199);
            }
            else
            {
                // An alpha of 76 over black darkens whatever lies behind the options panel.
                this.panel2.BackColor = Color.FromArgb(76, 0, 0, 0);
            }
        }
        /// <summary>
        /// Can be called from outside the UI thread. Invoke moves the work to the form's thread,
        /// and the continuation is scheduled there too. Unlike the load path, UpdateBarcode runs
        /// even when the list is empty, so every card is cleared.
        /// </summary>
        public void refreshBarcode()
        {
            Invoke(new ThreadStart(() =>
            {
                Task.Factory.StartNew(() =>
                {
                    return _service.GetBarcodeConfigs(0);
                }).ContinueWith(x =>
                {
                    UpdateBarcode(x.Result);
                }, TaskScheduler.FromCurrentSynchronizationContext()).LogExceptions();
            }));
        }

        /// <summary>
        /// Copies the stored options into the controls, and must run before SetEvent so that none
        /// of these assignments is saved back.
        /// </summary>
        private void SetControlValue()
        {
            // The stored degree codes are not in combo order: 4 maps to index 0 (分), 3 to 1 (角), 5
            // to 2 (五角), 1 to 3 (元) and 2 to 4 (十元). Any other code leaves the selection
            // unchanged. mcbPrecision_SelectedIndexChanged applies the reverse mapping.
            switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree)
            {
                case 1:
                    this.mcbPrecision.SelectedIndex = 3;//元
                    break;
                case 2:
                    this.mcbPrecision.SelectedIndex = 4;//十元
                    break;
                case 3:
                    this.mcbPrecision.SelectedIndex = 1;//角
                    break;
                case 5:
                    this.mcbPrecision.SelectedIndex = 2;//五角
                    break;
                case 4:
                    this.mcbPrecision.SelectedIndex = 0;//分
                    break;
            }
            // The rule is stored one higher than its index, so stored 1 selects 四舍五入 at index 0.
            this.mcbRule.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut - 1;

            // Precisions are stored as index strings. "2" selects the third item, for example
            // "100.00" for the total.
            cbx13Total.SelectedIndex = Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13TotalPrecision);
            cbx13Weight.SelectedIndex = Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13WeightPrecision);
            cbx13PcsPrecision.SelectedIndex = Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13PcsPrecision);


            // Amount mode hides the weight-rounding panel, because that panel only applies to
            // weight-coded barcodes.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode)
            {
                this.btnAmountCode.IsChecked = true;
                panlWeightcode.Visible = false;
            }
            else
            {
                this.btnNumberCode.IsChecked = true;
                panlWeightcode.Visible = true;
            }
            Sert13Chart();
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleBarMode == 1)
            {
                btnMoneyFirst.IsChecked = true;
            }
            else
            {
                btnAmountFirst.IsChecked = true;
            }
            cbx18Total.SelectedIndex = Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode18TotalPrecision);
            cbx18Weight.SelectedIndex = Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode18WeightPrecision);
            cbx18PcsPrecision.SelectedIndex = Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode18PcsPrecision);
            this.mcbWeigheCodeAllowedChangPrice.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.isWeigheCodeAllowedChangPrice;
            Sert18Chart();

            // Builds the prefix rows last; it also records the template row's size and position
            // used by AddOne.
            SetBarCodeValue();
        }

        /// <summary>
        /// Turns the stored prefix list into rows of textboxes with ×/+ labels. The first value
        /// goes into the designer textbox, and each further value gets a new row 33 pixels below
        /// the one before.
        /// </summary>
        private void SetBarCodeValue()
        {
            edtH = txtCustomIdentifier.Height;
            edtW = txtCustomIdentifier.Width;
            // The designer row is registered under a fresh GUID, just like the rows added later,
            // so deletion and saving treat all rows the same way.
            string guid = Guid.NewGuid().ToString("N");
            txtCustomIdentifier.Tag = guid;
            lbl13Add.Tag = guid;
            dic13CodeEdt.Add(guid, txtCustomIdentifier);
            dic13CodeLbl.Add(guid, lbl13Add);
            oldEdtPoint = JsonUtil.DeepCopy(txtCustomIdentifier.Location);
            oldLblPoint = JsonUtil.DeepCopy(lbl13Add.Location);
            List<string> LstCustomIdentifier = CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstCustomIdentifier;
            // With no stored list, only the designer row is registered and the method stops here.
            if (LstCustomIdentifier == null)
            {
                return;
            }
            bool isF = true;
            int i = 0;
            foreach (string content in LstCustomIdentifier)
            {
                if (isF)
                {
                    txtCustomIdentifier.Text = content;
                    isF = false;
                }
                else
                {
                    string newguid = Guid.NewGuid().ToString("N");
                    RadiusTextBoxEx edt = new RadiusTextBoxEx();

                    edt.BackColor = System.Drawing.Color.Transparent;
                    edt.Text = content;
                    edt.ConerRadius = 15;
                    edt.DecimalPlaces = 2;
                    edt.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
                    edt.IconFont = new System.Drawing.Font("微软雅黑", 10F);
                    edt.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
                    edt.IconText = null;
                    edt.IsAllowShowRect = true;
                    edt.IsGoodSearch = false;
                    edt.IsNegatice = false;
                    edt.IsRadius = true;
                    edt.IsShowIcon = false;
                    edt.IsShowRect = true;
                    edt.IsThemeTxt = true;
                    // i counts the added rows, so the second stored value (i = 0) sits 33 pixels
                    // below the template and the third sits 66 below.
                    edt.Location = new Point(oldEdtPoint.X, oldEdtPoint.Y+(i+1) * 33);
                    edt.MaxLength = 32767;
                    edt.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
                    edt.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
                    edt.Name = "edt"+newguid;
                    edt.Padding = new System.Windows.Forms.Padding(5);
                    edt.PasswordChar = '\0';
                    edt.PromptColor = System.Drawing.Color.Gray;
                    edt.PromptFont = new System.Drawing.Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
                    edt.PromptText = "请输入两位数数字";
                    edt.ReadOnly = false;
                    edt.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
                    edt.RectWidth = 1;
                    edt.SelectionStart = 0;
                    edt.Size = new System.Drawing.Size(edtW, edtH);
                    edt.ThemeColor = ThemeColorEnum.Default;
                    edt.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
                    edt.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
                    edt.TxtType = TxtInputType.Integer;
                    // New rows share the designer row's validation handler; that handler works on
                    // whichever textbox raised the event.
                    edt.TextBoxLostFocus += new EventHandler(txtCustomIdentifier_TextBoxLostFocus);

                    Label lbl = new System.Windows.Forms.Label();
                    lbl.AutoSize = true;
                    lbl.Cursor = System.Windows.Forms.Cursors.Hand;
                    lbl.Font = new System.Drawing.Font("微软雅黑", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    lbl.ForeColor = System.Drawing.Color.Red;
                    lbl.Location = new Point(oldLblPoint.X, oldLblPoint.Y + (i + 1) * 33);
                    lbl.Name = "lbl" + newguid;
                    lbl.Size = new System.Drawing.Size(28, 28);
                    lbl.TabIndex = 109;
                    lbl.Text = "×";
                    lbl.Tag = newguid;
                    lbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl13_MouseDown);

                    pnl13PreCode.Controls.Add(edt);
                    pnl13PreCode.Controls.Add(lbl);

                    dic13CodeEdt.Add(newguid, edt);
                    dic13CodeLbl.Add(newguid, lbl);
                    i++;
                }
            }
            // The panel grows by 33 pixels for each row beyond the first. Three stored prefixes
            // add 66 pixels.
            pnl13PreCode.Height += (dic13CodeEdt.Count - 1) * 33;
            // Marks the lowest row's label "+" and every other label "×".
            SetLblTxt();
        }
        /// <summary>
        /// Used on first load only; it appends a card for every configuration without checking for
        /// existing ones.
        /// </summary>
        private void LoadBarcode(List<BarcodeScaleConfig> barcodeScaleConfigs)
        {
            if (barcodeScaleConfigs != null && barcodeScaleConfigs.Count > 0)
            {
                foreach (var barcodeScaleConfigModel in barcodeScaleConfigs)
                {
                    AddABarcodeScaleControl(barcodeScaleConfigModel);
                }
            }
        }
        /// <summary>
        /// Makes the cards match the given list. A card's Name holds its LocalId, so matching cards
        /// get the new data and repaint, unmatched rows get new cards, and cards whose LocalId is
        /// missing from the list are removed.
        /// </summary>
        private void UpdateBarcode(List<BarcodeScaleConfig> barcodeScaleConfigs)
        {
            if (barcodeScaleConfigs != null && barcodeScaleConfigs.Count > 0)
            {

                foreach (var row in barcodeScaleConfigs)
                {
                    var control = pnlLeft.Controls.OfType<CCBarcodeConfig>().Where(x => x.Name == row.LocalId).FirstOrDefault();
                    if (control != null)
                    {
                        control.DataSource = row;
                        control.Invalidate();
                    }
                    else
                    {
                        AddABarcodeScaleControl(row);
                    }
                }

                // Runs after the additions, so the cards just created have LocalIds in the list
                // and are kept.
                var deleteControl = pnlLeft.Controls.OfType<CCBarcodeConfig>().ToList().FindAll(x => !barcodeScaleConfigs.Select(y => y.LocalId).Contains(x.Name));

                if (deleteControl != null && deleteControl.Count > 0)
                {
                    deleteControl.ForEach(x =>
                    {
                        pnlLeft.Controls.Remove(x);
                    });
                }
            }
            else
            {
                // An empty or null list removes every scale card. The add button is a BtnIcon, so
                // OfType already leaves it out.
                var deleteControl = pnlLeft.Controls.OfType<CCBarcodeConfig>().ToList().FindAll(x => x.Name != "btnAdd");

                if (deleteControl != null && deleteControl.Count > 0)
                {
                    deleteControl.ForEach(x =>
                    {
                        pnlLeft.Controls.Remove(x);
                    });
                }
            }
        }


        /// <summary>
        /// Edits a card's configuration through a copy, so cancelling the dialog leaves the card's
        /// data untouched.
        /// </summary>
        private void EditItem(object obj)
        {
            var row = obj as BarcodeScaleConfig;
            if (row != null)
            {
                var newConfigItem = JsonUtil.DeepCopy(row);
                using (var frm = new FrmBarcodeScaleEdit(newConfigItem))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // On OK the edited fields are copied back into the same object the card
                        // holds, so the card's DataSource reference stays valid and only needs a
                        // repaint.
                        row.LocalId = newConfigItem.LocalId;
                        row.id = newConfigItem.id;
                        row.Ips = newConfigItem.Ips;
                        row.Name = newConfigItem.Name;
                        row.rangeAll = newConfigItem.rangeAll;
                        row.rangeCategory = newConfigItem.rangeCategory;
                        row.rangeGoods = newConfigItem.rangeGoods;
                        row.rangeSupplier = newConfigItem.rangeSupplier;
                        row.BarcodeScaleType = newConfigItem.BarcodeScaleType;
                        row.useStatus = newConfigItem.useStatus;
                        row.ScaleCode = newConfigItem.ScaleCode;
                        row.CatIds = newConfigItem.CatIds;
                        row.GoodsIds = newConfigItem.GoodsIds;
                        row.SupplierIds = newConfigItem.SupplierIds;
                        row.HotKeyModel = newConfigItem.HotKeyModel;
                        RefreshControlById(row.LocalId);
                    }
                }
            }
        }

        /// <summary>
        /// Pushes PLU data to one scale. The guard on OnlineIssuing keeps this from overlapping a
        /// download started through IssueSelectedPLU.
        /// </summary>
        private void DownPlu(object arg)
        {
            if (arg == null)
            {
                FrmHelper.ShowOkDialog(this, "未获取到秤体信息");
                return;
            }
            var scaleConfig = arg as BarcodeScaleConfig;
            if (scaleConfig == null)
            {
                FrmHelper.ShowOkDialog(this, "未获取到秤体信息");
                return;
            }

            if (CurrUserLogin.OnlineIssuing)
            {
                FrmHelper.ShowOkDialog(this, "后台正在下传称数据，请稍后重试！");
                _log.Debug($"DownPlu条码秤[{scaleConfig.id}-{scaleConfig.Ip}-{scaleConfig.Name}]点击下传：后台正在下传称数据，请稍后重试！");
                return;
            }
            FrmHelper.GetInstance().LoadingShow(this, "正在下发PLU数据，请稍后...", false);
            _log.Debug(scaleConfig.Ip + "点击下发");
            Task.Factory.StartNew(() =>
            {
                // LocalIssuing is raised inside the task. While it is set, IssueSelectedPLU
                // reports the pushed request as not handled instead of running.
                CurrUserLogin.LocalIssuing = true;
                return _service.DownPlu(scaleConfig, scaleConfig?.ScaleCode);
            }).ContinueWith(x =>
            {
                // Hides the loading overlay shown before the task started, on this form's thread.
                this.InvokeAndClose(() =>
                {
                    FrmHelper.GetInstance().LoadingClose();
                });

                // Shows the inner exception's message, which holds the underlying failure from the
                // task.
                if (x.IsFaulted)
                {
                    FrmHelper.ShowOkDialog(this, x.Exception?.InnerException?.Message, false);
                    _log.Error(x.Exception?.ToString());
                }
                else
                {
                    // An empty or whitespace result from DownPlu is treated as success; any other
                    // text is shown as it stands.
                    var tip = x.Result;
                    if (string.IsNullOrWhiteSpace(tip))
                    {
                        tip = "下发成功!";
                    }
                    FrmHelper.ShowOkDialog(this, tip, false);
                }
                // Cleared on both the success and the failure branch.
                CurrUserLogin.LocalIssuing = false;
            }, TaskScheduler.FromCurrentSynchronizationContext()).LogExceptions();
        }

        /// <summary>
        /// The card is removed only when the service reports that the delete succeeded; otherwise
        /// the screen is left as it was.
        /// </summary>
        private void DeleteItem(string localId)
        {
            _log.Debug("删除条码秤");
            if (_service.Delete(localId))
            {
                RefreshControlById(localId, true);
            }
        }

        /// <summary>
        /// Finds a card by its Name, which equals the configuration's LocalId, and either removes
        /// it or repaints it; an unknown id does nothing.
        /// </summary>
        private void RefreshControlById(string localId, bool isDel = false)
        {
            var control = this.pnlLeft.Controls.OfType<CCBarcodeConfig>().FirstOrDefault(x => x.Name == localId);
            if (control != null)
            {
                if (isDel)
                {
                    this.pnlLeft.Controls.Remove(control);
                }
                else
                {
                    control.Invalidate();
                }
            }
        }

        private void AddABarcodeScaleControl(BarcodeScaleConfig row)
        {
            // Name is set to LocalId because UpdateBarcode and RefreshControlById look cards up by
            // that name. The delegates route the card's buttons back to this form.
            var ccBarcodeConfig = new CCBarcodeConfig()
            {
                RadiusWidth = 8,
                IsShowArc = true,
                DataSource = row,
                Size = new Size(200, 200),
                BtnBackColor = Color.FromArgb(80, 125, 198),
                Name = row.LocalId,
                Margin = new Padding(10),
                Delete = DeleteItem,
                Edit = EditItem,
                DownPlu = DownPlu,
                MakeHotKey = MakHotKey
            };
            this.pnlLeft.Controls.Add(ccBarcodeConfig);
        }

        /// <summary>
        /// Opens the hot-key builder for one scale, after a reminder that the scale's PLU data must
        /// already be downloaded.
        /// </summary>
        private void MakHotKey(object obj)
        {
            if (obj == null)
            {
                return;
            }
            var configItem = obj as BarcodeScaleConfig;
            if (configItem == null)
            {
                return;
            }
            FrmHelper.ShowOkDialog(this, "制作热键前请确保当前条码秤的商品PLU信息已成功下传。", false);

            // The builder starts with an empty hot-key list and only the scale type and IP
            // addresses taken from the configuration.
            MakeHotKeyModel makeHotKeyModel = new MakeHotKeyModel();
            makeHotKeyModel.BarcodeScaleType = configItem.BarcodeScaleType;
            makeHotKeyModel.HotKeyInfo = new List<HotKeyInfo>();
            makeHotKeyModel.Ips = configItem.Ips;

            using (FrmNewHotKey frm = new FrmNewHotKey(makeHotKeyModel))
            {
                frm.ShowDialog(this);
            }
        }


        /// <summary>
        /// Each handler is detached before it is attached, so calling this more than once still
        /// leaves exactly one subscription. The two 18-digit order buttons are wired in
        /// InitializeComponent instead.
        /// </summary>
        private void SetEvent()
        {
            this.btnAllDown.BtnClick -= BtnAllDown_BtnClick;
            this.btnAllDown.BtnClick += BtnAllDown_BtnClick;

            this.btnAdd.BtnClick -= BtnAdd_BtnClick;
            this.btnAdd.BtnClick += BtnAdd_BtnClick;

            this.btnAmountCode.BtnClick -= btnAmountCode_Click;
            this.btnAmountCode.BtnClick += btnAmountCode_Click;

            this.btnNumberCode.BtnClick -= btnNumberCode_Click;
            this.btnNumberCode.BtnClick += btnNumberCode_Click;

            this.mcbRule.SelectedIndexChanged -= mcbRule_SelectedIndexChanged;
            this.mcbRule.SelectedIndexChanged += mcbRule_SelectedIndexChanged;

            this.mcbPrecision.SelectedIndexChanged -= mcbPrecision_SelectedIndexChanged;
            this.mcbPrecision.SelectedIndexChanged += mcbPrecision_SelectedIndexChanged;
            
            this.mcbWeigheCodeAllowedChangPrice.CheckedChanged -= mcbWeigheCodeAllowedChangPrice_CheckedChanged;
            this.mcbWeigheCodeAllowedChangPrice.CheckedChanged += mcbWeigheCodeAllowedChangPrice_CheckedChanged;

            this.mcbPieceReading.SelectedIndexChanged -= McbPieceReading_SelectedIndexChanged;
            this.mcbPieceReading.SelectedIndexChanged += McbPieceReading_SelectedIndexChanged;

            txtCustomIdentifier.TextBoxLostFocus -= txtCustomIdentifier_TextBoxLostFocus;
            txtCustomIdentifier.TextBoxLostFocus += txtCustomIdentifier_TextBoxLostFocus;

            this.mcbPieceReadingEighteen.SelectedIndexChanged -= McbPieceReadingEighteen_SelectedIndexChanged;
            this.mcbPieceReadingEighteen.SelectedIndexChanged += McbPieceReadingEighteen_SelectedIndexChanged;

            this.mcbScaleTotalType.SelectedIndexChanged -= McbScaleTotalType_SelectedIndexChanged;
            this.mcbScaleTotalType.SelectedIndexChanged += McbScaleTotalType_SelectedIndexChanged;

            this.cbx13Total.SelectedIndexChanged -= cbx13Total_SelectedIndexChanged;
            this.cbx13Total.SelectedIndexChanged += cbx13Total_SelectedIndexChanged;

            this.cbx13Weight.SelectedIndexChanged -= cbx13Weight_SelectedIndexChanged;
            this.cbx13Weight.SelectedIndexChanged += cbx13Weight_SelectedIndexChanged;

            this.cbx18Total.SelectedIndexChanged -= cbx18Total_SelectedIndexChanged;
            this.cbx18Total.SelectedIndexChanged += cbx18Total_SelectedIndexChanged;

            this.cbx18Weight.SelectedIndexChanged -= cbx18Weight_SelectedIndexChanged;
            this.cbx18Weight.SelectedIndexChanged += cbx18Weight_SelectedIndexChanged;

            this.cbx13PcsPrecision.SelectedIndexChanged -= cbx13PcsPrecision_SelectedIndexChanged;
            this.cbx13PcsPrecision.SelectedIndexChanged += cbx13PcsPrecision_SelectedIndexChanged;

            this.cbx18PcsPrecision.SelectedIndexChanged -= cbx18PcsPrecision_SelectedIndexChanged;
            this.cbx18PcsPrecision.SelectedIndexChanged += cbx18PcsPrecision_SelectedIndexChanged;
        }

        private void McbPieceReading_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen display text itself is stored, and on the next load it is matched against
            // the model list's values.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCodeBalance = this.mcbPieceReading.Text.ToString();
            _posConfigBc.SaveOpt("BarCodeBalance", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCodeBalance);
        }

        private void McbPieceReadingEighteen_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCodeBalanceEighteen = this.mcbPieceReadingEighteen.Text.ToString();
            _posConfigBc.SaveOpt("BarCodeBalanceEighteen", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCodeBalanceEighteen);
        }

        private void McbScaleTotalType_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType = this.mcbScaleTotalType.SelectedIndex;
            // The selling-price rule is stored as the index of the chosen item, under the key
            // "SCALETOTAL".
            _posConfigBc.SaveOpt("SCALETOTAL", CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType.ToString());
        }

        /// <summary>
        /// Validates a prefix when its textbox loses focus. The handler detaches itself first, so
        /// that showing dialogs and moving focus back to the box cannot fire it again in the middle
        /// of a check, and the finally block always re-attaches it.
        /// </summary>
        private void txtCustomIdentifier_TextBoxLostFocus(object sender, EventArgs e)
        {
            RadiusTextBoxEx edt = sender as RadiusTextBoxEx;
            edt.TextBoxLostFocus -= txtCustomIdentifier_TextBoxLostFocus;
            try
            {
                // An empty box skips every check and goes straight to saving, which drops that
                // row's value from the stored list.
                if (!string.IsNullOrEmpty(edt.Text))
                {
                    // Exactly two characters are required. For example, "6" or "123" is cleared
                    // and focus returns to the box, and nothing is saved.
                    if (edt.Text.Length != 2)
                    {
                        edt.Text = "";
                        FrmHelper.ShowOkDialog(this, "请输入两位数字！", false);
                        if (edt.CanFocus)
                            edt.Focus();
                        return;
                    }
                    string code = edt.Text.Trim();
                    // Entering "69" asks for confirmation; cancelling clears the box and saves
                    // nothing.
                    if (normalCode.Contains(code))
                    {
                        using (FrmNewConfirmDialog ocf = new FrmNewConfirmDialog(true, true, false))
                        {
                            ocf.SetInit("当前所输入的前缀与大多数普通商品条码前缀重复，是否继续使用？", true);
                            if (ocf.ShowDialog(FindForm()) != DialogResult.OK)
                            {
                                edt.Text = "";
                                if (edt.CanFocus)
                                    edt.Focus();
                                return;
                            }
                        }
                    }

                    // Compares against every other row's trimmed text, so entering the same prefix
                    // on two rows clears the later entry.
                    var cCs = dic13CodeEdt.Values.ToList().FindAll(delegate (RadiusTextBoxEx x)
                    {
                        return x != edt && x.Text.Trim() == code;
                    });
                    if (cCs != null && cCs.Count > 0)
                    {
                        edt.Text = "";
                        FrmHelper.ShowOkDialog(this, "标识码重复！", false);
                        if (edt.CanFocus)
                            edt.Focus();
                        return;
                    }
                }
                // Runs only when every check passed or the box was empty, and rewrites the whole
                // stored list from all rows.
                SaveCustomIdentifier();
            }
            finally
            {
                edt.TextBoxLostFocus += txtCustomIdentifier_TextBoxLostFocus;
            }
        }

        /// <summary>
        /// Gathers the non-empty rows into one string and a list. For rows "21", "" and "22", the
        /// string builds up as "21|22|", is trimmed to "21|22", and gives the list {"21", "22"};
        /// the stored form is "[21|22]".
        /// </summary>
        private void SaveCustomIdentifier()
        {
            string barCodePre = "";
            foreach (KeyValuePair<string, RadiusTextBoxEx> edt in dic13CodeEdt)
            {
                if (!string.IsNullOrEmpty(edt.Value.Text))
                {
                    barCodePre += edt.Value.Text.Trim() + "|";
                }
            }
            // The Substring drops the trailing separator. If every row is empty, the string stays
            // "", and the split below then puts a single empty string into the list.
            barCodePre = string.IsNullOrEmpty(barCodePre) ? "" : barCodePre.Substring(0, barCodePre.Length - 1);
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstCustomIdentifier == null)
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstCustomIdentifier = new List<string>();
            }
            // Clearing and refilling the existing list object, rather than assigning a new one,
            // keeps the same instance for any code holding a reference to it.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstCustomIdentifier.Clear();
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstCustomIdentifier
                .AddRange(barCodePre.Split('|'));

            barCodePre = string.Format("[{0}]", barCodePre);
            _service.SavestringOpt("CustomIdentifier", barCodePre);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.CustomIdentifier = barCodePre;
        }

        private void BtnAllDown_BtnClick(object sender, EventArgs e)
        {
            _log.Debug("点击全部下发");
            // A download started through IssueSelectedPLU is running, so this click only reports
            // that and returns.
            if (CurrUserLogin.OnlineIssuing)
            {
                FrmHelper.ShowOkDialog(this, "后台正在下传称数据，请稍后重试！");
                _log.Debug("全部下发BtnAllDown_BtnClick:后台正在下传称数据，请稍后重试！");
                return;
            }

            // The callback runs on the UI thread. When no scale is configured, it receives the
            // configuration hint, which is non-empty and so is shown in the scrolling dialog.
            IssueAllPLU(this, _service, tips =>
            {
                if (string.IsNullOrWhiteSpace(tips))
                {
                    FrmHelper.ShowOkDialog(this, "下发成功!", false);
                }
                else
                {
                    // A non-empty result means at least one scale reported a problem; the text
                    // may run long, so the dialog scrolls (autoScroll).
                    FrmHelper.ShowOkDialog(this, tips.TrimEnd(), true);
                }

                // Closes the loading overlay again from the callback; IssueAllPLU has already
                // closed it when tasks ran.
                this.InvokeAndClose(() =>
                {
                    FrmHelper.GetInstance().LoadingClose();
                });
            }, faultedException =>
            {
                // Called only when the download task faulted. The aggregate's inner exception
                // holds the message from the failing scale.
                FrmHelper.ShowOkDialog(this, faultedException.InnerException.Message, false);
            });
        }

        /// <summary>
        /// 执行下发秤商品
        /// </summary>
        /// <param name="currentForm"></param>
        /// <param name="service"></param>
        /// <param name="tipsAction"></param>
        /// <param name="faultedAction">ContinueWith报错时候处理</param>
        public static void IssueAllPLU(Form currentForm, BarcodeScaleIndexService service, Action<string> tipsAction, Action<Exception> faultedAction = null)
        {
            // The configuration list is read synchronously on the calling thread; only the
            // downloads run in the background.
            var allConfigs = service.GetBarcodeConfigs(0);
            if (allConfigs != null && allConfigs.Count > 0)
            {
                FrmHelper.GetInstance().LoadingShow(currentForm, "正在下发数据，请稍后......", false);

                // LocalIssuing is set for the whole loop, so a pushed IssueSelectedPLU request
                // arriving meanwhile is reported as not handled.
                Task.Factory.StartNew(() =>
                {
                    CurrUserLogin.LocalIssuing = true;
                    StringBuilder sb = new StringBuilder();
                    foreach (var config in allConfigs)
                    {
                        // AppendLine adds a line break even for an empty result. Two scales that
                        // both succeed therefore give "\r\n\r\n", which callers must test with
                        // IsNullOrWhiteSpace rather than IsNullOrEmpty.
                        sb.AppendLine(service.DownPlu(config, config.ScaleCode));
                    }
                    return sb.ToString();
                }).ContinueWith(x =>
                {
                    // The continuation runs on the context captured when IssueAllPLU was called,
                    // so that call must come from the UI thread.
                    FrmHelper.GetInstance().LoadingClose();
                    if (x.IsFaulted)
                    {
                        // An exception from any scale stops the loop, and results already
                        // collected are not passed on; only the exception reaches faultedAction.
                        faultedAction?.Invoke(x.Exception);
                        _log.Error("ContinueWith faulted", x.Exception);
                    }
                    else
                    {
                        var tip = x.Result;
                        tipsAction?.Invoke(tip);
                    }
                    // Reset on both branches, so a failed run does not keep blocking pushed
                    // requests.
                    CurrUserLogin.LocalIssuing = false;
                }, TaskScheduler.FromCurrentSynchronizationContext()).LogExceptions();
            }
            else
            {
                // With no configurations, no loading overlay is shown and tipsAction gets this
                // text right away.
                tipsAction?.Invoke("请先在条码秤设置页面配置条码秤IP和商品再下发");
            }
        }

        /// <summary>
        /// 执行下发选择的秤的商品
        /// </summary>
        /// <param name="service"></param>
        /// <param name="scaleId"></param>
        /// <param name="logId"></param>
        public static void IssueSelectedPLU(BarcodeScaleIndexService service, long scaleId, string logId)
        {
            lock (_object)
            {
                // A download started on this screen is in progress, so the request is reported
                // with status 3 and skipped.
                if (CurrUserLogin.LocalIssuing)
                {
                    _log.Debug("当前POS正在传称，本次MQTT推送不处理");

                    DistributeStatus(logId, 3, "前台正在传称本次MQTT推送不处理");
                    return;
                }

                // If no configuration matches, nothing is downloaded, nothing is reported and
                // nothing is logged.
                var cfgBarcodeScales = service.GetBarcodeConfigs(scaleId);
                if (cfgBarcodeScales != null && cfgBarcodeScales.Count > 0)
                {
                    // OnlineIssuing blocks the local single and send-all buttons until this loop
                    // ends; it is reset in the finally block, so an exception in one scale still
                    // clears it.
                    CurrUserLogin.OnlineIssuing = true;
                    _log.Debug("scaleId:" + scaleId + ",logId:" + logId + ",开始称下传");

                    StringBuilder sb = new StringBuilder();
                    try
                    {
                        foreach (var cfgBarcodeScale in cfgBarcodeScales)
                        {
                            sb.AppendLine(service.DownPlu(cfgBarcodeScale, cfgBarcodeScale.ScaleCode));
                        }

                        // All scales returning empty or whitespace text counts as success (status
                        // 2); any text from any scale is reported with status 3.
                        if (string.IsNullOrWhiteSpace(sb.ToString()))
                        {
                            DistributeStatus(logId, 2, "下发成功!");
                        }
                        else
                        {
                            DistributeStatus(logId, 3, sb.ToString());
                        }
                    }
                    catch (Exception e)
                    {
                        // The full exception text is reported as the result, and scales later in
                        // the list are not attempted.
                        DistributeStatus(logId, 3, e.ToString());
                        _log.Error(e.ToString());
                    }
                    finally
                    {
                        CurrUserLogin.OnlineIssuing = false;
                    }

                    _log.Debug($"scaleId:{scaleId},logId:{logId},称id:{String.Join(",", cfgBarcodeScales.Select(x => x.id))},称下传完成");
                }
            }
        }

        /// <summary>
        /// Reports a download outcome to the back end and returns whether the reply's isSuccess
        /// field reads "true" in any letter case. The reply must parse as a JSON object that
        /// contains isSuccess.
        /// </summary>
        public static bool DistributeStatus(string id, int status, string result)
        {
            var isDistriSucc = false;

            var resultString = PosApi.DistributeStatus(id, status, result);
            var _jo = JsonUtil.JsonToJObject(resultString);
            if (_jo["isSuccess"].ToString().ToUpper() == "TRUE")
            {
                isDistriSucc = true;
            }
            return isDistriSucc;
        }

        private void ReturnClick(object sender, EventArgs e)
        {
            Close();
            // Clears the reference to this screen kept in the shared options once the form closes.
            CurrUserLogin.CurrReadAllOpt.barCodeScaleIndex = null;
        }

        private void BtnAdd_BtnClick(object sender, EventArgs e)
        {
            // Counts only the scale cards, so the add button is not part of the 99 limit.
            if (pnlLeft.Controls.OfType<CCBarcodeConfig>().Count() >= 99)
            {
                FrmHelper.ShowOkDialog(this, "最多支持添加99个条码秤卡片，请尝试删除其它卡片再添加！", false);
                return;
            }
            // A new configuration starts with useStatus 1. Its card is added only if the edit
            // dialog returns OK.
            var newItem = new BarcodeScaleConfig()
            {
                useStatus = 1
            };
            using (var frm = new FrmBarcodeScaleEdit(newItem, true))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    AddABarcodeScaleControl(newItem);
                }
            }
        }

        private void mcbPrecision_SelectedIndexChanged(object sender, EventArgs e)
        {
            var newDegree = this.mcbPrecision.SelectedIndex;

            // Index 2 is 五角 and stored rule 1 is 四舍五入; this pairing is refused and nothing is
            // saved. mcbRule_SelectedIndexChanged refuses the same pairing from the other side.
            if (newDegree == 2 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut == 1)
            {
                FrmHelper.ShowOkDialog(this, "抹零精度为五角时不可四舍五入，请更换抹零规则或者调整抹零精度", false);
                return;
            }

            // 界面显示的选项转换成配置中保存的值
            switch (newDegree)
            {
                case 0:
                    newDegree = 4;
                    break;
                case 1:
                    newDegree = 3;
                    break;
                case 2:
                    newDegree = 5;
                    break;
                case 3:
                    newDegree = 1;
                    break;
                case 4:
                    newDegree = 2;
                    break;
            }

            // The converted code is what gets stored. For example, choosing 元 (index 3) saves 1.
            _service.SaveOpt("WeightnCutDegree", newDegree);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree = newDegree;
        }
        private void mcbRule_SelectedIndexChanged(object sender, EventArgs e)
        {
            int rule = this.mcbRule.SelectedIndex;
            // Index 0 is 四舍五入 and stored degree 5 is 五角; the pairing is refused and nothing is
            // saved.
            if (rule == 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree == 5)
            {
                FrmHelper.ShowOkDialog(this, "抹零精度为五角时不可四舍五入，请更换抹零规则或者调整抹零精度", false);
                return;
            }
            // Saved one above the index, matching how SetControlValue reads it back.
            _service.SaveOpt("WeightnAutoCut", rule + 1);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut = rule + 1;
        }

        /// <summary>
        /// Switches 13-digit codes to weight mode: it unchecks the other button, shows the rounding
        /// panel, saves 0 and redraws the chart.
        /// </summary>
        private void btnNumberCode_Click(object sender, EventArgs e)
        {
            this.btnAmountCode.IsChecked = false;
            this.panlWeightcode.Visible = true;
            _service.SaveOpt("IsAmountCode", 0);

            CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode = false;
            Sert13Chart();
        }

        private void btnAmountCode_Click(object sender, EventArgs e)
        {
            this.btnNumberCode.IsChecked = false;
            this.panlWeightcode.Visible = false;
            _service.SaveOpt("IsAmountCode", 1);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode = true;
            Sert13Chart();
        }

        private void Sert13Chart()
        {
            // Amount mode shows the total combo in the visible slot and moves the weight combo to
            // the other slot hidden; weight mode does the reverse, so only one of them is shown in
            // that column.
            cbx13Total.Location = CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode ? cbx13Vis : cbx13UnVis;
            cbx13Total.Visible = CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode;
            cbx13Weight.Location = CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode ? cbx13UnVis : cbx13Vis;
            cbx13Weight.Visible = !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode;
            lbl13Clm3Tip.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode ? "金额" : "重量";
            // The piece-precision setting is only editable in weight mode.
            cbx13PcsPrecision.Enabled = !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode;
            // The piece-precision row sits at Y 158, so a height of 157 cuts it off in amount
            // mode, while 194 (the designer height) shows it.
            pnl13Top.Height = cbx13PcsPrecision.Enabled ? 194 : 157;

        }
        /// <summary>
        /// Lays out the 18-digit chart by ScaleBarMode: mode 1 puts the amount in column 3 and the
        /// weight in column 4, and any other value swaps both the captions and the combo positions.
        /// </summary>
        private void Sert18Chart()
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleBarMode == 1)
            {
                lbl18Clm3Tip.Text = "金额";
                lbl18Clm4Tip.Text = "重量";
                cbx18Total.Location = cbx18Clm3;
                cbx18Weight.Location = cbx18Clm4;
            }
            else
            {
                lbl18Clm3Tip.Text = "重量";
                lbl18Clm4Tip.Text = "金额";
                cbx18Total.Location = cbx18Clm4;
                cbx18Weight.Location = cbx18Clm3;
            }
        }
        private void mcbWeigheCodeAllowedChangPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (mcbWeigheCodeAllowedChangPrice.Checked)
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.isWeigheCodeAllowedChangPrice = true;
                _service.SaveOpt("isWeigheCodeAllowedChangPrice", 1);
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.isWeigheCodeAllowedChangPrice = false;
                _service.SaveOpt("isWeigheCodeAllowedChangPrice", 0);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds WS_EX_COMPOSITED, which has Windows paint the form and all its children
                // together, double-buffered, so the many nested panels redraw without flicker.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Selects amount-then-weight for 18-digit codes: it unchecks the other button, saves mode
        /// 1 and re-lays out the chart.
        /// </summary>
        private void btnMoneyFirst_BtnClick(object sender, EventArgs e)
        {
            btnAmountFirst.IsChecked = false;
            _service.SaveOpt("SCALEBARMODE", 1);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleBarMode = 1;
            Sert18Chart();
        }

        /// <summary>
        /// Selects weight-then-amount, saving mode 0, which Sert18Chart treats as the swapped
        /// layout.
        /// </summary>
        private void btnAmountFirst_BtnClick(object sender, EventArgs e)
        {
            btnMoneyFirst.IsChecked = false;
            _service.SaveOpt("SCALEBARMODE", 0);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleBarMode = 0;
            Sert18Chart();
        }

        /// <summary>
        /// Removes one prefix row: rows below it move up 33 pixels, its textbox and label are
        /// removed and disposed, the panel shrinks, and the remaining prefixes are saved.
        /// </summary>
        private void DeleteOne(string GUID)
        {
            Dictionary<string, RadiusTextBoxEx> dic = dic13CodeEdt;
            Dictionary<string, Label> dicLbl = dic13CodeLbl;
            // The dictionaries are sorted by on-screen position, so "below the deleted row" means
            // greater Y, whatever order the keys were added in.
            var newDic = dicLbl.OrderBy(pair => pair.Value.Location.Y);
            var newDicedt = dic.OrderBy(pair => pair.Value.Location.Y);
            bool isStart = false;
            // The flag turns on when the deleted row is reached, so only rows after it in Y order
            // are shifted and the rows stay 33 pixels apart without gaps.
            foreach (var item in newDicedt)
            {
                if (isStart)
                {
                    item.Value.Top -= 33;
                }
                else if (item.Key == GUID)
                {
                    isStart = true;
                }
            }
            isStart = false;
            foreach (var lbl in newDic)
            {
                if (isStart)
                {
                    lbl.Value.Top -= 33;
                }
                else if (lbl.Key == GUID)
                {
                    isStart = true;
                }
            }
            // Only "×" labels reach this method, so the "+" row is never deleted and stays last,
            // and the labels need no relabelling afterwards.
            pnl13PreCode.Controls.Remove(dic[GUID]);
            pnl13PreCode.Controls.Remove(dicLbl[GUID]);
            pnl13PreCode.Height -= 33;
            dic[GUID].Dispose();
            dic[GUID] = null;
            dic.Remove(GUID);
            dicLbl[GUID].Dispose();
            dicLbl[GUID] = null;
            dicLbl.Remove(GUID);
            // Persists the list without the removed row's value.
            SaveCustomIdentifier();
        }

        /// <summary>
        /// Resets every row label to a red "×", then gives the lowest row by Y a green "+", which
        /// is the only label that adds a row when clicked.
        /// </summary>
        private void SetLblTxt()
        {
            dic13CodeLbl.ToList().ForEach(x =>
            {
                x.Value.Text = "×";
                x.Value.ForeColor = Color.Red;
            });
            // On an empty dictionary LastOrDefault returns a default pair whose Value is null,
            // which the check below skips.
            var lastLbl = dic13CodeLbl.OrderBy(pair => pair.Value.Location.Y).LastOrDefault();
            if (lastLbl.Value != null)
            {
                lastLbl.Value.Text = "+";
                lastLbl.Value.ForeColor = Color.Green;
            }
        }

        /// <summary>
        /// Appends a blank prefix row under the last one, gives it focus, and relabels the rows so
        /// the new row carries the "+".
        /// </summary>
        private void AddOne()
        {
            // cnt + 1 equals the current row count, so with two rows the new one is placed 66
            // pixels below the template. This relies on DeleteOne keeping rows packed at 33-pixel
            // steps.
            int cnt = dic13CodeEdt.Count - 1;
            string newguid = Guid.NewGuid().ToString("N");
            RadiusTextBoxEx edt = new RadiusTextBoxEx();
            edt.BackColor = System.Drawing.Color.Transparent;
            edt.Text = "";
            edt.ConerRadius = 15;
            edt.DecimalPlaces = 2;
            edt.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            edt.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            edt.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            edt.IconText = null;
            edt.IsAllowShowRect = true;
            edt.IsGoodSearch = false;
            edt.IsNegatice = false;
            edt.IsRadius = true;
            edt.IsShowIcon = false;
            edt.IsShowRect = true;
            edt.IsThemeTxt = true;
            edt.Location = new Point(oldEdtPoint.X, oldEdtPoint.Y + (cnt + 1) * 33);
            edt.MaxLength = 32767;
            edt.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            edt.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            edt.Name = "edt" + newguid;
            edt.Padding = new System.Windows.Forms.Padding(5);
            edt.PasswordChar = '\0';
            edt.PromptColor = System.Drawing.Color.Gray;
            edt.PromptFont = new System.Drawing.Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            edt.PromptText = "请输入两位数数字";
            edt.ReadOnly = false;
            edt.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            edt.RectWidth = 1;
            edt.SelectionStart = 0;
            edt.Size = new System.Drawing.Size(edtW, edtH);
            edt.ThemeColor = ThemeColorEnum.Default;
            edt.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            edt.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            edt.TxtType = TxtInputType.Integer;
            edt.TextBoxLostFocus += new EventHandler(txtCustomIdentifier_TextBoxLostFocus);

            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Cursor = System.Windows.Forms.Cursors.Hand;
            lbl.Font = new System.Drawing.Font("微软雅黑", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            lbl.ForeColor = System.Drawing.Color.Red;
            lbl.Location = new Point(oldLblPoint.X, oldLblPoint.Y + (cnt + 1) * 33);
            lbl.Name = "lbl" + newguid;
            lbl.Size = new System.Drawing.Size(28, 28);
            lbl.TabIndex = 109;
            lbl.Text = "×";
            lbl.Tag = newguid;
            lbl.MouseDown += new MouseEventHandler(this.lbl13_MouseDown);

            pnl13PreCode.Controls.Add(edt);
            pnl13PreCode.Controls.Add(lbl);
            dic13CodeEdt.Add(newguid, edt);
            dic13CodeLbl.Add(newguid, lbl);
            // Grows the panel by one row step so the new row is not clipped.
            pnl13PreCode.Height += 33;
            if (edt.CanFocus)
                edt.Focus();
            SetLblTxt();
        }

        private void lbl13_MouseDown(object sender, MouseEventArgs e)
        {
            Label lb = sender as Label;
            // The label's text decides the action: "×" deletes the row named by its Tag GUID, and
            // the "+" label adds a row.
            if (lb.Text == "×")
            {
                DeleteOne(lb.Tag.ToString());
            }
            else
            {
                AddOne();
            }
        }

        private void cbx13Total_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the selected index as a string, matching the Convert.ToInt32 read in
            // SetControlValue.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13TotalPrecision = cbx13Total.SelectedIndex.ToString();
            _service.SavestringOpt("BarCode13TotalPrecision", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13TotalPrecision);
        }
        private void cbx13Weight_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13WeightPrecision = cbx13Weight.SelectedIndex.ToString();
            _service.SavestringOpt("BarCode13WeightPrecision", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13WeightPrecision);
        }
        private void cbx18Total_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode18TotalPrecision = cbx18Total.SelectedIndex.ToString();
            _service.SavestringOpt("BarCode18TotalPrecision", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode18TotalPrecision);
        }
        private void cbx18Weight_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode18WeightPrecision = cbx18Weight.SelectedIndex.ToString();
            _service.SavestringOpt("BarCode18WeightPrecision", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode18WeightPrecision);
        }
        private void cbx13PcsPrecision_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13PcsPrecision = cbx13PcsPrecision.SelectedIndex.ToString();
            _service.SavestringOpt("BarCode13PcsPrecision", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13PcsPrecision);
            // Besides saving the new precision, the stored 13-digit reading type is cleared to an
            // empty string; PosOptPrm.BarCodeBalance in memory is not changed here.
            _posConfigBc.SaveOpt("BarCodeBalance", "");
        }
        private void cbx18PcsPrecision_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode18PcsPrecision = cbx18PcsPrecision.SelectedIndex.ToString();
            _service.SavestringOpt("BarCode18PcsPrecision", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode18PcsPrecision);
            // Clears the stored 18-digit reading type the same way, again leaving the in-memory
            // value as it was.
            _posConfigBc.SaveOpt("BarCodeBalanceEighteen", "");
        }
        /// <summary>
        /// 关闭时候释放占用内存
        /// </summary>
        private void FrmBarCodeScaleIndex_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes and disposes every "×"/"+" label, including the designer's lbl13Add, which
            // is also registered in this dictionary.
            foreach (var item in dic13CodeLbl)
            {
                this.pnl13PreCode.Controls.Remove(item.Value);
                item.Value.Dispose();
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not when running from
            // a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAdd = new belbebex.pos.ui.Controls.BtnIcon();
            this.panel2 = new System.Windows.Forms.Panel();
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.mcbPieceReading = new belbebex.ui.metro.Controls.MetroComboBox();
            this.mcbPieceReadingEighteen = new belbebex.ui.metro.Controls.MetroComboBox();
            this.labelEx2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx7 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnl18Top = new belbebex.ui.metro.Controls.MetroPanel();
            this.cbx18PcsPrecision = new belbebex.ui.metro.Controls.MetroComboBox();
            this.labelEx23 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.cbx18Weight = new belbebex.ui.metro.Controls.MetroComboBox();
            this.cbx18Total = new belbebex.ui.metro.Controls.MetroComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbl18Clm4Tip = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx12 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx16 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx17 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lbl18Clm3Tip = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx19 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx20 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx21 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnl18Lin8 = new System.Windows.Forms.Panel();
            this.pnl18Lin7 = new System.Windows.Forms.Panel();
            this.pnl18Lin6 = new System.Windows.Forms.Panel();
            this.pnl18Lin5 = new System.Windows.Forms.Panel();
            this.pnl18Lin4 = new System.Windows.Forms.Panel();
            this.pnl18Lin3 = new System.Windows.Forms.Panel();
            this.pnl18Lin2 = new System.Windows.Forms.Panel();
            this.pnl18Lin1 = new System.Windows.Forms.Panel();
            this.mcbScaleTotalType = new belbebex.ui.metro.Controls.MetroComboBox();
            this.labelEx14 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnAmountFirst = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnMoneyFirst = new belbebex.pos.ui.UserControls.BtnEx();
            this.labelEx13 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.panlWeightcode = new belbebex.ui.metro.Controls.MetroPanel();
            this.mcbWeigheCodeAllowedChangPrice = new belbebex.pos.ui.UserControls.BtnSwitchNew();
            this.labelEx1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.mcbPrecision = new belbebex.ui.metro.Controls.MetroComboBox();
            this.mcbRule = new belbebex.ui.metro.Controls.MetroComboBox();
            this.labPrecision = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labRule = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnl13Top = new belbebex.ui.metro.Controls.MetroPanel();
            this.cbx13Weight = new belbebex.ui.metro.Controls.MetroComboBox();
            this.cbx13PcsPrecision = new belbebex.ui.metro.Controls.MetroComboBox();
            this.labelEx22 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.cbx13Total = new belbebex.ui.metro.Controls.MetroComboBox();
            this.labelEx15 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx11 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx10 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lbl13Clm3Tip = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx8 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx6 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx5 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnl13Lin8 = new System.Windows.Forms.Panel();
            this.pnl13Lin7 = new System.Windows.Forms.Panel();
            this.pnl13Lin6 = new System.Windows.Forms.Panel();
            this.pnl13Lin5 = new System.Windows.Forms.Panel();
            this.pnl13Lin4 = new System.Windows.Forms.Panel();
            this.pnl13Lin3 = new System.Windows.Forms.Panel();
            this.pnl13Lin2 = new System.Windows.Forms.Panel();
            this.pnl13Lin1 = new System.Windows.Forms.Panel();
            this.btnNumberCode = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAmountCode = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroLabel2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnl13PreCode = new belbebex.ui.metro.Controls.MetroPanel();
            this.lbl13Add = new System.Windows.Forms.Label();
            this.txtCustomIdentifier = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx3 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnAllDown = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.panel2.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.pnl18Top.SuspendLayout();
            this.panlWeightcode.SuspendLayout();
            this.pnl13Top.SuspendLayout();
            this.pnl13PreCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.splitContainer1);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnAllDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1MinSize = 410;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2MinSize = 270;
            this.splitContainer1.Size = new System.Drawing.Size(1008, 643);
            this.splitContainer1.SplitterDistance = 410;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlLeft);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(410, 643);
            this.panel1.TabIndex = 14;
            // 
            // pnlLeft
            // 
            this.pnlLeft.AutoScroll = true;
            this.pnlLeft.Controls.Add(this.btnAdd);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(410, 643);
            this.pnlLeft.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackColorBubble = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(98)))), ((int)(((byte)(48)))));
            this.btnAdd.BackColorChecked = System.Drawing.Color.White;
            this.btnAdd.BackColorDefault = System.Drawing.Color.White;
            this.btnAdd.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnAdd.BubbleText = "";
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.FontSizeBase = 0;
            this.btnAdd.ForeColor = System.Drawing.Color.Gray;
            this.btnAdd.ForeColor_Enter = System.Drawing.Color.Gray;
            this.btnAdd.ForeColorBubble = System.Drawing.Color.White;
            this.btnAdd.Icon = global::Properties.Resources.icon_shouyin;
            this.btnAdd.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.TopCenter;
            this.btnAdd.IconMargin = 30;
            this.btnAdd.IconSize = new System.Drawing.Size(60, 60);
            this.btnAdd.IsAllowChecked = true;
            this.btnAdd.IsAllowClickCancel = false;
            this.btnAdd.IsChecked = false;
            this.btnAdd.IsMouseEnter = false;
            this.btnAdd.IsShowArc = true;
            this.btnAdd.IsShowRect = true;
            this.btnAdd.IsUpdateSelectedRecord = true;
            this.btnAdd.KeyName = "";
            this.btnAdd.KeyString = null;
            this.btnAdd.Location = new System.Drawing.Point(10, 10);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(10);
            this.btnAdd.MultiChecked = false;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RadiusWidth = 8;
            this.btnAdd.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnAdd.RectColor_Checked = System.Drawing.Color.White;
            this.btnAdd.RectWidth = 1;
            this.btnAdd.Size = new System.Drawing.Size(200, 200);
            this.btnAdd.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnAdd.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.NONE;
            this.btnAdd.TabIndex = 13;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "添加条码秤";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.metroPanel1);
            this.panel2.Controls.Add(this.pnl18Top);
            this.panel2.Controls.Add(this.panlWeightcode);
            this.panel2.Controls.Add(this.pnl13Top);
            this.panel2.Controls.Add(this.pnl13PreCode);
            this.panel2.Location = new System.Drawing.Point(8, 8);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(591, 617);
            this.panel2.TabIndex = 16;
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel1.Controls.Add(this.mcbPieceReading);
            this.metroPanel1.Controls.Add(this.mcbPieceReadingEighteen);
            this.metroPanel1.Controls.Add(this.labelEx2);
            this.metroPanel1.Controls.Add(this.labelEx7);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(5, 648);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(564, 53);
            this.metroPanel1.TabIndex = 105;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            this.metroPanel1.Visible = false;
            // 
            // mcbPieceReading
            // 
            this.mcbPieceReading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mcbPieceReading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.mcbPieceReading.FormattingEnabled = true;
            this.mcbPieceReading.ItemHeight = 24;
            this.mcbPieceReading.Items.AddRange(new object[] {
            "四舍五入",
            "全舍",
            "全入",
            "不抹零"});
            this.mcbPieceReading.Location = new System.Drawing.Point(400, 6);
            this.mcbPieceReading.Name = "mcbPieceReading";
            this.mcbPieceReading.Size = new System.Drawing.Size(154, 30);
            this.mcbPieceReading.Style = belbebex.ui.metro.MetroColorStyle.Default;
            this.mcbPieceReading.TabIndex = 111;
            this.mcbPieceReading.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.mcbPieceReading.UseCustomBackColor = true;
            this.mcbPieceReading.UseCustomForeColor = true;
            this.mcbPieceReading.UseSelectable = true;
            // 
            // mcbPieceReadingEighteen
            // 
            this.mcbPieceReadingEighteen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mcbPieceReadingEighteen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.mcbPieceReadingEighteen.FormattingEnabled = true;
            this.mcbPieceReadingEighteen.ItemHeight = 24;
            this.mcbPieceReadingEighteen.Items.AddRange(new object[] {
            "四舍五入",
            "全舍",
            "全入",
            "不抹零"});
            this.mcbPieceReadingEighteen.Location = new System.Drawing.Point(132, 6);
            this.mcbPieceReadingEighteen.Name = "mcbPieceReadingEighteen";
            this.mcbPieceReadingEighteen.Size = new System.Drawing.Size(145, 30);
            this.mcbPieceReadingEighteen.Style = belbebex.ui.metro.MetroColorStyle.Default;
            this.mcbPieceReadingEighteen.TabIndex = 111;
            this.mcbPieceReadingEighteen.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.mcbPieceReadingEighteen.UseCustomBackColor = true;
            this.mcbPieceReadingEighteen.UseCustomForeColor = true;
            this.mcbPieceReadingEighteen.UseSelectable = true;
            // 
            // labelEx2
            // 
            this.labelEx2.AutoSize = true;
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx2.FontSize = 12;
            this.labelEx2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx2.IsBold = false;
            this.labelEx2.IsThemeTxt = true;
            this.labelEx2.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx2.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx2.Location = new System.Drawing.Point(268, 12);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(138, 21);
            this.labelEx2.TabIndex = 110;
            this.labelEx2.Text = "计件码读码类型：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx7
            // 
            this.labelEx7.AutoSize = true;
            this.labelEx7.BackColor = System.Drawing.Color.Transparent;
            this.labelEx7.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx7.FontSize = 12;
            this.labelEx7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx7.IsBold = false;
            this.labelEx7.IsThemeTxt = true;
            this.labelEx7.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx7.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx7.Location = new System.Drawing.Point(1, 12);
            this.labelEx7.Name = "labelEx7";
            this.labelEx7.Size = new System.Drawing.Size(138, 21);
            this.labelEx7.TabIndex = 110;
            this.labelEx7.Text = "计件码读码类型：";
            this.labelEx7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx7.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // pnl18Top
            // 
            this.pnl18Top.BackColor = System.Drawing.Color.Transparent;
            this.pnl18Top.Controls.Add(this.cbx18PcsPrecision);
            this.pnl18Top.Controls.Add(this.labelEx23);
            this.pnl18Top.Controls.Add(this.panel5);
            this.pnl18Top.Controls.Add(this.cbx18Weight);
            this.pnl18Top.Controls.Add(this.cbx18Total);
            this.pnl18Top.Controls.Add(this.panel3);
            this.pnl18Top.Controls.Add(this.lbl18Clm4Tip);
            this.pnl18Top.Controls.Add(this.labelEx12);
            this.pnl18Top.Controls.Add(this.labelEx16);
            this.pnl18Top.Controls.Add(this.labelEx17);
            this.pnl18Top.Controls.Add(this.lbl18Clm3Tip);
            this.pnl18Top.Controls.Add(this.labelEx19);
            this.pnl18Top.Controls.Add(this.labelEx20);
            this.pnl18Top.Controls.Add(this.labelEx21);
            this.pnl18Top.Controls.Add(this.pnl18Lin8);
            this.pnl18Top.Controls.Add(this.pnl18Lin7);
            this.pnl18Top.Controls.Add(this.pnl18Lin6);
            this.pnl18Top.Controls.Add(this.pnl18Lin5);
            this.pnl18Top.Controls.Add(this.pnl18Lin4);
            this.pnl18Top.Controls.Add(this.pnl18Lin3);
            this.pnl18Top.Controls.Add(this.pnl18Lin2);
            this.pnl18Top.Controls.Add(this.pnl18Lin1);
            this.pnl18Top.Controls.Add(this.mcbScaleTotalType);
            this.pnl18Top.Controls.Add(this.labelEx14);
            this.pnl18Top.Controls.Add(this.btnAmountFirst);
            this.pnl18Top.Controls.Add(this.btnMoneyFirst);
            this.pnl18Top.Controls.Add(this.labelEx13);
            this.pnl18Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl18Top.HorizontalScrollbarBarColor = true;
            this.pnl18Top.HorizontalScrollbarHighlightOnWheel = false;
            this.pnl18Top.HorizontalScrollbarSize = 10;
            this.pnl18Top.Location = new System.Drawing.Point(5, 415);
            this.pnl18Top.Name = "pnl18Top";
            this.pnl18Top.Size = new System.Drawing.Size(564, 233);
            this.pnl18Top.TabIndex = 111;
            this.pnl18Top.UseCustomBackColor = true;
            this.pnl18Top.VerticalScrollbarBarColor = true;
            this.pnl18Top.VerticalScrollbarHighlightOnWheel = false;
            this.pnl18Top.VerticalScrollbarSize = 10;
            // 
            // cbx18PcsPrecision
            // 
            this.cbx18PcsPrecision.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbx18PcsPrecision.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.cbx18PcsPrecision.FormattingEnabled = true;
            this.cbx18PcsPrecision.ItemHeight = 24;
            this.cbx18PcsPrecision.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4"});
            this.cbx18PcsPrecision.Location = new System.Drawing.Point(141, 159);
            this.cbx18PcsPrecision.Name = "cbx18PcsPrecision";
            this.cbx18PcsPrecision.Size = new System.Drawing.Size(286, 30);
            this.cbx18PcsPrecision.Style = belbebex.ui.metro.MetroColorStyle.Default;
            this.cbx18PcsPrecision.TabIndex = 141;
            this.cbx18PcsPrecision.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cbx18PcsPrecision.UseCustomBackColor = true;
            this.cbx18PcsPrecision.UseCustomForeColor = true;
            this.cbx18PcsPrecision.UseSelectable = true;
            // 
            // labelEx23
            // 
            this.labelEx23.BackColor = System.Drawing.Color.Transparent;
            this.labelEx23.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx23.FontSize = 12;
            this.labelEx23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx23.IsBold = false;
            this.labelEx23.IsThemeTxt = true;
            this.labelEx23.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx23.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx23.Location = new System.Drawing.Point(3, 156);
            this.labelEx23.Name = "labelEx23";
            this.labelEx23.Size = new System.Drawing.Size(156, 35);
            this.labelEx23.TabIndex = 140;
            this.labelEx23.Text = "计件商品小数位数：";
            this.labelEx23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx23.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Location = new System.Drawing.Point(7, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(554, 1);
            this.panel5.TabIndex = 139;
            // 
            // cbx18Weight
            // 
            this.cbx18Weight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbx18Weight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.cbx18Weight.FormattingEnabled = true;
            this.cbx18Weight.ItemHeight = 24;
            this.cbx18Weight.Items.AddRange(new object[] {
            "10000",
            "1000.0",
            "100.00",
            "10.000"});
            this.cbx18Weight.Location = new System.Drawing.Point(380, 117);
            this.cbx18Weight.Name = "cbx18Weight";
            this.cbx18Weight.Size = new System.Drawing.Size(81, 30);
            this.cbx18Weight.Style = belbebex.ui.metro.MetroColorStyle.Default;
            this.cbx18Weight.TabIndex = 138;
            this.cbx18Weight.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cbx18Weight.UseCustomBackColor = true;
            this.cbx18Weight.UseCustomForeColor = true;
            this.cbx18Weight.UseSelectable = true;
            // 
            // cbx18Total
            // 
            this.cbx18Total.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbx18Total.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.cbx18Total.FormattingEnabled = true;
            this.cbx18Total.ItemHeight = 24;
            this.cbx18Total.Items.AddRange(new object[] {
            "10000",
            "1000.0",
            "100.00"});
            this.cbx18Total.Location = new System.Drawing.Point(294, 117);
            this.cbx18Total.Name = "cbx18Total";
            this.cbx18Total.Size = new System.Drawing.Size(81, 30);
            this.cbx18Total.Style = belbebex.ui.metro.MetroColorStyle.Default;
            this.cbx18Total.TabIndex = 137;
            this.cbx18Total.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cbx18Total.UseCustomBackColor = true;
            this.cbx18Total.UseCustomForeColor = true;
            this.cbx18Total.UseSelectable = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Location = new System.Drawing.Point(377, 80);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1, 70);
            this.panel3.TabIndex = 136;
            // 
            // lbl18Clm4Tip
            // 
            this.lbl18Clm4Tip.AutoSize = true;
            this.lbl18Clm4Tip.BackColor = System.Drawing.Color.Transparent;
            this.lbl18Clm4Tip.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl18Clm4Tip.FontSize = 12;
            this.lbl18Clm4Tip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lbl18Clm4Tip.IsBold = false;
            this.lbl18Clm4Tip.IsThemeTxt = true;
            this.lbl18Clm4Tip.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl18Clm4Tip.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lbl18Clm4Tip.Location = new System.Drawing.Point(400, 86);
            this.lbl18Clm4Tip.Name = "lbl18Clm4Tip";
            this.lbl18Clm4Tip.Size = new System.Drawing.Size(42, 21);
            this.lbl18Clm4Tip.TabIndex = 135;
            this.lbl18Clm4Tip.Text = "重量";
            this.lbl18Clm4Tip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl18Clm4Tip.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx12
            // 
            this.labelEx12.AutoSize = true;
            this.labelEx12.BackColor = System.Drawing.Color.Transparent;
            this.labelEx12.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx12.FontSize = 12;
            this.labelEx12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx12.IsBold = false;
            this.labelEx12.IsThemeTxt = true;
            this.labelEx12.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx12.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx12.Location = new System.Drawing.Point(489, 120);
            this.labelEx12.Name = "labelEx12";
            this.labelEx12.Size = new System.Drawing.Size(19, 21);
            this.labelEx12.TabIndex = 132;
            this.labelEx12.Text = "1";
            this.labelEx12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx12.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx16
            // 
            this.labelEx16.AutoSize = true;
            this.labelEx16.BackColor = System.Drawing.Color.Transparent;
            this.labelEx16.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx16.FontSize = 12;
            this.labelEx16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx16.IsBold = false;
            this.labelEx16.IsThemeTxt = true;
            this.labelEx16.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx16.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx16.Location = new System.Drawing.Point(225, 120);
            this.labelEx16.Name = "labelEx16";
            this.labelEx16.Size = new System.Drawing.Size(55, 21);
            this.labelEx16.TabIndex = 131;
            this.labelEx16.Text = "00001";
            this.labelEx16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx16.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx17
            // 
            this.labelEx17.AutoSize = true;
            this.labelEx17.BackColor = System.Drawing.Color.Transparent;
            this.labelEx17.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx17.FontSize = 12;
            this.labelEx17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx17.IsBold = false;
            this.labelEx17.IsThemeTxt = true;
            this.labelEx17.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx17.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx17.Location = new System.Drawing.Point(160, 120);
            this.labelEx17.Name = "labelEx17";
            this.labelEx17.Size = new System.Drawing.Size(28, 21);
            this.labelEx17.TabIndex = 130;
            this.labelEx17.Text = "22";
            this.labelEx17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx17.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // lbl18Clm3Tip
            // 
            this.lbl18Clm3Tip.AutoSize = true;
            this.lbl18Clm3Tip.BackColor = System.Drawing.Color.Transparent;
            this.lbl18Clm3Tip.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl18Clm3Tip.FontSize = 12;
            this.lbl18Clm3Tip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lbl18Clm3Tip.IsBold = false;
            this.lbl18Clm3Tip.IsThemeTxt = true;
            this.lbl18Clm3Tip.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl18Clm3Tip.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lbl18Clm3Tip.Location = new System.Drawing.Point(314, 86);
            this.lbl18Clm3Tip.Name = "lbl18Clm3Tip";
            this.lbl18Clm3Tip.Size = new System.Drawing.Size(42, 21);
            this.lbl18Clm3Tip.TabIndex = 129;
            this.lbl18Clm3Tip.Text = "金额";
            this.lbl18Clm3Tip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl18Clm3Tip.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx19
            // 
            this.labelEx19.AutoSize = true;
            this.labelEx19.BackColor = System.Drawing.Color.Transparent;
            this.labelEx19.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx19.FontSize = 12;
            this.labelEx19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx19.IsBold = false;
            this.labelEx19.IsThemeTxt = true;
            this.labelEx19.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx19.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx19.Location = new System.Drawing.Point(469, 86);
            this.labelEx19.Name = "labelEx19";
            this.labelEx19.Size = new System.Drawing.Size(58, 21);
            this.labelEx19.TabIndex = 128;
            this.labelEx19.Text = "校验位";
            this.labelEx19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx19.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx20
            // 
            this.labelEx20.AutoSize = true;
            this.labelEx20.BackColor = System.Drawing.Color.Transparent;
            this.labelEx20.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx20.FontSize = 12;
            this.labelEx20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx20.IsBold = false;
            this.labelEx20.IsThemeTxt = true;
            this.labelEx20.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx20.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx20.Location = new System.Drawing.Point(214, 86);
            this.labelEx20.Name = "labelEx20";
            this.labelEx20.Size = new System.Drawing.Size(74, 21);
            this.labelEx20.TabIndex = 127;
            this.labelEx20.Text = "商品条码";
            this.labelEx20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx20.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx21
            // 
            this.labelEx21.AutoSize = true;
            this.labelEx21.BackColor = System.Drawing.Color.Transparent;
            this.labelEx21.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx21.FontSize = 12;
            this.labelEx21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx21.IsBold = false;
            this.labelEx21.IsThemeTxt = true;
            this.labelEx21.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx21.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx21.Location = new System.Drawing.Point(145, 86);
            this.labelEx21.Name = "labelEx21";
            this.labelEx21.Size = new System.Drawing.Size(58, 21);
            this.labelEx21.TabIndex = 126;
            this.labelEx21.Text = "标识位";
            this.labelEx21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx21.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // pnl18Lin8
            // 
            this.pnl18Lin8.BackColor = System.Drawing.Color.White;
            this.pnl18Lin8.Location = new System.Drawing.Point(531, 80);
            this.pnl18Lin8.Name = "pnl18Lin8";
            this.pnl18Lin8.Size = new System.Drawing.Size(1, 70);
            this.pnl18Lin8.TabIndex = 125;
            // 
            // pnl18Lin7
            // 
            this.pnl18Lin7.BackColor = System.Drawing.Color.White;
            this.pnl18Lin7.Location = new System.Drawing.Point(464, 80);
            this.pnl18Lin7.Name = "pnl18Lin7";
            this.pnl18Lin7.Size = new System.Drawing.Size(1, 70);
            this.pnl18Lin7.TabIndex = 124;
            // 
            // pnl18Lin6
            // 
            this.pnl18Lin6.BackColor = System.Drawing.Color.White;
            this.pnl18Lin6.Location = new System.Drawing.Point(291, 80);
            this.pnl18Lin6.Name = "pnl18Lin6";
            this.pnl18Lin6.Size = new System.Drawing.Size(1, 70);
            this.pnl18Lin6.TabIndex = 123;
            // 
            // pnl18Lin5
            // 
            this.pnl18Lin5.BackColor = System.Drawing.Color.White;
            this.pnl18Lin5.Location = new System.Drawing.Point(206, 80);
            this.pnl18Lin5.Name = "pnl18Lin5";
            this.pnl18Lin5.Size = new System.Drawing.Size(1, 70);
            this.pnl18Lin5.TabIndex = 122;
            // 
            // pnl18Lin4
            // 
            this.pnl18Lin4.BackColor = System.Drawing.Color.White;
            this.pnl18Lin4.Location = new System.Drawing.Point(141, 80);
            this.pnl18Lin4.Name = "pnl18Lin4";
            this.pnl18Lin4.Size = new System.Drawing.Size(1, 70);
            this.pnl18Lin4.TabIndex = 121;
            // 
            // pnl18Lin3
            // 
            this.pnl18Lin3.BackColor = System.Drawing.Color.White;
            this.pnl18Lin3.Location = new System.Drawing.Point(142, 149);
            this.pnl18Lin3.Name = "pnl18Lin3";
            this.pnl18Lin3.Size = new System.Drawing.Size(390, 1);
            this.pnl18Lin3.TabIndex = 120;
            // 
            // pnl18Lin2
            // 
            this.pnl18Lin2.BackColor = System.Drawing.Color.White;
            this.pnl18Lin2.Location = new System.Drawing.Point(142, 114);
            this.pnl18Lin2.Name = "pnl18Lin2";
            this.pnl18Lin2.Size = new System.Drawing.Size(390, 1);
            this.pnl18Lin2.TabIndex = 119;
            // 
            // pnl18Lin1
            // 
            this.pnl18Lin1.BackColor = System.Drawing.Color.White;
            this.pnl18Lin1.Location = new System.Drawing.Point(142, 80);
            this.pnl18Lin1.Name = "pnl18Lin1";
            this.pnl18Lin1.Size = new System.Drawing.Size(390, 1);
            this.pnl18Lin1.TabIndex = 118;
            // 
            // mcbScaleTotalType
            // 
            this.mcbScaleTotalType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mcbScaleTotalType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.mcbScaleTotalType.FormattingEnabled = true;
            this.mcbScaleTotalType.ItemHeight = 24;
            this.mcbScaleTotalType.Items.AddRange(new object[] {
            "按照条码秤售价",
            "按照POS售价",
            "按照POS售价，手工改价商品按条码称售价"});
            this.mcbScaleTotalType.Location = new System.Drawing.Point(141, 200);
            this.mcbScaleTotalType.Name = "mcbScaleTotalType";
            this.mcbScaleTotalType.Size = new System.Drawing.Size(286, 30);
            this.mcbScaleTotalType.Style = belbebex.ui.metro.MetroColorStyle.Default;
            this.mcbScaleTotalType.TabIndex = 110;
            this.mcbScaleTotalType.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.mcbScaleTotalType.UseCustomBackColor = true;
            this.mcbScaleTotalType.UseCustomForeColor = true;
            this.mcbScaleTotalType.UseSelectable = true;
            // 
            // labelEx14
            // 
            this.labelEx14.BackColor = System.Drawing.Color.Transparent;
            this.labelEx14.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx14.FontSize = 12;
            this.labelEx14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx14.IsBold = false;
            this.labelEx14.IsThemeTxt = true;
            this.labelEx14.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx14.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx14.Location = new System.Drawing.Point(4, 197);
            this.labelEx14.Name = "labelEx14";
            this.labelEx14.Size = new System.Drawing.Size(93, 35);
            this.labelEx14.TabIndex = 109;
            this.labelEx14.Text = "售价规则：";
            this.labelEx14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx14.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // btnAmountFirst
            // 
            this.btnAmountFirst.BackColor = System.Drawing.Color.Transparent;
            this.btnAmountFirst.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAmountFirst.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAmountFirst.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnAmountFirst.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAmountFirst.BtnText = "重量+金额";
            this.btnAmountFirst.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnAmountFirst.ConerRadius = 10;
            this.btnAmountFirst.CtlName = null;
            this.btnAmountFirst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAmountFirst.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(77)))), ((int)(((byte)(88)))));
            this.btnAmountFirst.ImgBtn_TransFillColor = true;
            this.btnAmountFirst.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAmountFirst.IsAllowCheckd = true;
            this.btnAmountFirst.IsAllowShowRect = true;
            this.btnAmountFirst.IsChecked = false;
            this.btnAmountFirst.IsChecked_Tips = false;
            this.btnAmountFirst.IsClickCancel = false;
            this.btnAmountFirst.IsRadioButton = false;
            this.btnAmountFirst.IsRadius = false;
            this.btnAmountFirst.IsShowRect = false;
            this.btnAmountFirst.IsShowTips = false;
            this.btnAmountFirst.IsThemeButton = true;
            this.btnAmountFirst.Location = new System.Drawing.Point(258, 39);
            this.btnAmountFirst.Name = "btnAmountFirst";
            this.btnAmountFirst.RadioButtonGroup = "";
            this.btnAmountFirst.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnAmountFirst.RectWidth = 1;
            this.btnAmountFirst.Size = new System.Drawing.Size(116, 32);
            this.btnAmountFirst.TabIndex = 101;
            this.btnAmountFirst.TabStop = false;
            this.btnAmountFirst.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnAmountFirst.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAmountFirst.TipsForeColor = System.Drawing.Color.White;
            this.btnAmountFirst.TipsText = "";
            this.btnAmountFirst.BtnClick += new System.EventHandler(this.btnAmountFirst_BtnClick);
            // 
            // btnMoneyFirst
            // 
            this.btnMoneyFirst.BackColor = System.Drawing.Color.Transparent;
            this.btnMoneyFirst.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMoneyFirst.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMoneyFirst.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnMoneyFirst.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnMoneyFirst.BtnText = "金额+重量";
            this.btnMoneyFirst.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnMoneyFirst.ConerRadius = 10;
            this.btnMoneyFirst.CtlName = null;
            this.btnMoneyFirst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMoneyFirst.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(77)))), ((int)(((byte)(88)))));
            this.btnMoneyFirst.ImgBtn_TransFillColor = true;
            this.btnMoneyFirst.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoneyFirst.IsAllowCheckd = true;
            this.btnMoneyFirst.IsAllowShowRect = true;
            this.btnMoneyFirst.IsChecked = false;
            this.btnMoneyFirst.IsChecked_Tips = false;
            this.btnMoneyFirst.IsClickCancel = false;
            this.btnMoneyFirst.IsRadioButton = false;
            this.btnMoneyFirst.IsRadius = false;
            this.btnMoneyFirst.IsShowRect = false;
            this.btnMoneyFirst.IsShowTips = false;
            this.btnMoneyFirst.IsThemeButton = true;
            this.btnMoneyFirst.Location = new System.Drawing.Point(141, 39);
            this.btnMoneyFirst.Name = "btnMoneyFirst";
            this.btnMoneyFirst.RadioButtonGroup = "";
            this.btnMoneyFirst.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnMoneyFirst.RectWidth = 1;
            this.btnMoneyFirst.Size = new System.Drawing.Size(116, 32);
            this.btnMoneyFirst.TabIndex = 100;
            this.btnMoneyFirst.TabStop = false;
            this.btnMoneyFirst.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnMoneyFirst.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMoneyFirst.TipsForeColor = System.Drawing.Color.White;
            this.btnMoneyFirst.TipsText = "";
            this.btnMoneyFirst.BtnClick += new System.EventHandler(this.btnMoneyFirst_BtnClick);
            // 
            // labelEx13
            // 
            this.labelEx13.AutoSize = true;
            this.labelEx13.BackColor = System.Drawing.Color.Transparent;
            this.labelEx13.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx13.FontSize = 12;
            this.labelEx13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx13.IsBold = false;
            this.labelEx13.IsThemeTxt = true;
            this.labelEx13.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx13.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx13.Location = new System.Drawing.Point(4, 14);
            this.labelEx13.Name = "labelEx13";
            this.labelEx13.Size = new System.Drawing.Size(124, 21);
            this.labelEx13.TabIndex = 99;
            this.labelEx13.Text = "18位条码格式：";
            this.labelEx13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx13.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // panlWeightcode
            // 
            this.panlWeightcode.BackColor = System.Drawing.Color.Transparent;
            this.panlWeightcode.Controls.Add(this.mcbWeigheCodeAllowedChangPrice);
            this.panlWeightcode.Controls.Add(this.labelEx1);
            this.panlWeightcode.Controls.Add(this.mcbPrecision);
            this.panlWeightcode.Controls.Add(this.mcbRule);
            this.panlWeightcode.Controls.Add(this.labPrecision);
            this.panlWeightcode.Controls.Add(this.labRule);
            this.panlWeightcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.panlWeightcode.HorizontalScrollbarBarColor = true;
            this.panlWeightcode.HorizontalScrollbarHighlightOnWheel = false;
            this.panlWeightcode.HorizontalScrollbarSize = 10;
            this.panlWeightcode.Location = new System.Drawing.Point(5, 287);
            this.panlWeightcode.Name = "panlWeightcode";
            this.panlWeightcode.Size = new System.Drawing.Size(564, 128);
            this.panlWeightcode.TabIndex = 105;
            this.panlWeightcode.UseCustomBackColor = true;
            this.panlWeightcode.VerticalScrollbarBarColor = true;
            this.panlWeightcode.VerticalScrollbarHighlightOnWheel = false;
            this.panlWeightcode.VerticalScrollbarSize = 10;
            this.panlWeightcode.Visible = false;
            // 
            // mcbWeigheCodeAllowedChangPrice
            // 
            this.mcbWeigheCodeAllowedChangPrice.BackColor = System.Drawing.Color.Transparent;
            this.mcbWeigheCodeAllowedChangPrice.Checked = false;
            this.mcbWeigheCodeAllowedChangPrice.FalseColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(193)))), ((int)(((byte)(199)))));
            this.mcbWeigheCodeAllowedChangPrice.Location = new System.Drawing.Point(142, 87);
            this.mcbWeigheCodeAllowedChangPrice.Name = "mcbWeigheCodeAllowedChangPrice";
            this.mcbWeigheCodeAllowedChangPrice.Size = new System.Drawing.Size(42, 22);
            this.mcbWeigheCodeAllowedChangPrice.SwitchType = belbebex.pos.ui.UserControls.SwitchType.Ellipse;
            this.mcbWeigheCodeAllowedChangPrice.TabIndex = 87;
            this.mcbWeigheCodeAllowedChangPrice.Texts = null;
            this.mcbWeigheCodeAllowedChangPrice.TrueColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx1.FontSize = 12;
            this.labelEx1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx1.IsBold = false;
            this.labelEx1.IsThemeTxt = true;
            this.labelEx1.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx1.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx1.Location = new System.Drawing.Point(3, 79);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(182, 35);
            this.labelEx1.TabIndex = 85;
            this.labelEx1.Text = "支持改价和折扣：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // mcbPrecision
            // 
            this.mcbPrecision.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mcbPrecision.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.mcbPrecision.FormattingEnabled = true;
            this.mcbPrecision.ItemHeight = 24;
            this.mcbPrecision.Items.AddRange(new object[] {
            "分",
            "角",
            "五角",
            "元",
            "十元"});
            this.mcbPrecision.Location = new System.Drawing.Point(141, 45);
            this.mcbPrecision.Name = "mcbPrecision";
            this.mcbPrecision.Size = new System.Drawing.Size(286, 30);
            this.mcbPrecision.Style = belbebex.ui.metro.MetroColorStyle.Default;
            this.mcbPrecision.TabIndex = 80;
            this.mcbPrecision.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.mcbPrecision.UseCustomBackColor = true;
            this.mcbPrecision.UseCustomForeColor = true;
            this.mcbPrecision.UseSelectable = true;
            // 
            // mcbRule
            // 
            this.mcbRule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mcbRule.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.mcbRule.FormattingEnabled = true;
            this.mcbRule.ItemHeight = 24;
            this.mcbRule.Items.AddRange(new object[] {
            "四舍五入",
            "全舍",
            "全入",
            "不抹零"});
            this.mcbRule.Location = new System.Drawing.Point(141, 5);
            this.mcbRule.Name = "mcbRule";
            this.mcbRule.Size = new System.Drawing.Size(286, 30);
            this.mcbRule.Style = belbebex.ui.metro.MetroColorStyle.Default;
            this.mcbRule.TabIndex = 81;
            this.mcbRule.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.mcbRule.UseCustomBackColor = true;
            this.mcbRule.UseCustomForeColor = true;
            this.mcbRule.UseSelectable = true;
            // 
            // labPrecision
            // 
            this.labPrecision.BackColor = System.Drawing.Color.Transparent;
            this.labPrecision.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labPrecision.FontSize = 12;
            this.labPrecision.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labPrecision.IsBold = false;
            this.labPrecision.IsThemeTxt = true;
            this.labPrecision.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labPrecision.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labPrecision.Location = new System.Drawing.Point(4, 41);
            this.labPrecision.Name = "labPrecision";
            this.labPrecision.Size = new System.Drawing.Size(104, 35);
            this.labPrecision.TabIndex = 78;
            this.labPrecision.Text = "抹零精度：";
            this.labPrecision.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labPrecision.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labRule
            // 
            this.labRule.BackColor = System.Drawing.Color.Transparent;
            this.labRule.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labRule.FontSize = 12;
            this.labRule.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labRule.IsBold = false;
            this.labRule.IsThemeTxt = true;
            this.labRule.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labRule.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labRule.Location = new System.Drawing.Point(4, 2);
            this.labRule.Name = "labRule";
            this.labRule.Size = new System.Drawing.Size(104, 35);
            this.labRule.TabIndex = 79;
            this.labRule.Text = "抹零规则：";
            this.labRule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labRule.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // pnl13Top
            // 
            this.pnl13Top.BackColor = System.Drawing.Color.Transparent;
            this.pnl13Top.Controls.Add(this.cbx13Weight);
            this.pnl13Top.Controls.Add(this.cbx13PcsPrecision);
            this.pnl13Top.Controls.Add(this.labelEx22);
            this.pnl13Top.Controls.Add(this.panel4);
            this.pnl13Top.Controls.Add(this.cbx13Total);
            this.pnl13Top.Controls.Add(this.labelEx15);
            this.pnl13Top.Controls.Add(this.labelEx11);
            this.pnl13Top.Controls.Add(this.labelEx10);
            this.pnl13Top.Controls.Add(this.lbl13Clm3Tip);
            this.pnl13Top.Controls.Add(this.labelEx8);
            this.pnl13Top.Controls.Add(this.labelEx6);
            this.pnl13Top.Controls.Add(this.labelEx5);
            this.pnl13Top.Controls.Add(this.pnl13Lin8);
            this.pnl13Top.Controls.Add(this.pnl13Lin7);
            this.pnl13Top.Controls.Add(this.pnl13Lin6);
            this.pnl13Top.Controls.Add(this.pnl13Lin5);
            this.pnl13Top.Controls.Add(this.pnl13Lin4);
            this.pnl13Top.Controls.Add(this.pnl13Lin3);
            this.pnl13Top.Controls.Add(this.pnl13Lin2);
            this.pnl13Top.Controls.Add(this.pnl13Lin1);
            this.pnl13Top.Controls.Add(this.btnNumberCode);
            this.pnl13Top.Controls.Add(this.btnAmountCode);
            this.pnl13Top.Controls.Add(this.metroLabel2);
            this.pnl13Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl13Top.HorizontalScrollbarBarColor = true;
            this.pnl13Top.HorizontalScrollbarHighlightOnWheel = false;
            this.pnl13Top.HorizontalScrollbarSize = 10;
            this.pnl13Top.Location = new System.Drawing.Point(5, 93);
            this.pnl13Top.Name = "pnl13Top";
            this.pnl13Top.Size = new System.Drawing.Size(564, 194);
            this.pnl13Top.TabIndex = 109;
            this.pnl13Top.UseCustomBackColor = true;
            this.pnl13Top.VerticalScrollbarBarColor = true;
            this.pnl13Top.VerticalScrollbarHighlightOnWheel = false;
            this.pnl13Top.VerticalScrollbarSize = 10;
            // 
            // cbx13Weight
            // 
            this.cbx13Weight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbx13Weight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.cbx13Weight.FormattingEnabled = true;
            this.cbx13Weight.ItemHeight = 24;
            this.cbx13Weight.Items.AddRange(new object[] {
            "10000",
            "1000.0",
            "100.00",
            "10.000"});
            this.cbx13Weight.Location = new System.Drawing.Point(430, 158);
            this.cbx13Weight.Name = "cbx13Weight";
            this.cbx13Weight.Size = new System.Drawing.Size(104, 30);
            this.cbx13Weight.Style = belbebex.ui.metro.MetroColorStyle.Default;
            this.cbx13Weight.TabIndex = 122;
            this.cbx13Weight.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cbx13Weight.UseCustomBackColor = true;
            this.cbx13Weight.UseCustomForeColor = true;
            this.cbx13Weight.UseSelectable = true;
            // 
            // cbx13PcsPrecision
            // 
            this.cbx13PcsPrecision.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbx13PcsPrecision.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.cbx13PcsPrecision.FormattingEnabled = true;
            this.cbx13PcsPrecision.ItemHeight = 24;
            this.cbx13PcsPrecision.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4"});
            this.cbx13PcsPrecision.Location = new System.Drawing.Point(141, 158);
            this.cbx13PcsPrecision.Name = "cbx13PcsPrecision";
            this.cbx13PcsPrecision.Size = new System.Drawing.Size(286, 30);
            this.cbx13PcsPrecision.Style = belbebex.ui.metro.MetroColorStyle.Default;
            this.cbx13PcsPrecision.TabIndex = 121;
            this.cbx13PcsPrecision.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cbx13PcsPrecision.UseCustomBackColor = true;
            this.cbx13PcsPrecision.UseCustomForeColor = true;
            this.cbx13PcsPrecision.UseSelectable = true;
            // 
            // labelEx22
            // 
            this.labelEx22.BackColor = System.Drawing.Color.Transparent;
            this.labelEx22.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx22.FontSize = 12;
            this.labelEx22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx22.IsBold = false;
            this.labelEx22.IsThemeTxt = true;
            this.labelEx22.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx22.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx22.Location = new System.Drawing.Point(3, 156);
            this.labelEx22.Name = "labelEx22";
            this.labelEx22.Size = new System.Drawing.Size(156, 35);
            this.labelEx22.TabIndex = 120;
            this.labelEx22.Text = "计件商品小数位数：";
            this.labelEx22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx22.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Location = new System.Drawing.Point(7, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(554, 1);
            this.panel4.TabIndex = 119;
            // 
            // cbx13Total
            // 
            this.cbx13Total.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbx13Total.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.cbx13Total.FormattingEnabled = true;
            this.cbx13Total.ItemHeight = 24;
            this.cbx13Total.Items.AddRange(new object[] {
            "10000",
            "1000.0",
            "100.00"});
            this.cbx13Total.Location = new System.Drawing.Point(323, 117);
            this.cbx13Total.Name = "cbx13Total";
            this.cbx13Total.Size = new System.Drawing.Size(104, 30);
            this.cbx13Total.Style = belbebex.ui.metro.MetroColorStyle.Default;
            this.cbx13Total.TabIndex = 118;
            this.cbx13Total.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cbx13Total.UseCustomBackColor = true;
            this.cbx13Total.UseCustomForeColor = true;
            this.cbx13Total.UseSelectable = true;
            // 
            // labelEx15
            // 
            this.labelEx15.AutoSize = true;
            this.labelEx15.BackColor = System.Drawing.Color.Transparent;
            this.labelEx15.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx15.FontSize = 12;
            this.labelEx15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx15.IsBold = false;
            this.labelEx15.IsThemeTxt = true;
            this.labelEx15.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx15.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx15.Location = new System.Drawing.Point(454, 120);
            this.labelEx15.Name = "labelEx15";
            this.labelEx15.Size = new System.Drawing.Size(19, 21);
            this.labelEx15.TabIndex = 117;
            this.labelEx15.Text = "1";
            this.labelEx15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx15.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx11
            // 
            this.labelEx11.AutoSize = true;
            this.labelEx11.BackColor = System.Drawing.Color.Transparent;
            this.labelEx11.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx11.FontSize = 12;
            this.labelEx11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx11.IsBold = false;
            this.labelEx11.IsThemeTxt = true;
            this.labelEx11.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx11.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx11.Location = new System.Drawing.Point(237, 120);
            this.labelEx11.Name = "labelEx11";
            this.labelEx11.Size = new System.Drawing.Size(55, 21);
            this.labelEx11.TabIndex = 116;
            this.labelEx11.Text = "00001";
            this.labelEx11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx11.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx10
            // 
            this.labelEx10.AutoSize = true;
            this.labelEx10.BackColor = System.Drawing.Color.Transparent;
            this.labelEx10.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx10.FontSize = 12;
            this.labelEx10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx10.IsBold = false;
            this.labelEx10.IsThemeTxt = true;
            this.labelEx10.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx10.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx10.Location = new System.Drawing.Point(160, 120);
            this.labelEx10.Name = "labelEx10";
            this.labelEx10.Size = new System.Drawing.Size(28, 21);
            this.labelEx10.TabIndex = 115;
            this.labelEx10.Text = "22";
            this.labelEx10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx10.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // lbl13Clm3Tip
            // 
            this.lbl13Clm3Tip.AutoSize = true;
            this.lbl13Clm3Tip.BackColor = System.Drawing.Color.Transparent;
            this.lbl13Clm3Tip.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl13Clm3Tip.FontSize = 12;
            this.lbl13Clm3Tip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lbl13Clm3Tip.IsBold = false;
            this.lbl13Clm3Tip.IsThemeTxt = true;
            this.lbl13Clm3Tip.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl13Clm3Tip.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lbl13Clm3Tip.Location = new System.Drawing.Point(355, 86);
            this.lbl13Clm3Tip.Name = "lbl13Clm3Tip";
            this.lbl13Clm3Tip.Size = new System.Drawing.Size(42, 21);
            this.lbl13Clm3Tip.TabIndex = 114;
            this.lbl13Clm3Tip.Text = "金额";
            this.lbl13Clm3Tip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl13Clm3Tip.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx8
            // 
            this.labelEx8.AutoSize = true;
            this.labelEx8.BackColor = System.Drawing.Color.Transparent;
            this.labelEx8.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx8.FontSize = 12;
            this.labelEx8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx8.IsBold = false;
            this.labelEx8.IsThemeTxt = true;
            this.labelEx8.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx8.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx8.Location = new System.Drawing.Point(434, 86);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.Size = new System.Drawing.Size(58, 21);
            this.labelEx8.TabIndex = 113;
            this.labelEx8.Text = "校验位";
            this.labelEx8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx8.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx6
            // 
            this.labelEx6.AutoSize = true;
            this.labelEx6.BackColor = System.Drawing.Color.Transparent;
            this.labelEx6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx6.FontSize = 12;
            this.labelEx6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx6.IsBold = false;
            this.labelEx6.IsThemeTxt = true;
            this.labelEx6.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx6.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx6.Location = new System.Drawing.Point(226, 86);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(74, 21);
            this.labelEx6.TabIndex = 112;
            this.labelEx6.Text = "商品条码";
            this.labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx6.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx5
            // 
            this.labelEx5.AutoSize = true;
            this.labelEx5.BackColor = System.Drawing.Color.Transparent;
            this.labelEx5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx5.FontSize = 12;
            this.labelEx5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx5.IsBold = false;
            this.labelEx5.IsThemeTxt = true;
            this.labelEx5.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx5.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx5.Location = new System.Drawing.Point(145, 86);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(58, 21);
            this.labelEx5.TabIndex = 111;
            this.labelEx5.Text = "标识位";
            this.labelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx5.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // pnl13Lin8
            // 
            this.pnl13Lin8.BackColor = System.Drawing.Color.White;
            this.pnl13Lin8.Location = new System.Drawing.Point(492, 80);
            this.pnl13Lin8.Name = "pnl13Lin8";
            this.pnl13Lin8.Size = new System.Drawing.Size(1, 70);
            this.pnl13Lin8.TabIndex = 110;
            // 
            // pnl13Lin7
            // 
            this.pnl13Lin7.BackColor = System.Drawing.Color.White;
            this.pnl13Lin7.Location = new System.Drawing.Point(431, 80);
            this.pnl13Lin7.Name = "pnl13Lin7";
            this.pnl13Lin7.Size = new System.Drawing.Size(1, 70);
            this.pnl13Lin7.TabIndex = 109;
            // 
            // pnl13Lin6
            // 
            this.pnl13Lin6.BackColor = System.Drawing.Color.White;
            this.pnl13Lin6.Location = new System.Drawing.Point(318, 80);
            this.pnl13Lin6.Name = "pnl13Lin6";
            this.pnl13Lin6.Size = new System.Drawing.Size(1, 70);
            this.pnl13Lin6.TabIndex = 108;
            // 
            // pnl13Lin5
            // 
            this.pnl13Lin5.BackColor = System.Drawing.Color.White;
            this.pnl13Lin5.Location = new System.Drawing.Point(206, 80);
            this.pnl13Lin5.Name = "pnl13Lin5";
            this.pnl13Lin5.Size = new System.Drawing.Size(1, 70);
            this.pnl13Lin5.TabIndex = 107;
            // 
            // pnl13Lin4
            // 
            this.pnl13Lin4.BackColor = System.Drawing.Color.White;
            this.pnl13Lin4.Location = new System.Drawing.Point(141, 80);
            this.pnl13Lin4.Name = "pnl13Lin4";
            this.pnl13Lin4.Size = new System.Drawing.Size(1, 70);
            this.pnl13Lin4.TabIndex = 106;
            // 
            // pnl13Lin3
            // 
            this.pnl13Lin3.BackColor = System.Drawing.Color.White;
            this.pnl13Lin3.Location = new System.Drawing.Point(142, 149);
            this.pnl13Lin3.Name = "pnl13Lin3";
            this.pnl13Lin3.Size = new System.Drawing.Size(350, 1);
            this.pnl13Lin3.TabIndex = 105;
            // 
            // pnl13Lin2
            // 
            this.pnl13Lin2.BackColor = System.Drawing.Color.White;
            this.pnl13Lin2.Location = new System.Drawing.Point(142, 114);
            this.pnl13Lin2.Name = "pnl13Lin2";
            this.pnl13Lin2.Size = new System.Drawing.Size(350, 1);
            this.pnl13Lin2.TabIndex = 104;
            // 
            // pnl13Lin1
            // 
            this.pnl13Lin1.BackColor = System.Drawing.Color.White;
            this.pnl13Lin1.Location = new System.Drawing.Point(142, 80);
            this.pnl13Lin1.Name = "pnl13Lin1";
            this.pnl13Lin1.Size = new System.Drawing.Size(350, 1);
            this.pnl13Lin1.TabIndex = 103;
            // 
            // btnNumberCode
            // 
            this.btnNumberCode.BackColor = System.Drawing.Color.Transparent;
            this.btnNumberCode.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnNumberCode.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNumberCode.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnNumberCode.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnNumberCode.BtnText = "按重量";
            this.btnNumberCode.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnNumberCode.ConerRadius = 10;
            this.btnNumberCode.CtlName = null;
            this.btnNumberCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNumberCode.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(77)))), ((int)(((byte)(88)))));
            this.btnNumberCode.ImgBtn_TransFillColor = true;
            this.btnNumberCode.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNumberCode.IsAllowCheckd = true;
            this.btnNumberCode.IsAllowShowRect = true;
            this.btnNumberCode.IsChecked = false;
            this.btnNumberCode.IsChecked_Tips = false;
            this.btnNumberCode.IsClickCancel = false;
            this.btnNumberCode.IsRadioButton = false;
            this.btnNumberCode.IsRadius = false;
            this.btnNumberCode.IsShowRect = false;
            this.btnNumberCode.IsShowTips = false;
            this.btnNumberCode.IsThemeButton = true;
            this.btnNumberCode.Location = new System.Drawing.Point(257, 39);
            this.btnNumberCode.Name = "btnNumberCode";
            this.btnNumberCode.RadioButtonGroup = "";
            this.btnNumberCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnNumberCode.RectWidth = 1;
            this.btnNumberCode.Size = new System.Drawing.Size(116, 32);
            this.btnNumberCode.TabIndex = 101;
            this.btnNumberCode.TabStop = false;
            this.btnNumberCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnNumberCode.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnNumberCode.TipsForeColor = System.Drawing.Color.White;
            this.btnNumberCode.TipsText = "";
            // 
            // btnAmountCode
            // 
            this.btnAmountCode.BackColor = System.Drawing.Color.Transparent;
            this.btnAmountCode.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAmountCode.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAmountCode.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnAmountCode.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAmountCode.BtnText = "按金额";
            this.btnAmountCode.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnAmountCode.ConerRadius = 10;
            this.btnAmountCode.CtlName = null;
            this.btnAmountCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAmountCode.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(77)))), ((int)(((byte)(88)))));
            this.btnAmountCode.ImgBtn_TransFillColor = true;
            this.btnAmountCode.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAmountCode.IsAllowCheckd = true;
            this.btnAmountCode.IsAllowShowRect = true;
            this.btnAmountCode.IsChecked = false;
            this.btnAmountCode.IsChecked_Tips = false;
            this.btnAmountCode.IsClickCancel = false;
            this.btnAmountCode.IsRadioButton = false;
            this.btnAmountCode.IsRadius = false;
            this.btnAmountCode.IsShowRect = false;
            this.btnAmountCode.IsShowTips = false;
            this.btnAmountCode.IsThemeButton = true;
            this.btnAmountCode.Location = new System.Drawing.Point(140, 39);
            this.btnAmountCode.Name = "btnAmountCode";
            this.btnAmountCode.RadioButtonGroup = "";
            this.btnAmountCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnAmountCode.RectWidth = 1;
            this.btnAmountCode.Size = new System.Drawing.Size(116, 32);
            this.btnAmountCode.TabIndex = 100;
            this.btnAmountCode.TabStop = false;
            this.btnAmountCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnAmountCode.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAmountCode.TipsForeColor = System.Drawing.Color.White;
            this.btnAmountCode.TipsText = "";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel2.FontSize = 12;
            this.metroLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.metroLabel2.IsBold = false;
            this.metroLabel2.IsThemeTxt = true;
            this.metroLabel2.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel2.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel2.Location = new System.Drawing.Point(5, 14);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(124, 21);
            this.metroLabel2.TabIndex = 99;
            this.metroLabel2.Text = "13位条码格式：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // pnl13PreCode
            // 
            this.pnl13PreCode.BackColor = System.Drawing.Color.Transparent;
            this.pnl13PreCode.Controls.Add(this.lbl13Add);
            this.pnl13PreCode.Controls.Add(this.txtCustomIdentifier);
            this.pnl13PreCode.Controls.Add(this.labelEx4);
            this.pnl13PreCode.Controls.Add(this.labelEx3);
            this.pnl13PreCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl13PreCode.HorizontalScrollbarBarColor = true;
            this.pnl13PreCode.HorizontalScrollbarHighlightOnWheel = false;
            this.pnl13PreCode.HorizontalScrollbarSize = 10;
            this.pnl13PreCode.Location = new System.Drawing.Point(5, 5);
            this.pnl13PreCode.Name = "pnl13PreCode";
            this.pnl13PreCode.Size = new System.Drawing.Size(564, 88);
            this.pnl13PreCode.TabIndex = 110;
            this.pnl13PreCode.UseCustomBackColor = true;
            this.pnl13PreCode.VerticalScrollbarBarColor = true;
            this.pnl13PreCode.VerticalScrollbarHighlightOnWheel = false;
            this.pnl13PreCode.VerticalScrollbarSize = 10;
            // 
            // lbl13Add
            // 
            this.lbl13Add.AutoSize = true;
            this.lbl13Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl13Add.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl13Add.ForeColor = System.Drawing.Color.Red;
            this.lbl13Add.Location = new System.Drawing.Point(383, 40);
            this.lbl13Add.Name = "lbl13Add";
            this.lbl13Add.Size = new System.Drawing.Size(28, 28);
            this.lbl13Add.TabIndex = 110;
            this.lbl13Add.Text = "×";
            this.lbl13Add.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl13_MouseDown);
            // 
            // txtCustomIdentifier
            // 
            this.txtCustomIdentifier.BackColor = System.Drawing.Color.Transparent;
            this.txtCustomIdentifier.ConerRadius = 15;
            this.txtCustomIdentifier.DecimalPlaces = 2;
            this.txtCustomIdentifier.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtCustomIdentifier.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCustomIdentifier.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtCustomIdentifier.IconText = null;
            this.txtCustomIdentifier.IsAllowShowRect = true;
            this.txtCustomIdentifier.IsGoodSearch = false;
            this.txtCustomIdentifier.IsNegatice = false;
            this.txtCustomIdentifier.IsRadius = true;
            this.txtCustomIdentifier.IsShowIcon = false;
            this.txtCustomIdentifier.IsShowRect = true;
            this.txtCustomIdentifier.IsThemeTxt = true;
            this.txtCustomIdentifier.Location = new System.Drawing.Point(138, 41);
            this.txtCustomIdentifier.MaxLength = 32767;
            this.txtCustomIdentifier.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCustomIdentifier.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtCustomIdentifier.Name = "txtCustomIdentifier";
            this.txtCustomIdentifier.Padding = new System.Windows.Forms.Padding(5);
            this.txtCustomIdentifier.PasswordChar = '\0';
            this.txtCustomIdentifier.PromptColor = System.Drawing.Color.Gray;
            this.txtCustomIdentifier.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCustomIdentifier.PromptText = "请输入两位数数字";
            this.txtCustomIdentifier.ReadOnly = false;
            this.txtCustomIdentifier.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtCustomIdentifier.RectWidth = 1;
            this.txtCustomIdentifier.SelectionStart = 0;
            this.txtCustomIdentifier.Size = new System.Drawing.Size(240, 30);
            this.txtCustomIdentifier.TabIndex = 108;
            this.txtCustomIdentifier.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtCustomIdentifier.TxtContent = "";
            this.txtCustomIdentifier.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtCustomIdentifier.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCustomIdentifier.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // labelEx4
            // 
            this.labelEx4.BackColor = System.Drawing.Color.Transparent;
            this.labelEx4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx4.FontSize = 12;
            this.labelEx4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx4.IsBold = false;
            this.labelEx4.IsThemeTxt = true;
            this.labelEx4.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx4.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx4.Location = new System.Drawing.Point(4, 3);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(197, 35);
            this.labelEx4.TabIndex = 107;
            this.labelEx4.Text = "条码秤条码读码规则";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx3
            // 
            this.labelEx3.BackColor = System.Drawing.Color.Transparent;
            this.labelEx3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx3.FontSize = 12;
            this.labelEx3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx3.IsBold = false;
            this.labelEx3.IsThemeTxt = true;
            this.labelEx3.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx3.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx3.Location = new System.Drawing.Point(3, 37);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(124, 35);
            this.labelEx3.TabIndex = 106;
            this.labelEx3.Text = "自定义标识：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // btnAllDown
            // 
            this.btnAllDown.BackColor = System.Drawing.Color.Transparent;
            this.btnAllDown.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAllDown.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAllDown.BtnForeColor = System.Drawing.Color.White;
            this.btnAllDown.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAllDown.BtnText = "全部下发";
            this.btnAllDown.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
            this.btnAllDown.ConerRadius = 10;
            this.btnAllDown.CtlName = null;
            this.btnAllDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAllDown.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnAllDown.ImgBtn_TransFillColor = true;
            this.btnAllDown.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllDown.IsAllowCheckd = false;
            this.btnAllDown.IsAllowShowRect = true;
            this.btnAllDown.IsChecked = false;
            this.btnAllDown.IsChecked_Tips = false;
            this.btnAllDown.IsClickCancel = true;
            this.btnAllDown.IsRadioButton = false;
            this.btnAllDown.IsRadius = true;
            this.btnAllDown.IsShowRect = false;
            this.btnAllDown.IsShowTips = false;
            this.btnAllDown.IsThemeButton = true;
            this.btnAllDown.Location = new System.Drawing.Point(10, 12);
            this.btnAllDown.Name = "btnAllDown";
            this.btnAllDown.RadioButtonGroup = "";
            this.btnAllDown.RectColor = System.Drawing.Color.Transparent;
            this.btnAllDown.RectWidth = 1;
            this.btnAllDown.Size = new System.Drawing.Size(127, 48);
            this.btnAllDown.TabIndex = 1;
            this.btnAllDown.TabStop = false;
            this.btnAllDown.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnAllDown.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAllDown.TipsForeColor = System.Drawing.Color.White;
            this.btnAllDown.TipsText = "";
            // 
            // FrmBarCodeScaleIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmBarCodeScaleIndex";
            this.ShowInTaskbar = false;
            this.Text = "FrmIndex";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBarCodeScaleIndex_FormClosed);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.pnl18Top.ResumeLayout(false);
            this.pnl18Top.PerformLayout();
            this.panlWeightcode.ResumeLayout(false);
            this.pnl13Top.ResumeLayout(false);
            this.pnl13Top.PerformLayout();
            this.pnl13PreCode.ResumeLayout(false);
            this.pnl13PreCode.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Static lock object for IssueSelectedPLU, so calls from any thread or form instance run
        /// one after another.
        /// </summary>
        private static readonly object _object = new object();

        #endregion
    }
}
