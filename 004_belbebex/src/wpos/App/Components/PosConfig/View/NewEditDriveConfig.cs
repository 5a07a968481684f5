/*
 * Edits one DriverPrint object in place. The caller puts the object in Tag and calls SetInit,
 * which copies its fields into the controls. btnTemp then records the values that cancel can
 * restore and lays the form out again. The paper, type, price, margin, blank-line, text and
 * checkbox handlers write straight back to that same object, so there is no separate save step,
 * and OK only sets DialogResult.OK. priceTicket switches between two layouts: label mode shows
 * three label sizes plus price, margin, blank-line and content controls at height 675, while
 * receipt mode hides them and shrinks the form to 304.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public partial class NewEditDriveConfig : Form
    {
        /// <summary>
        /// dBKH, zBJ, leixing, isno and isprice hold the topLine, leftMargin, PaperType,
        /// priceTicket and isLabelPrice values read in btnTemp. btnCancel_Click copies them back
        /// into _driverPrint to undo edits to those five settings.
        /// </summary>
        private int dBKH;
        private int zBJ;
        private int leixing;
        private bool isno;
        private bool isprice;//是否打印价格
        /// <summary>
        /// The object being edited, taken from Tag in SetInit. Every handler below dereferences it,
        /// so SetInit has to run before the user can click anything.
        /// </summary>
        private DriverPrint _driverPrint;
        public List<DriverPrint> _driverPrintses = new List<DriverPrint>();
        public NewEditDriveConfig()
        {
            InitializeComponent();
            // With this check on, touching a control from a thread other than the one that created
            // it throws InvalidOperationException instead of silently working.
            CheckForIllegalCrossThreadCalls = true;
            // The form has no border (FormBorderStyle.None in the designer), so moving it is done
            // by dragging the title strip. That label reports the new position through this event,
            // and the form's Location follows it.
            moveFormLabel1.MoveLoactionEvent += delegate(Point x) { this.Location = x; };
        }

        /// <summary>
        /// Runs at the end of SetInit. It takes the cancel snapshot and reapplies the paper, type
        /// and price highlighting and the row layout. Because it runs last, the positions and
        /// heights it sets are the ones the user actually sees.
        /// </summary>
        private void btnTemp()
        {
            this.metroLabel1.Text = _driverPrint.PrintName;
            // The snapshot is taken after SetInit has already written ShopNameInfo and TimerInfo
            // into the object. Only the five values snapshotted here, together with isno below,
            // are restored by cancel.
            leixing = _driverPrint.PaperType;

            dBKH = _driverPrint.topLine;
            zBJ = _driverPrint.leftMargin;
            isprice = _driverPrint.isLabelPrice;

            // PaperType picks the highlighted size button: 0 means btn58, 1 means btn80, and any
            // other value, such as 2, falls through to btn4060.
            if (_driverPrint.PaperType == 0)
            {
                // Selected style is a semi-transparent teal back colour with a lighter teal
                // border. The other two size buttons are reset to the plain dark background, so
                // exactly one of the three shows as chosen.
                this.btn58.BackColor = Color.FromArgb(100, 0, 63, 62);
                this.btn58.IsShowBorder = true;
                this.btn58.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

                this.btn80.BackColor = Color.FromArgb(100, 0, 0, 0);
                this.btn80.IsShowBorder = false;
                this.btn4060.BackColor = Color.FromArgb(100, 0, 0, 0);
                this.btn4060.IsShowBorder = false;
            }
            else if (_driverPrint.PaperType == 1)
            {
                this.btn80.BackColor = Color.FromArgb(100, 0, 63, 62);
                this.btn80.IsShowBorder = true;
                this.btn80.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

                this.btn58.BackColor = Color.FromArgb(100, 0, 0, 0);
                this.btn58.IsShowBorder = false;
                this.btn4060.BackColor = Color.FromArgb(100, 0, 0, 0);
                this.btn4060.IsShowBorder = false;
            }
            else
            {
                this.btn4060.BackColor = Color.FromArgb(100, 0, 63, 62);
                this.btn4060.IsShowBorder = true;
                this.btn4060.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

                this.btn58.BackColor = Color.FromArgb(100, 0, 0, 0);
                this.btn58.IsShowBorder = false;
                this.btn80.BackColor = Color.FromArgb(100, 0, 0, 0);
                this.btn80.IsShowBorder = false;
            }

            // isno snapshots priceTicket, which chooses label mode (true) or receipt mode (false)
            // for the whole layout.
            isno = _driverPrint.priceTicket;
            if (_driverPrint.priceTicket)//是标签
            {
                this.btnIs.BackColor = Color.FromArgb(100, 0, 63, 62);
                this.btnIs.IsShowBorder = true;
                this.btnIs.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

                this.btnNo.BackColor = Color.FromArgb(100, 0, 0, 0);
                this.btnNo.IsShowBorder = false;

                // In label mode the same three buttons stand for label sizes while PaperType still
                // stores 0, 1 or 2. So 0 reads as 40*30, 1 as 50*30, and 2 as 60*40.
                this.btn58.Text = "40*30";
                this.btn80.Text = "50*30";
                this.btn4060.Text = "60*40";

                this.labelprice.Visible = true;
                this.btnIsPrice.Visible = true;
                this.btnNoPrice.Visible = true;
                this.btn4060.Visible = true;

                this.metroleft.Visible = true;
                this.leftMargin.Visible = true;
                this.ReduceleftMargin.Visible = true;
                this.IncreaseleftMargin.Visible = true;
                this.btn58.Left = 146;
                this.btn80.Left = 320;
                // 675 is the full designer client height, which leaves room for the
                // content-definition rows from y 387 down. The OK/Cancel panel is docked to the
                // bottom, so it moves with whatever height is set.
                this.Height = 675;
                if (_driverPrint.isLabelPrice)//是打印价格
                {
                    this.btnIsPrice.BackColor = Color.FromArgb(100, 0, 63, 62);
                    this.btnIsPrice.IsShowBorder = true;
                    this.btnIsPrice.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

                    this.btnNoPrice.BackColor = Color.FromArgb(100, 0, 0, 0);
                    this.btnNoPrice.IsShowBorder = false;
                }
                else
                {
                    this.btnNoPrice.BackColor = Color.FromArgb(100, 0, 63, 62);
                    this.btnNoPrice.IsShowBorder = true;
                    this.btnNoPrice.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

                    this.btnIsPrice.BackColor = Color.FromArgb(100, 0, 0, 0);
                    this.btnIsPrice.IsShowBorder = false;
                }


                // These absolute positions replace the Left values set just above. They put the
                // caption and three size buttons in one row at y 238, with btn4060 between btn58
                // and btn80.
                this.metroLabel5.Location = new Point(52, 238);
                this.btn58.Location = new Point(142, 238);
                this.btn4060.Location = new Point(232, 238);
                this.btn80.Location = new Point(323, 238);
            }
            else
            {
                // Receipt mode hides the margin, blank-line, price and third-size controls. The
                // form height drops to 304, which cuts off everything below the paper-size row
                // while the docked button panel rises with the bottom edge.
                this.btnNo.BackColor = Color.FromArgb(100, 0, 63, 62);
                this.btnNo.IsShowBorder = true;
                this.btnNo.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

                this.btnIs.BackColor = Color.FromArgb(100, 0, 0, 0);
                this.btnIs.IsShowBorder = false;
                this.metroleft.Visible = false;
                this.leftMargin.Visible = false;
                this.ReduceleftMargin.Visible = false;
                this.IncreaseleftMargin.Visible = false;
                this.theTopLine.Visible = false;
                this.bottonRowMinus.Visible = false;
                this.bottonRow.Visible = false;
                this.bottonRowplus.Visible = false;
                this.labelprice.Visible = false;
                this.btnIsPrice.Visible = false;
                this.btnNoPrice.Visible = false;
                this.btn4060.Visible = false;
                this.btn58.Left = 178;
                this.btn80.Left = 292;
                this.Height = 304;
                // The paper-size row moves up to y 186, the slot freed by the hidden price row.
                // btn4060 is still positioned here even though it stays hidden.
                this.metroLabel5.Location = new Point(52, 186);
                this.btn58.Location = new Point(178, 186);
                this.btn4060.Location = new Point(232, 186);
                this.btn80.Location = new Point(291, 186);
            }

        }
        /// <summary>
        /// The caller must set Tag to a DriverPrint before calling this and before showing the
        /// form. It loads every control from the object, then calls btnTemp and finally wires the
        /// hover images for OK and Cancel.
        /// </summary>
        public void SetInit()
        {
            // _driverPrint is assigned before any control is touched. Setting Text and Checked
            // below raises TextChanged and CheckedChanged, and those handlers write into
            // _driverPrint.
            _driverPrint = this.Tag as DriverPrint;
            if (_driverPrint != null)
            {
                this.metroLabel1.Text = _driverPrint.PrintName;
                if (_driverPrint.PaperType == 0)
                {
                    this.btn58.BackColor = Color.FromArgb(100, 0, 63, 62);
                    this.btn58.IsShowBorder = true;
                    this.btn58.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

                    this.btn80.BackColor = Color.FromArgb(100, 0, 0, 0);
                    this.btn80.IsShowBorder = false;
                    this.btn4060.BackColor = Color.FromArgb(100, 0, 0, 0);
                    this.btn4060.IsShowBorder = false;
                }
                else if (_driverPrint.PaperType == 1)
                {
                    this.btn80.BackColor = Color.FromArgb(100, 0, 63, 62);
                    this.btn80.IsShowBorder = true;
                    this.btn80.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

                    this.btn58.BackColor = Color.FromArgb(100, 0, 0, 0);
                    this.btn58.IsShowBorder = false;
                    this.btn4060.BackColor = Color.FromArgb(100, 0, 0, 0);
                    this.btn4060.IsShowBorder = false;
                }
                else
                {
                    this.btn4060.BackColor = Color.FromArgb(100, 0, 63, 62);
                    this.btn4060.IsShowBorder = true;
                    this.btn4060.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

                    this.btn58.BackColor = Color.FromArgb(100, 0, 0, 0);
                    this.btn58.IsShowBorder = false;
                    this.btn80.BackColor = Color.FromArgb(100, 0, 0, 0);
                    this.btn80.IsShowBorder = false;
                }

                if (_driverPrint.priceTicket)//是标签
                {
                    this.btnIs.BackColor = Color.FromArgb(100, 0, 63, 62);
                    this.btnIs.IsShowBorder = true;
                    this.btnIs.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

                    this.btnNo.BackColor = Color.FromArgb(100, 0, 0, 0);
                    this.btnNo.IsShowBorder = false;

                    this.btn58.Text = "40*30";
                    this.btn80.Text = "50*30";
                    this.btn4060.Text = "60*40";
                    this.btn58.Left = 146;
                    this.btn80.Left = 320;
                    this.Height = 675;
                    this.labelprice.Visible = true;
                    this.btnIsPrice.Visible = true;
                    this.btnNoPrice.Visible = true;
                    this.btn4060.Visible = true;
                    this.metroleft.Visible = true;
                    this.leftMargin.Visible = true;
                    this.ReduceleftMargin.Visible = true;
                    this.IncreaseleftMargin.Visible = true;
                    // An empty or null ShopNameInfo falls back to CurrUserLogin.BranchName. The
                    // box's text is then written back, so the object carries exactly the name
                    // shown in the preview.
                    if (String.IsNullOrEmpty(_driverPrint.ShopNameInfo))
                    {
                        this.ShopNameShowTxt.Text = CurrUserLogin.BranchName;
                    }
                    else
                    {
                        this.ShopNameShowTxt.Text = _driverPrint.ShopNameInfo;
                    }
                    _driverPrint.ShopNameInfo = this.ShopNameShowTxt.Text;
                    this.RemarkShowTxt1.Text = _driverPrint.Remark1Info;
                    this.RemarkShowTxt2.Text = _driverPrint.Remark2Info;
                    // Each checkbox mirrors one show flag from the object. When the assigned value
                    // differs from the current one, CheckedChanged fires and writes that same
                    // value back.
                    if (_driverPrint.isShowName)
                    {
                        this.ShopNameCheckBox.Checked = true;
                    }
                    else
                    {
                        this.ShopNameCheckBox.Checked = false;
                    }
                    if (_driverPrint.isShowTimer)
                    {
                        this.TimeCheckBox.Checked = true;
                    }
                    else
                    {
                        this.TimeCheckBox.Checked = false;
                    }
                    if (_driverPrint.isShowRemark1)
                    {
                        this.RemarkCheckBox1.Checked = true;
                    }
                    else
                    {
                        this.RemarkCheckBox1.Checked = false;
                    }
                    if (_driverPrint.isShowRemark2)
                    {
                        this.RemarkCheckBox2.Checked = true;
                    }
                    else
                    {
                        this.RemarkCheckBox2.Checked = false;
                    }
                    // The preview time is the current time to the minute, and TimerInfo receives
                    // that identical string.
                    this.timeShowLbl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    _driverPrint.TimerInfo = this.timeShowLbl.Text;

                    this.metroLabel5.Location = new Point(52, 238);
                    // btnTemp runs afterwards and moves btn58 and btn80 again, to 142 and 323.
                    // These label-mode positions therefore last only until the end of SetInit.
                    this.btn58.Location = new Point(178, 238);
                    this.btn4060.Location = new Point(232, 238);
                    this.btn80.Location = new Point(291, 238);
                }
                else
                {
                    this.btnNo.BackColor = Color.FromArgb(100, 0, 63, 62);
                    this.btnNo.IsShowBorder = true;
                    this.btnNo.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

                    this.btnIs.BackColor = Color.FromArgb(100, 0, 0, 0);
                    this.btnIs.IsShowBorder = false;
                    this.metroleft.Visible = false;
                    this.leftMargin.Visible = false;
                    this.ReduceleftMargin.Visible = false;
                    this.IncreaseleftMargin.Visible = false;
                    this.theTopLine.Visible = false;
                    this.bottonRowMinus.Visible = false;
                    this.bottonRow.Visible = false;
                    this.bottonRowplus.Visible = false;
                    this.labelprice.Visible = false;
                    this.btnIsPrice.Visible = false;
                    this.btnNoPrice.Visible = false;
                    this.btn4060.Visible = false;
                    this.btn58.Left = 178;
                    this.btn80.Left = 292;
                    this.Height = 304;
                    // btnTemp overwrites these too; for example, it moves metroLabel5 to x 52.
                    this.metroLabel5.Location = new Point(16, 186);
                    this.btn58.Location = new Point(178, 186);
                    this.btn4060.Location = new Point(232, 186);
                    this.btn80.Location = new Point(291, 186);
                }
                // The price buttons are highlighted in both modes. In receipt mode they are
                // hidden, but they already show the right choice if the user later switches to
                // label mode.
                if (_driverPrint.isLabelPrice)//是打印价格
                {
                    this.btnIsPrice.BackColor = Color.FromArgb(100, 0, 63, 62);
                    this.btnIsPrice.IsShowBorder = true;
                    this.btnIsPrice.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

                    this.btnNoPrice.BackColor = Color.FromArgb(100, 0, 0, 0);
                    this.btnNoPrice.IsShowBorder = false;
                }
                else
                {
                    this.btnNoPrice.BackColor = Color.FromArgb(100, 0, 63, 62);
                    this.btnNoPrice.IsShowBorder = true;
                    this.btnNoPrice.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

                    this.btnIsPrice.BackColor = Color.FromArgb(100, 0, 0, 0);
                    this.btnIsPrice.IsShowBorder = false;
                }
            }
            // The margin and blank-line counters live as label text and are parsed back with
            // Convert.ToInt32 on every step. The label text is therefore the working value.
            this.leftMargin.Text = Convert.ToString(_driverPrint.leftMargin);
            this.bottonRow.Text = Convert.ToString(_driverPrint.topLine);
            // A value already at its lower bound, -5 for the margin or 0 for blank lines, starts
            // with the matching minus button disabled so it cannot be lowered further.
            if (this.leftMargin.Text == "-5")
            {
                this.ReduceleftMargin.Enabled = false;
            }
            if (this.bottonRow.Text == "0")
            {
                this.bottonRowMinus.Enabled = false;
            }
            btnTemp();
            // The hover handlers swap the OK and Cancel background images between the pressed and
            // default artwork on enter and leave.
            this.btnOK.MouseEnter += new EventHandler(Btn_OKMouseMove);
            this.btnOK.MouseLeave += new EventHandler(Btn_OKMouseLeave);
            this.btnCancel.MouseEnter += new EventHandler(Btn_MouseMove);
            this.btnCancel.MouseLeave += new EventHandler(Btn_MouseLeave);
        }

        /// <summary>
        /// Each size button sets PaperType on the edited object at once and moves the highlight to
        /// itself. Cancel puts back the PaperType saved in leixing.
        /// </summary>
        private void btn58_Click(object sender, EventArgs e)
        {
            _driverPrint.PaperType = 0;
            this.btn58.BackColor = Color.FromArgb(100, 0, 63, 62);
            this.btn58.IsShowBorder = true;
            this.btn58.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

            this.btn80.BackColor = Color.FromArgb(100, 0, 0, 0);
            this.btn80.IsShowBorder = false;
            this.btn4060.BackColor = Color.FromArgb(100, 0, 0, 0);
            this.btn4060.IsShowBorder = false;
        }

        private void btn80_Click(object sender, EventArgs e)
        {
            _driverPrint.PaperType = 1;
            this.btn80.BackColor = Color.FromArgb(100, 0, 63, 62);
            this.btn80.IsShowBorder = true;
            this.btn80.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

            this.btn58.BackColor = Color.FromArgb(100, 0, 0, 0);
            this.btn58.IsShowBorder = false;
            this.btn4060.BackColor = Color.FromArgb(100, 0, 0, 0);
            this.btn4060.IsShowBorder = false;
        }

        private void btn4060_Click(object sender, EventArgs e)
        {
            _driverPrint.PaperType = 2;
            this.btn4060.BackColor = Color.FromArgb(100, 0, 63, 62);
            this.btn4060.IsShowBorder = true;
            this.btn4060.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

            this.btn58.BackColor = Color.FromArgb(100, 0, 0, 0);
            this.btn58.IsShowBorder = false;
            this.btn80.BackColor = Color.FromArgb(100, 0, 0, 0);
            this.btn80.IsShowBorder = false;
        }

        /// <summary>
        /// Switches to label mode. The object is updated first, so the check below always passes.
        /// The method then shows the label-only rows, restores full height and reloads the content
        /// fields and preview time from the object.
        /// </summary>
        private void btnIs_Click(object sender, EventArgs e)
        {
            _driverPrint.priceTicket = true;
            this.btnIs.BackColor = Color.FromArgb(100, 0, 63, 62);
            this.btnIs.IsShowBorder = true;
            this.btnIs.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

            this.btnNo.BackColor = Color.FromArgb(100, 0, 0, 0);
            this.btnNo.IsShowBorder = false;
            if (_driverPrint.priceTicket)//是标签
            {
                this.btn58.Text = "40*30";
                this.btn80.Text = "50*30";
                this.btn4060.Text = "60*40";

                this.btn58.Left = 146;
                this.btn80.Left = 320;
                this.labelprice.Visible = true;
                this.btnIsPrice.Visible = true;
                this.btnNoPrice.Visible = true;
                this.btn4060.Visible = true;
                this.metroleft.Visible = true;
                this.leftMargin.Visible = true;
                this.ReduceleftMargin.Visible = true;
                this.IncreaseleftMargin.Visible = true;
                // Unlike SetInit, this path also makes the blank-line controls visible again,
                // because receipt-mode loading and btnNo_Click hide them.
                this.theTopLine.Visible = true;
                this.bottonRowMinus.Visible = true;
                this.bottonRow.Visible = true;
                this.bottonRowplus.Visible = true;
                this.Height = 675;

                if (String.IsNullOrEmpty(_driverPrint.ShopNameInfo))
                {
                    this.ShopNameShowTxt.Text = CurrUserLogin.BranchName;
                }
                else
                {
                    this.ShopNameShowTxt.Text = _driverPrint.ShopNameInfo;
                }
                _driverPrint.ShopNameInfo = this.ShopNameShowTxt.Text;
                this.RemarkShowTxt1.Text = _driverPrint.Remark1Info;
                this.RemarkShowTxt2.Text = _driverPrint.Remark2Info;
                if (_driverPrint.isShowName)
                {
                    this.ShopNameCheckBox.Checked = true;
                }
                else
                {
                    this.ShopNameCheckBox.Checked = false;
                }
                if (_driverPrint.isShowTimer)
                {
                    this.TimeCheckBox.Checked = true;
                }
                else
                {
                    this.TimeCheckBox.Checked = false;
                }
                if (_driverPrint.isShowRemark1)
                {
                    this.RemarkCheckBox1.Checked = true;
                }
                else
                {
                    this.RemarkCheckBox1.Checked = false;
                }
                if (_driverPrint.isShowRemark2)
                {
                    this.RemarkCheckBox2.Checked = true;
                }
                else
                {
                    this.RemarkCheckBox2.Checked = false;
                }
                // The preview time and TimerInfo are refreshed to the current minute each time
                // label mode is chosen.
                this.timeShowLbl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                _driverPrint.TimerInfo = this.timeShowLbl.Text;

                this.metroLabel5.Location = new Point(52, 238);
                this.btn58.Location = new Point(142, 238);
                this.btn4060.Location = new Point(232, 238);
                this.btn80.Location = new Point(323, 238);
            }
        }

        /// <summary>
        /// Switches to receipt mode. It hides the label-only controls, puts back the 58mm and 80mm
        /// captions and restores the compact 304 height. PaperType keeps whatever value it had.
        /// </summary>
        private void btnNo_Click(object sender, EventArgs e)
        {
            _driverPrint.priceTicket = false;
            this.btnNo.BackColor = Color.FromArgb(100, 0, 63, 62);
            this.btnNo.IsShowBorder = true;
            this.btnNo.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

            this.btnIs.BackColor = Color.FromArgb(100, 0, 0, 0);
            this.btnIs.IsShowBorder = false;
            if (!_driverPrint.priceTicket)
            {
                this.metroleft.Visible = false;
                this.leftMargin.Visible = false;
                this.ReduceleftMargin.Visible = false;
                this.IncreaseleftMargin.Visible = false;
                this.theTopLine.Visible = false;
                this.bottonRowMinus.Visible = false;
                this.bottonRow.Visible = false;
                this.bottonRowplus.Visible = false;
                this.labelprice.Visible = false;
                this.btnIsPrice.Visible = false;
                this.btnNoPrice.Visible = false;
                this.btn4060.Visible = false;
                this.btn58.Text = "58mm";
                this.btn80.Text = "80mm";
                this.btn58.Left = 178;
                this.btn80.Left = 292;
                this.Height = 304;
                this.metroLabel5.Location = new Point(51, 186);
                this.btn58.Location = new Point(178, 186);
                this.btn4060.Location = new Point(232, 186);
                this.btn80.Location = new Point(291, 186);
            }
        }
        /// <summary>
        /// 左边距
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReduceleftMargin_Click(object sender, EventArgs e)
        {
            // The check reads the value before it is lowered. At -4 the click brings it to -5 and
            // disables the button, making -5 the floor. Any other click re-enables the plus
            // button.
            if (this.leftMargin.Text == "-4")
            {
                this.ReduceleftMargin.Enabled = false;
            }
            else
            {
                this.IncreaseleftMargin.Enabled = true;
            }
            // Parses the label text, subtracts one, and stores the result both on screen and in
            // _driverPrint.leftMargin. For example, 0 becomes -1.
            this.leftMargin.Text = (Convert.ToInt32(this.leftMargin.Text) - 1).ToString();
            _driverPrint.leftMargin = Convert.ToInt32(this.leftMargin.Text);
        }

        private void IncreaseleftMargin_Click(object sender, EventArgs e)
        {
            // No upper limit is applied here; each click adds one, and the new value is copied
            // into _driverPrint.leftMargin.
            this.leftMargin.Text = (Convert.ToInt32(this.leftMargin.Text) + 1).ToString();
            _driverPrint.leftMargin = Convert.ToInt32(this.leftMargin.Text);
            // Climbing back to -4, for example from -5, re-enables the minus button that was
            // disabled at the floor.
            if (this.leftMargin.Text == "-4")
            {
                this.ReduceleftMargin.Enabled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it. The edits are already on
            // _driverPrint, so the caller reads them from the object it passed in through Tag.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Copies the btnTemp snapshot back into PaperType, priceTicket, leftMargin, topLine
            // and isLabelPrice. Shop name, remarks, time and show flags written by the text and
            // checkbox handlers keep their edited values. A click closes the form through the
            // DialogResult.Cancel that the designer gives btnCancel.
            this.metroLabel1.Text = _driverPrint.PrintName;
            _driverPrint.priceTicket = isno;
            _driverPrint.PaperType = leixing;
            _driverPrint.leftMargin = zBJ;
            _driverPrint.topLine = dBKH;
            _driverPrint.isLabelPrice = isprice;

            this.CancelButton = btnCancel;
        }

        private void bottonRowplus_Click(object sender, EventArgs e)
        {
            // If the count was 0, the minus button is re-enabled before the count rises to 1.
            if (this.bottonRow.Text == "0")
            {
                this.bottonRowMinus.Enabled = true;
            }
            // The new count is parsed from the label, raised by one, and stored in
            // _driverPrint.topLine. No upper limit is applied.
            this.bottonRow.Text = (Convert.ToInt32(this.bottonRow.Text) + 1).ToString();
            _driverPrint.topLine = Convert.ToInt32(this.bottonRow.Text);
        }

        private void bottonRowMinus_Click(object sender, EventArgs e)
        {
            // The check reads the value before it is lowered. From 1 the click reaches 0 and
            // disables the minus button, so 0 is the floor.
            if (Convert.ToInt32(this.bottonRow.Text) == 1)
            {
                this.bottonRowMinus.Enabled = false;
            }
            this.bottonRow.Text = (Convert.ToInt32(this.bottonRow.Text) - 1).ToString();
            _driverPrint.topLine = Convert.ToInt32(this.bottonRow.Text);
        }

        private void btnIsPrice_Click(object sender, EventArgs e)
        {
            // The price choice only shows in label mode, where these buttons are visible. Cancel
            // restores it from isprice.
            _driverPrint.isLabelPrice = true;
            this.btnIsPrice.BackColor = Color.FromArgb(100, 0, 63, 62);
            this.btnIsPrice.IsShowBorder = true;
            this.btnIsPrice.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

            this.btnNoPrice.BackColor = Color.FromArgb(100, 0, 0, 0);
            this.btnNoPrice.IsShowBorder = false;
        }

        private void btnNoPrice_Click(object sender, EventArgs e)
        {
            _driverPrint.isLabelPrice = false;
            this.btnNoPrice.BackColor = Color.FromArgb(100, 0, 63, 62);
            this.btnNoPrice.IsShowBorder = true;
            this.btnNoPrice.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);

            this.btnIsPrice.BackColor = Color.FromArgb(100, 0, 0, 0);
            this.btnIsPrice.IsShowBorder = false;
        }
        private void EditDriveConfig_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so the form sees these keys before the focused
            // control. Escape runs the same restore as Cancel, and Return takes the OK path, which
            // closes a modal dialog.
            if (e.KeyCode == Keys.Escape)
                btnCancel_Click(this, EventArgs.Empty);
            if (e.KeyCode == Keys.Return)
                btnOK_Click(this, EventArgs.Empty);
        }


        private void ShopNameShowTxt_TextChanged(object sender, EventArgs e)
        {
            // The text handlers copy every change straight into the object, so its shop name and
            // remark fields track the boxes as the user types. Cancel does not undo them.
            _driverPrint.ShopNameInfo = this.ShopNameShowTxt.Text;
        }

        private void RemarkShowTxt1_TextChanged(object sender, EventArgs e)
        {
            _driverPrint.Remark1Info = this.RemarkShowTxt1.Text;
        }

        private void RemarkShowTxt2_TextChanged(object sender, EventArgs e)
        {
            _driverPrint.Remark2Info = this.RemarkShowTxt2.Text;
        }

        private void ShopNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Each show flag follows its checkbox. The handler fires on user clicks and also when
            // SetInit or btnIs_Click assigns Checked a different value.
            if (this.ShopNameCheckBox.Checked)
            {
                _driverPrint.isShowName = true;
            }
            else
            {
                _driverPrint.isShowName = false;
            }
        }

        private void TimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.TimeCheckBox.Checked)
            {
                _driverPrint.isShowTimer = true;
            }
            else
            {
                _driverPrint.isShowTimer = false;
            }
        }

        private void RemarkCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RemarkCheckBox1.Checked)
            {
                _driverPrint.isShowRemark1 = true;
            }
            else
            {
                _driverPrint.isShowRemark1 = false;
            }
        }

        private void RemarkCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RemarkCheckBox2.Checked)
            {
                _driverPrint.isShowRemark2 = true;
            }
            else
            {
                _driverPrint.isShowRemark2 = false;
            }
        }

        #region 鼠标事件监听

        /// <summary>
        /// 取消按钮MouseMove
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            (sender as belbebex.pos.ui.Controls.ImageButton).BackgroundImage = Properties.Resources.新版取消按钮点击;
        }

        /// <summary>
        /// 取消按钮MouseLeave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            (sender as belbebex.pos.ui.Controls.ImageButton).BackgroundImage = Properties.Resources.新版取消按钮默认;
        }

        /// <summary>
        /// 确定按钮MouseMove
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_OKMouseMove(object sender, EventArgs e)
        {
            (sender as belbebex.pos.ui.Controls.ImageButton).BackgroundImage = Properties.Resources.新版确定按钮点击;
        }

        /// <summary>
        /// 确定按钮MouseLeave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_OKMouseLeave(object sender, EventArgs e)
        {
            (sender as belbebex.pos.ui.Controls.ImageButton).BackgroundImage = Properties.Resources.新版确定按钮默认;
        }
        #endregion

    }
}
