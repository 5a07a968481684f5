/*
 * Shows the orders open on one table as a list of rows in a borderless popup. The caller hands
 * over the orders with SetInit, which also sizes the body panel and the form; SetInit must run
 * before the form loads, because the Load handler reads that list. OnLoad applies the theme first
 * and then lets the Load event build one NewJionTablesShow row per order inside pBody. Choosing a
 * row through BodyButtonClick stores that row's order in posSaleOrder and closes with
 * DialogResult.OK. GetInstance hands back one shared form and builds a new one once the old one is
 * disposed.
 */
using Properties;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosTableView;

public partial class FrmNewJionTablesShow : BaseCornerForm
{
        /// <summary>
        /// Character limit that the Load handler compares with the trimmed length of the table
        /// name.
        /// </summary>
        private int FontCount = 9;

        private SampleBtnDialogTheme themeInfo;

        /// <summary>
        /// Starts as an empty new order. BodyButtonClick replaces it with the chosen row's order
        /// before the form closes with OK.
        /// </summary>
        public PosSaleOrder posSaleOrder = new PosSaleOrder();

        private List<PosSaleOrder> _posSaleOrders;

        private int _type;

        private static FrmNewJionTablesShow _instance;

        public static FrmNewJionTablesShow GetInstance()
        {
            // A closed form is disposed, so the IsDisposed check makes a fresh form instead of
            // handing back a dead one.
            if (_instance == null || _instance.IsDisposed)
            {
                _instance = new FrmNewJionTablesShow();
            }
            return _instance;
        }

        public FrmNewJionTablesShow()
        {
            InitializeComponent();
            // Turns on the WinForms check that raises an error when a control is used from a
            // thread other than the one that created it.
            CheckForIllegalCrossThreadCalls = true;
            // The form has FormBorderStyle.None, so its position follows whatever point the header
            // label raises through this event.
            moveFormLabel1.MoveLoactionEvent += delegate(Point x)
            {
                base.Location = x;
            };
            BackColor = Color.FromArgb(35, 41, 57);
            // Starting theme taken from the global current theme. OnLoad replaces it with the
            // theme that applies to this form.
            themeInfo = ThemeHelper.GetSampleBtnDialogTheme(Theme.CurrentTheme);
        }

        protected override void OnLoad(EventArgs e)
        {
            themeInfo = Theme.SampleBtnDialogThemeInfoOf(this);
            // The theme is set before base.OnLoad, because base.OnLoad raises the Load event that
            // builds the rows.
            SetTheme();
            base.OnLoad(e);
            OnResize(e);
        }

        private void SetTheme()
        {
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                BackgroundImage = themeInfo.BackImg;
                BackColor = themeInfo.BackColor;
                pBody.BackColor = themeInfo.ContentBackColor;
            }
            // This check runs after the theme colours, so the white-theme option decides pBody's
            // colour even when a custom theme is in use.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
            {
                pBody.BackColor = Color.FromArgb(233, 240, 246);
            }
        }

        public void SetInit(List<PosSaleOrder> posSaleOrders, int type)
        {
            _posSaleOrders = posSaleOrders;
            _type = type;
            // Height allows one 84-pixel first row, 70 pixels for each further row, and a 20-pixel
            // margin. For example, 3 orders give 84 + 2*70 + 20 = 244, and the form becomes 72 +
            // 244 + 20 = 336.
            pBody.Height = 84 + (_posSaleOrders.Count() - 1) * 70 + 20;
            Height = 72 + pBody.Height + 20;
        }

        private void BodyButtonClick(object sender, EventArgs e)
        {
            TableBtn tableBtn = sender as TableBtn;
            // The row's Tag must hold its PosSaleOrder, and that order becomes the dialog's
            // result.
            posSaleOrder = tableBtn.Tag as PosSaleOrder;
            base.DialogResult = DialogResult.OK;
            Close();
        }

        private void FrmNewJionTablesShow_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it even when a child control has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void Btn_AllMouseMove(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            if (!themeInfo.IsDefaultTheme)
            {
                imageButton.BackgroundImage = null;
                imageButton.BackColor = themeInfo.BackColorContentBtn_Move;
                imageButton.ForeColor = themeInfo.ForeColorContentBtn_Move;
                imageButton.IsShowBorder = true;
                imageButton.IsShowBorderColor = themeInfo.BorderColorContentBtn;
            }
            else
            {
                imageButton.BackgroundImage = Resources.新版统一按钮点击;
            }
        }

        private void Btn_AllMouseLeave(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            // A checked button keeps its hover look when the mouse leaves.
            if (imageButton.IsChecked)
            {
                return;
            }
            if (!themeInfo.IsDefaultTheme)
            {
                imageButton.BackgroundImage = null;
                imageButton.BackColor = themeInfo.BackColorContentBtn;
                imageButton.ForeColor = themeInfo.ForeColorContentBtn;
                imageButton.IsShowBorder = false;
            }
            else
            {
                imageButton.BackgroundImage = Resources.新版统一按钮默认;
            }
        }

        private void Btn_MouseMove(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                imageButton.BackgroundImage = themeInfo.ImgCancel_Move;
            }
            else
            {
                imageButton.BackgroundImage = Resources.新版取消按钮点击;
            }
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                imageButton.BackgroundImage = themeInfo.ImgCancel;
            }
            else
            {
                imageButton.BackgroundImage = Resources.新版取消按钮默认;
            }
        }

        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                imageButton.BackgroundImage = themeInfo.ImgOk_Move;
            }
            else
            {
                imageButton.BackgroundImage = Resources.新版确定按钮点击;
            }
        }

        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                imageButton.BackgroundImage = themeInfo.ImgOk;
            }
            else
            {
                imageButton.BackgroundImage = Resources.新版确定按钮默认;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds one extended window-style flag to the ones the base form already sets.
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }

        private void FrmNewJionTablesShow_Load(object sender, EventArgs e)
        {
            // Clears pBody first, so loading the form again does not stack a second set of rows.
            pBody.Controls.Clear();
            new List<PosTableControl>();
            _ = string.Empty;
            int length;
            int count = _posSaleOrders.Count();
            // The table and area shown in the header come only from the first order's tableid.
            PosTableControl currTable = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll((PosTableControl x) => x.Id == _posSaleOrders.FirstOrDefault().tableid).FirstOrDefault();
            // If no table matched, currTable is null and the exception from the length read is
            // caught here. Later uses of currTable below tolerate null.
            try
            {
                length = currTable.Name.Trim().Length;
            }
            catch (Exception)
            {
                length = 0;
            }

            if (length > FontCount)
            {
                _ = currTable.Name.Substring(length - FontCount, FontCount) + "*";
            }
            else
            {
                _ = currTable?.Name;
            }
            // The header shows the full table name, which is empty when no table matched.
            lblTableName.Text = currTable?.Name;
            // Area title comes from the first area whose id equals the table's AreaId and which is
            // not marked deleted. It is null when no area matches.
            lbltitile.Text = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.Where((PosArea x) => x.id == currTable?.AreaId && !x.isdeleted.GetValueOrDefault()).FirstOrDefault()?.name;
            for (int i = 0; i < count; i++)
            {
                NewJionTablesShow tablesShow = new NewJionTablesShow();
                // Row code is the table code plus the last three characters of salecode, so code
                // A01 and salecode SO000123 give A01-123. Each salecode needs at least three
                // characters.
                tablesShow.lblCode.Text = currTable?.Code + "-" + _posSaleOrders[i].salecode.Substring(_posSaleOrders[i].salecode.Length - 3);
                // The "t" format gives the short time pattern of the current culture.
                tablesShow.lblTime.Text = _posSaleOrders[i].tableopenat.ToString("t");
                tablesShow.lblPeopleAmount.Text = _posSaleOrders[i].tableamount.ToString() + "人";
                // Status order matters: IsToPay wins over orderstatus 1, and any other order shows
                // as opened.
                if (_posSaleOrders[i].IsToPay)
                {
                    tablesShow.lblTableStatus.Text = "待清台";
                }
                else if (_posSaleOrders[i].orderstatus == 1)
                {
                    tablesShow.lblTableStatus.Text = "待接单";
                }
                else
                {
                    tablesShow.lblTableStatus.Text = "已开台";
                }
                tablesShow.lblTotal.Text = "￥" + _posSaleOrders[i].totalamount;
                // Rows are stacked 70 pixels apart from a 20-pixel top margin, which matches the
                // height worked out in SetInit.
                tablesShow.Top = 20 + i * 70;
                tablesShow.Left = 20;
                // Invoke runs the add on pBody's own thread, which meets the cross-thread check
                // turned on in the constructor.
                pBody.Invoke((MethodInvoker)delegate
                           {
                               pBody.SuspendLayout();
                               pBody.Controls.Add(tablesShow);
                               pBody.ResumeLayout();
                           });
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
}
