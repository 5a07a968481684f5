/*
 * Shows a borderless dialog that takes a price from the on-screen keypad or the keyboard and
 * returns it through Tag and DialogResult. A caller can put text in Tag and a starting value in
 * SalePrice before showing the form, and Shown copies them into the name label and the amount box.
 * On Enter, when the constructor flag is 0 and the entry differs from SalePrice, the new price is
 * written to the database and to the in-memory goods caches under a shared lock before the form
 * closes with OK. Escape or the keypad's cancel button closes it with Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.Service.melnolia;
using log4net;
using Cache = belbebex.wpos.Service.melnolia.Cache;

namespace belbebex.wpos.App.Components.PosMain
{
    public class FrmNewPricePutIn: BaseCornerForm
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewPricePutIn));

        /// <summary>
        /// Starting price for the amount box. Enter compares the entry against it, so an unchanged
        /// price is not written back. It stays 0 unless the caller sets it after construction.
        /// </summary>
        public decimal SalePrice;
        /// <summary>
        /// Constructor flag: 1 retitles the form and skips the database write on Enter, 0 writes
        /// changed prices, and any other value does neither.
        /// </summary>
        private readonly int _isShiJia;
        /// <summary>
        /// Its Id and GoodScode choose which database row and cache entries DoPosMenuGoods updates.
        /// </summary>
        private readonly belbebex.wpos.App.Components.PosTrade.GoodTemp _goodTemp;
        private SampleInputDialogTheme themeInfo = null;

        private System.ComponentModel.IContainer components;
        private MetroLabel metroLabel3;
        private MetroLabel metroLabel1;
        private MetroLabel metroLabel2;
        private NewBackGroundPanel newBackGroundPanel1;
        private MoveFormLabel moveFormLabel1;
        public MetroLabel lbltitile;
        private MetroPanel pnlButton;
        private MetroLabel txtMoney;
        private RadiusTextBoxEx txt;
        private KeyBoardWidget keyBoardWidget1;

        public FrmNewPricePutIn(GoodTemp mGood, int i = 0)
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            // The form has no border, so dragging this title label is how it gets moved.
            moveFormLabel1.MoveLoactionEvent += x => Location = x;
            BackColor = Color.FromArgb(35, 41, 57);
            // OnLoad replaces this value with the theme resolved for this form instance.
            themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);
            _goodTemp = mGood;
            if (i == 1)
            {
                lbltitile.Text = "修改价格";
            }
            _isShiJia = i;
            SalePrice = 0m;
        }

        protected override void OnLoad(EventArgs e)
        {
            themeInfo = Theme.SampleInputDialogThemeInfoOf(this);
            // Runs before base.OnLoad raises Load, so the theme colours are in place before any
            // Load handler sees the form.
            SetTheme();
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                ResizeForm();
            }
            base.OnLoad(e);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Sets the Win32 extended style WS_EX_COMPOSITED, so the window and its children
                // are painted together off-screen, which reduces flicker over the background
                // image.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void FrmNewPricePutIn_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press returns focus to the amount box, so typed digits land there.
            // KeyPreview lets the form see keys first.
            txt.Focus();
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                // An empty box shows a warning and leaves the dialog open; the Return branch stops
                // here.
                if (string.IsNullOrEmpty(txt.Text))
                {
                    string message = "请输入正确的金额";
                    FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                    dialog.SetInit(message, false, false);
                    dialog.ShowDialog(this);
                    dialog.Dispose();
                    return;
                }
                try
                {
                    if (_isShiJia == 0 && SalePrice != Convert.ToDecimal(txt.Text))
                    {
                        _log.Debug("时价商品修改价格存库");
                        DoPosMenuGoods(Convert.ToDecimal(txt.Text));
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("时价商品存库价格产生错误", ex);
                }
                // Formats with "0.##", so 12.50 becomes "12.5" and 12.00 becomes "12". Tag, which
                // held the name text on entry, now holds the price string for the caller.
                Tag = Convert.ToDecimal(txt.Text).ToString("0.##");
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void FrmNewPricePutIn_Shown(object sender, EventArgs e)
        {
            txtMoney.Text = Tag as string;
            txt.Text = SalePrice.ToString("0.00");
            txt.Focus();
            // Selecting the prefilled "0.00" lets the first keystroke replace it instead of
            // appending.
            txt.SelectAll();
            Refresh();
        }

        /// <summary>
        /// Writes the price to one database row and mirrors it into the cached copies, so later
        /// lookups see the new value without reloading.
        /// </summary>
        private void DoPosMenuGoods(decimal price)
        {
            // Serialises this write with other code that locks ReadAllOpt._dbLock around the
            // cashier database.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection connection = ReadAllOpt.GetConnectionNew(0))
                    using (CashierDataContext db = new CashierDataContext(connection))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }

                        var readAll = CurrUserLogin.CurrReadAllOpt;
                        // When the cached menu list is non-empty and the code is not "00000000",
                        // the PosMenuGoods row is updated. Otherwise the Goods row is updated.
                        if (readAll.PosMenuGoodses != null && readAll.PosMenuGoodses.Count > 0 && _goodTemp.GoodScode != "00000000")
                        {
                            try
                            {
                                PosMenuGoods menuGoods = db.PosMenuGoods.Where(oo => oo.goodsid == _goodTemp.Id).FirstOrDefault();
                                // No matching row means neither the database nor any cache is
                                // changed.
                                if (menuGoods != null)
                                {
                                    menuGoods.saleprice = price;
                                    PosMenuGoods cachedMenuGoods = readAll.PosMenuGoodses.Where(p => p.goodsid == _goodTemp.Id).FirstOrDefault();
                                    if (cachedMenuGoods != null)
                                    {
                                        cachedMenuGoods.saleprice = price;
                                    }
                                    Item cachedItem = Cache.CurrCache.Goodses.Where(p => p.id == _goodTemp.Id).FirstOrDefault();
                                    if (cachedItem != null)
                                    {
                                        cachedItem.saleprice = price;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Only a failure inside this branch is caught here. Execution
                                // still reaches SubmitChanges.
                                _log.Error("DoGoods方法中产生异常", ex);
                            }
                        }
                        else
                        {
                            Goods goods = db.Goods.Where(oo => oo.id == _goodTemp.Id).FirstOrDefault();
                            if (goods != null)
                            {
                                goods.saleprice = price;
                                Item infoItem = readAll.GoodsInfo.Goodses.Where(p => p.id == _goodTemp.Id).FirstOrDefault();
                                if (infoItem != null)
                                {
                                    infoItem.saleprice = price;
                                }
                                Item cachedItem = Cache.CurrCache.Goodses.Where(p => p.id == _goodTemp.Id).FirstOrDefault();
                                if (cachedItem != null)
                                {
                                    cachedItem.saleprice = price;
                                }
                                // For the "00000000" goods code, the separately held UncodedGoods
                                // object also gets the price.
                                if (goods.goodscode == "00000000" && readAll.GoodsInfo.UncodedGoods != null)
                                {
                                    readAll.GoodsInfo.UncodedGoods.saleprice = price;
                                }
                            }
                        }
                        // Persists the single modified row. The caches were already changed above,
                        // so a failure here leaves them ahead of the database.
                        db.SubmitChanges();
                    }
                }
                catch (Exception ex)
                {
                    // Logged and not rethrown, so the caller's dialog still completes normally.
                    _log.Error("DoPosMenuGoods 执行异常", ex);
                }
            }
        }

        private void keyBoardWidget1_CancelButtonClicked(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Applies only to non-default themes and is called once per load. Each call shrinks and
        /// shifts the input panels again.
        /// </summary>
        private void SetTheme()
        {
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                BackgroundImage = themeInfo.BackImg;
                BackColor = themeInfo.AroundColor;
                moveFormLabel1.BackColor = themeInfo.BackColor;
                lbltitile.BackColor = themeInfo.BackColor;
                lbltitile.ForeColor = themeInfo.TxtTitleColor;
                pnlButton.BackColor = themeInfo.ContentBackColor;
                moveFormLabel1.BackColor = themeInfo.BackColor;
                foreach (Control control in pnlButton.Controls)
                {
                    if (control is MetroLabel)
                    {
                        control.ForeColor = themeInfo.ForeColorLabel;
                    }
                    else if (control is MetroPanel && control.HasChildren)
                    {
                        control.BackgroundImage = themeInfo.ImgInputPanel;
                        control.BackgroundImageLayout = ImageLayout.Stretch;
                        // Shrinking by 10 and moving down by 5 keeps the panel's centre fixed: a
                        // 40-high panel at top 60 becomes 30 high at top 65.
                        control.Height -= 10;
                        control.Top += 5;
                        foreach (Control child in control.Controls)
                        {
                            if (child is MetroTextBox)
                            {
                                child.ForeColor = themeInfo.ForeColorInput;
                                child.BackColor = themeInfo.BackColorInput;
                            }
                        }
                    }
                }
            }
        }

        private void txt_TextBoxExChanged(object sender, EventArgs e)
        {
            // A lone "." becomes "0." with the caret at the end, so the next digit follows the
            // point.
            if (txt.Text == ".")
            {
                txt.Text = "0.";
                txt.SelectionStart = txt.Text.Length;
            }
            // Entering 99999999 exceeds 9999999.99, so a warning is shown and the last character
            // is removed, leaving 9999999.
            if (!string.IsNullOrEmpty(txt.Text) && Convert.ToDecimal(txt.Text) > 9999999.99m)
            {
                string message = "请输入0.00~9999999.99范围内的价格数字！";
                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                dialog.SetInit(message, false, false);
                dialog.ShowDialog(this);
                dialog.Dispose();
                txt.Text = txt.Text.Substring(0, txt.Text.Length - 1);
                txt.Focus();
                txt.Select(txt.Text.Length, 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview is set so the form's KeyDown handler receives Enter and Escape even while the
        /// amount box has focus.
        /// </summary>
        private void InitializeComponent()
        {
            pnlButton = new MetroPanel();
            txt = new RadiusTextBoxEx();
            txtMoney = new MetroLabel();
            metroLabel1 = new MetroLabel();
            metroLabel3 = new MetroLabel();
            metroLabel2 = new MetroLabel();
            newBackGroundPanel1 = new NewBackGroundPanel();
            lbltitile = new MetroLabel();
            moveFormLabel1 = new MoveFormLabel();
            keyBoardWidget1 = new KeyBoardWidget();
            pnlButton.SuspendLayout();
            newBackGroundPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // pnlButton
            // 
            pnlButton.AutoScroll = true;
            pnlButton.BackColor = Color.FromArgb(47, 57, 70);
            pnlButton.Controls.Add(txt);
            pnlButton.Controls.Add(txtMoney);
            pnlButton.Controls.Add(metroLabel1);
            pnlButton.Controls.Add(metroLabel3);
            pnlButton.Controls.Add(metroLabel2);
            pnlButton.HorizontalScrollbar = true;
            pnlButton.HorizontalScrollbarBarColor = true;
            pnlButton.HorizontalScrollbarHighlightOnWheel = false;
            pnlButton.HorizontalScrollbarSize = 10;
            pnlButton.Location = new Point(26, 59);
            pnlButton.Margin = new Padding(50);
            pnlButton.Name = "pnlButton";
            pnlButton.Padding = new Padding(20);
            pnlButton.Size = new Size(345, 128);
            pnlButton.TabIndex = 8;
            pnlButton.UseCustomBackColor = true;
            pnlButton.VerticalScrollbar = true;
            pnlButton.VerticalScrollbarBarColor = true;
            pnlButton.VerticalScrollbarHighlightOnWheel = false;
            pnlButton.VerticalScrollbarSize = 10;
            // 
            // txt
            // 
            txt.BackColor = Color.Transparent;
            txt.ConerRadius = 10;
            txt.DecimalPlaces = 2;
            txt.FillColor = Color.FromArgb(51, 61, 75);
            txt.Font = new Font("微软雅黑", 12f);
            txt.IconFont = new Font("微软雅黑", 10f);
            txt.IconForeColor = Color.FromArgb(2, 190, 187);
            txt.IconText = null;
            txt.IsAllowShowRect = true;
            txt.IsNegatice = false;
            txt.IsRadius = true;
            txt.IsShowIcon = false;
            txt.IsShowRect = true;
            txt.IsThemeTxt = true;
            txt.Location = new Point(89, 69);
            txt.Margin = new Padding(4);
            txt.MaxLength = 32767;
            txt.MaxValue = 0m;
            txt.MinValue = decimal.MinValue;
            txt.Name = "txt";
            txt.Padding = new Padding(7);
            txt.PasswordChar = '\0';
            txt.PromptColor = Color.Gray;
            txt.PromptFont = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
            txt.PromptText = "";
            txt.ReadOnly = false;
            txt.RectColor = Color.FromArgb(68, 80, 95);
            txt.RectWidth = 1;
            txt.SelectionStart = 0;
            txt.Size = new Size(177, 35);
            txt.TabIndex = 116;
            txt.ThemeColor = ThemeColorEnum.Default;
            txt.TxtContent = "";
            txt.TxtFillColor = Color.FromArgb(61, 67, 71);
            txt.TxtFont = new Font("微软雅黑", 12f);
            txt.TxtType = TxtInputType.Decimal;
            txt.TextBoxExChanged += new EventHandler(txt_TextBoxExChanged);
            // 
            // txtMoney
            // 
            txtMoney.BackColor = Color.Transparent;
            txtMoney.BorderColor = Color.FromArgb(212, 212, 212);
            txtMoney.FontShape = LabelFontShape.Regular;
            txtMoney.FontSize = LabelFontSize.Tall;
            txtMoney.ForeColor = Color.White;
            txtMoney.Location = new Point(79, 11);
            txtMoney.Name = "txtMoney";
            txtMoney.Size = new Size(246, 45);
            txtMoney.TabIndex = 10;
            txtMoney.Text = "名 称：";
            txtMoney.UseCustomBackColor = true;
            txtMoney.UseCustomForeColor = true;
            txtMoney.WrapToLine = true;
            // 
            // metroLabel1
            // 
            metroLabel1.AutoSize = true;
            metroLabel1.BackColor = Color.Transparent;
            metroLabel1.BorderColor = Color.FromArgb(212, 212, 212);
            metroLabel1.FontShape = LabelFontShape.Regular;
            metroLabel1.FontSize = LabelFontSize.Tall;
            metroLabel1.ForeColor = Color.White;
            metroLabel1.Location = new Point(18, 15);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new Size(63, 21);
            metroLabel1.TabIndex = 4;
            metroLabel1.Text = "名 称：";
            metroLabel1.TextAlign = ContentAlignment.MiddleLeft;
            metroLabel1.UseCustomBackColor = true;
            metroLabel1.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            metroLabel3.BackColor = Color.Transparent;
            metroLabel3.BorderColor = Color.FromArgb(212, 212, 212);
            metroLabel3.FontShape = LabelFontShape.Regular;
            metroLabel3.FontSize = LabelFontSize.Tall;
            metroLabel3.ForeColor = Color.White;
            metroLabel3.Location = new Point(293, 67);
            metroLabel3.Name = "metroLabel3";
            metroLabel3.Size = new Size(32, 40);
            metroLabel3.TabIndex = 9;
            metroLabel3.Text = "元";
            metroLabel3.TextAlign = ContentAlignment.MiddleLeft;
            metroLabel3.UseCustomBackColor = true;
            metroLabel3.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            metroLabel2.AutoSize = true;
            metroLabel2.BackColor = Color.Transparent;
            metroLabel2.BorderColor = Color.FromArgb(212, 212, 212);
            metroLabel2.FontShape = LabelFontShape.Regular;
            metroLabel2.FontSize = LabelFontSize.Tall;
            metroLabel2.ForeColor = Color.White;
            metroLabel2.Location = new Point(19, 76);
            metroLabel2.Name = "metroLabel2";
            metroLabel2.Size = new Size(63, 21);
            metroLabel2.TabIndex = 5;
            metroLabel2.Text = "金 额：";
            metroLabel2.TextAlign = ContentAlignment.MiddleLeft;
            metroLabel2.UseCustomBackColor = true;
            metroLabel2.UseCustomForeColor = true;
            // 
            // newBackGroundPanel1
            // 
            newBackGroundPanel1.BackColor = Color.Transparent;
            newBackGroundPanel1.BackgroundImageLayout = ImageLayout.Stretch;
            newBackGroundPanel1.Controls.Add(lbltitile);
            newBackGroundPanel1.Controls.Add(moveFormLabel1);
            newBackGroundPanel1.Dock = DockStyle.Top;
            newBackGroundPanel1.Location = new Point(0, 0);
            newBackGroundPanel1.Name = "newBackGroundPanel1";
            newBackGroundPanel1.Size = new Size(391, 52);
            newBackGroundPanel1.TabIndex = 11;
            // 
            // lbltitile
            // 
            lbltitile.AutoSize = true;
            lbltitile.BackColor = Color.Transparent;
            lbltitile.BorderColor = Color.FromArgb(224, 224, 224);
            lbltitile.FontShape = LabelFontShape.Regular;
            lbltitile.ForeColor = Color.White;
            lbltitile.Location = new Point(15, 18);
            lbltitile.Name = "lbltitile";
            lbltitile.Size = new Size(88, 25);
            lbltitile.TabIndex = 3;
            lbltitile.Text = "价格确认";
            lbltitile.UseCustomBackColor = true;
            lbltitile.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            moveFormLabel1.BackColor = Color.Transparent;
            moveFormLabel1.Dock = DockStyle.Fill;
            moveFormLabel1.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Point, 134);
            moveFormLabel1.ForeColor = Color.White;
            moveFormLabel1.Location = new Point(0, 0);
            moveFormLabel1.Name = "moveFormLabel1";
            moveFormLabel1.Size = new Size(391, 52);
            moveFormLabel1.TabIndex = 10;
            moveFormLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // keyBoardWidget1
            // 
            keyBoardWidget1.BackColor = Color.Transparent;
            keyBoardWidget1.EnabledCancelAndOKButton = true;
            keyBoardWidget1.EnabledDecimalPoint = true;
            keyBoardWidget1.EnterButtonText = "确定";
            keyBoardWidget1.Location = new Point(20, 192);
            keyBoardWidget1.Name = "keyBoardWidget1";
            keyBoardWidget1.Size = new Size(352, 291);
            keyBoardWidget1.TabIndex = 12;
            keyBoardWidget1.TabStop = false;
            keyBoardWidget1.CancelButtonClicked += new EventHandler<EventArgs>(keyBoardWidget1_CancelButtonClicked);
            // 
            // FrmNewPricePutIn
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(391, 498);
            Controls.Add(keyBoardWidget1);
            Controls.Add(pnlButton);
            Controls.Add(newBackGroundPanel1);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Name = "FrmNewPricePutIn";
            Padding = new Padding(0, 0, 0, 20);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FrmNewPricePutIn";
            Shown += new EventHandler(FrmNewPricePutIn_Shown);
            KeyDown += new KeyEventHandler(FrmNewPricePutIn_KeyDown);
            pnlButton.ResumeLayout(false);
            pnlButton.PerformLayout();
            newBackGroundPanel1.ResumeLayout(false);
            newBackGroundPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
