/*
 * Shows a borderless pop-up with a two-column grid of shortcut buttons. The designer lays out a
 * default set of buttons. Assigning ShortCutSortList disposes those buttons and builds new ones
 * from the list, adding or removing grid rows and form height to fit. OnLoad attaches a close
 * handler to each button present at that moment, so the list must be assigned before Show for
 * rebuilt buttons to close the pop-up. The pop-up closes on Deactivate, after a button click, when
 * a newer pop-up is shown, when its owner closes, or after a modal dialog over it ends.
 */
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosTrade.View.Common;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class FrmNewTableBottomControlMore : BaseCornerForm
    {
        #region 属性
        /// <summary>
        /// Assignment stores the caller's list itself, so the removals and the added hand-weight
        /// entry in ReSortBtn change that list too.
        /// </summary>
        List<ShortCutSort> shortCutSortList = new List<ShortCutSort>();
        /// <summary>
        /// 按钮排序
        /// </summary>
        public List<ShortCutSort> ShortCutSortList
        {
            get
            {
                return shortCutSortList;
            }
            set
            {
                shortCutSortList = value;
                // ReSortBtn must run first, because ReSetSomeBtnText looks up the rebuilt button
                // whose Name is "btnSupplement".
                ReSortBtn();
                ReSetSomeBtnText();
            }
        }
        /// <summary>
        /// 改数是否可见
        /// </summary>
        public bool ChangeNumberVisible
        {
            get
            {
                // Reads the designer-created button; once ShortCutSortList has rebuilt the panel,
                // that button has been disposed and is no longer in the grid.
                return btnChangeNumber.Visible;
            }
            set
            {
                btnChangeNumber.Visible = value;
            }
        }
        /// <summary>
        /// 改价是否可见
        /// </summary>
        public bool ChangePriceVisible
        {
            get
            {
                return btnChangePrice.Visible;
            }
            set
            {
                btnChangePrice.Visible = value;
            }
        }
        /// <summary>
        /// Set in the constructor from the current theme so that ReSortBtn can read ThemeColor
        /// before the form loads; OnLoad replaces it.
        /// </summary>
        MoreDialogTheme themeInfo;
        #endregion
        /// <summary>
        /// 重置某些按钮文本
        /// </summary>
        void ReSetSomeBtnText()
        {
            try
            {
                // Searches only the panel's direct children by Name, so this matches only when the
                // sort list had an entry named "btnSupplement"; otherwise nothing changes.
                var tempBtn = this.tableLayoutPanel1.Controls.Find("btnSupplement", false).FirstOrDefault() as BtnEx;
                if (tempBtn != null)
                {
                    if (CurrUserLogin.IsSupply)
                    {
                        tempBtn.Text = "退出补录";
                    }
                    else
                    {
                        tempBtn.Text = "补录";
                    }
                }
            }
            catch (Exception)
            {
                // Any failure leaves the button text as it was.
                return;
            }
        }
        /// <summary>
        /// 数据展现前需要先设定按钮排序,否则可能会有遗漏
        /// </summary>
        void ReSortBtn()
        {
            // 遗留控件需要释放，避免下次进入支付状态遗留
            foreach (Control c in tableLayoutPanel1.Controls)
            {
                c.Dispose();
            }
            this.tableLayoutPanel1.Controls.Clear();
            shortCutSortList.RemoveAll(x => x.BtnName == "btnExpressPaymentOne" || x.BtnName == "btnExpressPaymenttwo");  //移出掉第一行快捷 支付

            //清空不属于this的按钮 因为加载的时候加了收银按钮 所以不属于this
            shortCutSortList.RemoveAll(x => x.BtnName == "btnTackOutFood" || x.BtnName == "btnQuickCreate" || x.BtnName == "btnTableStand" || x.BtnName == "btnDirectPay");

            //手工取重动态显示
            if (CurrUserLogin.CurrReadAllOpt.isShowHandWeight > 0)
            {
                // The entry is appended last, so the hand-weight button takes the final grid cell.
                // For values 1 and 3 its text is 手工取重, for 2 it is 关闭手工取重, and any other positive
                // value leaves BtnText unset.
                ShortCutSort item_ = new ShortCutSort();
                item_.BtnName = "btnHandWeight";
                item_.IsShow = true;
                switch (CurrUserLogin.CurrReadAllOpt.isShowHandWeight)
                {
                    case 1:
                    case 3:
                        item_.BtnText = "手工取重";
                        break;
                    case 2:
                        item_.BtnText = "关闭手工取重"; //【0增加选项1手工取重按钮置后2手工取重按钮不显示】
                        break;
                    default:
                        break;
                }
                shortCutSortList.Add(item_);
            }
            // One row's height: button height 63 plus a 5-pixel margin above and below gives 73,
            // matching the 23, 96, 169 row offsets in the designer layout.
            int noMulRowPlusheight = 73;
            if (shortCutSortList != null)
            {
                //调整面板的高度
                int sortCutCount = shortCutSortList.Count;//获取所有的快捷操作
                // Two columns, so the current grid holds RowCount*2 buttons. With 9 rows (18
                // cells) and 21 entries, the 3 extra need 3/2+1 = 2 rows: RowCount becomes 11 and
                // Height grows by 146.
                int currMaxCount = tableLayoutPanel1.RowCount * 2;//现在最大的可用格子数
                if (sortCutCount > currMaxCount)
                {
                    //其余的快捷操作要还有面板,这时有可能发生这样的情况，最大格子数的数目比上快捷数目：09 的余数不为0 ，此情况会重新计算高度，因为按钮与按钮的间距是固定的尺寸
                    int currRowCount = (sortCutCount - currMaxCount) / 2 + ((sortCutCount - currMaxCount) % 2 == 0 ? 0 : 1);

                    this.Height += currRowCount * noMulRowPlusheight; ;//增加面板的高度
                    tableLayoutPanel1.RowCount = tableLayoutPanel1.RowCount + currRowCount;//增加面板的行数

                }
                else
                {
                    // The else branch shrinks the grid. With 18 cells and 13 entries, (18-13)/2 =
                    // 2 rows go, leaving 7 rows (14 cells) and 146 less height; integer division
                    // keeps a half-filled last row.
                    int removeRowCount = (currMaxCount - sortCutCount) / 2;
                    tableLayoutPanel1.RowCount = tableLayoutPanel1.RowCount - removeRowCount;//减少面板的行数
                    this.Height -= removeRowCount * noMulRowPlusheight; ;//减少面板的高度
                }

                // Buttons are added without a cell, so the panel fills cells left to right and top
                // to bottom, and list order becomes grid order.
                foreach (var item in shortCutSortList)
                {
                    BtnEx btn = new BtnEx();
                    btn.Margin = new Padding(5);
                    btn.BtnFont = new System.Drawing.Font("微软雅黑", 15.0F, System.Drawing.FontStyle.Bold);
                    btn.Name = item.BtnName;
                    btn.CtlName = item.ShortCutControlName;
                    btn.Size = new System.Drawing.Size(105, 63);
                    btn.IsThemeButton = true;
                    // With no theme color, the button draws its image; any other color gives a
                    // rounded flat button.
                    btn.ThemeColor = ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor);
                    if (btn.ThemeColor == ThemeColorEnum.None)
                    {
                        btn.BtnType = BtnType.Img;
                        btn.BtnImgType = BtnImgType.Default;
                    }
                    else
                    {
                        btn.IsRadius = true;
                        btn.ConerRadius = 15;
                        btn.BtnType = BtnType.Normal;
                    }
                    btn.BtnText = item.BtnText;
                    btn.Dock = System.Windows.Forms.DockStyle.Fill;

                    this.tableLayoutPanel1.Controls.Add(btn);
                }
            }
        }
        public FrmNewTableBottomControlMore()
        {
            InitializeComponent();
            // This flag is static and affects every control in the process: touching a control
            // from a thread other than its creator throws InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = true;

            //初始化主题
            themeInfo = new MoreDialogTheme(belbebex.pos.ui.Theme.CurrentTheme);
            SetTheme();
            //处理手工取重的按钮
            if (CurrUserLogin.CurrReadAllOpt.isShowHandWeight > 0)
            {
                switch (CurrUserLogin.CurrReadAllOpt.isShowHandWeight)
                {
                    case 1:
                    case 3:
                        btnHandWeight.BtnText = "手工取重";
                        break;
                    case 2:
                        btnHandWeight.BtnText = "关闭手工取重"; //【0增加选项1手工取重按钮置后2手工取重按钮不显示】
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // With hand weight turned off, the designer button is removed and every later cell
                // shifts back by one.
                this.RemoveControlAndAdjust(this.btnHandWeight);
            }
        }

        /// <summary>The pop-up last shown, disposed when another one is shown.</summary>
        static FrmNewTableBottomControlMore shown;

        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Only the field is replaced here; SetTheme is not called again, so the background set
            // in the constructor stays.
            themeInfo = Theme.MoreDialogThemeInfoOf(this);
            // Deactivate is not raised under Mono: a choice closes the pop-up (after the caller's
            // handlers, wired before Show), and a new pop-up disposes one still open (Mono refuses
            // Close while a modal form, such as the table order page, is active).
            if (shown != null && !shown.IsDisposed)
                shown.Dispose();
            // The static field is shared by all instances and always points at the most recently
            // loaded pop-up.
            shown = this;
            foreach (BtnEx btn in tableLayoutPanel1.Controls.OfType<BtnEx>())
                btn.BtnClick += (s, a) => Close();
            // Nor does it close with the order page that owns it, so it would stay over the next one.
            if (Owner != null)
                Owner.FormClosed += (s, a) => Dispose();
            // After base loading, OnResize is invoked once so resize handling runs for the initial
            // size.
            base.OnLoad(e);
            this.OnResize(e);
        }


        #region 主题
        /// <summary>
        /// 设置主题
        /// </summary>
        void SetTheme()
        {
            // Leaves the designer background and color in place when no theme info exists.
            if (themeInfo != null)
            {
                this.BackgroundImage = themeInfo.BackImg;//弹框背景图
                this.BackColor = themeInfo.AroundColor;
            }
        }
        #endregion

        #region 更多面板控件关闭
        /// <summary>
        /// Under Mono a modal dialog over the pop-up (one its buttons open, say) disables it instead
        /// of deactivating it, and Close is refused until the dialog ends: it is hidden at once and
        /// closed when enabled again.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // BeginInvoke defers Close until the enabling change has finished; only a pop-up that
            // is not visible, as after the Hide above, gets closed.
            if (!Enabled)
                Hide();
            else if (!Visible)
                BeginInvoke(new Action(Close));
        }

        /// <summary>
        /// Wired in the designer: clicking outside the pop-up closes it, on runtimes that raise
        /// Deactivate.
        /// </summary>
        private void FrmNewTableBottomControlMore_Deactivate(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion


        /// <summary>
        /// 移除指定的控件 并且调整其他的控件的位置
        /// </summary>
        /// <param name="controlToRemove"></param>
        public void RemoveControlAndAdjust(Control controlToRemove)
        {
            // Only direct children of the panel can be removed; anything else is ignored.
            if (controlToRemove == null || !tableLayoutPanel1.Controls.Contains(controlToRemove))
            {
                return; // 找不到要删除的控件
            }
            // 获取指定删除控件的位置
            TableLayoutPanelCellPosition position = tableLayoutPanel1.GetPositionFromControl(controlToRemove);
            // The cell is read before removal, because afterwards the control no longer has a
            // position in the panel.
            int removeIndexRow = position.Row;
            int removeIndexCol = position.Column;
            // 删除空白处
            tableLayoutPanel1.Controls.Remove(controlToRemove);

            // 调整位置：将后续的控件向前移动
            for (int row = removeIndexRow; row < tableLayoutPanel1.RowCount; row++)
            {
                for (int col = 0; col < tableLayoutPanel1.ColumnCount; col++)
                {
                    // Visits every cell after the removed one in row-major order. Removing (0,7)
                    // in a 9-row grid moves (1,7) to (0,7), then (0,8) to (1,7).
                    if (row != removeIndexRow || removeIndexCol < col)
                    {
                        Control control = tableLayoutPanel1.GetControlFromPosition(col, row);
                        //  获取当前行的控件
                        if (control != null)
                        {
                            // A control in column 0 wraps to the last column of the previous row.
                            int currCol = col - 1;
                            int currRow = row;
                            if (currCol < 0)
                            {
                                currCol = tableLayoutPanel1.ColumnCount - 1;
                                currRow = row - 1;
                            }
                            // 将当前控件向前移动一个位置
                            tableLayoutPanel1.SetCellPosition(control, new TableLayoutPanelCellPosition(currCol, currRow));
                        }
                    }
                }
                // 检查是否需要删除最后一行
                if (tableLayoutPanel1.GetControlFromPosition(0, row) == null && tableLayoutPanel1.GetControlFromPosition(1, row) == null)
                {
                    // 调整布局行数: 行数减1 + 整个界面的高度
                    tableLayoutPanel1.RowCount -= 1;
                    // In the trace above, row 8 is left empty after the shift, so RowCount drops
                    // to 8 and Height drops by one 73-pixel row. The check reads only columns 0
                    // and 1, matching the two-column grid.
                    this.Height -= 73; //每次递减73  主要是每次的界面高度    
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Composited painting draws the window and all its children double-buffered in one
                // pass, which cuts flicker when the transparent buttons are redrawn over the
                // background image.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED  
                return cp;
            }
        }
    }
}
