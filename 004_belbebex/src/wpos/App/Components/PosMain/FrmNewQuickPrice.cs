/*
 * A price confirmation dialog shows one goods item's name, price and two on/off switches, and
 * keeps them in step with the QuickPriceViewModel passed to its constructor. The form writes to
 * that same model object: when the form is shown, the model's values fill the labels and switches.
 * Each switch change writes straight back to the model. The edit button opens a goods editor on a
 * deep copy of the cached item and copies the edited name and price into both the labels and the
 * model. The keypad's OK key closes with DialogResult.OK, and its cancel key closes with Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IWin32Window = System.Windows.Forms.IWin32Window;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosKeyBoard;

namespace belbebex.wpos.App.Components.PosMain
{
    /// <summary>
    /// 价格确认页面
    /// </summary>
    public class FrmNewQuickPrice : BaseCornerDialog
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmNewQuickPrice));

        /// <summary>
        /// 属性定义
        /// </summary>
        private readonly QuickPriceViewModel viewModel;

        public bool isChange;

        private IContainer components;
        private Panel pnlButton;
        private BtnSwitchNew btnIsFrequentlySold;
        private LabelEx lblIsFrequentlySold;
        private BtnSwitchNew btnIsShow;
        private LabelEx metroLabel4;
        private LabelEx txtGoodsName;
        private LabelEx metroLabel1;
        private LabelEx metroLabel3;
        private LabelEx metroLabel2;
        private NewKeyCodeSaleNewView newKeyCodeSaleNewView1;
        private BtnEx btnEdit;
        private LabelEx labtxt;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="model">价格确认</param>
        public FrmNewQuickPrice(QuickPriceViewModel model)
        {
            // Must run first, because the lines below touch controls that InitializeComponent
            // creates.
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            viewModel = model;
            // The keypad's clear key is relabelled as a decimal point; its click handler below
            // types '.' instead of clearing.
            newKeyCodeSaleNewView1.btnClear.Text = ".";
            SetEvent();
        }
        /// <summary>
        /// 绑定值改变的列表
        /// </summary>
        private void SetEvent()
        {
            //可用开关事件
            this.btnIsShow.CheckedChanged += BtnIsShow_CheckedChanged;
            this.btnIsFrequentlySold.CheckedChanged += BtnIsFrequentlySold_CheckedChanged;

            //小键盘事件
            this.newKeyCodeSaleNewView1.Btn0Click += keyCodeSaleNewView1_Btn0Click;
            this.newKeyCodeSaleNewView1.CancelButtonClicked += keyCodeSaleNewView1_btnCancelClick;
            this.newKeyCodeSaleNewView1.ClearButtonClicked += keyCodeSaleNewView1_btnClearClick;
        }

        /// <summary>
        /// 是否可用，是否常售商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnIsShow_CheckedChanged(object sender, EventArgs e)
        {
            // Writes to the shared model at once, so the model holds the switch state even if the
            // dialog is later cancelled.
            viewModel.IsShow = btnIsShow.Checked;
        }

        private void BtnIsFrequentlySold_CheckedChanged(object sender, EventArgs e)
        {
            viewModel.IsFrequentlySold = btnIsFrequentlySold.Checked;
        }

        /// <summary>
        /// 数字键盘按键触发   确定按钮
        /// </summary>
        /// <param name="obj">ImageButton</param>
        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            if (obj is ImageButton)
            {
                _log.Debug("价格确认页面点击了【确定】按钮");
                var btn = obj as ImageButton;
                // The key's Tag holds a PosKeyCodeType value as text. Only the OK key closes the
                // dialog; other keys do nothing. A null or non-numeric Tag throws here.
                if (Convert.ToInt32(btn.Tag.ToString()) == (int)PosKeyCodeType.Ok) //确认键
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// 返回按钮
        /// </summary>
        /// <param name="obj"></param>
        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            _log.Debug("价格确认页面点击了【返回】按钮");
            // Errors raised while closing are logged and swallowed, so the keypad handler never
            // sees them.
            try
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                _log.Error("价格确认页面点击了【返回】按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// 小数点按钮
        /// </summary>
        /// <param name="obj"></param>
        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            // Sends a '.' keystroke to whichever control currently has focus.
            SendKeys.Send("{.}");
        }

        /// <summary>
        /// 界面加载显示结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmNewQuickPrice_Shown(object sender, EventArgs e)
        {
            this.txtGoodsName.Text = viewModel.GoodsName;
            // Always shown with two decimals: a price of 12.5 becomes "12.50".
            this.labtxt.Text = viewModel.Price.ToString("0.00");
            this.btnIsShow.Checked = viewModel.IsShow;
            this.btnIsFrequentlySold.Checked = viewModel.IsFrequentlySold;
        }
        private void btnIsShow_Click(object sender, EventArgs e)
        {
            btnIsShow.Checked = !btnIsShow.Checked;
        }
        private void btnEdit_BtnClick(object sender, EventArgs e)
        {
            // A null CurrGoods is treated as a package, which cannot be edited here; see the else
            // branch.
            if (viewModel.CurrGoods != null)
            {
                // Goods with this code are refused before the cache lookup.
                if (viewModel.CurrGoods.goodscode == "00000000")
                {
                    WindowsControl.ShowTextWindows(this, "无码商品不支持编辑！");
                    return;
                }
                // Checks that the item still exists in the logged-in user's cached goods list by
                // id. If it is gone, the dialog closes as cancelled.
                var cachGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(p => p.id == viewModel.CurrGoods.id);
                if (cachGoods == null)
                {
                    WindowsControl.ShowTextWindows(this, "商品已删除请重新检索！");
                    DialogResult = DialogResult.Cancel;
                    this.Close();
                    return;
                }
               
                // The editor works on a deep copy, so this form does not change the cached item
                // itself.
                var editGoods = JsonUtil.DeepCopy(cachGoods);
                var view = new NewGoodsQuickCreateS("修改", editGoods, null);
                view.ShowDialog(this.FindForm());
                // These lines read the edited copy after the editor closes, so the name and price
                // show what the editor left in it.
                txtGoodsName.Text = editGoods.goodsname;
                // The model is updated as well as the labels. A saleprice of 8.5 leaves Price at
                // 8.5 and the label showing "8.50".
                viewModel.Price = editGoods.saleprice;
                viewModel.GoodsName = editGoods.goodsname;
                labtxt.Text = viewModel.Price.ToString("0.00");
            }
            else
            {
                WindowsControl.ShowTextWindows(this, viewModel.PackageName + "暂不支持编辑");
            }
        }

        /// <summary>
        /// Releases the components container that owns the LabelEx controls, then lets the base
        /// dialog dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The base dialog's bottom panel is hidden with zero height, and its OK and cancel buttons
        /// are placed at negative X. That leaves the docked keypad as the only way to confirm or
        /// cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmNewQuickPrice));
            this.pnlButton = new Panel();
            this.labtxt = new LabelEx(this.components);
            this.btnEdit = new BtnEx();
            this.btnIsFrequentlySold = new BtnSwitchNew();
            this.lblIsFrequentlySold = new LabelEx(this.components);
            this.btnIsShow = new BtnSwitchNew();
            this.metroLabel4 = new LabelEx(this.components);
            this.txtGoodsName = new LabelEx(this.components);
            this.metroLabel1 = new LabelEx(this.components);
            this.metroLabel3 = new LabelEx(this.components);
            this.metroLabel2 = new LabelEx(this.components);
            this.newKeyCodeSaleNewView1 = new NewKeyCodeSaleNewView();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new Size(342, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new Size(342, 50);
            this.moveLbl.Text = "快速改价";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(-471, 8);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(-655, 8);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new Point(20, 488);
            this.pnlBottom.Size = new Size(342, 0);
            this.pnlBottom.Visible = false;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlButton);
            this.pnlBody.Controls.Add(this.newKeyCodeSaleNewView1);
            this.pnlBody.Size = new Size(342, 438);
            // 
            // pnlButton
            // 
            this.pnlButton.AutoScroll = true;
            this.pnlButton.BackColor = Color.Transparent;
            this.pnlButton.Controls.Add(this.labtxt);
            this.pnlButton.Controls.Add(this.btnEdit);
            this.pnlButton.Controls.Add(this.btnIsFrequentlySold);
            this.pnlButton.Controls.Add(this.lblIsFrequentlySold);
            this.pnlButton.Controls.Add(this.btnIsShow);
            this.pnlButton.Controls.Add(this.metroLabel4);
            this.pnlButton.Controls.Add(this.txtGoodsName);
            this.pnlButton.Controls.Add(this.metroLabel1);
            this.pnlButton.Controls.Add(this.metroLabel3);
            this.pnlButton.Controls.Add(this.metroLabel2);
            this.pnlButton.Location = new Point(0, 0);
            this.pnlButton.Margin = new Padding(50);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Padding = new Padding(20);
            this.pnlButton.Size = new Size(345, 176);
            this.pnlButton.TabIndex = 16;
            // 
            // labtxt
            // 
            this.labtxt.AutoSize = true;
            this.labtxt.BackColor = Color.Transparent;
            this.labtxt.Font = new Font("微软雅黑", 12F);
            this.labtxt.FontSize = 12;
            this.labtxt.ForeColor = Color.White;
            this.labtxt.IsBold = false;
            this.labtxt.IsThemeTxt = true;
            this.labtxt.LabelFont = new Font("微软雅黑", 12F);
            this.labtxt.LabelType = LabelType.Label_1;
            this.labtxt.Location = new Point(115, 56);
            this.labtxt.Name = "labtxt";
            this.labtxt.Size = new Size(41, 21);
            this.labtxt.TabIndex = 18;
            this.labtxt.Text = "1.00";
            this.labtxt.TextAlign = ContentAlignment.MiddleLeft;
            this.labtxt.ThemeColor = default(ThemeColorEnum);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = Color.Transparent;
            this.btnEdit.BackgroundImage = (Image)resources.GetObject("btnEdit.BackgroundImage");
            this.btnEdit.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnEdit.BtnBackColor = Color.Transparent;
            this.btnEdit.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnEdit.BtnForeColor = Color.White;
            this.btnEdit.BtnImgType = BtnImgType.Cancel;
            this.btnEdit.BtnText = "编辑";
            this.btnEdit.BtnType = BtnType.Img;
            this.btnEdit.ConerRadius = 10;
            this.btnEdit.CtlName = null;
            this.btnEdit.Cursor = Cursors.Hand;
            this.btnEdit.FillColor = Color.Transparent;
            this.btnEdit.ImgBtn_TransFillColor = true;
            this.btnEdit.ImgLayout = ImageLayout.Stretch;
            this.btnEdit.IsAllowCheckd = false;
            this.btnEdit.IsAllowShowRect = true;
            this.btnEdit.IsChecked = false;
            this.btnEdit.IsChecked_Tips = false;
            this.btnEdit.IsClickCancel = true;
            this.btnEdit.IsRadioButton = false;
            this.btnEdit.IsRadius = false;
            this.btnEdit.IsShowRect = false;
            this.btnEdit.IsShowTips = false;
            this.btnEdit.IsThemeButton = true;
            this.btnEdit.Location = new Point(252, 137);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.RadioButtonGroup = "";
            this.btnEdit.RectColor = Color.FromArgb(56, 206, 203);
            this.btnEdit.RectWidth = 1;
            this.btnEdit.Size = new Size(73, 31);
            this.btnEdit.TabIndex = 17;
            this.btnEdit.TabStop = false;
            this.btnEdit.ThemeColor = default(ThemeColorEnum);
            this.btnEdit.TipsBackColor = Color.Transparent;
            this.btnEdit.TipsForeColor = Color.White;
            this.btnEdit.TipsText = "";
            this.btnEdit.BtnClick += new EventHandler(this.btnEdit_BtnClick);
            // 
            // btnIsFrequentlySold
            // 
            this.btnIsFrequentlySold.BackColor = Color.Transparent;
            this.btnIsFrequentlySold.Checked = false;
            this.btnIsFrequentlySold.FalseColor = Color.Gainsboro;
            this.btnIsFrequentlySold.FalseTextColr = Color.DimGray;
            this.btnIsFrequentlySold.Location = new Point(115, 98);
            this.btnIsFrequentlySold.Name = "btnIsFrequentlySold";
            this.btnIsFrequentlySold.Size = new Size(91, 31);
            this.btnIsFrequentlySold.SwitchType = SwitchType.Ellipse;
            this.btnIsFrequentlySold.TabIndex = 16;
            this.btnIsFrequentlySold.Texts = new string[] { "关", "开" };
            this.btnIsFrequentlySold.TrueColor = Color.FromArgb(8, 213, 66);
            this.btnIsFrequentlySold.TrueTextColr = Color.White;
            // 
            // lblIsFrequentlySold
            // 
            this.lblIsFrequentlySold.BackColor = Color.Transparent;
            this.lblIsFrequentlySold.Font = new Font("微软雅黑", 12F);
            this.lblIsFrequentlySold.FontSize = 12;
            this.lblIsFrequentlySold.ForeColor = Color.White;
            this.lblIsFrequentlySold.IsBold = false;
            this.lblIsFrequentlySold.IsThemeTxt = true;
            this.lblIsFrequentlySold.LabelFont = new Font("微软雅黑", 12F);
            this.lblIsFrequentlySold.LabelType = LabelType.Label_1;
            this.lblIsFrequentlySold.Location = new Point(19, 101);
            this.lblIsFrequentlySold.Name = "lblIsFrequentlySold";
            this.lblIsFrequentlySold.Size = new Size(90, 21);
            this.lblIsFrequentlySold.TabIndex = 15;
            this.lblIsFrequentlySold.Text = "常售商品：";
            this.lblIsFrequentlySold.TextAlign = ContentAlignment.MiddleLeft;
            this.lblIsFrequentlySold.ThemeColor = default(ThemeColorEnum);
            // 
            // btnIsShow
            // 
            this.btnIsShow.BackColor = Color.Transparent;
            this.btnIsShow.Checked = false;
            this.btnIsShow.FalseColor = Color.Gainsboro;
            this.btnIsShow.FalseTextColr = Color.DimGray;
            this.btnIsShow.Location = new Point(115, 137);
            this.btnIsShow.Name = "btnIsShow";
            this.btnIsShow.Size = new Size(91, 31);
            this.btnIsShow.SwitchType = SwitchType.Ellipse;
            this.btnIsShow.TabIndex = 13;
            this.btnIsShow.Texts = new string[] { "关", "开" };
            this.btnIsShow.TrueColor = Color.FromArgb(8, 213, 66);
            this.btnIsShow.TrueTextColr = Color.White;
            // 
            // metroLabel4
            // 
            this.metroLabel4.BackColor = Color.Transparent;
            this.metroLabel4.Font = new Font("微软雅黑", 12F);
            this.metroLabel4.FontSize = 12;
            this.metroLabel4.ForeColor = Color.White;
            this.metroLabel4.IsBold = false;
            this.metroLabel4.IsThemeTxt = true;
            this.metroLabel4.LabelFont = new Font("微软雅黑", 12F);
            this.metroLabel4.LabelType = LabelType.Label_1;
            this.metroLabel4.Location = new Point(19, 140);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new Size(90, 21);
            this.metroLabel4.TabIndex = 11;
            this.metroLabel4.Text = "显示开关：";
            this.metroLabel4.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel4.ThemeColor = default(ThemeColorEnum);
            // 
            // txtGoodsName
            // 
            this.txtGoodsName.BackColor = Color.Transparent;
            this.txtGoodsName.Font = new Font("微软雅黑", 12F);
            this.txtGoodsName.FontSize = 12;
            this.txtGoodsName.ForeColor = Color.White;
            this.txtGoodsName.IsBold = false;
            this.txtGoodsName.IsThemeTxt = true;
            this.txtGoodsName.LabelFont = new Font("微软雅黑", 12F);
            this.txtGoodsName.LabelType = LabelType.Label_1;
            this.txtGoodsName.Location = new Point(115, 15);
            this.txtGoodsName.Name = "txtGoodsName";
            this.txtGoodsName.Size = new Size(224, 21);
            this.txtGoodsName.TabIndex = 10;
            this.txtGoodsName.Text = "1.00";
            this.txtGoodsName.TextAlign = ContentAlignment.MiddleLeft;
            this.txtGoodsName.ThemeColor = default(ThemeColorEnum);
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = Color.Transparent;
            this.metroLabel1.Font = new Font("微软雅黑", 12F);
            this.metroLabel1.FontSize = 12;
            this.metroLabel1.ForeColor = Color.White;
            this.metroLabel1.IsBold = false;
            this.metroLabel1.IsThemeTxt = true;
            this.metroLabel1.LabelFont = new Font("微软雅黑", 12F);
            this.metroLabel1.LabelType = LabelType.Label_1;
            this.metroLabel1.Location = new Point(46, 15);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new Size(63, 21);
            this.metroLabel1.TabIndex = 4;
            this.metroLabel1.Text = "名 称：";
            this.metroLabel1.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel1.ThemeColor = default(ThemeColorEnum);
            // 
            // metroLabel3
            // 
            this.metroLabel3.BackColor = Color.Transparent;
            this.metroLabel3.Font = new Font("微软雅黑", 12F);
            this.metroLabel3.FontSize = 12;
            this.metroLabel3.ForeColor = Color.White;
            this.metroLabel3.IsBold = false;
            this.metroLabel3.IsThemeTxt = true;
            this.metroLabel3.LabelFont = new Font("微软雅黑", 12F);
            this.metroLabel3.LabelType = LabelType.Label_1;
            this.metroLabel3.Location = new Point(293, 47);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new Size(32, 40);
            this.metroLabel3.TabIndex = 9;
            this.metroLabel3.Text = "元";
            this.metroLabel3.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel3.ThemeColor = default(ThemeColorEnum);
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = Color.Transparent;
            this.metroLabel2.Font = new Font("微软雅黑", 12F);
            this.metroLabel2.FontSize = 12;
            this.metroLabel2.ForeColor = Color.White;
            this.metroLabel2.IsBold = false;
            this.metroLabel2.IsThemeTxt = true;
            this.metroLabel2.LabelFont = new Font("微软雅黑", 12F);
            this.metroLabel2.LabelType = LabelType.Label_1;
            this.metroLabel2.Location = new Point(35, 56);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new Size(74, 21);
            this.metroLabel2.TabIndex = 5;
            this.metroLabel2.Text = "零售价：";
            this.metroLabel2.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel2.ThemeColor = default(ThemeColorEnum);
            // 
            // newKeyCodeSaleNewView1
            // 
            this.newKeyCodeSaleNewView1.BackColor = Color.Transparent;
            this.newKeyCodeSaleNewView1.Dock = DockStyle.Bottom;
            this.newKeyCodeSaleNewView1.Location = new Point(0, 185);
            this.newKeyCodeSaleNewView1.Name = "newKeyCodeSaleNewView1";
            this.newKeyCodeSaleNewView1.Size = new Size(342, 253);
            this.newKeyCodeSaleNewView1.TabIndex = 15;
            // 
            // FrmNewQuickPrice
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(382, 508);
            this.Name = "FrmNewQuickPrice";
            this.Padding = new Padding(20, 0, 20, 20);
            this.ShowInTaskbar = false;
            this.Text = "FrmNewQuickPrice";
            this.Shown += new EventHandler(this.FrmNewQuickPrice_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// 快速改价模型
    /// </summary>
    public class QuickPriceViewModel
    {
        /// <summary>
        /// Mirrors the show switch; the form reads it when shown and writes it on every change.
        /// </summary>
        public bool IsShow { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 常售商品
        /// </summary>
        public bool IsFrequentlySold { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        ///  能否改变价格
        /// </summary>
        public bool isCanchangeprice { get; set; }

        /// <summary>
        /// Used only in the message shown when CurrGoods is null.
        /// </summary>
        public string PackageName { get; set; }

        /// <summary>
        /// Null marks a package. Otherwise, its id and goodscode decide whether the item can be
        /// edited.
        /// </summary>
        public belbebex.pos.goods.models.Item CurrGoods { get; set; }
    }
}
