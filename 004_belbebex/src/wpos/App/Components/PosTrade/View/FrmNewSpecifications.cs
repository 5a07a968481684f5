/*
 * Shows a borderless dialog with one button for each specification of a product, five per row in a
 * scrolling panel, and hands the chosen GoodTemp back through Tag with DialogResult.OK. The Load
 * handler builds the grid through GoodsStandard. Arrow and page keys move the Focus index and
 * rebuild the grid; Enter confirms the highlighted entry and Escape closes. Each rebuild labels
 * stock as sold out or remaining, using the session's stock list minus the quantities already in
 * the cart, and copies the highlighted entry into goods, which BtnOk_Click returns. Theme data
 * resolved in OnLoad drives the colors and the hover images.
 */
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public class FrmNewSpecifications : BaseCornerForm
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewSpecifications));

        /// <summary>
        /// Resolved from the current theme in the constructor, then replaced in OnLoad with the
        /// per-form theme; GoodsStandard reads it without a null check, so it must be set before
        /// the grid is built.
        /// </summary>
        private SampleBtnDialogTheme themeInfo = null;

        /// <summary>
        /// Index of the highlighted item in _listGoods and in the panel's buttons; keys move it by
        /// 1 within a row or by 5, the row width.
        /// </summary>
        public int Focus = 0;
        /// <summary>
        /// When nonzero, the item with this Id is highlighted instead of the one at Focus; every
        /// key press resets it to 0, so keyboard navigation takes over.
        /// </summary>
        public int _Id = 0;
        /// <summary>
        /// When 0, sold-out buttons are disabled; any other value leaves them clickable.
        /// </summary>
        public int IsSetSpecAmount = 0; //是否设置规格数量

        /// <summary>
        /// Pixel height and width of each grid button, used both for sizing and for the row and
        /// column layout.
        /// </summary>
        private int ClsBtnH = 62, ProdBtnW = 120;
        private List<GoodTemp> _listGoods = new List<GoodTemp>();
        /// <summary>
        /// Starts as an empty GoodTemp and is replaced with a copy of the highlighted item on each
        /// rebuild that highlights one.
        /// </summary>
        private GoodTemp goods = new GoodTemp();

        public FrmNewSpecifications(List<GoodTemp> mlist, int Id = 0)
        {
            InitializeComponent(); //自动生成代码部分，通常不会出错，就算出错也因为设计器的原因，我们不必理睬

            // This is a static setting, so it applies to every control in the process, not just
            // this form.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The form has no border, so dragging the title label is what moves the window.
            this.labTitle.MoveLoactionEvent += (x) => this.Location = x;
            this.BackColor = Color.FromArgb(35, 41, 57);
            // The caller's list is kept by reference and is read again on every rebuild.
            _listGoods = mlist;
            _Id = Id;

            //这里获取主题色
            this.themeInfo = ThemeHelper.GetSampleBtnDialogTheme(Theme.CurrentTheme);
            // The handle usually does not exist yet at construction, so "0" is logged in that
            // case.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
        }

        /// <summary>
        /// The theme needs the form instance, so it is resolved here; base.OnLoad runs last because
        /// it raises Load, whose handler builds buttons that dereference themeInfo.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            //主题皮肤，这里使用IOC获取对应窗体的主题接口,只能在这使用，因为要获取窗体的实例
            this.themeInfo = Theme.SampleBtnDialogThemeInfoOf(this);
            //设置主题颜色
            this.SetTheme();

            // Only non-default themes resize the form; the default theme keeps the designer size.
            if (this.themeInfo != null && !this.themeInfo.IsDefaultTheme)
            {
                //调整窗体的大小,这里使用到的继承线IForm接口方法
                this.ResizeForm();
            }
            base.OnLoad(e);
        }

        #region 设置外观样式

        /// <summary>
        /// 设置外观样式（颜色样式，图片，字体等设置）
        /// </summary>
        private void SetTheme()
        {
            // A null or default theme leaves the designer's background, colors and button images
            // untouched.
            if (this.themeInfo != null)
            {
                //找切换到默认主题
                if (!this.themeInfo.IsDefaultTheme)
                {
                    //这里获取自己得对象属性，添加新的样式
                    this.BackgroundImage = this.themeInfo.BackImg;

                    this.BackColor = this.themeInfo.BackColor;
                    this.metroPnlStandard.BackColor = this.themeInfo.ContentBackColor;
                    //更改按钮背景
                    this.btnCancel.BackgroundImage = this.themeInfo.ImgCancel;

                    this.btnOKk.BackgroundImage = this.themeInfo.ImgOk;
                    this.btnOKk.BackgroundImageLayout = ImageLayout.Stretch;
                }
            }
        }
        #endregion

        /// <summary>
        /// KeyPreview is enabled in the designer, so the form sees keys before the grid buttons do.
        /// Keys.Next is Page Down and Keys.Prior is Page Up.
        /// </summary>
        private void FrmNewSpecifications_KeyDown(object sender, KeyEventArgs e)
        {
            _Id = 0;
            if (e.KeyCode == Keys.Enter)
            {
                // Enter confirms unless the highlighted button is disabled (sold out with no spec
                // limit). A Focus past the button count skips the check and confirms.
                if (Focus >= this.metroPnlStandard.Controls.Count || this.metroPnlStandard.Controls[Focus].Enabled)
                {
                    BtnOk_Click(this, EventArgs.Empty);
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Next)
            {
                // Moves down one row only if an item exists there: with 12 items and Focus 6,
                // 12-5=7 >= 7 moves to 11; from Focus 7, 7 >= 8 fails and nothing moves.
                if (_listGoods.Count - 5 >= Focus + 1)
                {
                    Focus = Focus + 5;
                    GoodsStandard(_listGoods);
                }
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Prior)
            {
                // Moves up only when not in the first row (indexes 0–4).
                if (Focus >= 5)
                {
                    Focus = Focus - 5;
                    GoodsStandard(_listGoods);
                }
            }
            else if (e.KeyCode == Keys.Right)
            {
                // Right stops at the last item; Left stops at index 0. Neither wraps between rows
                // differently from a flat index.
                if (_listGoods.Count > Focus + 1)
                {
                    Focus = Focus + 1;
                    GoodsStandard(_listGoods);
                }
            }
            else if (e.KeyCode == Keys.Left)
            {
                if (Focus > 0)
                {
                    Focus = Focus - 1;
                    GoodsStandard(_listGoods);
                }
            }

            // Rows are 67 px apart starting at 13, so index 30 begins row 6 at 6*67+13=415, below
            // the 405 px panel; the scroll jumps down to bring it into view.
            if (Focus >= 30)
            {
                this.metroPnlStandard.VerticalScroll.Value = this.metroPnlStandard.Height;
            }
        }

        /// <summary>
        /// Returns goods through Tag; the caller reads the selection from Tag after
        /// DialogResult.OK.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)

        {
            if (goods != null)
            {
                this.Tag = this.goods;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Prompts the user to choose a specification in a confirm dialog, and the form
                // stays open.
                string strMessage = "请选择所需规格！";
                FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                frm.SetInit(strMessage, false, false);
                frm.ShowDialog(this);
            }
        }


        /// <summary>
        /// Hover images for the cancel button. A null theme or ThemeColor "DefaultTheme" uses the
        /// built-in resources; any other theme uses its own images.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {

            ImageButton btn = sender as ImageButton;

            if (this.themeInfo != null && this.themeInfo.ThemeColor != "DefaultTheme")
            {  //主题色换色方案鼠标移动
                btn.BackgroundImage = this.themeInfo.ImgCancel_Move;
            }
            else//新版默认色换色方案
            {
                btn.BackgroundImage = Resources.新版取消按钮点击;
            }
        }
        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;

            if (this.themeInfo != null && this.themeInfo.ThemeColor != "DefaultTheme")
            {  //主题色换色方案鼠标移动
                btn.BackgroundImage = this.themeInfo.ImgCancel;
            }
            else//新版默认色换色方案
            {

                btn.BackgroundImage = Resources.新版取消按钮默认;

            }

        }

        /// <summary>
        /// Same hover scheme as the cancel button, applied to the OK button with its own image
        /// pair.
        /// </summary>
        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;

            if (this.themeInfo != null && this.themeInfo.ThemeColor != "DefaultTheme")
            {  //主题色换色方案鼠标移动
                btn.BackgroundImage = this.themeInfo.ImgOk_Move;
            }
            else//新版默认色换色方案
            {
                btn.BackgroundImage = Resources.新版确定按钮点击;
            }
        }
        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;

            if (this.themeInfo != null && this.themeInfo.ThemeColor != "DefaultTheme")
            {  //主题色换色方案鼠标移动
                btn.BackgroundImage = this.themeInfo.ImgOk;
            }
            else//新版默认色换色方案
            {
                btn.BackgroundImage = Resources.新版确定按钮默认;
            }
        }

        /// <summary>
        /// Hover for the grid buttons: themed mode switches to flat hover colors with a border
        /// instead of an image.
        /// </summary>
        private void Btn_AllMouseMove(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;

            if (this.themeInfo != null && this.themeInfo.ThemeColor != "DefaultTheme")
            {
                btn.BackgroundImage = null;
                btn.BackColor = this.themeInfo.BackColorContentBtn_Move;
                btn.UseCustomMouseDownForeColor = true;
                btn.ForeColor = this.themeInfo.ForeColorContentBtn_Move;
                btn.IsShowBorder = true;
                btn.IsShowBorderColor = this.themeInfo.BorderColorContentBtn;
                //主题色换色方案鼠标移动
            }
            else//新版默认色换色方案
            {
                btn.BackgroundImage = Resources.新版统一按钮点击;
            }
        }
        /// <summary>
        /// In the default theme, a button whose ForeColor blue channel is 254 keeps the pressed
        /// image on leave; all others go back to the normal image.
        /// </summary>
        private void Btn_AllMouseLeave(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;

            if (this.themeInfo != null && this.themeInfo.ThemeColor != "DefaultTheme")
            {  //主题色换色方案鼠标移动


                btn.BackgroundImage = null;
                btn.BackColor = this.themeInfo.BackColorContentBtn;
                btn.ForeColor = this.themeInfo.ForeColorContentBtn;
                btn.IsShowBorder = false;
            }
            else//新版默认色换色方案
            {
                if (btn.ForeColor.B != 254)
                {
                    btn.BackgroundImage = Resources.新版统一按钮默认;
                }
                else
                {
                    btn.BackgroundImage = Resources.新版统一按钮点击;
                }

            }
        }
        /// <summary>
        /// Runs inside base.OnLoad, after the theme has been set.
        /// </summary>
        private void FrmNewSpecifications_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, Handle.ToString(), Owner == null ? "NULL" : Owner.GetType().ToString());

            GoodsStandard(_listGoods);
        }

        /// <summary>
        /// Rebuilds the whole grid from scratch on every call, including each key move, so
        /// highlight state lives only in Focus, _Id and goods.
        /// </summary>
        private void GoodsStandard(List<GoodTemp> liTemp)//规格头显示
        {
            try
            {
                // ToList takes a snapshot because disposing a control removes it from its parent's
                // Controls. Cast assumes every child is an ImageButton; any other control would
                // throw, and the catch would log it.
                foreach (ImageButton item in this.metroPnlStandard.Controls.Cast<ImageButton>().ToList())
                {
                    item.Dispose();
                }

                this.metroPnlStandard.Controls.Clear();

                for (int ii = 0; ii < liTemp.Count; ii++)
                {
                    // 数据绑定
                    ImageButton mBtn = new ImageButton();
                    mBtn.Width = ProdBtnW;
                    mBtn.Height = ClsBtnH;
                    string cateName = string.Empty;
                    // An empty or null specification name is shown as "默认".
                    if (!string.IsNullOrEmpty(liTemp[ii].StandardName))
                    {
                        cateName = liTemp[ii].StandardName;
                    }
                    else
                    {
                        cateName = "默认";
                    }


                    belbebex.pos.model.cashierdb.table.PosStackSell posstSel = null;
                    // Stock is checked only when the session's stock list has entries; items with
                    // no matching stock row show just their name.
                    if (CurrUserLogin.CurrReadAllOpt.PosStackList.Count > 0)//如果存在销售量表
                    {
                        posstSel = CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(pp => pp.goodsid == liTemp[ii].Id);//查找货物ID如果存在销售对应表
                        // Sums the quantity of this goods Id already in the current cart, so stock
                        // already taken is not offered again.
                        decimal goodsq = CurrUserLogin.CurrRetailProdInfo.Where(r => r.GoodsId == liTemp[ii].Id).Sum(p => p.Quantity);//临时购物车信息
                        if (posstSel != null)//如果找到了携带的这个货物的数据
                        {
                            // For example, stock 5 with 3 in the cart leaves 2 and shows "剩余2";
                            // stock 3 with 3 in the cart gives 0 and shows sold out.
                            decimal qq = posstSel.quantity - goodsq;//将数据库的可供数据+临时购物车的数据来与临时购物车的数据在对比是否大于可供数据
                            if (qq <= 0)//如果可供数据小于0那么就显示已售罄，如果大于就显示原有数据
                            {
                                cateName += "\n已售罄 ";
                                if (this.IsSetSpecAmount == 0)//如果没有开启设置规格可供量限制
                                {
                                    mBtn.Enabled = false;
                                }
                                else {
                                    mBtn.Enabled = true;
                                }
                            }
                            else
                            {
                                // The int cast truncates, so 2.7 remaining is shown as 2.
                                cateName += "\n剩余" + (int)qq;
                            }
                        }
                    }
                    mBtn.Text = cateName;
                    mBtn.Tag = liTemp[ii];

                    mBtn.FontSize = ButtonFontSize.Tall;
                    mBtn.FontWeight = ButtonFontShape.Metro;
                    mBtn.UseCustomBackColor = true;
                    mBtn.UseCustomForeColor = true;
                    // Highlights the item matching _Id when _Id is set, otherwise the item at
                    // Focus. When matching by _Id, Focus moves to that index only if it is still
                    // 0, so later arrow keys start from the preselected item.
                    if ((_Id != 0 && _Id == liTemp[ii].Id) || (ii == Focus && _Id == 0))
                    {
                        if (_Id != 0 && Focus == 0)
                        {
                            Focus = ii;
                        }
                        if (this.themeInfo.IsDefaultTheme)
                        {
                            mBtn.BackgroundImage = Resources.新版统一按钮点击;
                        }
                        else {
                            mBtn.BackgroundImage = null;
                        }
                        mBtn.ForeColor = this.themeInfo.ForeColorContentBtn_Move;
                        mBtn.BackColor = this.themeInfo.BackColorContentBtn_Move;
                        // The selection kept in goods is JsonUtil.CopyToT's result for this item,
                        // not the list element itself.
                        goods = JsonUtil.CopyToT<GoodTemp>(liTemp[ii], new GoodTemp());
                    }
                    else
                    {
                        if (this.themeInfo.IsDefaultTheme)
                        {
                            mBtn.BackgroundImage = Resources.新版统一按钮默认;
                        }
                        else
                        {
                            mBtn.BackgroundImage = null;
                        }
                        mBtn.ForeColor = this.themeInfo.ForeColorContentBtn;
                        mBtn.BackColor = this.themeInfo.BackColorContentBtn;
                    }
                    mBtn.MouseLeave += new EventHandler(Btn_AllMouseLeave);
                    mBtn.MouseEnter += new EventHandler(Btn_AllMouseMove);

                    // Row is ii/5 and column is ii%5. For ii=7 that is row 1, column 2: Top =
                    // 1*67+13 = 80 and Left = 2*125+11 = 261.
                    mBtn.Top = (ii / 5) * (mBtn.Height + 5) + 13;//设置btn Top值
                    mBtn.Left = (ii - ((ii / 5) * 5)) * (mBtn.Width + 5) + 11;

                    // Items with an Id of 0 or less get no Click handler; they can only be
                    // confirmed by Enter when highlighted.
                    if (liTemp[ii].Id > 0)
                    {
                        mBtn.Click += new EventHandler(_standardBigButtonClick);
                    }
                    // Grid buttons are kept out of the tab order, so the key handler's Focus index
                    // alone drives navigation.
                    mBtn.TabStop = false;
                    mBtn.IsNewButton = true;
                    this.metroPnlStandard.Controls.Add(mBtn);
                }
            }
            catch (Exception eee)
            {
                _log.Error("FrmNewSpecifications::GoodsStandard+发生异常+", eee);
            }
        }



        /// <summary>
        /// A click returns the clicked item at once, whatever Focus currently highlights.
        /// </summary>
        private void _standardBigButtonClick(object sender, EventArgs e)
        {
            try
            {
                goods = JsonUtil.CopyToT<GoodTemp>((sender as ImageButton).Tag, new GoodTemp());
                this.Tag = this.goods;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                _log.Error("FrmNewSpecifications::_standardBigButtonClick+发生异常+", ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams ret = base.CreateParams;
                // Composited painting draws the window and its children off-screen together, which
                // reduces flicker when the grid is rebuilt.
                ret.ExStyle |= 0x02000000;  //WS_EX_COMPOSITED
                return ret;
            }
        }

        /// <summary>
        /// Grid buttons are created at run time and are not in components, so they are disposed
        /// here separately.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (ImageButton item in this.metroPnlStandard.Controls)
                {
                    item.Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 自动生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.metroPnlStandard = new System.Windows.Forms.Panel();
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.btnOKk = new belbebex.pos.ui.Controls.ImageButton();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.labTitle = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.newBackGroundPanel3.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPnlStandard
            // 
            this.metroPnlStandard.AutoScroll = true;
            this.metroPnlStandard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.metroPnlStandard.Location = new System.Drawing.Point(27, 54);
            this.metroPnlStandard.Name = "metroPnlStandard";
            this.metroPnlStandard.Size = new System.Drawing.Size(665, 405);
            this.metroPnlStandard.TabIndex = 7;
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.btnOKk);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 473);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(721, 82);
            this.newBackGroundPanel3.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Metro;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsNewButton = true;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(208, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(121, 62);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnCancel.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnOKk
            // 
            this.btnOKk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOKk.BackColor = System.Drawing.Color.Transparent;
            this.btnOKk.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版确定按钮默认;
            this.btnOKk.BackgroundImageDown = null;
            this.btnOKk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOKk.BackgroundImageUp = null;
            this.btnOKk.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOKk.ForeColor = System.Drawing.Color.White;
            this.btnOKk.IsChecked = false;
            this.btnOKk.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOKk.IsShowBottomLine = false;
            this.btnOKk.Location = new System.Drawing.Point(353, 2);
            this.btnOKk.Name = "btnOKk";
            this.btnOKk.Size = new System.Drawing.Size(121, 62);
            this.btnOKk.TabIndex = 5;
            this.btnOKk.Tag = " ";
            this.btnOKk.Text = "确定";
            this.btnOKk.UseCustomBackColor = true;
            this.btnOKk.UseCustomForeColor = true;
            this.btnOKk.UseSelectable = true;
            this.btnOKk.UseVisualStyleBackColor = false;
            this.btnOKk.Click += new System.EventHandler(this.BtnOk_Click);
            this.btnOKk.MouseEnter += new System.EventHandler(this.Btn_PayMouseMove);
            this.btnOKk.MouseLeave += new System.EventHandler(this.Btn_PayMouseLeave);
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.labTitle);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(721, 47);
            this.newBackGroundPanel1.TabIndex = 2;
            // 
            // lbltitile
            // 
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Metro;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(88, 25);
            this.lbltitile.TabIndex = 2;
            this.lbltitile.Text = "规格选择";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // labTitle
            // 
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTitle.Font = new System.Drawing.Font("新宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(721, 47);
            this.labTitle.TabIndex = 1;
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmNewSpecifications
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(721, 555);
            this.Controls.Add(this.metroPnlStandard);
            this.Controls.Add(this.newBackGroundPanel3);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewSpecifications";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewSpecifications";
            this.Load += new System.EventHandler(this.FrmNewSpecifications_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewSpecifications_KeyDown);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private NewBackGroundPanel newBackGroundPanel1;
        private MoveFormLabel labTitle;
        public MetroLabel lbltitile;
        private NewBackGroundPanel newBackGroundPanel3;
        public ImageButton btnCancel;
        public ImageButton btnOKk;
        /// <summary>
        /// Hosts only the grid buttons; GoodsStandard and Dispose treat every child as an
        /// ImageButton.
        /// </summary>
        private Panel metroPnlStandard;
    }
}
