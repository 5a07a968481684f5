/*
 * Lets the user set the product grid's row and column counts, its font size and the goods display
 * mode. The constructor stores the starting values in public fields. Load copies them into the
 * labels and text box, moves the OK and Cancel buttons into view and wires all four step buttons
 * to one handler. The step handler keeps rows in 4–7 and columns in 3–7. OK reads the values back,
 * checks that the font size is 10–20, and only then sets DialogResult. The caller then reads the
 * public fields. Picking big-image mode hides the row and column panel and shrinks the form.
 */
using belbebex.pos.@extension;
using belbebex.pos.constant;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 自定义设置行列
    /// </summary>
    public partial class FrmSetRowCol : BaseCornerDialog
    {
        /// <summary>
        /// 父窗体
        /// </summary>
        private Form _owner = null;

        /// <summary>
        /// 行数
        /// </summary>
        public int RowCount;

        /// <summary>
        /// 列数
        /// </summary>
        public int ColCount;

        /// <summary>
        /// 字体大小
        /// </summary>
        public int FontSize;

        /// <summary>
        /// 展示模式
        /// </summary>
        public GoodsShowModeEnum ShowMode;

        public FrmSetRowCol(int row, int col, int fontSize, GoodsShowModeEnum showMode, Form owner)
        {
            InitializeComponent();
            // This static flag applies to the whole process, so touching any control from a thread
            // other than its creator throws InvalidOperationException.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
            RowCount = row;
            ColCount = col;
            FontSize = fontSize;
            ShowMode = showMode;
            _owner = owner;
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            // Rows and columns are read back from the labels that the step buttons edit, not from
            // the fields.
            RowCount = lblRow.Text.Obj2Int(0);
            ColCount = lblCol.Text.Obj2Int(0);
            FontSize = lblFontSize.Text.Trim().Obj2Int(0);
            // The range is inclusive, so 10 and 20 pass while 9 or 21 show the message. The early
            // return leaves DialogResult unset and keeps the dialog open, but RowCount, ColCount
            // and FontSize already hold the new values.
            if (FontSize > 20 || FontSize < 10)
            {
                WindowsControl.ShowTextWindows(_owner, $"字体大小应该在10~20之间");
                return;
            }
            // Setting DialogResult ends a dialog shown with ShowDialog and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSetRowCol_Load(object sender, EventArgs e)
        {
            lblFontSize.Text = FontSize.ToString();
            this.lblCol.Text = ColCount.ToString();
            this.lblRow.Text = RowCount.ToString();
            // The designer places these buttons far off-screen (x -3519 and -3664), so they only
            // become visible here.
            this.btnCancel.Location=new Point(60,8);
            this.btnOK.Location=new Point(200,8);
            //加减控件btn加减函数注册
            btnSubCol.BtnClick += btnSubAdd_BtnClick;
            // The handlers are attached in Load rather than in the designer. All four buttons
            // share one handler, which tells them apart by Name.
            btnSubRow.BtnClick += btnSubAdd_BtnClick;
            btnAddCol.BtnClick += btnSubAdd_BtnClick;
            btnAddRow.BtnClick += btnSubAdd_BtnClick;
            // Combo indexes are the enum value minus one, so value 1 selects item 0. The index
            // starts at -1, so this assignment raises SelectedIndexChanged, which sizes the form
            // for the mode.
            this.metroComboBox_ShowGoods.SelectedIndex = (int)this.ShowMode - 1;
        }

        /// <summary>
        /// 加减控件加减函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubAdd_BtnClick(object sender, EventArgs e)
        {
            BtnEx btnEx = sender as BtnEx;
            if (btnEx.Name == "btnSubCol")
            {
                //减
                int lblColValue = int.Parse(lblCol.Text);
                // The value is stepped first and the label is left unchanged if the result leaves
                // the range. For example, a column count of 3 becomes 2, which is below 3, so the
                // label stays at 3.
                lblColValue--;
                if (lblColValue < 3)
                {
                    return;
                }
                lblCol.Text = lblColValue.ToString();
            }
            else if (btnEx.Name == "btnSubRow")
            {
                //减
                int lblRowValue = int.Parse(lblRow.Text);
                lblRowValue--;
                if (lblRowValue < 4)
                {
                    return;
                }
                lblRow.Text = lblRowValue.ToString();
            }
            else if (btnEx.Name == "btnAddCol")
            {
                //加
                int lblColValue = int.Parse(lblCol.Text);
                lblColValue++;
                if (lblColValue > 7)
                {
                    return;
                }
                lblCol.Text = lblColValue.ToString();
            }
            else if (btnEx.Name == "btnAddRow")
            {
                //加
                int lblRowValue = int.Parse(lblRow.Text);
                lblRowValue++;
                if (lblRowValue > 7)
                {
                    return;
                }
                lblRow.Text = lblRowValue.ToString();
            }
        }

        private void metroComboBox_ShowGoods_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This reverses the mapping used in Load: combo index 2 gives enum value 3.
            this.ShowMode = (GoodsShowModeEnum)this.metroComboBox_ShowGoods.SelectedIndex + 1;
            if (ShowMode == GoodsShowModeEnum.Big_Img)
            {
                this.pnlBodyTop.Visible = false;
                // Big-image mode drops the 120-pixel top panel, so the form goes from 365 to 245
                // and the body from 235 to 115.
                this.Height = 245;
                this.pnlBody.Height=115;
            }
            else
            {
                this.pnlBodyTop.Visible = true;
                this.Height = 365;
                this.pnlBody.Height = 235;
            }
            ResizeForm();
            this.Refresh();
        }

        /// <summary>
        /// WS_EX_COMPOSITED
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The 0x02000000 bit is the WS_EX_COMPOSITED extended style. It makes Windows
                // paint the window and its children double-buffered, which reduces flicker during
                // the resize above.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
