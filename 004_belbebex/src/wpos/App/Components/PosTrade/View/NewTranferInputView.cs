/*
 * Builds the shift-handover dialog in which the cashier enters one row per payment method and the
 * amount handed over for it, then returns those rows as the form's Tag. Each row is a combo box,
 * an amount text box and a plus or minus button inside metroPanel1, and row N's controls are named
 * with suffix N (row 1 uses "01"). Each row also has a TransferPaymentPrintRecord at position N-1
 * of _transferPayments; handlers find their record by parsing the row number out of the control
 * name, so names and list order must stay in step. The on-screen keypad types into whichever
 * amount box last had focus. Pressing Enter in an amount box or clicking OK runs the same
 * validation before the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.Properties;
using belbebex.pos.model;
using log4net;
using belbebex.core.extension;
using belbebex.wpos.App;
using belbebex.pos.context;

namespace belbebex.wpos.App.Components.PosTrade.View
{
   /// <summary>
    ///  交班时输入付款类型对应金额的弹出框
    /// </summary>
    public partial class NewTranferInputView : Form
    {
        /// <summary>
        /// Enabled payment methods; row 1's combo box is bound directly to this list, so its index
        /// 0 is a real method.
        /// </summary>
        List<PosPayment> _payments;
        /// <summary>
        /// One record per visible row, in row order; index N-1 belongs to the controls whose names
        /// end in N.
        /// </summary>
        List<TransferPaymentPrintRecord> _transferPayments;
        /// <summary>
        /// Amount box that the keypad writes into; updated on focus and when a row is added.
        /// </summary>
        MetroTextBox _metroText = null;
        //存取余额行的XianJinId
        int XianJinId = 0;
        /// <summary>
        /// A blank entry followed by _payments; rows added later bind to copies of it, so index 0
        /// means "nothing chosen".
        /// </summary>
        List<PosPayment> _newPayments;

        /// <summary>
        /// Hooks row 1's amount box here; row 1's combo box is hooked in SetInit, after its data
        /// source has been set.
        /// </summary>
        public NewTranferInputView()
        {
            InitializeComponent();
            // This static setting applies to every control in the process, not only to this form.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The title label reports drag positions and the borderless form follows them.
            this.labTitle.MoveLoactionEvent += p => this.Location = p;
            this.BackColor = System.Drawing.Color.FromArgb(35,41,57);
            this.metroTextBox01.Enter += new EventHandler(metroTextBoxEnter); 
            this.metroTextBox01.KeyDown += new KeyEventHandler(TextKeyDown);
            this.metroTextBox01.TextChanged += metroTextBox_TextChanged;
            // With this option on, only the OK caption changes; the click handler is the same.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.JiaoBanAndPowerOff)
            {
                BtnOk.Text = "交班并关机";
            }
        }

        /// <summary>
        /// Blank entry placed at the head of _newPayments; it has an empty name, so it shows as an
        /// empty choice.
        /// </summary>
        private PosPayment pay = new PosPayment();
        /// <summary>
        /// Cleared while a handler sets SelectedIndex itself, so the SelectedIndexChanged raised by
        /// that assignment is ignored.
        /// </summary>
        private bool isReSelect = true;

        private static readonly ILog _log = LogManager.GetLogger(typeof(NewTranferInputView));

        /// <summary>
        /// Runs from Load. It fills the labels, builds both payment lists, binds row 1 and creates
        /// row 1's record.
        /// </summary>
        private void SetInit()
        {
            labUserLoginName.Text = CurrUserLogin.CurrentUserRight.CashierName??"营业员";
            labhandovertime.Text = ServiceLocator.CurrentUser.LoginTime.ToString("yyyy-MM-dd HH:mm") + " 至 " + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            pay.paymentname = "";
            _newPayments = new List<PosPayment>();
            _transferPayments = new List<TransferPaymentPrintRecord>();
            // Only methods with paymentstatus 0 are offered.
            _payments = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0).ToList();
            _newPayments.Add(pay);
            _newPayments.AddRange(_payments);
            // Row 1 has no blank choice, so it always starts on the first enabled method.
            this.metroComboBox01.DataSource = _payments;
            this.metroComboBox01.DisplayMember = "paymentname";
            // Attached after DataSource and DisplayMember, so the selection made by the initial
            // binding does not reach the handler.
            this.metroComboBox01.SelectedIndexChanged += new EventHandler(SelectedIndexChanged);

            var transferPayment = new TransferPaymentPrintRecord();
            transferPayment.id = Guid.NewGuid().ToString();
            // With no enabled methods, the first record falls back to the fixed code "CSH" and its
            // name, which match the combo's empty state.
            transferPayment.paymentCode = _payments != null && _payments.Count > 0 ? _payments[0].paymentcode : "CSH";
            transferPayment.paymentName = _payments != null && _payments.Count > 0 ? _payments[0].paymentname : "现金";
            // Looks in the full, unfiltered list, so a disabled method with the fallback code
            // still supplies its id.
            var posp = CurrUserLogin.CurrReadAllOpt.PayInfoList.Find(p => p.paymentcode == transferPayment.paymentCode);
            if (posp != null)
            {
                XianJinId = posp.id;
            }
            // Stays 0 when no method matches the code.
            transferPayment.paymentId = XianJinId;
            _transferPayments.Add(transferPayment);

            _metroText = metroTextBox01;


        }
        /// <summary>
        /// The log entry reads Handle, which creates the window handle if it does not exist yet.
        /// </summary>
        private void NewTranferInputView_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}",
                        DateTime.Now,
                        this.Handle.ToString(),
                        this.Owner == null ? "NULL" : this.Owner.GetType().ToString());
            SetInit();

        }

        /// <summary>
        /// Remembers the focused amount box so keypad clicks go to it.
        /// </summary>
        private void metroTextBoxEnter(object sender, EventArgs e)
        {
            if (sender is MetroTextBox)
            {
                var metroText = sender as MetroTextBox;
                _metroText = metroText;
                metroText.Focus();
            }
        }

        /// <summary>
        /// Copies each parsable amount into a record, formatted with two decimals, for example
        /// "12.5" becomes "12.50". The index advances only when a box parses, so with rows 1 and 3
        /// filled and row 2 empty, row 3's amount is written to record 2.
        /// </summary>
        private void metroTextBox_TextChanged(object sender, EventArgs e)
        {
            List<MetroTextBox> metroList = this.metroPanel1.Controls.OfType<MetroTextBox>().Select(c => c).ToList();
            int index = 0;
            foreach (var item in metroList)
            {
                decimal value;
                if (!string.IsNullOrEmpty(item.Text) && decimal.TryParse(item.Text, out value))
                {
                    _transferPayments[index].amount = value.ToString("0.00");
                    index++;
                }
            }
        }

        /// <summary>
        /// Enter in any amount box runs the same checks as BtnOk_Click_1. Any change to the checks
        /// has to be made in both places.
        /// </summary>
        private void TextKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int index = 0;
                bool flag = true;
                bool isReCheck = false;
                // Combo boxes come back in panel order, which is row order because rows are always
                // added and rebuilt in ascending order.
                List<MetroComboBox> metroPayList = this.metroPanel1.Controls.OfType<MetroComboBox>().Select(c => c).ToList();
                foreach (var comBox in metroPayList)
                {
                    // -1 marks a row whose choice was reset or never made.
                    if (_transferPayments[index].paymentId == -1)
                    {
                        isReCheck = true;
                    }
                    index++;
                    // index is now the 1-based row number. Row 1 is exempt from the SelectedIndex
                    // 0 test because its index 0 is a real method.
                    if ((index != 1 && comBox.SelectedIndex == 0) || isReCheck)
                    {
                        var confirmStr = "您提交的第" + index.ToString() + "行中支付方式未选择，请检查";
                        ShowDialog(confirmStr);
                        flag = false;
                        isReCheck = false;
                        return;
                    }
                }
                // Any repeated paymentId, for example two rows both on id 5, makes the distinct
                // count smaller than the total.
                int paymethodCount = _transferPayments.Select(p => p.paymentId).Distinct().Count();
                int sourceCount = _transferPayments.Select(p => p.paymentId).Count();
                if (paymethodCount < sourceCount)
                {
                    var confirmStr = "您提交的结果中含有重复的支付方式，请检查";
                    ShowDialog(confirmStr);
                    return;
                }
                
                // Every amount must parse. The first bad row is reported, and flag stops the
                // dialog from closing.
                List<MetroTextBox> metroList = this.metroPanel1.Controls.OfType<MetroTextBox>().Select(c => c).ToList();
                int i = 0;
                foreach (var item in metroList)
                {
                    decimal value;
                    if (!string.IsNullOrEmpty(item.Text) && decimal.TryParse(item.Text, out value))
                    {
                        _transferPayments[i].amount = value.ToString("0.00");
                        i++;
                    }
                    else
                    {
                        var confirmStr = "您提交的第" + (i + 1).ToString() + "行中金额为空或格式不正确，请检查";
                        ShowDialog(confirmStr);
                        flag = false;
                        break;
                    }
                }
                if (flag)
                {
                    // Callers get the records through Tag, with DialogResult set to OK.
                    this.Tag = _transferPayments;
                    this.DialogResult = DialogResult.OK;
                    this.Close();

                }
            }
        }

        /// <summary>
        /// Keeps each row's record in step with its combo box and refuses a method that another row
        /// already holds.
        /// </summary>
        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isReSelect&&sender is MetroComboBox)
            {
                var metroTextBox = sender as MetroComboBox;
                // Skips the 13 characters of "metroComboBox"; "01" and "3" both parse, giving rows
                // 1 and 3.
                int num = Convert.ToInt32((metroTextBox).Name.Substring(13));
                // The row already has a record; otherwise the else branch appends one.
                if (_transferPayments.Count >= num)
                {
                    var transferPayment = _transferPayments[num - 1];
                    var pp = (metroTextBox).SelectedItem as PosPayment;
                    if (pp != null)
                    {
                        // Records, including this row's own, that already use the chosen method.
                        List<TransferPaymentPrintRecord> paymentRecords = _transferPayments.FindAll(p => p.paymentId == pp.id);
                        // The method is free, so this row takes it.
                        if (paymentRecords.FirstOrDefault() == null)
                        {
                            transferPayment.paymentCode = pp.paymentcode;
                        transferPayment.paymentName = pp.paymentname;
                        transferPayment.paymentId = pp.id;
                        }
                        else
                        {
                            // Exactly one holder: it is either this row (re-selection, allowed) or
                            // another row (rejected).
                            if (paymentRecords.Count() == 1)
                            {
                                string confirmStr;
                                // Compares the holder's position with this row's index num - 1.
                                if (_transferPayments.FindIndex(p => p.paymentId == paymentRecords.FirstOrDefault().paymentId) != (num - 1))
                                {
                                    confirmStr = "您已选择" + pp.paymentname + "支付方式，请更换其他支付方式";
                                    ShowDialog(confirmStr);
                                    // Suppresses the event that the SelectedIndex assignment below
                                    // raises.
                                    isReSelect = false;
                                    if (num == 1)
                                    {
                                        // The first row has no blank entry, so it goes back to the method its record holds.
                                        metroTextBox.SelectedIndex = _payments.FindIndex(p => p.id == transferPayment.paymentId);
                                        isReSelect = true;
                                        return;
                                    }
                                    // Other rows go back to the blank entry and are marked -1, so
                                    // submitting is refused until a method is chosen.
                                    metroTextBox.SelectedIndex = 0;
                                    transferPayment.paymentCode = "";
                                    transferPayment.paymentName = "";
                                    transferPayment.paymentId = -1;
                                    isReSelect = true;
                                    return;
                                }
                                else
                                {
                                    transferPayment.paymentCode = pp.paymentcode;
                                    transferPayment.paymentName = pp.paymentname;
                                    transferPayment.paymentId = pp.id;
                                    return;
                                }
                            }
                            else
                            {
                                // Two or more rows already hold this method: reset this row to
                                // blank and mark it unselected.
                                var confirmStr = "您已选择" + pp.paymentname + "支付方式，请更换其他支付方式";
                                ShowDialog(confirmStr);
                                isReSelect = false;
                                metroTextBox.SelectedIndex = 0; //选择已存在支付方式则默认为空
                                transferPayment.paymentCode = "";
                                transferPayment.paymentName = "";
                                transferPayment.paymentId = -1;
                                isReSelect = true;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // No item is selected, for example while the bound list is being replaced.
                        transferPayment.paymentCode = null;
                        transferPayment.paymentName = null;
                        transferPayment.paymentId = 0;
                    }
                }
                else
                {
                    // When the row number exceeds the record count, a record is created for it and
                    // appended.
                    var transferPayment = new TransferPaymentPrintRecord();
                    transferPayment.id = Guid.NewGuid().ToString();

                    var pp = (metroTextBox).SelectedItem as PosPayment;
                    if (pp != null)
                    {
                        transferPayment.paymentCode = pp.paymentcode;
                        transferPayment.paymentName = pp.paymentname;
                        transferPayment.paymentId = pp.id;
                    }
                    else
                    {
                        transferPayment.paymentCode = null;
                        transferPayment.paymentName = null;
                        transferPayment.paymentId = 0;
                    }
                    _transferPayments.Add(transferPayment);
                }
            }
        }

        private void metroButton01_Click(object sender, EventArgs e)
        {
            // Caps the dialog at 10 rows. The current count is the zero-based index of the new
            // row, so with 1 record the new row becomes row 2.
            if (_transferPayments.Count < 10)
            {
                this.AddControl(_transferPayments.Count);
            }
        }

        /// <summary>
        /// Creates row i + 1 (i is zero-based) by copying the size and left edge of row 1's
        /// controls, 36 pixels lower per row. For example, i = 1 puts the combo box at 15 + 36 =
        /// 51.
        /// </summary>
        private void AddControl(int i)
        {
            MetroComboBox metroComboBox = new MetroComboBox();
            // A separate copy of the list for each combo box, so each has its own position in the
            // form's binding context and one row's selection does not move another's.
            metroComboBox.DataSource = _newPayments.FindAll(p => true).ToList();
            metroComboBox.DisplayMember = "paymentname";
            metroComboBox.Name = "metroComboBox" + (i + 1).ToString();
            metroComboBox.Size = metroComboBox01.Size;
            metroComboBox.Left = metroComboBox01.Left;
            metroComboBox.Top = metroComboBox01.Top + (int)i * 36;
            metroComboBox.SelectedIndexChanged += new EventHandler(SelectedIndexChanged);
            metroComboBox.Theme = MetroThemeStyle.Dark;
            metroComboBox.Style = MetroColorStyle.Custom;
            metroComboBox.BackColor = Color.FromArgb(39, 50, 63);
            metroComboBox.ForeColor = Color.FromArgb(238, 241, 245);
            metroComboBox.UseCustomBackColor = true;
            metroComboBox.UseCustomForeColor = true;
            //添加列表后默认为不选择 
            TransferPaymentPrintRecord transferPayment = new TransferPaymentPrintRecord();
            transferPayment.id = Guid.NewGuid().ToString();
            transferPayment.paymentCode = "";
            transferPayment.paymentName = "";
            // The record is added before the controls, so a SelectedIndexChanged raised while
            // binding finds its record by row number instead of appending a second one.
            transferPayment.paymentId = -1;
            _transferPayments.Add(transferPayment);

            MetroLabel metroLabel11 = new MetroLabel();
            metroLabel11.AutoSize = false;
            metroLabel11.FontSize = LabelFontSize.medium;
            metroLabel11.Text = "应缴：";
            metroLabel11.Left = metroLabel01.Left;
            metroLabel11.Top = metroLabel01.Top + (int)i * 36;
            metroLabel11.Size = metroLabel01.Size;
            metroLabel11.FontShape = LabelFontShape.Regular;
            metroLabel11.BackColor = Color.Transparent;
            metroLabel11.UseCustomBackColor = true;
            metroLabel11.ForeColor = Color.White;
            metroLabel11.UseCustomForeColor = true;
            

            MetroTextBox metroTextBox = new MetroTextBox();
            metroTextBox.Name = "metroTextBox" + (i + 1).ToString();
            metroTextBox.Size = metroTextBox01.Size;
            metroTextBox.Left = metroTextBox01.Left;
            metroTextBox.Top = metroTextBox01.Top + (int)i * 36;
            metroTextBox.Enter += new EventHandler(metroTextBoxEnter);
            metroTextBox.KeyDown += new KeyEventHandler(TextKeyDown);
            metroTextBox.TextChanged += metroTextBox_TextChanged;
            metroTextBox.Theme = MetroThemeStyle.Dark;
            metroTextBox.Style = MetroColorStyle.Custom;
            metroTextBox.BackColor = Color.FromArgb(39, 50, 63);
            metroTextBox.ForeColor = Color.FromArgb(238, 241, 245);
            metroTextBox.UseCustomBackColor = true;
            metroTextBox.UseCustomForeColor = true;
            metroTextBox.IsShowBorder = true;

            var metroButton = new ImageButton();
            metroButton.BackColor = metroButton01.BackColor;
            metroButton.ForeColor = metroButton01.ForeColor;
            metroButton.UseCustomBackColor = metroButton01.UseCustomBackColor;
            metroButton.UseCustomForeColor = metroButton01.UseCustomForeColor;
            metroButton.Size = metroButton01.Size;
            metroButton.Left = metroButton01.Left;
            metroButton.Top = metroButton01.Top + (int)i * 36;
            // "metroButton" has 11 characters; MinusClick reads the row number from what follows.
            metroButton.Name = "metroButton" + (i + 1).ToString();
            metroButton.BackgroundImage = Resources.新版交班减号;
            metroButton.Click += new EventHandler(MinusClick);

            this.metroPanel1.InvokeAndClose(new MethodInvoker(() =>
            {
                this.metroPanel1.SuspendLayout();
                this.metroPanel1.Controls.Add(metroComboBox);
                this.metroPanel1.Controls.Add(metroTextBox);
                this.metroPanel1.Controls.Add(metroButton);
                this.metroPanel1.Controls.Add(metroLabel11);
                this.metroPanel1.ResumeLayout();
            }));
            // The keypad moves to the new row's amount box.
            _metroText = metroTextBox;
        }

        /// <summary>
        /// Removes every added row, drops the clicked row's record and rebuilds the rest, so names
        /// and positions close the gap.
        /// </summary>
        private void MinusClick(object sender, EventArgs e)
        {
            // Snapshot taken first, because removing controls while enumerating the live
            // collection would change it.
            List<Control> remainControls = this.metroPanel1.Controls.OfType<Control>().Select(c => c).ToList();
            // Amounts typed in each row, by text box name, so the rebuilt rows show them again.
            Dictionary<string, string> texts = remainControls.OfType<MetroTextBox>().ToDictionary(c => c.Name, c => c.Text);
            foreach (var item in remainControls)
            {
                // Row 1's controls are the only ones whose names contain "01". Added labels have
                // no name, so they are removed too.
                if (!item.Name.Contains("01"))
                {
                    this.metroPanel1.Controls.Remove(item);
                }
            }
            if (sender is ImageButton)
            {
                // The row number follows the 11-character prefix; only added rows (row 2 and up)
                // have a button wired here.
                int j = Convert.ToInt32((sender as ImageButton).Name.Substring(11));
                if (_transferPayments.Count >= j)
                {
                    var ppp = _transferPayments[j - 1];
                    _transferPayments.Remove(ppp);
                    // Ids captured before the rebuild, because setting SelectedIndex below runs
                    // the selection handler, which can rewrite records.
                    List<int> ids = _transferPayments.Select(p => p.paymentId).ToList();
                    // k is zero-based and starts at 1, because row 1 is never removed or rebuilt.
                    for (int k = 1; k < _transferPayments.Count; k++)
                    {
                        AddReControl(k);
                        var combo = this.metroPanel1.Controls["metroComboBox" + (k + 1).ToString()] as MetroComboBox;
                        // FindIndex returns -1 for an id not in the list, and Math.Max turns that
                        // into the blank entry.
                        combo.SelectedIndex = Math.Max(0, _newPayments.FindIndex(p => p.id == ids[k]));
                        // Restores the id held before the rebuild, whatever the handler wrote, so
                        // a -1 "unselected" mark survives.
                        _transferPayments[k].paymentId = ids[k];
                        // Rows above the removed one keep their own text, and rows below take the
                        // text of the next old row. For example, with 4 rows and row 3 removed,
                        // new row 3 gets old row 4's text.
                        this.metroPanel1.Controls["metroTextBox" + (k + 1).ToString()].Text = texts["metroTextBox" + (k + 1 < j ? k + 1 : k + 2).ToString()];
                    }
                }
            }
        }
        /// <summary>
        /// Same layout and events as AddControl, but adds no record and leaves _metroText alone;
        /// MinusClick uses it for rows whose records already exist.
        /// </summary>
        private void AddReControl(int i)
        {
            MetroComboBox metroComboBox = new MetroComboBox();
            metroComboBox.DataSource = _newPayments.FindAll(p => true).ToList();
            metroComboBox.DisplayMember = "paymentname";
            metroComboBox.Name = "metroComboBox" + (i + 1).ToString();
            metroComboBox.Size = metroComboBox01.Size;
            metroComboBox.Left = metroComboBox01.Left;
            metroComboBox.Top = metroComboBox01.Top + (int)i * 36;
            metroComboBox.Theme = MetroThemeStyle.Dark;
            metroComboBox.Style = MetroColorStyle.Custom;
            metroComboBox.BackColor = Color.FromArgb(39, 50, 63);
            metroComboBox.ForeColor = Color.FromArgb(238, 241, 245);
            metroComboBox.UseCustomBackColor = true;
            metroComboBox.UseCustomForeColor = true;
            metroComboBox.SelectedIndexChanged += new EventHandler(SelectedIndexChanged);

            MetroLabel metroLabel11 = new MetroLabel();
            metroLabel11.AutoSize = false;
            metroLabel11.FontSize = LabelFontSize.medium;
            metroLabel11.FontShape = LabelFontShape.Regular;
            metroLabel11.Text = "应缴：";
            metroLabel11.Left = metroLabel01.Left;
            metroLabel11.Top = metroLabel01.Top + (int)i * 36;
            metroLabel11.Size = metroLabel01.Size;
            metroLabel11.BackColor = Color.Transparent;
            metroLabel11.UseCustomBackColor = true;
            metroLabel11.ForeColor = Color.White;
            metroLabel11.UseCustomForeColor = true;


            MetroTextBox metroTextBox = new MetroTextBox();
            metroTextBox.Name = "metroTextBox" + (i + 1).ToString();
            metroTextBox.Size = metroTextBox01.Size;
            metroTextBox.Left = metroTextBox01.Left;
            metroTextBox.Top = metroTextBox01.Top + (int)i * 36;
            metroTextBox.Enter += new EventHandler(metroTextBoxEnter);
            metroTextBox.KeyDown += new KeyEventHandler(TextKeyDown);
            metroTextBox.TextChanged += metroTextBox_TextChanged;
            metroTextBox.Theme = MetroThemeStyle.Dark;
            metroTextBox.Style = MetroColorStyle.Custom;
            metroTextBox.BackColor = Color.FromArgb(39, 50, 63);
            metroTextBox.ForeColor = Color.FromArgb(238, 241, 245);
            metroTextBox.UseCustomBackColor = true;
            metroTextBox.UseCustomForeColor = true;
            metroTextBox.IsShowBorder = true;

            var metroButton = new ImageButton();
            metroButton.BackColor = metroButton01.BackColor;
            metroButton.ForeColor = metroButton01.ForeColor;
            metroButton.UseCustomBackColor = metroButton01.UseCustomBackColor;
            metroButton.UseCustomForeColor = metroButton01.UseCustomForeColor;
            metroButton.Size = metroButton01.Size;
            metroButton.Left = metroButton01.Left;
            metroButton.Top = metroButton01.Top + (int)i * 36;
            metroButton.Name = "metroButton" + (i + 1).ToString();
            metroButton.BackgroundImage = Resources.新版交班减号;
            metroButton.Click += new EventHandler(MinusClick);

            this.metroPanel1.InvokeAndClose(new MethodInvoker(() =>
            {
                this.metroPanel1.SuspendLayout();
                this.metroPanel1.Controls.Add(metroComboBox);
                this.metroPanel1.Controls.Add(metroTextBox);
                this.metroPanel1.Controls.Add(metroButton);
                this.metroPanel1.Controls.Add(metroLabel11);
                this.metroPanel1.ResumeLayout();
            }));

        }

        /// <summary>
        /// Handles every digit key and the back-arrow key.
        /// </summary>
        private void btn9_Click(object sender, EventArgs e)
        {

            if(!(sender is ImageButton))
                { return; }
            
            // Focus first, so the keystroke sent below lands in the chosen amount box.
            _metroText.Focus();
            // Each key's Tag is a key code: 48 to 57 for the digit keys, matching their labels,
            // and 8 for the back-arrow key.
            byte keyCode = Convert.ToByte((sender as ImageButton).Tag);
            // Sent with flag 0 and then flag 2, as a press followed by a release.
            PosPub.keybd_event(keyCode, 0, 0, 0);
            PosPub.keybd_event(keyCode, 0, 2, 0);
        }

        /// <summary>
        /// The "." key passes a '.' to the current box through PosCalculate instead of sending a
        /// key event.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            PosCalculate.OnKeyValue(_metroText, '.');
        }

        /// <summary>
        /// The hover handlers swap each button's background between its pressed image and its
        /// default image.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Resources.新版结账键盘按键背景_点击状态_png;
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Resources.新版结账键盘按键背景_默认状态;
        }

        private void Btn_ButtonMouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Resources.新版取消按钮点击;
        }

        private void Btn_ButtonMouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Resources.新版取消按钮默认;
        }

        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Resources.新版确定按钮点击;
        }

        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Resources.新版确定按钮默认;
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form from any child control. Closing a modal form
        /// this way leaves DialogResult as Cancel.
        /// </summary>
        private void NewTranferInputView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
               Close();
            }
        }
        /// <summary>
        /// Because its parameter is a string, this overload shows a modal message owned by this
        /// form and disposes it once the message closes.
        /// </summary>
        private void ShowDialog(string confirmStr)
        {
            FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
            dialog.SetInit(confirmStr, false, false);

            dialog.ShowDialog(this);
            dialog.Dispose();
        }

        /// <summary>
        /// Same validation and result as the Enter path in TextKeyDown: each row needs a method, no
        /// method may repeat, and every amount must parse.
        /// </summary>
        private void BtnOk_Click_1(object sender, EventArgs e)
        {
            int index = 0;
            bool flag = true;
            bool isReCheck = false;
            List<MetroComboBox> metroPayList = this.metroPanel1.Controls.OfType<MetroComboBox>().Select(c => c).ToList();
            foreach (var comBox in metroPayList)
            {
                if (_transferPayments[index].paymentId == -1)
                {
                    isReCheck = true;
                }
                index++;
                if ((index != 1 && comBox.SelectedIndex == 0) || isReCheck)
                {
                    var confirmStr = "您提交的第" + index.ToString() + "行中支付方式未选择，请检查";
                    ShowDialog(confirmStr);
                    flag = false;
                    isReCheck = false;
                    return;
                }
            }
            int paymethodCount = _transferPayments.Select(p => p.paymentId).Distinct().Count();
            int sourceCount = _transferPayments.Select(p => p.paymentId).Count();
            if (paymethodCount < sourceCount)
            {
                var confirmStr = "您提交的结果中含有重复的支付方式，请检查";
                ShowDialog(confirmStr);
                return;
            }
            
            List<MetroTextBox> metroList = this.metroPanel1.Controls.OfType<MetroTextBox>().Select(c => c).ToList();
            int i = 0;
            foreach (var item in metroList)
            {
                decimal value;
                if (!string.IsNullOrEmpty(item.Text) && decimal.TryParse(item.Text, out value))
                {
                    _transferPayments[i].amount = value.ToString("0.00");
                    i++;
                }
                else
                {
                    var confirmStr = "您提交的第" + (i + 1).ToString() + "行中金额为空或格式不正确，请检查";
                    ShowDialog(confirmStr);
                    flag = false;
                    break;
                }
            }
            if (flag)
            {
                this.Tag = _transferPayments;
                this.DialogResult = DialogResult.OK;
                this.Close();

            }
        }
    }
}; 
