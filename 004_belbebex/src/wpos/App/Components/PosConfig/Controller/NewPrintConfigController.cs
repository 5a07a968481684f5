/*
 * Builds the row or grid of print-plan buttons for one plan type inside a panel and tracks which
 * plan is selected. The sign passed to the constructor is matched against each plan's plantype in
 * the logged-in user's loaded options. InitBillView clears the panel, adds one toggle button per
 * matching plan plus an "添加" button, and sets PosPrintPlan to the plan that starts checked. Every
 * button routes through PrintPlanButtonClick, which updates the selection for plan buttons and
 * then raises Btn0Click so the owner can react, including to the add button.
 */
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosConfig.Controller
{
    /// <summary>
    /// 设置共享方案之间的通信
    /// </summary>
    public class PriceTagCheckdModel
    {
        public int ChooseId { get; set; }

        /// <summary>
        /// 打印类型  1小票  2标签  0全局共享方案
        /// </summary>
        public int Type { get; set; }

        public string name { get; set; }
        public int CatId { get; set; }
        
        public int ParentId { get; set; }
    }
    public class NewPrintConfigController : IDisposable
    {
        private Panel _metroPanel;
        /// <summary>
        /// Plan type to show. Signs 0, 1 and 2 lay their buttons out in one row and sign 3 uses a
        /// grid; each sign also treats the default plan and the add button differently.
        /// </summary>
        private int _sign;
        /// <summary>
        /// Currently selected plan. Each button keeps its plan in Tag, so a click can copy it back
        /// here.
        /// </summary>
        public PosPrintPlan PosPrintPlan;
        [Description("按钮点击事件."), Browsable(true)]
        public event Action<object> Btn0Click;

        public NewPrintConfigController(Panel metroPanel, int sign)
        {
            this._metroPanel = metroPanel;
            _sign = sign;
            // This plan remains selected when InitBillView finds nothing to select, as with an
            // empty list for sign 0, 2 or 3.
            PosPrintPlan = new PosPrintPlan();
            PosPrintPlan.papertype = 1;
            PosPrintPlan.bottomblank = 0;
            InitBillView();
        }

        /// <summary>
        /// Disposes the panel's child buttons but not the panel itself, which the caller still
        /// holds.
        /// </summary>
        public void Dispose()
        {
            foreach (Control c in _metroPanel.Controls)
            {
                c.Dispose();
            }
        }

        /// <summary>
        /// 刷新方案列表
        /// </summary>
        public void InitBillView()
        {
            // Old buttons are disposed and removed before rebuilding, so calling this again after
            // the plans change leaves no stale buttons.
            foreach (Control x in _metroPanel.Controls)
            {
                x.Dispose();
            }
            _metroPanel.Controls.Clear();
            // a counts the buttons placed in the single row and sets each next Left to a * (114 +
            // 20) + 10, giving 10, 144, 278 and so on.
            var a = 0;
            var Query = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.plantype == _sign);
            if (_sign == 1)
            {
                BtnEx button1 = new BtnEx();
                button1.BtnType = pos.ui.themes.BtnType.Label;
                button1.ThemeColor = pos.ui.themes.ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect);
                button1.IsAllowCheckd = true;
                button1.IsChecked = true;
                button1.Width = 114;
                button1.Height = 37;
                button1.Top = 15;
                button1.Left = 10;
                // For sign 1 the plan named "默认方案" always comes first and starts checked. When
                // none is stored, a new plan with that name and a fresh Guid is built here without
                // being added to the stored list. Either way a starts at 1, so no later button is
                // checked.
                PosPrintPlan = Query.FindAll(g => g.planname == "默认方案").FirstOrDefault();
                if (PosPrintPlan == null)
                {
                    var plan = new PosPrintPlan();
                    plan.planname = "默认方案";
                    plan.plantype = 1;
                    plan.papertype = 1;
                    plan.leftmargin = 0;
                    plan.bottomblank = 0;
                    plan.localid = Guid.NewGuid().ToString();
                    PosPrintPlan = plan;
                }
                button1.Text = PosPrintPlan.planname;
                button1.Name = PosPrintPlan.localid;
                button1.Tag = PosPrintPlan;
                button1.BtnClick += PrintPlanButtonClick;
                _metroPanel.Controls.Add(button1);
                a++;
            }
            if (_sign != 3)
            {
                foreach (var r in Query)
                {
                    // Skips the default plan already placed above, so it is not shown twice.
                    if (_sign == 1 && r.planname == "默认方案") continue;
                    BtnEx button1 = new BtnEx();
                    button1.BtnType = pos.ui.themes.BtnType.Label;
                    button1.ThemeColor = pos.ui.themes.ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect);
                    button1.IsAllowCheckd = true;
                    button1.Width = 114;
                    button1.Height = 37;
                    button1.Top = 15;
                  
                    // For signs 0 and 2 the first matching plan starts checked and selected.
                    if (a == 0)
                    {
                        button1.Left = 10;
                        button1.IsChecked = true;
                        PosPrintPlan = r;
                    }
                    else
                    {
                        button1.Left = (a) * (button1.Width + 20) + 10;
                    }
                    button1.Text = r.planname;
                    button1.Name = r.localid;
                    button1.Tag = r;
                    button1.BtnClick += PrintPlanButtonClick;
                    _metroPanel.Controls.Add(button1);
                    a++;
                }
            }
            // Grid layout for sign 3: column is how many 124-pixel slots fit across the panel, and
            // looping row + 1 rows leaves room for the add button even when the plans fill the
            // last row exactly. With width 500 and 6 plans, column is 4 and row is 1; the plans
            // fill slots 0 to 5 and the add button lands at s 1, g 2, with Top 67 and Left 258.
            int column = _metroPanel.Width / (114 + 10);
            int row = Query.Count / column;
            int isAdded = 0;
            int i = 0;
            if (_sign == 3)
            {
                for (var s = 0; s < row + 1; s++)
                {
                    for (var g = 0; g < column; g++)
                    {
                        // Once every plan is placed, isAdded ensures only one add button goes into
                        // the remaining slots.
                        if(i == Query.Count)
                        {
                            if (isAdded == 0)
                            {
                                // GetAddPlanBtn's own Top and Left assume a single row, so they
                                // are replaced with this grid slot.
                                BtnEx button1 = GetAddPlanBtn(_sign, a);
                                button1.Top = 15 * (s + 1) + (button1.Height) * (s);
                                button1.Left = 10 * (g + 1) + (button1.Width) * (g);
                                _metroPanel.Controls.Add(button1);
                                isAdded = 1;
                            }
                        }
                        else
                        {
                            BtnEx button1 = new BtnEx();
                            button1.BtnType = pos.ui.themes.BtnType.Label;
                            button1.ThemeColor = pos.ui.themes.ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect);
                            button1.IsAllowCheckd = true;
                            button1.Width = 114;
                            button1.Height = 37;
                            button1.Top = 15 * (s + 1) + (button1.Height) * (s);
                            button1.Left = 10 * (g + 1) + (button1.Width) * (g);
                            // The first plan is selected by default. Any plan whose name matches
                            // PrepackPrintPlanName then overrides it and starts checked; if
                            // several match, all are checked and the last one stays selected.
                            if(g == 0 && s == 0)
                            {
                                PosPrintPlan = Query[0];
                            }
                            if (Query[i].planname == CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintPlanName)
                            {
                                button1.IsChecked = true;
                                PosPrintPlan = Query[i];
                            }
                            button1.Text = Query[i].planname;
                            button1.Name = Query[i].localid;
                            button1.Tag = Query[i];
                            button1.BtnClick += PrintPlanButtonClick;
                            _metroPanel.Controls.Add(button1);
                            i++;
                        }

                    }
                }
            }
            // The add button is hidden once the plan count passes a limit: more than 5 for signs 0
            // and 2, and more than 15 for sign 1, so 6 plans of type 2 hide it. For sign 0 with 1
            // to 5 plans, Visible keeps the button's default. Sign 3 already placed its add button
            // in the grid.
            if (_sign == 0)
            {
                var btn = GetAddPlanBtn(_sign, a);
                var List = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.plantype == _sign);
                if (List.Count > 5)
                {
                    btn.Visible = false;
                }
                else if (List.Count == 0)
                {
                    btn.Visible = true;
                }
                _metroPanel.Controls.Add(btn);
            }
            else if (_sign == 1)
            {
                BtnEx btn = GetAddPlanBtn(_sign, a);
                var List = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.plantype == _sign);
                if (List.Count > 15)
                {
                    btn.Visible = false;
                }
                else
                {
                    btn.Visible = true;
                }
                _metroPanel.Controls.Add(btn);
            }
            else if(_sign == 2)
            {
                var btn = GetAddPlanBtn(_sign, a);
                var List = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.plantype == _sign);
                if (List.Count > 5)
                {
                    btn.Visible = false;
                }
                else
                {
                    btn.Visible = true;
                }
                _metroPanel.Controls.Add(btn);
            }
        }

        /// <summary>
        /// The button is placed at index so it follows the last plan button in a row. Its "ADD" Tag
        /// is not a PosPrintPlan, so clicking it leaves the selection unchanged and only raises
        /// Btn0Click.
        /// </summary>
        private BtnEx GetAddPlanBtn(int _sign, int index)
        {
            BtnEx btn = new BtnEx();
            btn.BtnType = pos.ui.themes.BtnType.Normal;
            btn.ThemeColor = pos.ui.themes.ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect);
            btn.Width = 114;
            btn.Height = 37;
            btn.Top = 15;
            btn.Left = (index) * (btn.Width + 20) + 10;
            btn.Text = "添加";
            btn.Name = "+";
            btn.Tag = "ADD";
            btn.BtnClick += PrintPlanButtonClick;
            return btn;
        }

        /// <summary>
        /// 方案按钮点击时触发
        /// </summary>
        private void PrintPlanButtonClick(object sender, EventArgs e)
        {
            var currmetroButton = sender as BtnEx;
            // Only plan buttons change the selection. Every other BtnEx in the panel is then
            // unchecked, and the clicked button's own checked state is left to BtnEx.
            if (currmetroButton != null && currmetroButton.Tag is PosPrintPlan)
            {
                PosPrintPlan = currmetroButton.Tag as PosPrintPlan;
                _metroPanel.Controls.OfType<BtnEx>()
                        .Where(x => x != currmetroButton).ToList().ForEach(x =>
                        {
                            x.IsChecked = false;
                        });
            }
            // Raised for plan and add buttons alike without a null check, so a handler must be
            // attached before the first click.
            Btn0Click(sender);
        }
    }
}
