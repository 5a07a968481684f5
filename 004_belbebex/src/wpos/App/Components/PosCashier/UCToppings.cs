/*
 * Builds the topping picker for one goods line. LoadData takes a ToppingsViewModel whose
 * DataSource lists groups, each with its GoodsSpec options, and draws them in one of two layouts
 * chosen by PosOptPrm.ProdMemoShowList. In the normal layout, a left column of group buttons
 * drives a flow panel of option buttons with page-step controls. In the list layout, each group is
 * a collapsible UCTastePnl stacked in the right panel and tracked by group id in dicTastePnl.
 * Tapping an option, decrementing it or adding a custom one edits ViewModel.SelectedToppings,
 * raises ToppingsChanged with the extra-price sum before and after, and then rebuilds the current
 * group's buttons so checked state, quantities and single-choice limits follow the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosCashier.Models;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;

namespace belbebex.wpos.App.Components.PosCashier
{
    public partial class UCToppings : UserControl
    {
        /// <summary>
        /// Shared by every instance; ExpandPanel is the only method here that writes to it.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(UCToppings));

        /// <summary>
        /// 每个分组的页码
        /// </summary>
        private class PageModel
        {
            /// <summary>
            /// 当前滚动的位子点
            /// </summary>
            public int CurrIndex1 { get; set; }

            /// <summary>
            /// CurrIndex1 is the control index last scrolled to in the group column, and CurrIndex2
            /// is the same for the option flow panel; StepNext keeps both up to date.
            /// </summary>
            public int CurrIndex2 { get; set; }

            /// <summary>
            /// Number of controls each page button moves through: 11 for the group column, 22 for
            /// the option panel.
            /// </summary>
            public int Step1 = 11;

            public int Step2 = 22;
        }
        public UCToppings()
        {
            this.InitializeComponent();
            // The label text depends on the string value of CurrUserLogin.Business; that value is
            // compared as it stands.
            CheckForIllegalCrossThreadCalls = true;
            //若开启了单品备注，则“口味”改成“单品备注。”
            this.label2.Text = CurrUserLogin.Business == "5" ? "单品备注" : "口味";
            // Field initializers run before this body, so the 57×160 button size set further down
            // is only the fallback when no options are loaded.
            if (CurrUserLogin.CurrReadAllOpt != null)
            {
                // List layout uses 62×193 buttons and normal layout uses 57×160; the size is read
                // when each option button is made, so it must be set here before any LoadData
                // call.
                btnH = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdMemoShowList ? 62 : 57;
                btnW = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdMemoShowList ? 193 : 160;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdMemoShowList)
                {
                    // List layout has no group column. pnlWaitingForSelection is detached from
                    // pnlRightUnder so that only the UCTastePnl panels later added by ListAddGroup
                    // fill the right side.
                    this.pnlLeftUnder.Visible = false;
                    this.pnlWaitingForSelection.Visible = false;
                    this.pnlRightUnder.Controls.Remove(this.pnlWaitingForSelection);
                    this.pnlRightUnder.Dock = DockStyle.Top;
                    this.pnlRightUnder.AutoScroll = true;
                    // Parent here is pnlMain, so the right panel grows to pnlMain's full height
                    // instead of stopping above the page buttons.
                    this.pnlRightUnder.Height = this.pnlRightUnder.Parent.Height;
                }
            }
        }

        private int btnH = 57;

        private int btnW = 160;

        /// <summary>
        /// Maps a group id to its UCTastePnl in list layout; -1 is the custom-entry panel.
        /// ListAddGroup refills it, and LoadToppingsList draws only into panels found here.
        /// </summary>
        private Dictionary<int, UCTastePnl> dicTastePnl = new Dictionary<int, UCTastePnl>();

        /// <summary>
        /// Backing field for the "add custom" button; the property below rebuilds it on demand.
        /// </summary>
        private BtnIcon btnAddOtherTopping;
        private BtnIcon BtnAddOtherTopping
        {
            get
            {
                // The button is disposed whenever the panel holding it is cleared, for example in
                // LoadToppingsNormal, so a new one is built when the old one is gone, disposed or
                // has no window handle yet.
                if (btnAddOtherTopping == null || btnAddOtherTopping.IsDisposed || !btnAddOtherTopping.IsHandleCreated)
                {
                    btnAddOtherTopping = new BtnIcon
                    {
                        ForeColor = ColorTranslator.FromHtml("#2A95FF"),
                        RectColor = ColorTranslator.FromHtml("#C6C7CA"),
                        RectColor_Checked = ColorTranslator.FromHtml("#C6C7CA"),
                        IsShowArc = true,
                        IsShowRect = true,
                        IsAllowChecked = false,
                        Size = new Size(btnW, btnH),
                        BackColor = Color.White,
                        BackColorDefault = Color.White,
                        Font = new Font("微软雅黑", 11F),
                        Text = "+添加自定义口味",
                        RadiusWidth = 8
                    };
                    // The handler is attached only to the newly built button, so each instance has
                    // exactly one subscription.
                    btnAddOtherTopping.BtnClick += BtnAddOtherTopping_BtnClick;
                }
                return btnAddOtherTopping;
            }
        }

        /// <summary>
        /// 口味和
        /// </summary>
        public decimal SumExtraPrice
        {
            get
            {
                if (this.ViewModel != null && this.ViewModel.SelectedToppings != null)
                {
                    // Options with no price are skipped. For example, prices 2, null and 3 give a
                    // sum of 5.
                    return this.ViewModel.SelectedToppings.Where(x => x.price.HasValue).Select(x => x.price.Value).Sum();
                }
                return 0;
            }
        }
        /// <summary>
        /// Replaces the model, draws the groups, selects a starting group, draws its options, then
        /// shows the tips and wires up the paging buttons.
        /// </summary>
        public void LoadData(ToppingsViewModel viewModel)
        {
            this.ViewModel = viewModel;
            // At runtime the ViewModel getter swaps a null value for an empty model, so this early
            // return happens only in design mode.
            if (this.ViewModel == null)
            {
                return;
            }
            // 加载口味分组
            if (viewModel.DataSource != null && viewModel.DataSource.Count > 0)
            {
                LoadToppingGroups(viewModel.DataSource);
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdMemoShowList)
                {
                    // In list layout, the custom-entry group (-1) starts as current, so its panel
                    // shows custom entries and the add button.
                    viewModel.CurrTopping = viewModel.DataSource.FindAll(x => x.GroupInfo.id == -1).FirstOrDefault();
                }
                else
                {
                    // In normal layout the first group starts as current. If that is group 0 with
                    // an empty list, it is filled with the options of every other group.
                    viewModel.CurrTopping = viewModel.DataSource[0];
                    if (viewModel.CurrTopping != null && viewModel.CurrTopping.GroupInfo.id == 0 && viewModel.CurrTopping.ToppingList.Count == 0)
                    {
                        viewModel.CurrTopping.ToppingList = GetAllToppingList();
                    }
                }
                LoadToppings(viewModel.CurrTopping);
            }

            SetTips(viewModel.TipsString);
            SetEvent();
        }

        /// <summary>
        /// 设置提示文字
        /// </summary>
        /// <param name="tipsString"></param>
        private void SetTips(string tipsString)
        {
            // Whitespace-only text counts as no tips and hides the label.
            if (!string.IsNullOrWhiteSpace(tipsString))
            {
                this.lblTips.Visible = true;
                this.lblTips.Text = tipsString;
                return;
            }
            this.lblTips.Visible = false;
        }

        /// <summary>
        ///  根据当前口味分类，加载对应口味
        /// </summary>
        /// <param name="currTopping"></param>
        private void LoadToppings(ToppingModel currTopping)
        {
            // Group 0 and group -1 are built from SelectedToppings, not just from the group's
            // stored list.
            if (currTopping != null)
            {
                if (currTopping.GroupInfo.id == 0)
                {//单独处理全部分组
                    // Custom entries chosen several times share one localid, so grouping by
                    // localid keeps one button per entry. Reversing puts the newest first; the
                    // group's own options follow, and isAllGroup adds the add-custom button.
                    var allToppings = this.ViewModel.SelectedToppings
                        .Where(x => x.groupId.GetValueOrDefault() == -1).AsEnumerable()//自定义口味的在前面显示
                        .GroupBy(x => x.localid).Select(y => y.FirstOrDefault()).ToList();
                    allToppings.Reverse();
                    allToppings.AddRange(currTopping.ToppingList);
                    LoadToppings(allToppings, currTopping.GroupInfo.id, true);
                }
                else if (currTopping.GroupInfo.id == -1)
                {
                    // Group -1 keeps its options only in SelectedToppings, so its stored list is
                    // rebuilt each time: custom entries, deduplicated by localid, newest first.
                    var allToppings = this.ViewModel.SelectedToppings
                        .Where(x => x.groupId.GetValueOrDefault() == -1).AsEnumerable()//自定义口味的在前面显示
                        .GroupBy(x => x.localid).Select(y => y.FirstOrDefault()).ToList();
                    allToppings.Reverse();
                    currTopping.ToppingList.Clear();
                    currTopping.ToppingList.AddRange(allToppings);
                    LoadToppings(currTopping.ToppingList, currTopping.GroupInfo.id);
                }
                else
                {
                    LoadToppings(currTopping.ToppingList, currTopping.GroupInfo.id);
                }
            }
        }
        /// <summary>
        /// 返回当前商品关联的所有口味规格（分组0）
        /// </summary>
        /// <returns></returns>
        private List<GoodsSpec> GetAllToppingList()
        {
            // Returns null rather than an empty list when there is no data source. Otherwise the
            // result joins the lists of every group except group 0, including the custom group -1.
            if (this.ViewModel.DataSource == null)
            {
                return null;
            }
            List<GoodsSpec> allToppings = new List<GoodsSpec>();
            foreach (ToppingModel item in this.ViewModel.DataSource.Where(x => x.GroupInfo.id != 0))
            {
                if (item.ToppingList != null)
                {
                    allToppings.AddRange(item.ToppingList);
                }
            }
            return allToppings;
        }

        /// <summary>
        /// Sends the call to the drawing method for the active layout; groupId matters only in list
        /// layout and isAllGroup only in normal layout.
        /// </summary>
        private void LoadToppings(List<GoodsSpec> toppingList, int groupId, bool isAllGroup = false)
        {
            //已备注分组中的口味都加载到“待选口味”中
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdMemoShowList)
            {
                LoadToppingsList(toppingList, groupId);
            }
            else
            {
                LoadToppingsNormal(toppingList, isAllGroup);
            }
        }

        /// <summary>
        /// Redraws the UCTastePnl for groupId. If no panel is registered under that id, nothing
        /// happens. Resizing is turned off while buttons are swapped and run once at the end.
        /// </summary>
        private void LoadToppingsList(List<GoodsSpec> toppingList, int groupId)
        {
            if (dicTastePnl.ContainsKey(groupId))
            {
                UCTastePnl ucTastePnl = dicTastePnl[groupId];
                ucTastePnl.SuspendLayout();
                ucTastePnl.NeedResize = false;
                ucTastePnl.ClearTasteBtn();

                if (groupId == -1)
                {
                    // Only the custom panel gets the add-custom button, and it goes before the
                    // option buttons.
                    ucTastePnl.AddTasteBtn(this.BtnAddOtherTopping);
                }

                foreach (GoodsSpec row in toppingList)
                {
                    CCTopping toppingBtn = GetDefaultCCTopping();
                    toppingBtn.Description = row.goodsspectype;
                    // When options are free, no price text is shown. Otherwise a positive price is
                    // added to the button in the current culture's currency format, for example 2
                    // becomes "¥2.00" under a zh-CN culture.
                    if (!this.ViewModel.IsSpecFree)//非口味免费的情况下
                    {
                        if ((row.price.HasValue) && (row.price.Value > 0))
                        {
                            //口味存在且不为零的情况，加额外费用
                            toppingBtn.Price += row.price.Value.ToString("C");
                        }
                    }
                    //根据口味所属分组，控制“单选还是多选”
                    SpecGroup toppingGroup = CurrUserLogin.CurrReadAllOpt.GoodsInfo.SpecGroup.Where(x => x.id == row.groupId).FirstOrDefault();
                    // Adding is blocked for an option whose group has optionMode 1 once any option
                    // of that group is already selected; CCTopping_Click applies the same check.
                    toppingBtn.AllowAdd = !(toppingGroup != null && toppingGroup.optionMode == 1
                        && this.ViewModel.SelectedToppings != null && this.ViewModel.SelectedToppings.Where(x => x.groupId == row.groupId).Count() > 0);
                    toppingBtn.CCAction = new Action<object>(CCTopping_Click);
                    toppingBtn.SubAction = new Action<object>(CCTopping_SubClick);
                    // Tapping the button body and tapping its add control both run
                    // CCTopping_Click, so each of them adds one more copy.
                    toppingBtn.AddAction = new Action<object>(CCTopping_Click);
                    toppingBtn.Tag = row;
                    // Each time an option is chosen, another copy with the same localid is stored,
                    // so the count of matching entries is the quantity shown. Two taps give
                    // Quantity 2.
                    int count = this.ViewModel.SelectedToppings.Where(x => x.localid == row.localid).Count();
                    if (count > 0)
                    {
                        toppingBtn.IsChecked = true;
                        toppingBtn.Quantity = count;
                    }
                    ucTastePnl.AddTasteBtn(toppingBtn);
                }
                ucTastePnl.NeedResize = true;
                ucTastePnl.ThisResize();
                ucTastePnl.ResumeLayout();
            }
        }
        /// <summary>
        /// Disposes and clears every button in the option panel, including the add-custom button,
        /// then refills it in the order of toppingList.
        /// </summary>
        private void LoadToppingsNormal(List<GoodsSpec> toppingList, bool isAllGroup = false)
        {
            foreach (Control c in this.pnlWaitingForSelection.Controls.Cast<Control>().ToList())
            {
                c.Dispose();
            }
            this.pnlWaitingForSelection.Controls.Clear();
            if (toppingList == null || toppingList.Count == 0)
            {
                // An empty non-all group hides the page-down control and stops. The all group goes
                // on, so the add-custom button still appears.
                if (isAllGroup)
                {
                    //do nothing
                }
                else
                {
                    this.ucPage2.Visible = false;
                    return;
                }
            }
            if (isAllGroup)
            {
                this.pnlWaitingForSelection.Controls.Add(this.BtnAddOtherTopping);
            }
            this.pnlWaitingForSelection.SuspendLayout();
            //利用AddRange方法动态添加控件，会发现一个‘怪异’的现象：只有最后一个控件是正常的，之前的控件均在左上角重叠。不知道什么原因。
            foreach (GoodsSpec row in toppingList)
            {
                CCTopping toppingBtn = GetDefaultCCTopping();
                toppingBtn.Description = row.goodsspectype;
                if (!this.ViewModel.IsSpecFree)//非口味免费的情况下
                {
                    if ((row.price.HasValue) && (row.price.Value > 0))
                    {
                        //口味存在且不为零的情况，加额外费用
                        toppingBtn.Price += row.price.Value.ToString("C");
                    }
                }
                //根据口味所属分组，控制“单选还是多选”
                SpecGroup toppingGroup = CurrUserLogin.CurrReadAllOpt.GoodsInfo.SpecGroup.Where(x => x.id == row.groupId).FirstOrDefault();
                toppingBtn.AllowAdd = !(toppingGroup != null && toppingGroup.optionMode == 1
                    && this.ViewModel.SelectedToppings != null && this.ViewModel.SelectedToppings.Where(x => x.groupId == row.groupId).Count() > 0);
                toppingBtn.CCAction = new Action<object>(CCTopping_Click);
                toppingBtn.SubAction = new Action<object>(CCTopping_SubClick);
                toppingBtn.AddAction = new Action<object>(CCTopping_Click);
                toppingBtn.Tag = row;
                //已选择口味
                int count = this.ViewModel.SelectedToppings.Where(x => x.localid == row.localid).Count();
                if (count > 0)
                {
                    toppingBtn.IsChecked = true;
                    toppingBtn.Quantity = count;
                }
                this.pnlWaitingForSelection.Controls.Add(toppingBtn);
            }
            this.pnlWaitingForSelection.ResumeLayout();
            // Shows the paging control only if the refilled panel needs a vertical scrollbar.
            ShowPage(DataFromEnum.WaitingFor);
        }

        /// <summary>
        /// Removes one copy of the tapped option. It takes the last stored entry with its localid,
        /// so a quantity of 3 drops to 2.
        /// </summary>
        private void CCTopping_SubClick(object tag)
        {
            if (tag is GoodsSpec topping)
            {
                var oldValue = this.SumExtraPrice;
                // Custom entries all share id -999, so this lookup by id only confirms that
                // something matching is selected; the removal itself goes by localid.
                var selectedTopping = this.ViewModel.SelectedToppings.FirstOrDefault(x => x.id == topping.id);
                if (selectedTopping != null)
                {
                    int idx = this.ViewModel.SelectedToppings.FindLastIndex(x => x.localid == topping.localid);
                    if (idx > -1)
                    {
                        this.ViewModel.SelectedToppings.RemoveAt(idx);
                    }
                }
                // In list layout, removing a custom entry switches to the custom group so that its
                // panel is the one redrawn.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdMemoShowList)
                {
                    if (topping.groupId.GetValueOrDefault() == -1)
                    {
                        this.ViewModel.CurrTopping = this.ViewModel.DataSource.Where(x => x.GroupInfo.id == -1).FirstOrDefault();
                    }
                }
                if (this.ViewModel.CurrTopping.GroupInfo.id == -1)
                {
                    // When the last copy of a custom text is removed, the custom list is redrawn
                    // at once so its button disappears.
                    if (!this.ViewModel.SelectedToppings.Exists(x => x.groupId.GetValueOrDefault() == -1 && x.goodsspectype == topping.goodsspectype))
                    {
                        LoadToppings(this.ViewModel.CurrTopping);
                    }
                }
                // Listeners receive the sum before and after the removal, for example (5, 3) after
                // removing an option priced 2.
                var newValue = this.SumExtraPrice;
                if (ToppingsChanged != null)
                {
                    ToppingsChanged(oldValue, newValue);
                }
                LoadToppings(this.ViewModel.CurrTopping);
            }
        }

        private void CCTopping_Click(object tag)
        {
            if (tag is GoodsSpec row)
            {
                // A deep copy is stored, so setting its price to zero for free options, or
                // removing it later, does not touch the group's own option list.
                GoodsSpec currTopping = JsonUtil.DeepCopy(row);
                //判断是否单选
                SpecGroup toppingGroup = CurrUserLogin.CurrReadAllOpt.GoodsInfo.SpecGroup.Where(x => x.id == currTopping.groupId).FirstOrDefault();
                if (toppingGroup != null)
                {
                    // A single-choice group that already has a selection makes this a silent
                    // no-op; no event is raised and nothing is redrawn.
                    if (toppingGroup.optionMode == 1 && this.ViewModel.SelectedToppings != null)
                    {
                        var count = this.ViewModel.SelectedToppings.Where(x => x.groupId == currTopping.groupId).Count();
                        if (count > 0)
                        {
                            return;
                        }
                    }
                }
                var oldValue = this.SumExtraPrice;
                //口味是否免费
                currTopping.price = this.ViewModel.IsSpecFree ? 0 : currTopping.price;
                this.ViewModel.SelectedToppings.Add(currTopping);
                var newValue = this.SumExtraPrice;
                if (ToppingsChanged != null)
                {
                    ToppingsChanged(oldValue, newValue);
                }
                // Redrawing the current group refreshes quantities and disables adding on other
                // options of a single-choice group.
                LoadToppings(this.ViewModel.CurrTopping);
            }
        }
        private void LoadToppingGroups(List<ToppingModel> source)
        {
            if (source == null || source.Count == 0)
            {
                return;
            }
            // Each ToppingModel gives its GroupInfo, in the same order as the data source.
            List<SpecGroup> toppingGroups = source.Select(x => x.GroupInfo).ToList();
            if (toppingGroups == null || toppingGroups.Count == 0)
            {
                return;
            }

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdMemoShowList)
            {
                ListAddGroup(toppingGroups);
            }
            else
            {
                NormalAddGroup(toppingGroups);
            }
        }

        /// <summary>
        /// Rebuilds the stacked panels for list layout: first the custom panel (-1) with no title
        /// and already expanded, then one collapsed panel per real group. Groups -1 and 0 get no
        /// separate panel.
        /// </summary>
        private void ListAddGroup(List<SpecGroup> groups)
        {
            dicTastePnl.Clear();

            this.pnlRightUnder.SuspendLayout();
            //清除原有口味
            foreach (Control c in this.pnlRightUnder.Controls.Cast<Control>().ToList())
            {
                c.Dispose();
            }
            this.pnlRightUnder.Controls.Clear();
            UCTastePnl myCustomTaste = new UCTastePnl
            {
                ShopTitle = false,
                Expand = true,
                Name = "custom",
                Tag = -1,
                PicTag = -1,
                Dock = DockStyle.Top
            };
            myCustomTaste.Height = 27;
            myCustomTaste.ExpandPanel += ExpandPanel;
            this.pnlRightUnder.Controls.Add(myCustomTaste);
            dicTastePnl.Add(-1, myCustomTaste);

            for (int i = 0; i < groups.Count; i++)
            {
                if (groups[i].id != -1 && groups[i].id != 0)
                {
                    SpecGroup row = groups[i];
                    // The title suffix marks a group as single choice when optionMode is 1 and as
                    // multi choice for any other value; a null optionMode gives no suffix.
                    var temp = row.optionMode != null ? row.optionMode == 1 ? "（单选）" : "（多选）" : "";
                    UCTastePnl ucTaste = new UCTastePnl
                    {
                        ShopTitle = true,
                        GroupName = row.name + temp,
                        Expand = false,
                        Name = "ucTastePnl" + row.id.ToString(),
                        Tag = row.id,
                        PicTag = row.id,
                        Dock = DockStyle.Top
                    };
                    ucTaste.Height = 27;
                    ucTaste.ExpandPanel += new EventHandler(this.ExpandPanel);
                    this.pnlRightUnder.Controls.Add(ucTaste);
                    dicTastePnl.Add(row.id, ucTaste);
                }
            }

            // WinForms docks controls with a higher child index first. Giving the first panel the
            // highest index puts it at the top; with three panels, custom gets 2, the first group
            // 1 and the second group 0, so the stack follows the order they were added.
            int idx = dicTastePnl.Count;
            dicTastePnl.Values.ToList().ForEach(x => pnlRightUnder.Controls.SetChildIndex(x, --idx));
            this.pnlRightUnder.ResumeLayout();
        }

        /// <summary>
        /// Expects the sender to be a PictureBox whose Tag converts to a group id; other senders
        /// are ignored. That group becomes current and its panel is redrawn. Any exception is
        /// logged and not rethrown.
        /// </summary>
        private void ExpandPanel(object sender, EventArgs e)
        {
            try
            {
                var tag = sender as PictureBox;
                if (tag != null)
                {
                    int groupId = Convert.ToInt32(tag.Tag.ToString());
                    this.ViewModel.CurrTopping = this.ViewModel.DataSource
                        .Where(x => x.GroupInfo.id == groupId).FirstOrDefault();
                    LoadToppings(this.ViewModel.CurrTopping);
                }
            }
            catch (Exception ex)
            {
                _log.Error("ExpandPanel出错。", ex);
            }
        }

        /// <summary>
        /// Rebuilds the group column for normal layout. The custom group -1 gets no button, but
        /// group 0 does.
        /// </summary>
        private void NormalAddGroup(List<SpecGroup> groups)
        {
            this.pnlToppingGroups.SuspendLayout();
            //清除原有口味
            foreach (Control c in this.pnlToppingGroups.Controls.Cast<Control>().ToList())
            {
                c.Dispose();
            }
            this.pnlToppingGroups.Controls.Clear();

            //利用AddRange方法动态添加控件，会发现一个‘怪异’的现象：只有最后一个控件是正常的，之前的控件均在左上角重叠。不知道什么原因。
            for (int i = 0; i < groups.Count; i++)
            {
                if (groups[i].id != -1)
                {
                    SpecGroup toppingGroup = groups[i];
                    BtnIcon toppingGroupButton = GetDefaultBtn();
                    toppingGroupButton.Text = toppingGroup.name;
                    toppingGroupButton.MultiChecked = false;
                    toppingGroupButton.Tag = toppingGroup;
                    toppingGroupButton.BtnClick += new EventHandler(this.toppingGroup_Click);
                    // Only the button at list index 0 starts checked, so if the first group is -1,
                    // no button starts checked.
                    if (i == 0)
                    {
                        toppingGroupButton.IsChecked = true;
                    }
                    this.pnlToppingGroups.Controls.Add(toppingGroupButton);
                }
            }
            this.pnlToppingGroups.ResumeLayout();
            ShowPage(DataFromEnum.Group);
        }

        private void toppingGroup_Click(object sender, EventArgs e)
        {
            Control toppingButton = sender as BtnIcon;
            if (toppingButton.Tag != null)
            {
                if (toppingButton.Tag is SpecGroup toppingGroup)
                {
                    // The header shows single or multi choice from optionMode, and falls back to
                    // the plain text when optionMode is null or the group has the all-group name.
                    this.label2.Text = toppingGroup.optionMode != null && toppingGroup.name != "全部口味" ? toppingGroup.optionMode == 1 ? "口味（单选）" : "口味（多选）" : "口味";
                    this.ViewModel.CurrTopping = this.ViewModel.DataSource.Where(x => x.GroupInfo.id == toppingGroup.id).FirstOrDefault();
                    LoadToppings(this.ViewModel.CurrTopping);
                }
            }
        }

        /// <summary>
        /// Tells paging and scrolling which panel they act on; Selected has no case in either
        /// switch.
        /// </summary>
        private enum DataFromEnum
        {
            Group,
            WaitingFor,
            Selected
        }

        /// <summary>
        /// The paging control for a panel is shown only while that panel has a visible vertical
        /// scrollbar.
        /// </summary>
        private void ShowPage(DataFromEnum group)
        {
            switch (group)
            {
                case DataFromEnum.Group:
                    this.ucPage1.Visible = this.pnlToppingGroups.VerticalScroll.Visible;
                    break;
                case DataFromEnum.WaitingFor:
                    this.ucPage2.Visible = this.pnlWaitingForSelection.VerticalScroll.Visible;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Subscribes the four paging handlers; each call to LoadData runs this again.
        /// </summary>
        private void SetEvent()
        {
            this.ucPage1.PrePageClick += UcPage1_PrePageClick;
            this.ucPage1.NextPageClick += UcPage1_NextPageClick;
            this.ucPage2.PrePageClick += UcPage2_PrePageClick;
            this.ucPage2.NextPageClick += UcPage2_NextPageClick;
        }

        /// <summary>
        /// Moves forward one step and stops at the last control. With 30 options and CurrIndex2 at
        /// 22, 22 + 22 = 44 is clamped to 29.
        /// </summary>
        private void UcPage2_NextPageClick(object sender, EventArgs e)
        {
            var next = this.pageModel.CurrIndex2 + this.pageModel.Step2;
            if (next > this.pnlWaitingForSelection.Controls.Count - 1)
            {
                next = this.pnlWaitingForSelection.Controls.Count - 1;
            }
            StepNext(DataFromEnum.WaitingFor, next);
        }

        /// <summary>
        /// Moves back one step and stops at 0. From 29, 29 - 22 gives 7; from 7 the result is
        /// clamped to 0.
        /// </summary>
        private void UcPage2_PrePageClick(object sender, EventArgs e)
        {
            var next = this.pageModel.CurrIndex2 - this.pageModel.Step2;
            if (next < 0)
            {
                next = 0;
            }
            StepNext(DataFromEnum.WaitingFor, next);
        }

        /// <summary>
        /// Same clamping as the option panel, but with Step1 (11) over the group buttons.
        /// </summary>
        private void UcPage1_NextPageClick(object sender, EventArgs e)
        {
            var next = this.pageModel.CurrIndex1 + this.pageModel.Step1;
            if (next > this.pnlToppingGroups.Controls.Count - 1)
            {
                next = this.pnlToppingGroups.Controls.Count - 1;
            }
            StepNext(DataFromEnum.Group, next);
        }

        private void UcPage1_PrePageClick(object sender, EventArgs e)
        {
            var next = this.pageModel.CurrIndex1 - this.pageModel.Step1;
            if (next < 0)
            {
                next = 0;
            }
            StepNext(DataFromEnum.Group, next);
        }

        private void BtnAddOtherTopping_BtnClick(object sender, EventArgs e)
        {
            // Opens the custom-entry dialog modally over the parent form. Only an OK result with
            // non-blank text in the dialog's Tag adds an entry.
            FrmNewBeizhus frmNewBeizhus = new FrmNewBeizhus(false);
            if (frmNewBeizhus.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                if (frmNewBeizhus.Tag != null)
                {
                    string other = frmNewBeizhus.Tag.ToString();
                    if (!string.IsNullOrWhiteSpace(other))
                    {
                        // A custom entry is free, belongs to group -1 and gets a new Guid as
                        // localid, so each added text is counted on its own even when the same
                        // text is entered again.
                        var temp = new GoodsSpec
                        {
                            goodsspectype = other,
                            goodsspecdescription = other,
                            groupId = -1,
                            price = 0,
                            id = this.GetMaxIdSelectedToppins(),
                            localid = Guid.NewGuid().ToString()
                        };
                        this.ViewModel.SelectedToppings.Add(JsonUtil.DeepCopy(temp));
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdMemoShowList)
                        {
                            this.ViewModel.CurrTopping = this.ViewModel.DataSource.Where(x => x.GroupInfo.id == -1).FirstOrDefault();
                        }
                        LoadToppings(this.ViewModel.CurrTopping);
                        var s = this.SumExtraPrice;
                        if (ToppingsChanged != null)
                        {
                            // A custom entry costs nothing, so old and new sums are equal;
                            // listeners are still told that the selection changed.
                            ToppingsChanged(s, s);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Every custom entry gets the id -999.
        /// </summary>
        private int GetMaxIdSelectedToppins()
        {
            return -999;
        }

        /// <summary>
        /// Scrolls the chosen panel so that the control at nextIndex is visible, then stores that
        /// index as the starting point for the next page step.
        /// </summary>
        private void StepNext(DataFromEnum dataFrom, int nextIndex)
        {
            switch (dataFrom)
            {
                case DataFromEnum.Group:
                    var con1 = pnlToppingGroups.Controls[nextIndex];
                    this.pnlToppingGroups.ScrollControlIntoView(con1);
                    this.pageModel.CurrIndex1 = nextIndex;
                    break;

                case DataFromEnum.WaitingFor:
                    var con2 = pnlWaitingForSelection.Controls[nextIndex];
                    this.pnlWaitingForSelection.ScrollControlIntoView(con2);
                    this.pageModel.CurrIndex2 = nextIndex;
                    break;

                case DataFromEnum.Selected:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 重设已选择的口味，用于入单时出现口味价格与原来不匹配的情况
        /// </summary>
        public void ReloadSelectedToppings()
        {
            // Takes each selected option's price from the current option list by id. An entry
            // whose id is not found, such as a custom one, and every entry when options are free,
            // gets 0.
            var curr = GetAllToppingList();
            if (this.ViewModel.SelectedToppings != null && this.ViewModel.SelectedToppings.Count > 0)
            {
                this.ViewModel.SelectedToppings.ForEach(x =>
                   x.price = (curr.FirstOrDefault(y => y.id == x.id) is GoodsSpec value && !this.ViewModel.IsSpecFree) ? value.price : 0
                );
            }
        }
        /// <summary>
        /// 重设绑定口味，原操作过程中有对非独立绑定的口味进行过修改。
        /// </summary>
        public void ReloadCurrToppings()
        {
            // Rebuilds the current group's buttons from SelectedToppings so that checked state and
            // quantities match the list again.
            if (this.ViewModel != null && this.ViewModel.CurrTopping != null)
            {
                LoadToppings(this.ViewModel.CurrTopping);
            }
        }

        /// <summary>
        /// Option buttons take their size from btnW and btnH, so they follow the layout chosen in
        /// the constructor.
        /// </summary>
        private CCTopping GetDefaultCCTopping()
        {
            CCTopping toppingBtn = new CCTopping
            {
                Font = new Font("微软雅黑", 11F),
                Size = new Size(this.btnW, this.btnH),
                BackColor = Color.White,
                BackColorDefault = Color.White,
                IsAllowChecked = true,
                IsAllowClickCancel = false,
                IsShowArc = true,
                IsShowRect = true,
                RadiusWidth = 8,
                RectColor = ColorTranslator.FromHtml("#C6C7CA"),
                RectColor_Checked = ColorTranslator.FromHtml("#1890FF"),
                BackColorChecked = Color.FromArgb(51, 186, 222, 255),
                ForeColor = ColorTranslator.FromHtml("#333333"),
                ForeColor_Enter = ColorTranslator.FromHtml("#1890FF")
            };

            return toppingBtn;
        }

        /// <summary>
        /// Group buttons have a fixed size of 80×40 whatever the layout.
        /// </summary>
        private BtnIcon GetDefaultBtn()
        {
            BtnIcon btn = new BtnIcon
            {
                Font = new Font("微软雅黑", 11F),
                Size = new Size(80, 40),
                BackColor = Color.White,
                BackColorDefault = Color.White,
                IsAllowChecked = true,
                IsAllowClickCancel = false,
                IsShowArc = true,
                IsShowRect = true,
                RadiusWidth = 8,
                RectColor = ColorTranslator.FromHtml("#C6C7CA"),
                RectColor_Checked = ColorTranslator.FromHtml("#2A95FF"),
                BackColorChecked = Color.White,
                ForeColor = ColorTranslator.FromHtml("#333333"),
                ForeColor_Enter = ColorTranslator.FromHtml("#2A95FF")
            };

            return btn;
        }
        private ToppingsViewModel _viewModel;
        /// <summary>
        /// 口味列表
        /// </summary>
        public ToppingsViewModel ViewModel
        {
            get
            {
                // In design mode a missing model stays null. At runtime an empty model is created
                // on first read, so reads after that never return null.
                if (this.DesignMode)
                {
                    return this._viewModel;
                }
                return this._viewModel ?? (this._viewModel = new ToppingsViewModel());
            }
            set
            {
                this._viewModel = value;
            }
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Both flow panels are disposed explicitly before the designer's components and the
            // base control.
            if (disposing)
            {
                foreach (Control c in this.pnlWaitingForSelection.Controls)
                {
                    c.Dispose();
                }

                foreach (Control c in this.pnlToppingGroups.Controls)
                {
                    c.Dispose();
                }
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 口味和变化后
        /// </summary>
        public Action<decimal, decimal> ToppingsChanged;

        /// <summary>
        /// 分页滚动位置
        /// </summary>
        private PageModel pageModel = new PageModel();
    }
}
