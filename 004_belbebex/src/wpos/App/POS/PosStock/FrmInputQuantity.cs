/*
 * A modal dialog that collects a quantity, and optionally a price, for a stock bill line, with an
 * on-screen keypad docked at the bottom of the body panel. The caller constructs it with a unit
 * name, default quantity and price. It may then call SetPriceShow, SetBillType, SetNegative and
 * SetBaseQuantity before showing it, and reads InputQuantity and InputPrice once DialogResult is
 * OK. Load fills the text boxes from those fields and the price settings. The OK button and the
 * Enter key both run the same checks in btnOK_BtnClick, and the bill type picks which range rules
 * apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using System.Drawing;
using belbebex.core.diagnostics;
using belbebex.core.@extension;
using belbebex.pos.@extension;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosKeyBoard;

namespace belbebex.wpos.App.POS.PosStock
{
    /// <summary>
    /// 输入商品数量
    /// </summary>
    public partial class FrmInputQuantity : belbebex.pos.ui.Forms.BaseCornerDialog
    {


        /// <summary>
        /// Keypad currently hosted in pnlBody; it is tracked so SetBillType can remove and dispose
        /// it before loading a replacement.
        /// </summary>
        UserControl _currentKeyPad;
        /// <summary>
        /// Quantity already chosen, set by SetBaseQuantity; it is added to the entered quantity
        /// only in the range checks on OK and is never stored in InputQuantity.
        /// </summary>
        private decimal baseQuantiy = 0;
        /// <summary>
        /// Set only through SetPriceShow; when true, Load shows "***" instead of the price, and an
        /// untouched or empty mask keeps the constructor's price.
        /// </summary>
        private bool isControlPricePwd;
        /// <summary>
        /// True only after SetPriceShow(true); while false, GetRealPrice ignores the price box and
        /// returns InputPrice as passed in.
        /// </summary>
        private bool isShowPriceTextBox;
        private readonly string unitName;
        /// <summary>
        /// Results for the caller: seeded by the constructor and overwritten from the text boxes on
        /// OK, where both are assigned before the range checks run.
        /// </summary>
        public decimal InputQuantity;
        public decimal InputPrice;
        /// <summary>
        /// Defaults to YH, which takes the stricter branch on OK (nonzero quantity and an amount
        /// cap); SetBillType changes it.
        /// </summary>
        private StockBillType _billType = StockBillType.YH;
        /// <summary>
        /// When false, Load leaves the quantity box unfilled even if a default quantity was passed.
        /// </summary>
        private bool _isistoweigt = true;//是否采用的是重量法商品

        /// <summary>
        /// InitializeComponent has to run first so btnOK, txtPrice and pnlBody exist before
        /// SetBindEvent subscribes to them and LoadKeyBoard adds the default KeyBoardWidget; the
        /// text boxes are filled later, in Load.
        /// </summary>
        public FrmInputQuantity(string _unitName = "", decimal defaultQuantity = 0, decimal price = 0, bool istoweigt = true)
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            unitName = _unitName;
            InputQuantity = defaultQuantity;
            InputPrice = price;
            SetBindEvent();
            _isistoweigt = istoweigt;
            _currentKeyPad = new Components.PosKeyBoard.KeyBoardWidget(); ;
            LoadKeyBoard(_currentKeyPad);
        }

        /// <summary>
        /// Wires the handlers the designer does not set: Activated, the OK button's BtnClick and
        /// the price box's TextBoxEnter.
        /// </summary>
        void SetBindEvent()
        {
            Activated += new EventHandler(FrmInputQuantity_Activated);
            btnOK.BtnClick += btnOK_BtnClick;
            txtPrice.TextBoxEnter += new System.EventHandler(this.txtPrice_TextBoxEnter);
        }

        /// <summary>
        /// When the price is masked, entering the box selects all of "***" so the first keystroke
        /// replaces the mask instead of appending to it.
        /// </summary>
        void txtPrice_TextBoxEnter(object sender, EventArgs e)
        {
            if (txtPrice.Text == "***")
            {
                txtPrice.Focus();
                txtPrice.SelectAll();
            }
        }

        /// <summary>
        /// Runs on every activation, including when an Alert dialog closes, so focus goes back to
        /// the quantity box.
        /// </summary>
        void FrmInputQuantity_Activated(object sender, EventArgs e)
        {
            txtQuantity.Focus();
        }
        /// <summary>
        /// Subscribed to the keypad's cancel button in LoadKeyBoard.
        /// </summary>
        void keyBoardDigitalV21_btnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }
        private void FrmInputQuantity_Load(object sender, EventArgs e)
        {
            // The work is started on a task and handed to InvokeAndClose, so every control access
            // sits inside that delegate; the task is wrapped by TaskEx.LogExceptions.
            TaskEx.LogExceptions(
                Task.Factory.StartNew(() =>
                {
                    this.InvokeAndClose((ThreadStart)(() =>
                    {
                        if (!string.IsNullOrEmpty(unitName))
                        {
                            txtUnitName.Text = unitName;
                        }
                        else
                        {
                            txtUnitName.Visible = false;
                        }
                        // A default quantity of 0 leaves the box at its initial empty content; a
                        // nonzero one is first passed through
                        // UnitConverWeightAndPrice.UnitConverWeight with the unit name.
                        if (InputQuantity != 0 && _isistoweigt)
                        {
                            txtQuantity.Text = UnitConverWeightAndPrice.UnitConverWeight(unitName, Convert.ToDecimal(InputQuantity)).ToString();
                        }
                        // SetPriceShow must already have run when Load fires, otherwise the real
                        // price is shown unmasked.
                        if (!isControlPricePwd)
                        {
                            txtPrice.Text = InputPrice.ToString();
                        }
                        else
                        {
                            txtPrice.Text = "***";
                        }
                        // Selecting all lets the first typed digit replace the default quantity.
                        txtQuantity.Focus();
                        txtQuantity.SelectAll();
                    })
                   );
                })
                );
        }

        /// <summary>
        /// Checks run in order: quantity present, price format, then range. Each failure shows an
        /// Alert and returns without setting DialogResult, so the dialog stays open. For PAL and
        /// Inventory only the magnitude is capped: |quantity + base| must stay under
        /// txtQuantity.MaxValue (10000000). Other types also reject zero and cap the line amount,
        /// e.g. quantity 5000, base 0, price 2500 gives 12,500,000 and is rejected.
        /// </summary>
        void btnOK_BtnClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtQuantity.Text.Trim()))
            {
                Alert("请输入数量");
                return;
            }
            if (!CheckPriceInput())
            {
                Alert("请输入正确的价格(大于等于0且最多支持3位小数)");
                // A bad price is cleared and focused so the user retypes it.
                txtPrice.Text = "";
                txtPrice.Focus();
                return;
            }
            InputQuantity = txtQuantity.Text.Obj2Decimal();
            InputPrice = GetRealPrice();
            if (_billType == StockBillType.PAL || _billType == StockBillType.Inventory)
            {
                if (Math.Abs(InputQuantity + baseQuantiy) >= txtQuantity.MaxValue)
                {
                    Alert("输入有误（请输入-9999999.999~9999999.999范围内数字）");
                    return;
                }
            }
            else
            {
                // Only zero is rejected at the low end here; a negative quantity (possible after
                // SetNegative(true)) stays below every upper bound.
                if (InputQuantity == 0 || InputQuantity + baseQuantiy >= txtQuantity.MaxValue || (InputQuantity + baseQuantiy) * InputPrice >= txtQuantity.MaxValue)
                {
                    Alert("输入有误（数量必须>0，且数量、价格、金额均应<=9999999.999）");
                    return;
                }
            }
            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// 解析价格
        /// </summary>
        /// <returns></returns>
        private decimal GetRealPrice()
        {
            // Example with masking on and a constructor price of 12.5: "***" or a blank box
            // returns 12.5, while "13" is converted with Obj2Decimal.
            if (isShowPriceTextBox)
            {
                if (isControlPricePwd)
                {
                    return (txtPrice.Text.Trim() == "***" || string.IsNullOrEmpty(txtPrice.Text.Trim())) ? InputPrice : txtPrice.Text.Trim().Obj2Decimal();
                }
                else
                {
                    return txtPrice.Text.Trim().Obj2Decimal();
                }
            }
            else
            {
                return InputPrice;
            }
        }

        /// <summary>
        /// 检查输入的价格
        /// </summary>
        /// <returns></returns>
        bool CheckPriceInput()
        {
            // With masking on, the untouched mask or a blank box is accepted as is. Otherwise the
            // text must pass decimal.TryParse and have at most three digits after the dot: "1.234"
            // passes, "1.2345" fails.
            decimal tmpPrice = 0;
            if (isControlPricePwd)
            {
                if (txtPrice.Text.Trim() == "***" || string.IsNullOrEmpty(txtPrice.Text.Trim()))
                {
                    return true;
                }
            }
            if (decimal.TryParse(txtPrice.Text.Trim(), out tmpPrice))
            {
                string[] tmpprice = txtPrice.Text.Trim().Split('.');
                if (tmpprice.Length == 2 && tmpprice[1].Length > 3)
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Blocks on a modal dialog owned by this form and disposes it once closed, so callers can
        /// simply return afterwards.
        /// </summary>
        public void Alert(string msg)
        {
            var frmnewconfirmdialog = new belbebex.pos.ui.Forms.FrmNewConfirmDialog(true, true, false);
            frmnewconfirmdialog.SetInit(msg, false, false);
            frmnewconfirmdialog.ShowDialog(this);
            frmnewconfirmdialog.Dispose();
        }

        /// <summary>
        /// Escape sets Cancel, which closes the modal form; Enter runs the OK handler with null
        /// event args.
        /// </summary>
        private void FrmInputQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                this.btnOK_BtnClick(this.btnOK, null);
            }
        }

        /// <summary>
        /// Only a non-default theme overrides the colours: the background image is dropped, the
        /// body, form and input panel take AroundColor and the title bar takes BackColor.
        /// </summary>
        protected override void SetTheme()
        {
            base.SetTheme();
            if (this.themeInfo != null && !this.themeInfo.IsDefaultTheme)
            {
                //背景处理
                this.BackgroundImage = null;//取消背景图

                this.pnlBody.BackColor = this.themeInfo.AroundColor;//背景色作用范围
                this.BackColor = this.themeInfo.AroundColor;
                this.panel1.BackColor = this.themeInfo.AroundColor; //话框背景色

                this.pnlTop.BackColor = this.themeInfo.BackColor; //标题背景色
            }
        }

        /// <summary>
        /// 退货可以输入负数
        /// </summary>
        /// <param name="isNegative"></param>
        public void SetNegative(bool isNegative)
        {
            // Affects only the quantity box; the price box keeps IsNegatice false from the
            // designer.
            txtQuantity.IsNegatice = isNegative;
        }

        /// <summary>
        /// 新增价格显示/输入框是否启用
        /// </summary>
        /// <param name="isShow">是否显示</param>
        /// <param name="isControlPricePwd">价格是否需要用密码控制</param>
        public void SetPriceShow(bool isShow, bool isControlPricePwd = false)
        {
            // Does nothing when isShow is false, so masking cannot be turned on without showing
            // the box. panel1 is 70 high in the designer, which hides the price row at y 71;
            // raising it to 130 and the form to 492 reveals it. Call before the form loads.
            if (isShow)
            {
                panel1.Height = 130;
                this.Height = 492;
                moveLbl.Text = "请录入数量/价格";
                txtPrice.ReadOnly = false;
                this.isShowPriceTextBox = true;
                this.isControlPricePwd = isControlPricePwd;
            }
        }
        /// <summary>
        /// 对话框样式：如果是配联消需要对数量进行计算处理
        /// </summary>
        /// <param name="billType"></param>
        public void SetBillType(StockBillType billType)
        {
            // Only PAL swaps keypads: the current one is removed and disposed and a
            // KeyBoard2Widget is loaded in its place. Any other type keeps the current keypad and
            // changes only the OK checks.
            _billType = billType;
            if (_billType == StockBillType.PAL)
            {
                RemoveKeyBoard(_currentKeyPad);
                _currentKeyPad = new Components.PosKeyBoard.KeyBoard2Widget();
                LoadKeyBoard(_currentKeyPad);
            }
        }

        /// <summary>
        /// 设置已选数量，兼容小于
        /// </summary>
        /// <param name="_baseQuantiy"></param>
        public void SetBaseQuantity(decimal _baseQuantiy)
        {
            // Used only in the OK range checks; e.g. a base of 9999990 plus an entry of 20 reaches
            // 10000010 and is rejected.
            baseQuantiy = _baseQuantiy;
        }

        public void RemoveKeyBoard(UserControl control)
        {
            // The control is disposed after removal, so it cannot be loaded again.
            this.pnlBody.Controls.Remove(control);
            control.Dispose();
        }

        /// <summary>
        /// ORs an extended window style bit into the base parameters each time the window handle is
        /// created.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams paras = base.CreateParams;
                paras.ExStyle |= 0x02000000;
                return paras;
            }
        }

        /// <summary>
        /// Gives every keypad the same layout, docked at the bottom of pnlBody at 350x295. Only
        /// controls that implement IKeyPadWidget get the decimal point, OK/Cancel buttons and the
        /// cancel handler. Unsubscribing first keeps that handler attached once if the same control
        /// is loaded twice.
        /// </summary>
        public void LoadKeyBoard(UserControl control)
        {
            this.pnlBody.Controls.Add(control);
            control.BackColor = System.Drawing.Color.Transparent;
            control.Dock = System.Windows.Forms.DockStyle.Bottom;
            control.Location = new System.Drawing.Point(0, 74);
            control.Name = "keyBoardDigitalV21";
            control.Size = new System.Drawing.Size(350, 295);
            control.TabIndex = 4;
            if (control as IKeyPadWidget != null)
            {
                IKeyPadWidget keypad = control as IKeyPadWidget;
                keypad.EnabledDecimalPoint = true;
                keypad.EnabledCancelAndOKButton = true;
                keypad.CancelButtonClicked -= keyBoardDigitalV21_btnCancelClick;
                keypad.CancelButtonClicked += keyBoardDigitalV21_btnCancelClick;
            }
        }
    }
}
