/*
 * Shows a cashier's shift-handover summary and lets the user confirm or cancel it. The constructor
 * fills the header labels and print checkboxes and stores the reconciliation models with a
 * visibility map. On Load those models are turned into a flat list of HandoverNode rows on a
 * worker task, and the rows are drawn on the UI thread as one 920×40 panel each inside flpCenter.
 * Confirming (OK button or Return) hides the form, runs SuccessAction and closes it. Cancelling
 * (Cancel, the return button or Escape) hides and closes it without the callback.
 */
using log4net;
using belbebex.pos.models;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using belbebex.core.diagnostics;
using belbebex.wpos.App.Properties;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class FrmHandoverWindow : pos.ui.Forms.BaseForm
    {
        /// <summary>
        /// One logger shared by all instances; Load uses it for a debug trace and SetDataSource for
        /// build failures.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmHandoverWindow));
        /// <summary>
        /// Reads the checkbox at call time rather than caching it, so callers see the user's last
        /// change.
        /// </summary>
        public bool IsPrintReport => cboxPrintReport.Checked;

        public bool IsPrintReportDetail => cboxPrintReportDetail.Checked;
        /// <summary>
        /// Runs only from OkAction, after the form is hidden and before DialogResult is set and
        /// Close is called. A null value is allowed and simply skipped.
        /// </summary>
        public Action         SuccessAction;

        /// <summary>
        /// Kept as passed in and only read once, when Load hands it to SetDataSource.
        /// </summary>
        private readonly List<HandoverReconciliationUploadModel> _uploadModels;

        /// <summary>
        /// Looked up by model key in GenerateHandoverNode, including for the children that
        /// other-payment-amount recurses into. A model that is absent from the map is shown, and
        /// one mapped to false is hidden.
        /// </summary>
        private readonly Dictionary<HandoverReconciliationUploadModel,bool>  _uploadModelsVisbal;
        public FrmHandoverWindow(
            string cashierId, string cashierName, string businessTime, string deliveryTime, bool printJiaoBan,
            bool printJiaoBanDetail, List<HandoverReconciliationUploadModel> uploadModels,
            Dictionary<HandoverReconciliationUploadModel,bool>  uploadModelsVisbal)
        {
            // Must run first, because every later statement touches controls created here or by
            // the base form.
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            ShowInTaskbar               = false;
            // The top bar's return button leads to the same cancel path as the Cancel button and
            // Escape.
            posTopView1.btnReturn.Click += ReturnClick;
            posTopView1.btnReturn.BackgroundImage     = Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp   = Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = Resources.新版报表返回;
            posTopView1.toptitle.Text = @"交 班";
            posTopView1.HiddenControl();
            posTopView1.btnMinimize.Visible   = false;
            btnCancel.BtnClick                += BtnCancel_BtnClick;
            btnOk.BtnClick                    += BtnOk_BtnClick;
            // This option changes only the button caption; OkAction behaves the same either way.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.JiaoBanAndPowerOff)
            {
                btnOk.BtnText = @"交班并关机";
            }

            // For example, name "A" and id "01" give "收银员：A    工号：01", with four spaces between
            // the two parts.
            lblUser.Text  = @"收银员：" + cashierName + new string(' ', 4) + @"工号：" + cashierId;
            // Both times are shown exactly as passed in, joined by " - ", with no parsing or
            // formatting.
            lblTime.Text  = businessTime + @" - " + deliveryTime;
            cboxPrintReport.Checked = printJiaoBan;
            // The detail checkbox follows printJiaoBan only when customised printing is enabled;
            // otherwise it keeps its designer visibility. Its Checked state is set regardless, so
            // IsPrintReportDetail can be true while the box is hidden.
            if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnableCustomizePrint){
            cboxPrintReportDetail.Visible = printJiaoBan;}
            cboxPrintReportDetail.Checked = printJiaoBanDetail;
            _uploadModels = uploadModels;
            _uploadModelsVisbal           = uploadModelsVisbal;
            // The theme is matched by its exact name string; the loading box's fill is changed for
            // this theme only.
            if(themeInfo.ThemeColor == "WhiteTheme"){
                cBaseLoading.FillColor = Color.White;
            }
        }

        private void FrmHandoverWindow_Load(object sender, EventArgs e)
        {
            // Logs the handle and the owner's type, or NULL when the form has no owner.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, Handle.ToString(), (this.Owner == null ? "NULL" : this.Owner.GetType().ToString()));
            // Returns at once, because the rows are built and drawn asynchronously.
            SetDataSource(_uploadModels);
            // The loading box is hidden as soon as the build has started, not when the rows have
            // been drawn.
            cBaseLoading.Visible = false;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Focusing cbBody after the form is shown lets its KeyDown handler receive Return and
            // Escape.
            cbBody.Focus();
        }

        private void BtnCancel_BtnClick(object sender, EventArgs e) { CancelAction(); }

        private void BtnOk_BtnClick(object sender, EventArgs e) { OkAction(); }

        private void ReturnClick(object sender, EventArgs e) { CancelAction(); }

        /// <summary>
        /// Only Return and Escape are handled; every other key is ignored.
        /// </summary>
        private void cbBody_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return: OkAction(); break;
                case Keys.Escape: CancelAction(); break;
            }
        }

        /// <summary>
        /// The form is hidden before SuccessAction runs, so the callback works while the window is
        /// already invisible. DialogResult is set only when the form is shown modally; for a
        /// modeless form, Close alone ends it.
        /// </summary>
        private void OkAction()
        {
            Hide();
            SuccessAction?.Invoke();
            if (this.Modal) DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Same sequence as OkAction, but without the callback and with a Cancel result for modal
        /// use.
        /// </summary>
        private void CancelAction()
        {
            Hide();
            if (Modal) DialogResult = DialogResult.Cancel;
            Close();
        }
        
        /// <summary>
        /// The tree is built on a worker task, and ShowList is queued back onto the UI thread
        /// through the synchronization context captured here. This method must therefore run on the
        /// UI thread, as it does from Load. The continuation runs even when the task faults; the
        /// error is then logged and shown, and ShowList draws only the column headers.
        /// </summary>
        void SetDataSource(List<HandoverReconciliationUploadModel> uploadModels)
        {
            // Written by the worker and read in the continuation, which runs only after the worker
            // has finished. If the build throws, it stays null.
            List<HandoverNode> tree = null;
            (Task.Factory.StartNew(() =>
            {
                // The IsShow filter applies only to top-level nodes. Children held in Childs are
                // kept whatever their IsShow value is.
                tree = GenerateHandoverNode(uploadModels).Where(node => node.IsShow).ToList();
            }).ContinueWith((x) =>
            {
                if (x.IsFaulted)
                {
                    _log.Error("交班报表生成失败", x.Exception);
                    pos.ui.Forms.WindowsControl.ShowTextWindows(this, "交班报表生成失败：" + x.Exception?.GetBaseException().Message);
                }
                // A null tree is replaced by an empty list, so the header row is still drawn after
                // a failure.
                ShowList(tree ?? new List<HandoverNode>());
            }, TaskScheduler.FromCurrentSynchronizationContext())).LogExceptions();
        }

        /// <summary>
        /// Draws a header row, then one row per node. A node with non-null Childs is drawn as a
        /// title-only row followed by indented child rows, and its own Count and Amount are not
        /// shown. For example, sell-pool with tags A and B gives a title row and then two indented
        /// rows.
        /// </summary>
        private void ShowList(List<HandoverNode> tree)
        {
            if (tree == null) return;
            // The header row has an empty title and the two column captions.
            CreatePanel("", "笔数", "金额");
            foreach (var item in tree)
            {
                if (item.Childs != null)
                {
                    CreatePanel(item.Title, "", "");
                    foreach (var node in item.Childs)
                    {
                        // A null child title (such as a null Tag group key) is shown as an empty
                        // string.
                        CreatePanel(node.Title ?? "",node.Count,node.Amount,true);
                    }
                }
                else
                {
                    this.CreatePanel(item.Title,item.Count,item.Amount);
                }
            }
        }

        /// <summary>
        /// Builds one row from three labels: the title at x 20 (or 50 for children), the count at x
        /// 420 and the amount at x 600. Each control name carries a fresh GUID, so names stay
        /// unique across rows. The title label auto-sizes only when count is null or empty, as in
        /// group title rows and in the header row.
        /// </summary>
        private void CreatePanel(string title, string count, string content,bool isChild=false)
        {
            Panel panelTitle = new Panel()
            {
                Name = "pnlTitle" + Guid.NewGuid().ToString("N"),
                Anchor = AnchorStyles.None,
                BackColor = Color.White,
            };
            var lbl = new LabelEx()
            {
                AutoSize       = string.IsNullOrEmpty(count),
                AutoEllipsis   = true,
                Name           = "lblTitle" + Guid.NewGuid().ToString("N"),
                Text           = title,
                TextAlign      = ContentAlignment.MiddleLeft,
                IsThemeTxt     = true,
                LabelType      = LabelType.Label_2,
                ThemeColor     = ThemeColorEnum.GreenTheme,
            };
            var lbl1 = new LabelEx()
            {
                AutoSize       = true,
                Name           = "lblTitle" + Guid.NewGuid().ToString("N"),
                Text           = count,
                TextAlign      = ContentAlignment.MiddleCenter,
                IsThemeTxt     = true,
                LabelType      = LabelType.Label_2,
                ThemeColor     =ThemeColorEnum.GreenTheme,
            };
            var lbl2 = new LabelEx()
            {
                AutoSize       = false,
                Name           = "lblTitle" + Guid.NewGuid().ToString("N"),
                Text           = content,
                TextAlign      = ContentAlignment.MiddleRight,
                IsThemeTxt     = true,
                LabelType      = LabelType.Label_2,
                ThemeColor     = ThemeColorEnum.GreenTheme,
            };
            // For non-default themes other than BlackTheme, the row labels take the theme input
            // colour. The header labels lblUser and lblTime are recoloured too, once for every row
            // created.
            if (themeInfo.IsDefaultTheme == false && themeInfo.ThemeColor != "BlackTheme")
            {
                lbl.ForeColor  = themeInfo.TxtTheme.ForeColorInput;
                lbl1.ForeColor = themeInfo.TxtTheme.ForeColorInput;
                lbl2.ForeColor = themeInfo.TxtTheme.ForeColorInput;
                lblUser.ForeColor = themeInfo.TxtTheme.ForeColorInput;
                lblTime.ForeColor = themeInfo.TxtTheme.ForeColorInput;
            }
            #region LblLocationSize
            // Under the default theme, the row background takes the theme input text colour
            // instead of white.
            if(themeInfo.IsDefaultTheme)
            {
                panelTitle.BackColor = themeInfo.TxtTheme.ForeColorInput;
            }
            // An exact title match turns the row red. Because this runs after the theme colouring,
            // red wins.
            if (title == "异常支付订单")
            {
                lbl.ForeColor = Color.Red;
                lbl1.ForeColor = Color.Red;
                lbl2.ForeColor = Color.Red;
            }
            // Child rows are indented by 30 and narrowed by 30, so the title still ends at x 420
            // (50+370 = 20+400), where the count label starts.
            if (isChild)
            {
                lbl.Location = new Point(50, 5);
                lbl.Size     = new Size(370, 30);
            }
            else
            {
                lbl.Location = new Point(20, 5);
                lbl.Size     = new Size(400, 30);
            }

            lbl.Font  = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // The count spans 420–600 and the amount spans 600–900, leaving room inside the
            // 920-wide row.
            lbl1.Location = new Point(420, 5);
            lbl1.Size     = new Size(180, 30);
            lbl1.Font     = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lbl2.Location = new Point(600, 5);
            lbl2.Size     = new Size(300, 30);
            lbl2.Font     = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Point, 134);
            #endregion
            // Matches the 920 width of flpCenter and panel2, so rows line up with the header
            // block.
            panelTitle.Size = new Size(920, 40);
            panelTitle.Controls.Add(lbl);
            panelTitle.Controls.Add(lbl1);
            panelTitle.Controls.Add(lbl2);
            // Rows are appended after panel2 and cBaseLoading, and the top-down flow stacks them
            // in creation order.
            flpCenter.Controls.Add(panelTitle);
        }
        
        /// <summary>
        /// Maps each model to at most one node by its Id; models with unknown Ids produce no node.
        /// After the loop it appends rows for five pairs of platform order models, then self-pickup
        /// rows. A null input returns an empty list before any lookups.
        /// </summary>
        private List<HandoverNode> GenerateHandoverNode(List<HandoverReconciliationUploadModel> uploadModels)
        {
            List<HandoverNode> handoverNodes = new List<HandoverNode>();
            if (uploadModels == null) return handoverNodes;

            foreach (HandoverReconciliationUploadModel item in uploadModels)
            {
                HandoverNode thisHandoverNode     = new HandoverNode();
                string strTitle = string.Empty;
                string strCount = string.Empty;
                string strAmount = string.Empty;
                bool isShow = false;
                // Visibility is looked up per model. A missing key means the model is shown.
                if (_uploadModelsVisbal.ContainsKey(item))
                {
                    isShow = _uploadModelsVisbal[item];    
                }
                else
                {
                    isShow = true;
                }
                List<HandoverNode> childList = null;
                switch (item.Id)
                {
                    // The amount comes from the item's own Value and becomes "0.00" when blank.
                    // The count stays empty.
                    case "base-coin":
                        strTitle       = item.Name;
                        strAmount      = item.Value;
                        strAmount    = this.EmptyToZero(strAmount);

                        break;
                    case "sell-gift":
                        strTitle  = item.Name;
                        // Counts use "0.##", so a missing count becomes "0" and a value such as
                        // "3" passes through unchanged.
                        strCount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "sell-gift-count", true, "0.##"); ;
                        strAmount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "sell-gift-price", true); ;
                        break;
                    case "sell-pool":
                        // Counts the distinct child Tags. When the count is zero, the node is
                        // still added but marked hidden, so the filter in SetDataSource drops it.
                        var sellPool = item.Childs.GroupBy(c=>c.Tag).Count();
                        if (sellPool==0)
                        {
                            isShow = false;
                            break;
                        }
                        strTitle       = item.Name;
                        strCount      = sellPool.ToString();
                        strAmount     = item.Value;
                        // Builds one child per distinct Tag. Within each group, the first child
                        // whose Id matches supplies Count or Amount. For example, tags A, A and B
                        // give two children, and strCount is "2".
                        childList     = item.Childs.GroupBy(c=>c.Tag).Select(group => new HandoverNode{Title = group.Key, Count = this.GetHandoverReconciliationUploadModelValue(group.ToList(), "sell-pool-count", true, "0.##"), Amount = this.GetHandoverReconciliationUploadModelValue(group.ToList(), "sell-pool-price", true)}).ToList();
                        break;
                    case "sell-price":
                        strTitle  = item.Name;
                        // Null or empty Childs are guarded here. Count and amount then default to
                        // "0" and "0.00".
                        if (item.Childs != null && item.Childs.Any())
                        {
                            strCount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "sell-price-count", true, "0.##"); ;
                            strAmount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "sell-price-price", true);
                        }
                        strCount = this.EmptyToZero(strCount, "0.##");
                        strAmount = this.EmptyToZero(strAmount);
                        break;
                    case "sell-small":
                        strTitle  = item.Name;
                        strCount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "sell-small-count", true, "0.##");
                        strAmount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "sell-small-price", true);
                        break;
                    case "store-gift":
                        strTitle  = item.Name;
                        // With "#.##", zero formats as an empty string, so a missing count renders
                        // blank rather than "0".
                        strCount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "store-gift-count", true, "#.##");
                        strAmount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "store-gift-price", true);
                        break;
                    case "store-pool":
                        if (item.Childs.GroupBy (c=>c.Tag).Count()==0)
                        {
                            isShow=false;
                            break;;
                        }
                        strTitle       = item.Name;
                        // Only child rows carry counts here. The parent's amount comes from the
                        // item's own Value.
                        strCount      = "";
                        strAmount     = item.Value;
                        childList     = item.Childs.GroupBy(c=> c.Tag).Select(group => new HandoverNode{Title = group.Key, Count = this.GetHandoverReconciliationUploadModelValue(group.ToList(), "store-pool-count", true, "0.##"), Amount = this.GetHandoverReconciliationUploadModelValue(group.ToList(), "store-pool-price", true)}).ToList();
                        break;
                    case "sell-return":
                        strTitle  = item.Name;
                        strCount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "sell-return-count", true, "0.##");
                        strAmount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "sell-return-price", true);
                        break;
                    case "sell-favour":
                        strTitle  = item.Name;
                        strCount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "sell-favour-count", true, "0.##");
                        strAmount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "sell-favour-price", true);
                        break;
                    case "store-price":
                        strTitle  = item.Name;
                        strCount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "store-price-count", true, "0.##");
                        strAmount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "store-price-price", true);
                        break;
                    case "store-retreat":
                        strTitle  = item.Name;
                        strCount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "store-retreat-count", true, "0.##");
                        strAmount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "store-retreat-price", true);
                        break;
                    case "store-largess":
                        strTitle  = item.Name;
                        strCount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "store-largess-count", true, "#.##");
                        strAmount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "store-largess-price", true);

                        break;
                    case "other-payment-amount":
                        strTitle       = item.Name;
                        // The count is the number of distinct child Tags. The children go through
                        // this same method recursively, so each is mapped by its own Id, and
                        // children with unknown Ids are dropped.
                        var payCount =item.Childs.GroupBy(c=>c.Tag).Count();
                        strCount      = payCount.ToString();
                        strAmount     = item.Value;
                        childList     = this.GenerateHandoverNode(item.Childs.ToList());
                        break;
                    case "other-payment-price":
                        // For payment rows, the title comes from Tag, not Name.
                        strTitle = item.Tag;
                        strAmount = item.Value;
                        break;
                    case "store-return":
                        strTitle  = item.Name;
                        strAmount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "store-return-price", true);
                        break;
                    case "abnormal-order":
                        strTitle  = item.Name;
                        if (item.Childs != null && item.Childs.Any())
                        {
                            strCount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "abnormal-order-count", true, "0.##"); ;
                            strAmount = this.GetHandoverReconciliationUploadModelValue(item.Childs.ToList(), "abnormal-order-price", true);
                        }
                        strCount = this.EmptyToZero(strCount, "0.##");
                        strAmount = this.EmptyToZero(strAmount);
                        break;
                    default:
                        // A null node marks the Id as unsupported, and the check below skips it.
                        thisHandoverNode = null;
                        break;
                }
                // The braced block that follows is an ordinary block, run for every node that was
                // not skipped.
                if (thisHandoverNode == null) continue;
                {
                    thisHandoverNode.Title    = strTitle;
                    thisHandoverNode.Count    = strCount;
                    thisHandoverNode.Amount   = strAmount;
                    thisHandoverNode.Childs   = childList;
                    thisHandoverNode.IsShow   = isShow;
                    handoverNodes.Add(thisHandoverNode);
                }
            }

            // A platform row is added only when both its count model and its paid model exist and
            // the count converts to a nonzero integer. These rows bypass the visibility map, are
            // always shown, and carry the raw Value strings.
            var school     = uploadModels.FirstOrDefault(item => item.Id == "other-order-wechat-count");
            var schools    = uploadModels.FirstOrDefault(item => item.Id == "other-order-wechat-paid");
            if (school !=null && schools != null && Convert.ToInt32(school.Value)!=0)
            {
                handoverNodes.Add(new HandoverNode { Title = "商城订单",IsShow = true,Count = school.Value, Amount = schools.Value });
            }
            var meal     = uploadModels.FirstOrDefault(item => item.Id == "other-order-ele-count");
            var meals    = uploadModels.FirstOrDefault(item => item.Id == "other-order-ele-paid");
            if (meal !=null && meals != null && Convert.ToInt32(meal.Value)!=0)
            {
                handoverNodes.Add(new HandoverNode { Title = "饿了么订单",IsShow = true,Count = meal.Value, Amount = meals.Value });
            }
            var food     = uploadModels.FirstOrDefault(item => item.Id == "other-order-meituan-count");
            var foods    = uploadModels.FirstOrDefault(item => item.Id == "other-order-meituan-paid");
            if (food !=null && foods != null && Convert.ToInt32(food.Value)!=0)
            {
                handoverNodes.Add(new HandoverNode { Title = "美团订单",IsShow = true,Count = food.Value, Amount = foods.Value});
            }
            var foodss     = uploadModels.FirstOrDefault(item => item.Id == "other-order-ebai-count");
            var foodsss    = uploadModels.FirstOrDefault(item => item.Id == "other-order-ebai-paid");
            if (foodss !=null && foodsss != null && Convert.ToInt32(foodss.Value)!=0)
            {
                handoverNodes.Add(new HandoverNode { Title = "饿百订单",IsShow = true,Count = foodss.Value, Amount = foodsss.Value });
            }
            var foodsas    = uploadModels.FirstOrDefault(item => item.Id == "other-order-jdong-count");
            var foodsaas   = uploadModels.FirstOrDefault(item => item.Id == "other-order-jdong-paid");
            if (foodsas !=null && foodsaas != null && Convert.ToInt32(foodsas.Value)!=0)
            {
                handoverNodes.Add(new HandoverNode { Title = "京东订单",IsShow = true,Count = foodsas.Value, Amount =foodsaas.Value });
            }
            #region 自提单
            // Matches any Id that contains the substring. Each match's Tag names the channel and
            // becomes the row title.
            var takeOutRes = uploadModels.Where((item) => item.Id != null && item.Id.Contains("takeOut-count"));
            List<HandoverReconciliationUploadModel> takeOutList = null;
            if (takeOutRes != null) {
                takeOutList = takeOutRes.ToList();
            }
            // This section runs whenever the self-pickup list was built.
            if (takeOutList != null) {
                foreach (HandoverReconciliationUploadModel tost in takeOutList) {
                    string strTakeOut = tost.Tag;
                    HandoverReconciliationUploadModel thisTakeOut = tost;
                    // Entries with an empty Tag are skipped. The paid model is the first one whose
                    // Id contains "takeOut-paid" and whose Tag is equal.
                    if (string.IsNullOrEmpty(strTakeOut) == false && thisTakeOut != null) {
                        HandoverReconciliationUploadModel thisTakeOutPrice = uploadModels.FirstOrDefault(item => item.Id != null && item.Id.Contains("takeOut-paid") && item.Tag == strTakeOut);
                        if (thisTakeOut!=null && thisTakeOutPrice != null && Convert.ToInt32(thisTakeOut.Value)!=0)
                        {
                            handoverNodes.Add(new HandoverNode { Title = (strTakeOut),IsShow = true,Count = thisTakeOut.Value, Amount = thisTakeOutPrice.Value });
                        }

                    }
                }
            }
            #endregion

            return handoverNodes;
        }

        /// <summary>
        /// Returns the Value of the first item whose Id matches exactly. The result is null when
        /// the list is null or empty or nothing matches. With isEmptyToZero, a blank result becomes
        /// zero in the given format: "0.00" by default, or "0" with "0.##".
        /// </summary>
        private string GetHandoverReconciliationUploadModelValue(List<HandoverReconciliationUploadModel> list,
                                                                 string                                 id,
                                                                 bool                                   isEmptyToZero = false,
                                                                 string                                 format        = "0.00")
        {
            string value = null;
            if (list != null && list.Any())
            {
                HandoverReconciliationUploadModel thisModel = list.FirstOrDefault(item => item.Id == id);
                if (thisModel != null)
                {
                    value = thisModel.Value;
                }
            }
            if (isEmptyToZero == false) return value;
            return this.EmptyToZero(value, format);
        }

        private string EmptyToZero(string value, string format = "0.00")
        {
            // Whitespace-only counts as empty. Any non-empty value is returned unformatted, so
            // "12.5" stays "12.5".
            if (string.IsNullOrWhiteSpace(value) == false) return value;
            return 0.ToString(format);
        }

        /// <summary>
        /// Read when the window handle is created. It ORs one extra bit into the base extended
        /// style and keeps all the other flags.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
