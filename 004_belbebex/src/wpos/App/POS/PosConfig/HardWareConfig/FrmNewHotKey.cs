/*
 * Lets the user pair goods that have a weighing PLU with hotkey codes for a barcode scale, and
 * edits the caller's MakeHotKeyModel.HotKeyInfo list in place. Goods come from
 * CurrUserLogin.CurrReadAllOpt.GoodsInfo and appear on the right as buttons in pages of 150,
 * followed by a 'load more' button. Clicking a goods button stores the selection; btnOK then
 * validates the code in txtHotCode, rejects a PLU or code already present, appends the entry and
 * hides that goods button. The left list is rebuilt from HotKeyInfo after every add or delete, and
 * each rebuild proposes the next code in txtHotCode. BarcodeScaleType decides whether codes are
 * "group,key" pairs such as "0,1" or plain numbers, and the key filter and TextChanged check
 * enforce the matching form and limits.
 */
using log4net;
using Properties;
using belbebex.pos.goods.models;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig
{
    /// <summary>
    /// Has no system title bar (FormBorderStyle.None), so the constructor lets moveFormLabel1 move
    /// the window.
    /// </summary>
    public class FrmNewHotKey : Form
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewHotKey));
        /// <summary>
        /// Owned by the caller: btnOK_Click and Btn_Clear change HotKeyInfo in place, so the caller
        /// sees the edits after the form closes. BarcodeScaleType selects the code format in every
        /// handler.
        /// </summary>
        public MakeHotKeyModel viewModel;
        /// <summary>
        /// Goods offered for assignment: each loaded page adds its items, btnOK_Click removes an
        /// assigned one and Btn_Clear adds it back.
        /// </summary>
        private List<Item> list = new List<Item>();
        /// <summary>
        /// Set by RefreshPnlGoodsAndPLU to the highest stored comma code, in "group,key" form, and
        /// then used to propose the next code.
        /// </summary>
        public string maxKeyCode = "0,1";
        /// <summary>
        /// PLU goods sorted by numeric PLU. Pages of buttons are cut from this list, and assigned
        /// goods are looked up here by PLU.
        /// </summary>
        private List<Item> mGoods;
        /// <summary>
        /// Button under the mouse: MouseEnter sets it, MouseLeave clears it, and scrollTimer_Tick
        /// reads it.
        /// </summary>
        private ImageButton focusBtn = null;
        /// <summary>
        /// Rotates a long goods name every 500 ms while the mouse is over its button.
        /// </summary>
        private Timer scrollTimer;
        /// <summary>
        /// Zero-based index of the last loaded page. It only grows, by one per 'load more' click.
        /// </summary>
        private int currPage = 0;
        private int totalPage = 0;
        /// <summary>
        /// Buttons per page; with 150, a list of 301 goods loads as three pages.
        /// </summary>
        private int pageSize = 150;
        /// <summary>
        /// Non-deleted goods whose weighplu is not "0". Only its count is used, to size the paging.
        /// </summary>
        private List<Item> allPLUGoods;

        /// <summary>
        /// InitializeComponent runs first because it creates the panels and text boxes and wires
        /// txtHotCode_TextChanged. The assigned rows and the proposed code are then built before
        /// Load, and the KeyPress filter is attached last.
        /// </summary>
        public FrmNewHotKey(MakeHotKeyModel hotKeyModel)
        {
            viewModel = hotKeyModel;
            InitializeComponent();
            // This is a static setting, so cross-thread access throws for every control in the
            // process, not only for this form.
            Control.CheckForIllegalCrossThreadCalls = true;
            scrollTimer = new Timer
            {
                Enabled = false,
                Interval = 500
            };
            scrollTimer.Tick += scrollTimer_Tick;
            this.BackColor = Color.FromArgb(35, 41, 57);

            // The title label reports a new location while it is dragged, and the form moves to
            // follow it.
            moveFormLabel1.MoveLoactionEvent += x => { this.Location = x; };

            RefreshPnlGoodsAndPLU();
            txtHotCode.KeyPress += TxtHotCode_KeyPress;
        }

        /// <summary>
        /// Filters typed characters. Backspace (8) always passes and digits pass; a full-width
        /// comma becomes ','; every other character is dropped.
        /// </summary>
        private void TxtHotCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8)
            {
                bool isFullEn = e.KeyChar == 65292;
                e.KeyChar = isFullEn ? ',' : e.KeyChar;
                if (e.KeyChar == ',')
                {
                    // The caret position is needed to insert the converted comma where the user
                    // typed it.
                    int index = txtHotCode.SelectionStart;
                    string value = txtHotCode.Text;
                    // Only the spaced spelling of the comma-format scale type accepts a comma
                    // here, and only one, after at least one digit, giving codes such as "0,12".
                    // An ASCII comma that passes these checks is left for the TextBox to insert.
                    if (viewModel.BarcodeScaleType == "友声 TM-xA")
                    {

                        if (string.IsNullOrEmpty(txtHotCode.Text) || txtHotCode.Text.Contains(","))
                        {
                            e.Handled = true;
                            return;
                        }
                        else if (isFullEn)
                        {
                            // The full-width comma is written into the text by hand, and the
                            // key is marked handled so it is not inserted a second time.
                            txtHotCode.Text = value.Substring(0, index) + e.KeyChar + value.Substring(index);
                            txtHotCode.SelectionStart = index + 1;
                            e.Handled = true;
                            return;
                        }
                    }
                    else
                    {
                        // Other scale types use plain numeric codes, so any comma is swallowed.
                        e.Handled = true;
                        return;
                    }
                }
                else if (e.KeyChar < 48 || e.KeyChar > 57)
                {
                    // Anything outside '0'..'9' is swallowed, including letters and signs.
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Scrolls the first line of the hovered button's text one character left per tick and
        /// keeps the PLU line. It doubles the text and takes a window of the original length from
        /// offset 1: "abc" gives "abcabc", substring(1,3) gives "bca", and the next tick gives
        /// "cab". Empty lines are dropped first, so the button text must keep two non-empty lines.
        /// </summary>
        private void scrollTimer_Tick(object sender, EventArgs e)
        {
            var items = focusBtn.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();  //第一行商品名称，第二行PLU
            items = items.Where(s => !string.IsNullOrEmpty(s)).ToList();

            string ss = (items[0] + items[0]).Substring(1, items[0].Length);
            focusBtn.Text = ss + "\r\n" + items[1];
        }

        #region 窗体初始化
        /// <summary>
        /// Runs after the constructor has built the assigned rows. It sets the help text and
        /// default code for the scale type, loads the first page of goods buttons and, when more
        /// pages exist, adds the 'load more' button after them.
        /// </summary>
        private void FrmNewHotKey_Load(object sender, EventArgs e)
        {
            try
            {
                // The whole load is inside try, so an exception here, such as a non-numeric
                // weighplu in the ordering below, is only logged and leaves fewer or no goods
                // buttons.
                allPLUGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(x => !x.isdeleted && x.weighplu != "0").OrderByDescending(x => x.neworderid).ToList();
                var count = allPLUGoods.Count();
                totalPage = GetTotalPage(count);
                // With no qualifying goods, the form shows only the assigned rows and no goods
                // buttons.
                if (allPLUGoods == null || count == 0)
                {
                    return;
                }
                // Both spellings of the comma-format scale type get help text saying hotkeys are
                // made as differences, so only changed goods need making, and that nothing else
                // should be done while hotkeys are sent.
                if (viewModel.BarcodeScaleType == "友声 TM-xA" || viewModel.BarcodeScaleType == "友声TM-xA")
                {
                    labHelp.Text = "热键为差异制作，如有修改不需要全部重新制作;" + Environment.NewLine + "只需要制作修改的部分商品。热键数据下发期间，请勿进行其他操作。";
                    // The default is set only when nothing is assigned; otherwise the code
                    // proposed by RefreshPnlGoodsAndPLU in the constructor is kept.
                    if (viewModel.HotKeyInfo.Count == 0)
                    {
                        txtHotCode.Text = "0,1";
                    }
                }
                else
                {
                    if (viewModel.HotKeyInfo.Count == 0)
                    {
                        txtHotCode.Text = "1";
                    }
                    if (viewModel.BarcodeScaleType == "容大条码秤")
                    {
                        // For this scale type the code box is disabled, so the proposed number is
                        // always used.
                        txtHotCode.Enabled = false;
                    }
                }
                // Convert.ToInt32 sorts PLUs by number, so "10" comes after "9". A PLU that is not
                // a whole number throws and is logged below.
                mGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses.OrderBy(p => Convert.ToInt32(p.weighplu)).ToList();
                AddPagePluBtn();
                // totalPage counts allPLUGoods, not mGoods, so that list decides whether the 'load
                // more' button is added.
                if (totalPage > 1)
                {
                    AddPagejixujiazaiPluBtn();
                }
            }
            catch(Exception ex)
            {
                _log.Error("FrmNewHotKey_Load 发生错误", ex);
            }

        }

        /// <summary>
        /// Ceiling of totalCount / pageSize. For 301, 301 / 150 = 2 with remainder 1, so 3 pages;
        /// 300 gives 2 pages and 0 gives 0.
        /// </summary>
        private int GetTotalPage(int totalCount)
        {
            int c = totalCount % pageSize;
            int p = totalCount / pageSize;
            if (c > 0)
                p++;
            return p;
        }


        /// <summary>
        /// Appends one button per goods item on page currPage to the flow panel. Each button keeps
        /// the PLU in Name and the Item in Tag, which the click, hover and clear handlers read
        /// back. Goods already in HotKeyInfo get a hidden button, so Btn_Clear can show it again.
        /// </summary>
        private void AddPagePluBtn()
        {
            var goods = mGoods.Skip(currPage * pageSize).Take(pageSize).ToList();
            foreach (var mm in goods)
            {
                // A non-blank standardname is added in brackets, so "Apple" with "500g" gives
                // "Apple(500g)".
                string name = mm.goodsname + (string.IsNullOrWhiteSpace(mm.standardname)
                                 ? string.Empty
                                 : $"({mm.standardname})");
                // The text has two lines, name then PLU; scrollTimer_Tick relies on this split at
                // "\r\n".
                ImageButton btn = new ImageButton
                {
                    AutoSize = false,
                    Name = mm.weighplu,
                    Text = $"  {name}" + "\r\n" + "  PLU:" + mm.weighplu,
                    TextAlign = ContentAlignment.MiddleLeft,
                    FontSize = ButtonFontSize.MediumTooBig,
                    FontWeight = ButtonFontShape.Bold,
                    Width = 150,
                    Height = 62,
                    UseCustomBackColor = true,
                    BackColor = Color.FromArgb(68, 77, 89),
                    ForeColor = Color.FromArgb(202, 208, 215),
                    IsShowBorder = false,
                    UseCustomForeColor = true,
                    UseCustomMouseDownForeColor = true,
                    IsNewButton = true,
                    Visible = 
                    viewModel.HotKeyInfo.FindAll(x => x.strPLU == mm.weighplu).FirstOrDefault() == null,
                    Tag = mm
                };
                btn.Click += new EventHandler(this.btn_GoodsNameClick);
                btn.MouseEnter += new EventHandler(btn_MouseMove);
                btn.MouseLeave += new EventHandler(btn_Mouseleave);
                pnlHotKey.Controls.Add(btn);
                list.Add(mm);
            }
        }

        /// <summary>
        /// The 'load more' button has no Tag, so the hover handler neither highlights nor scrolls
        /// it, and it carries no goods for btnOK.
        /// </summary>
        private void AddPagejixujiazaiPluBtn()
        {
            ImageButton btn = new ImageButton
            {
                AutoSize = false,
                Text = $"继续加载...",
                TextAlign = ContentAlignment.MiddleLeft,
                FontSize = ButtonFontSize.MediumTooBig,
                FontWeight = ButtonFontShape.Bold,
                Width = 150,
                Height = 62,
                UseCustomBackColor = true,
                BackColor = Color.FromArgb(68, 77, 89),
                ForeColor = Color.FromArgb(202, 208, 215),
                IsShowBorder = false,
                UseCustomForeColor = true,
                UseCustomMouseDownForeColor = true,
                IsNewButton = true,
            };
            btn.Click += btnNext_BtnClick;
            btn.MouseEnter += new EventHandler(btn_MouseMove);
            btn.MouseLeave += new EventHandler(btn_Mouseleave);
            pnlHotKey.Controls.Add(btn);
        }

        /// <summary>
        /// Loads the next page and keeps the 'load more' button last. Adding a control already in
        /// the panel moves it to the end of the collection, which places it after the new buttons
        /// in the flow; on the last page it is removed instead. With 3 pages, the first click sets
        /// currPage to 1 and 2 &lt; 3 keeps the button; the second sets 2 and 3 &lt; 3 removes it.
        /// </summary>
        private void btnNext_BtnClick(object sender, EventArgs e)
        {
            currPage++;
            this.AddPagePluBtn();
            if (currPage + 1 < totalPage)
            {
                this.pnlHotKey.Controls.Add(sender as ImageButton);
            }
            else
            {
                this.pnlHotKey.Controls.Remove(sender as ImageButton);
            }
        }

        #endregion
        #region 按钮点击
        /// <summary>
        /// Marks the clicked goods button as chosen and every other button in the panel as not
        /// chosen. It then hands the selection to btnOK_Click through txtGoodPLU.Name (the PLU) and
        /// btnOK.Tag (the Item).
        /// </summary>
        private void btn_GoodsNameClick(object sender, EventArgs e)
        {
            //重新设计按钮颜色
            var button = (ImageButton)sender;
            Button_Choose(button);

            foreach (var EachControl in this.pnlHotKey.Controls)
            {
                if (EachControl != button)
                {
                    if (EachControl is ImageButton)
                        Button_NoChoose((ImageButton)EachControl);
                }
            }

            ImageButton btn = sender as ImageButton;
            //将点击的商品名称赋值给文本
            txtGoodPLU.Text = btn.Text.Replace("   PLU:", "");
            txtGoodPLU.Name = btn.Name;
            // btnOK_Click reads this Item for the goods name, price and unit.
            btnOK.Tag = btn.Tag;
        }
        #endregion

        /// <summary>
        /// Validates the selection and code, builds a HotKeyInfo, refuses duplicates, appends the
        /// entry to the model, hides the goods button and rebuilds the assigned list, which also
        /// proposes the next code. Any exception shows a 'not selected, please try again' message.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                //为空或者选中热键(热键为0表示隐藏商品)
                if (string.IsNullOrEmpty(txtGoodPLU.Text) || string.IsNullOrEmpty(txtHotCode.Text))
                {
                    string message = "热键或商品不能为空！";
                    using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true))
                    {
                        frmNewConfirmDialog.SetInit(message);
                        frmNewConfirmDialog.ShowDialog(this);
                    }
                    return;
                }
                // strPLU comes from txtGoodPLU.Name, which a goods button click sets.
                var mPluAndGoodsName = new HotKeyInfo
                {
                    strPLU = txtGoodPLU.Name
                };
                if (viewModel.BarcodeScaleType == "友声 TM-xA" || viewModel.BarcodeScaleType == "友声TM-xA")
                {
                    // The code must be "a,b" with a at most 1 and b from 1 to 63. "1,63" passes;
                    // "2,5" and "0,64" fail on range, and "0,1,2" fails on the part count.
                    var keyCodeStrArray = txtHotCode.Text.Split(',');
                    if (keyCodeStrArray.Length == 2 && int.TryParse(keyCodeStrArray[0], out int keyParam) && keyParam <= 1 && int.TryParse(keyCodeStrArray[1], out int codeParam) && codeParam >= 1 && int.TryParse(keyCodeStrArray[1], out int codeParam2) && codeParam2 <= 63)
                    {
                        // sender is btnOK here, whose Tag holds the Item stored by
                        // btn_GoodsNameClick. Without a selection it is null, and the null access
                        // is caught below.
                        var items = (Item)(sender as ImageButton).Tag;
                        mPluAndGoodsName.deadLine = 999.ToString() ?? "";
                        mPluAndGoodsName.goodsName = items.goodsname;
                        mPluAndGoodsName.goodsNumber = items.weighplu;
                        // A pricetype of 0 gives unit "1"; any other value gives "2".
                        mPluAndGoodsName.int_unit = items.pricetype == 0 ? "1" : "2";
                        mPluAndGoodsName.isPrintDate = "1";
                        mPluAndGoodsName.strHotkey = txtHotCode.Text;
                        mPluAndGoodsName.number = items.weighplu;
                        mPluAndGoodsName.price = items.saleprice.ToString() ?? "";
                    }
                    else
                    {
                        // The message gives the format: the first number is 0 or 1 (single or
                        // double press), and the second is the scale key number from 1 to 63.
                        string message = "友声条码秤热键格式为 0,1 或者1,63 其中第一位数字取值范围0~1（0代表单击，1代表双击），第二位数字取值范围1~63（代表条码秤按键编号） ！";
                        using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true))
                        {
                            frmNewConfirmDialog.SetInit(message);
                            frmNewConfirmDialog.ShowDialog(this);
                        }
                        return;
                    }
                }
                else
                {
                    // Other scale types store the typed text as is; txtHotCode_TextChanged has
                    // already checked its numeric range.
                    mPluAndGoodsName.strHotkey = txtHotCode.Text;
                }
                //设置的热键是否已经存在
                if (viewModel.HotKeyInfo.Exists(p => p.strPLU == mPluAndGoodsName.strPLU || (p.strHotkey == mPluAndGoodsName.strHotkey && mPluAndGoodsName.strHotkey != "0")))
                {
                    // Reached when an entry already has this PLU or, unless the code is "0", the
                    // same code. For example, with "0,5" already assigned, "0,5" for another PLU
                    // is refused.
                    string message = "PLU 请唯一！";
                    using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true))
                    {
                        frmNewConfirmDialog.SetInit(message);
                        frmNewConfirmDialog.ShowDialog(this);
                    }
                    return;
                }
                // The entry is added before the UI updates, so the rebuild below shows it and
                // counts it when proposing the next code.
                viewModel.HotKeyInfo.Add(mPluAndGoodsName);
                var mRemoveGoods = mGoods.FindAll(p => p.weighplu == mPluAndGoodsName.strPLU.ToString()).FirstOrDefault();
                // The goods leaves the offered list, and its button is hidden rather than removed,
                // so Btn_Clear can show it again.
                list.Remove(mRemoveGoods);

                (pnlHotKey.Controls.OfType<ImageButton>().ToList().Where(p => p.Tag as Item == mRemoveGoods).FirstOrDefault()).Visible = false;
                pnlHotKey.Refresh();
                // The rebuild also clears txtGoodPLU, so the next assignment needs a fresh goods
                // click.
                RefreshPnlGoodsAndPLU();
            }
            catch (Exception ex)
            {
                _log.Error("btnOK_Click", ex);
                string message = "未选中请重新尝试！";
                using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true))
                {
                    frmNewConfirmDialog.SetInit(message);
                    frmNewConfirmDialog.ShowDialog(this);
                }
                return;
            }

        }

        #region 加载 pnlGoodsAndPLU
        /// <summary>
        /// Rebuilds the left list in list order, with one 45-pixel row per HotKeyInfo entry. Rows
        /// alternate in shade, and each holds a label with code and PLU plus a delete button named
        /// by the PLU. It then clears the selected goods text and proposes the next code in
        /// txtHotCode, which fires txtHotCode_TextChanged.
        /// </summary>
        private void RefreshPnlGoodsAndPLU()
        {
            int nRow = 0;
            // Old rows are disposed first, so repeated rebuilds don't stack rows.
            ClearPnlGoodsAndPLU();
            foreach (var item in viewModel.HotKeyInfo)
            {
                MetroPanel mPanel = new MetroPanel
                {
                    Height = 45,
                    Top = nRow * 45,
                    Width = this.pnlGoodsAndPLU.Width - 15,
                    Left = 0
                };
                if (nRow % 2 == 0)
                {
                    mPanel.BackColor = Color.FromArgb(42, 51, 63);
                }
                else
                {
                    mPanel.BackColor = Color.FromArgb(38, 46, 56);
                }

                mPanel.UseCustomBackColor = true;
                MetroLabel mLabel = new MetroLabel();
                mLabel.AutoSize = false;
                mLabel.Name = item.strPLU.ToString();
                // Comma codes are shown in brackets, as "(0,3) PLU:12"; plain codes are shown as
                // "3 PLU:12".
                if ("友声 TM-xA".Equals(viewModel.BarcodeScaleType) || viewModel.BarcodeScaleType == "友声TM-xA")
                {
                    mLabel.Text = "(" + item.strHotkey + ")" + " PLU:" + item.strPLU;
                }
                else
                {
                    mLabel.Text = item.strHotkey + " PLU:" + item.strPLU;
                }

                mLabel.FontSize = LabelFontSize.Small;
                mLabel.FontShape = LabelFontShape.Bold;
                mLabel.UseCustomForeColor = true;
                mLabel.ForeColor = Color.FromArgb(202, 208, 215);
                mLabel.UseCustomBackColor = false;
                mLabel.Height = 50;
                mLabel.Left = 0;
                mLabel.Width = this.pnlGoodsAndPLU.Width / 2;
                mLabel.Top = 0;
                mLabel.TextAlign = ContentAlignment.MiddleLeft;
                mLabel.BackColor = Color.Transparent;
                mLabel.UseCustomBackColor = true;
                mPanel.Controls.Add(mLabel);


                ImageButton btn = new ImageButton();
                btn.AutoSize = false;
                // Btn_Clear finds the entries to remove by this Name.
                btn.Name = item.strPLU.ToString();
                btn.FontSize = ButtonFontSize.Bigger;
                btn.FontWeight = ButtonFontShape.Bold;
                btn.UseCustomForeColor = true;
                btn.ForeColor = Color.FromArgb(235, 128, 4);
                btn.Height = 45;
                btn.Left = this.pnlGoodsAndPLU.Width / 2 + 65;
                btn.Width = 50;
                btn.TextAlign = ContentAlignment.MiddleLeft;
                btn.Top = 0;
                btn.BackColor = Color.Transparent;
                btn.UseCustomBackColor = true;
                btn.BackgroundImage = Resources.新版标题栏图标交班;
                btn.BackgroundImageLayout = ImageLayout.Center;
                btn.Click += new EventHandler(this.Btn_Clear);
                if (viewModel.BarcodeScaleType == "友声 TM-xA")
                {
                    btn.Tag = item;
                }
                mPanel.Controls.Add(btn);



                pnlGoodsAndPLU.Controls.Add(mPanel);
                nRow++;
            }
            txtGoodPLU.Text = null;
            if (viewModel.BarcodeScaleType == "友声 TM-xA" || viewModel.BarcodeScaleType == "友声TM-xA")
            {
                if (viewModel.HotKeyInfo != null && viewModel.HotKeyInfo.Count > 0)
                {
                    try
                    {
                        // Proposes the next comma code from the highest key number. Among entries
                        // with that key number the string maximum is taken, so "1,4" beats "0,4".
                        // A "0,n" maximum proposes "1,n", and a "1,n" maximum proposes "0,n+1".
                        // With "0,3", "1,3" and "0,4" the result is "1,4"; with "0,3" and "1,3" it
                        // is "0,4".
                        var pp = viewModel.HotKeyInfo.FindAll(x => !string.IsNullOrEmpty(x.strHotkey)).Select(x => x.strHotkey);
                        var maxHotkey = pp.Max(x => Convert.ToInt32(x.Split(',')[1]));
                        var pp9 = pp.Where(x => Convert.ToInt32(x.Split(',')[1]) == maxHotkey).Max();
                        if (!string.IsNullOrEmpty(pp9))
                        {
                            this.maxKeyCode = pp9;
                        }
                        var keyCodes = maxKeyCode.Split(',');
                        if (keyCodes[0] == "0")
                        {
                            this.txtHotCode.Text = "1," + keyCodes[1];
                        }
                        else
                        {
                            this.txtHotCode.Text = "0," + (Convert.ToInt32(keyCodes[1]) + 1).ToString();
                        }
                    }
                    catch
                    {
                        // A stored code without a comma, or with a non-numeric key number, throws
                        // in the parsing above, and the proposal falls back to "0,1".
                        txtHotCode.Text = "0,1";
                    }

                }
                else
                {
                    // With no entries yet, numbering starts at the first key.
                    txtHotCode.Text = "0,1";
                    return;
                }
            }
            else
            {
                // Plain codes propose the highest stored number plus one, so 1, 2 and 5 give 6.
                int code = 1;
                if (viewModel.HotKeyInfo != null && viewModel.HotKeyInfo.Count > 0)
                {
                    code = viewModel.HotKeyInfo.Select(x => Convert.ToInt32(x.strHotkey)).Max() + 1;
                }
                this.txtHotCode.Text = code.ToString();
            }
        }
        #endregion



        #region 点击取消

        /// <summary>
        /// Deletes every entry for the row's PLU and rebuilds the list, which proposes a new code.
        /// It then makes the goods button visible again if that button's page has been loaded.
        /// </summary>
        private void Btn_Clear(object sender, EventArgs e)
        {
            try
            {
                var btn = sender as ImageButton;
                if (btn != null)
                {
                    // Removal comes before the rebuild, so the deleted row and its code no longer
                    // count.
                    viewModel.HotKeyInfo.RemoveAll(p => p.strPLU == btn.Name);

                    this.RefreshPnlGoodsAndPLU();
                    var mRemoveGoods = mGoods.FindAll(p => p.weighplu == btn.Name).FirstOrDefault();
                    // The goods is offered again; mGoods is searched by the button's Name, which
                    // is the PLU.
                    list.Add(mRemoveGoods);
                    if (mRemoveGoods != null)
                    {
                        // Buttons are matched by Item id. A button without a Tag, such as 'load
                        // more', is compared as a new Item.
                        var btnGoodsName = this.pnlHotKey.Controls.OfType<ImageButton>().ToList().FindAll(p => ((p.Tag ?? new Item()) as Item).id == mRemoveGoods.id)
                    .FirstOrDefault();
                        if (btnGoodsName != null)
                        {
                            btnGoodsName.Visible = true;
                        }
                    }
                    pnlHotKey.Refresh();
                    txtGoodPLU.Text = null;
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击取消异常", ex);
            }

        }
        #endregion
        #region 选中商品
        /// <summary>
        /// Checks the code on every change, whether typed or set by code. For the two scale types
        /// named in the first test, a value of 56 or more only shows a warning and the text stays.
        /// After that, any code whose number, or last number after a comma, is 225 or more shows a
        /// warning and is reset to the default, so "0,230" becomes "0,1".
        /// </summary>
        private void txtHotCode_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtHotCode.Text))
            {
                if ((viewModel.BarcodeScaleType == "托利多 ASC-JJ(RL00)" || viewModel.BarcodeScaleType == "托利多(通用)") && Convert.ToDecimal(txtHotCode.Text) >= 56)
                {
                    string message = viewModel.BarcodeScaleType + "热键最多56个两页数据，请重新设置！";
                    using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true))
                    {
                        frmNewConfirmDialog.SetInit(message);
                        frmNewConfirmDialog.ShowDialog(this);
                    }
                    return;
                }
            }
            if (!string.IsNullOrEmpty(txtHotCode.Text))
            {
                decimal a = 0;
                if (viewModel.BarcodeScaleType == "友声 TM-xA")
                {
                    // For comma codes the last non-empty part is checked: "0,12" checks 12, and
                    // "3," checks 3.
                    foreach (var item in txtHotCode.Text.Split(','))
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            a = Convert.ToDecimal(item);
                        }
                    }
                }
                else
                {
                    a = Convert.ToDecimal(txtHotCode.Text);
                }
                if (a >= 225)
                {
                    string message = "热键最多224个，请重新设置！";
                    using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true))
                    {
                        frmNewConfirmDialog.SetInit(message);
                        frmNewConfirmDialog.ShowDialog(this);
                    }
                    // Setting the text here calls this handler again with the default, which
                    // passes both checks.
                    txtHotCode.Text = viewModel.BarcodeScaleType.Equals("友声 TM-xA") ? "0,1" : "1";
                }
            }
        }
        #endregion
        #region 制作热键
        /// <summary>
        /// Closes the form. The assignments are already in viewModel.HotKeyInfo, so nothing is
        /// saved here.
        /// </summary>
        private void btnMakeHotKey_Click(object sender, EventArgs e)
        {
            _log.Debug($"点击了【热键制作】按钮");
            Close();
        }

        #endregion
        #region 窗体控件
        /// <summary>
        /// InitializeComponent also gives btnreturn a DialogResult of Cancel.
        /// </summary>
        private void btnreturn_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 商品按钮选中/未选中样式
        /// <summary>
        /// IsChecked marks the chosen button, so btn_Mouseleave keeps its highlight.
        /// </summary>
        private void Button_Choose(ImageButton chooseButton)
        {
            try
            {
                if (chooseButton != null)
                {
                    chooseButton.IsChecked = true;
                    chooseButton.BackColor = Color.FromArgb(23, 60, 66);
                    chooseButton.IsShowBorder = true;
                    chooseButton.IsShowBorderColor = Color.FromArgb(56, 206, 203);
                }

            }
            catch(Exception ex)
            {
                _log.Error("Button_Choose 发生错误", ex);
            }

        }
        /// <summary>
        /// Restores the same unselected colour the goods buttons are created with.
        /// </summary>
        private void Button_NoChoose(ImageButton nochooseButton)
        {
            try
            {
                if (nochooseButton != null)
                {
                    nochooseButton.IsChecked = false;
                    nochooseButton.BackColor = Color.FromArgb(68, 77, 89);
                    nochooseButton.IsShowBorder = false;
                }

            }
            catch(Exception ex)
            {
                _log.Error("Button_NoChoose 发生错误", ex);
            }

        }
        /// <summary>
        /// 按钮移入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_MouseMove(object sender, EventArgs e)
        {
            try
            {
                ImageButton btn = sender as ImageButton;
                this.focusBtn = btn;
                // Only buttons with a Tag, which are the goods buttons, are highlighted and may
                // scroll, but focusBtn is set for any button. The timer starts when the goods name
                // with two leading spaces, measured at 12 points in the button's font family, is
                // wider than the button; a standardname suffix is not measured.
                if (btn != null && btn.Tag != null)
                {
                    btn.BackColor = Color.FromArgb(23, 60, 66);
                    btn.IsShowBorder = true;
                    btn.IsShowBorderColor = Color.FromArgb(56, 206, 203);

                    //名称超长显示滚动文字
                    if (!scrollTimer.Enabled)
                    {
                        //计算foreach里label加载宽度
                        if (TextRenderer.MeasureText("  " + (((Item)btn.Tag).goodsname), new Font(btn.Font.FontFamily, 12, FontStyle.Regular)).Width > btn.Width)
                        {
                            //启动定时器 
                            scrollTimer.Enabled = true;
                            scrollTimer.Start();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                _log.Error("btn_MouseMove 发生错误", ex);
            }

        }
        /// <summary>
        /// 按钮移出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Mouseleave(object sender, EventArgs e)
        {
            try
            {
                var btn = (ImageButton)sender;
                // The timer stops in the same handler that clears focusBtn. The scrolled text is
                // left as it is.
                focusBtn = null;
                scrollTimer.Enabled = false;
                scrollTimer.Stop();
                // A chosen button keeps its highlight after the mouse leaves.
                if (btn != null && !btn.IsChecked)
                {
                    btn.BackColor = Color.FromArgb(68, 77, 89);
                    btn.IsShowBorder = false;
                }
            }
            catch(Exception ex)
            {
                _log.Error("btn_Mouseleave 发生错误", ex);
            }

        }


        /// <summary>
        /// This handler and the five after it swap background images on hover for btnreturn, btnOK
        /// and btnMakeHotKey; InitializeComponent wires them.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            ((ImageButton)sender).BackgroundImage = Resources.新版取消按钮点击;
        }
        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            ((ImageButton)sender).BackgroundImage = Resources.新版取消按钮默认;
        }
        private void Btn_LongMouseMove(object sender, EventArgs e)
        {
            ((ImageButton)sender).BackgroundImage = Resources.新版设置按钮悬浮悬浮;
        }
        private void Btn_LongMouseLeave(object sender, EventArgs e)
        {
            ((ImageButton)sender).BackgroundImage = Resources.新版设置按钮默认;
        }

        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            ((ImageButton)sender).BackgroundImage = Resources.新版确定按钮点击;
        }
        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            ((ImageButton)sender).BackgroundImage = Resources.新版确定按钮默认;
        }

        #endregion

        /// <summary>
        /// 清空左侧已设商品列表
        /// </summary>
        private void ClearPnlGoodsAndPLU()
        {
            // Called before every rebuild and from Dispose. Each row panel's children are
            // disposed, then the rows, and then the collection is cleared.
            foreach (Control control in pnlGoodsAndPLU.Controls)
            {
                if (control is Panel panel)
                {
                    foreach (var btn in panel.Controls)
                    {
                        ((Control)btn).Dispose();
                    }
                    panel.Controls.Clear();
                }
                control.Dispose();
            }
            pnlGoodsAndPLU.Controls.Clear();
        }
        /// <summary>
        /// Adds an extended window style bit to the parameters the base class builds each time the
        /// window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var param = base.CreateParams;
                param.ExStyle |= 0x02000000;
                return param;
            }
        }

        /// <summary>
        /// Rows and goods buttons are disposed explicitly before the designer components and the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearPnlGoodsAndPLU();
                foreach (var item in pnlHotKey.Controls)
                {
                    ((Control)item).Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private NewBackGroundPanel newBackGroundPanel3;
        public ImageButton btnreturn;
        public ImageButton btnMakeHotKey;
        private MetroLabel labHelp;
        private Panel pnlGoodsAndPLU;
        private ImageButton btnOK;
        private MetroLabel metroLabel1;
        private MetroLabel metroLabel2;
        private MetroPanel metroPanel4;
        private MetroPanel metroPanel6;
        private TextBox txtHotCode;
        private MetroPanel metroPanel10;
        private MetroPanel metroPanel11;
        private MetroPanel metroPanel1;
        private MetroPanel metroPanel2;
        /// <summary>
        /// At runtime its Name property holds the selected PLU rather than the designer name.
        /// </summary>
        private TextBox txtGoodPLU;
        private MetroPanel metroPanel3;
        private MetroPanel metroPanel5;
        private Panel panel2;
        private NewBackGroundPanel newBackGroundPanel1;
        public MetroLabel lbltitile;
        private MoveFormLabel moveFormLabel1;
        /// <summary>
        /// Goods buttons flow in the order they were added, so the 'load more' button is moved to
        /// the end after each page.
        /// </summary>
        private FlowLayoutPanel pnlHotKey;

        /// <summary>
        /// Builds the layout: the goods panel pnlHotKey on the right, the assigned list
        /// pnlGoodsAndPLU on the left, the two input boxes on top, and a bottom bar with help text
        /// and buttons. It wires txtHotCode_TextChanged, so any later assignment to
        /// txtHotCode.Text, including one in the constructor, runs that check.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlHotKey = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPanel2 = new belbebex.ui.metro.Controls.MetroPanel();
            this.txtGoodPLU = new System.Windows.Forms.TextBox();
            this.metroPanel3 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPanel5 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPanel4 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPanel6 = new belbebex.ui.metro.Controls.MetroPanel();
            this.txtHotCode = new System.Windows.Forms.TextBox();
            this.metroPanel10 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPanel11 = new belbebex.ui.metro.Controls.MetroPanel();
            this.pnlGoodsAndPLU = new System.Windows.Forms.Panel();
            this.btnOK = new belbebex.pos.ui.Controls.ImageButton();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.labHelp = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnreturn = new belbebex.pos.ui.Controls.ImageButton();
            this.btnMakeHotKey = new belbebex.pos.ui.Controls.ImageButton();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.panel1.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            this.metroPanel6.SuspendLayout();
            this.newBackGroundPanel3.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.panel1.Controls.Add(this.pnlHotKey);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.metroPanel1);
            this.panel1.Controls.Add(this.metroPanel4);
            this.panel1.Controls.Add(this.pnlGoodsAndPLU);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.metroLabel1);
            this.panel1.Controls.Add(this.metroLabel2);
            this.panel1.Location = new System.Drawing.Point(22, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(813, 548);
            this.panel1.TabIndex = 43;
            // 
            // pnlHotKey
            // 
            this.pnlHotKey.AutoScroll = true;
            this.pnlHotKey.Location = new System.Drawing.Point(303, 69);
            this.pnlHotKey.Name = "pnlHotKey";
            this.pnlHotKey.Size = new System.Drawing.Size(503, 458);
            this.pnlHotKey.TabIndex = 76;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::Properties.Resources.新版热键页面分割线;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel2.Location = new System.Drawing.Point(285, 69);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(21, 458);
            this.panel2.TabIndex = 50;
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel1.Controls.Add(this.metroPanel2);
            this.metroPanel1.Controls.Add(this.metroPanel3);
            this.metroPanel1.Controls.Add(this.metroPanel5);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(406, 10);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(245, 42);
            this.metroPanel1.TabIndex = 75;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel2.BackgroundImage = global::Properties.Resources.新版输入框中;
            this.metroPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroPanel2.Controls.Add(this.txtGoodPLU);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(7, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(231, 42);
            this.metroPanel2.TabIndex = 74;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // txtGoodPLU
            // 
            this.txtGoodPLU.BackColor = System.Drawing.Color.FromArgb(40, 50, 62);
            this.txtGoodPLU.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGoodPLU.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGoodPLU.ForeColor = System.Drawing.Color.White;
            this.txtGoodPLU.Location = new System.Drawing.Point(3, 10);
            this.txtGoodPLU.Name = "txtGoodPLU";
            this.txtGoodPLU.Size = new System.Drawing.Size(222, 22);
            this.txtGoodPLU.TabIndex = 63;
            // 
            // metroPanel3
            // 
            this.metroPanel3.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel3.BackgroundImage = global::Properties.Resources.新版输入框右;
            this.metroPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(238, 0);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(7, 42);
            this.metroPanel3.TabIndex = 74;
            this.metroPanel3.UseCustomBackColor = true;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // metroPanel5
            // 
            this.metroPanel5.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel5.BackgroundImage = global::Properties.Resources.新版输入框左;
            this.metroPanel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroPanel5.HorizontalScrollbarBarColor = true;
            this.metroPanel5.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel5.HorizontalScrollbarSize = 10;
            this.metroPanel5.Location = new System.Drawing.Point(0, 0);
            this.metroPanel5.Name = "metroPanel5";
            this.metroPanel5.Size = new System.Drawing.Size(7, 42);
            this.metroPanel5.TabIndex = 73;
            this.metroPanel5.UseCustomBackColor = true;
            this.metroPanel5.VerticalScrollbarBarColor = true;
            this.metroPanel5.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel5.VerticalScrollbarSize = 10;
            // 
            // metroPanel4
            // 
            this.metroPanel4.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel4.Controls.Add(this.metroPanel6);
            this.metroPanel4.Controls.Add(this.metroPanel10);
            this.metroPanel4.Controls.Add(this.metroPanel11);
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(70, 10);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Size = new System.Drawing.Size(207, 42);
            this.metroPanel4.TabIndex = 74;
            this.metroPanel4.UseCustomBackColor = true;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // metroPanel6
            // 
            this.metroPanel6.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel6.BackgroundImage = global::Properties.Resources.新版输入框中;
            this.metroPanel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroPanel6.Controls.Add(this.txtHotCode);
            this.metroPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel6.HorizontalScrollbarBarColor = true;
            this.metroPanel6.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel6.HorizontalScrollbarSize = 10;
            this.metroPanel6.Location = new System.Drawing.Point(7, 0);
            this.metroPanel6.Name = "metroPanel6";
            this.metroPanel6.Size = new System.Drawing.Size(193, 42);
            this.metroPanel6.TabIndex = 74;
            this.metroPanel6.UseCustomBackColor = true;
            this.metroPanel6.VerticalScrollbarBarColor = true;
            this.metroPanel6.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel6.VerticalScrollbarSize = 10;
            // 
            // txtHotCode
            // 
            this.txtHotCode.BackColor = System.Drawing.Color.FromArgb(40, 50, 62);
            this.txtHotCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHotCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHotCode.ForeColor = System.Drawing.Color.White;
            this.txtHotCode.Location = new System.Drawing.Point(3, 9);
            this.txtHotCode.Name = "txtHotCode";
            this.txtHotCode.Size = new System.Drawing.Size(184, 22);
            this.txtHotCode.TabIndex = 63;
            this.txtHotCode.TextChanged += new System.EventHandler(this.txtHotCode_TextChanged);
            // 
            // metroPanel10
            // 
            this.metroPanel10.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel10.BackgroundImage = global::Properties.Resources.新版输入框右;
            this.metroPanel10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel10.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroPanel10.HorizontalScrollbarBarColor = true;
            this.metroPanel10.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel10.HorizontalScrollbarSize = 10;
            this.metroPanel10.Location = new System.Drawing.Point(200, 0);
            this.metroPanel10.Name = "metroPanel10";
            this.metroPanel10.Size = new System.Drawing.Size(7, 42);
            this.metroPanel10.TabIndex = 74;
            this.metroPanel10.UseCustomBackColor = true;
            this.metroPanel10.VerticalScrollbarBarColor = true;
            this.metroPanel10.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel10.VerticalScrollbarSize = 10;
            // 
            // metroPanel11
            // 
            this.metroPanel11.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel11.BackgroundImage = global::Properties.Resources.新版输入框左;
            this.metroPanel11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroPanel11.HorizontalScrollbarBarColor = true;
            this.metroPanel11.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel11.HorizontalScrollbarSize = 10;
            this.metroPanel11.Location = new System.Drawing.Point(0, 0);
            this.metroPanel11.Name = "metroPanel11";
            this.metroPanel11.Size = new System.Drawing.Size(7, 42);
            this.metroPanel11.TabIndex = 73;
            this.metroPanel11.UseCustomBackColor = true;
            this.metroPanel11.VerticalScrollbarBarColor = true;
            this.metroPanel11.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel11.VerticalScrollbarSize = 10;
            // 
            // pnlGoodsAndPLU
            // 
            this.pnlGoodsAndPLU.AutoScroll = true;
            this.pnlGoodsAndPLU.BackColor = System.Drawing.Color.Transparent;
            this.pnlGoodsAndPLU.Location = new System.Drawing.Point(22, 69);
            this.pnlGoodsAndPLU.Name = "pnlGoodsAndPLU";
            this.pnlGoodsAndPLU.Size = new System.Drawing.Size(255, 458);
            this.pnlGoodsAndPLU.TabIndex = 49;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = global::Properties.Resources.新版设置按钮默认;
            this.btnOK.BackgroundImageDown = null;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOK.BackgroundImageUp = null;
            this.btnOK.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnOK.FontSize = belbebex.ui.metro.ButtonFontSize.MediumTooBig;
            this.btnOK.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnOK.IsChecked = false;
            this.btnOK.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOK.IsShowBottomLine = false;
            this.btnOK.Location = new System.Drawing.Point(673, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 59);
            this.btnOK.TabIndex = 48;
            this.btnOK.Text = "选中";
            this.btnOK.UseCustomBackColor = true;
            this.btnOK.UseCustomForeColor = true;
            this.btnOK.UseCustomMouseDownForeColor = true;
            this.btnOK.UseSelectable = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.MouseEnter += new System.EventHandler(this.Btn_LongMouseMove);
            this.btnOK.MouseLeave += new System.EventHandler(this.Btn_LongMouseLeave);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(314, 17);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(74, 21);
            this.metroLabel1.TabIndex = 45;
            this.metroLabel1.Text = "商品名称";
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(22, 20);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(42, 21);
            this.metroLabel2.TabIndex = 44;
            this.metroLabel2.Text = "键盘";
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.labHelp);
            this.newBackGroundPanel3.Controls.Add(this.btnreturn);
            this.newBackGroundPanel3.Controls.Add(this.btnMakeHotKey);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 609);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(855, 71);
            this.newBackGroundPanel3.TabIndex = 89;
            // 
            // labHelp
            // 
            this.labHelp.AutoSize = true;
            this.labHelp.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labHelp.FontSize = belbebex.ui.metro.LabelFontSize.Smaller;
            this.labHelp.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.labHelp.ForeColor = System.Drawing.Color.FromArgb(255, 219, 53);
            this.labHelp.Location = new System.Drawing.Point(37, 9);
            this.labHelp.Name = "labHelp";
            this.labHelp.Size = new System.Drawing.Size(345, 40);
            this.labHelp.TabIndex = 45;
            this.labHelp.Text = "热键为全量制作，如有修改请选择全部热键重新制作。\r\n热键数据下发期间，请勿进行其他操作。";
            this.labHelp.UseCustomBackColor = true;
            this.labHelp.UseCustomForeColor = true;
            this.labHelp.WrapToLine = true;
            // 
            // btnreturn
            // 
            this.btnreturn.BackColor = System.Drawing.Color.Transparent;
            this.btnreturn.BackgroundImage = global::Properties.Resources.新版取消按钮默认;
            this.btnreturn.BackgroundImageDown = null;
            this.btnreturn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnreturn.BackgroundImageUp = null;
            this.btnreturn.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnreturn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnreturn.FontSize = belbebex.ui.metro.ButtonFontSize.MediumTooBig;
            this.btnreturn.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnreturn.ForeColor = System.Drawing.Color.White;
            this.btnreturn.IsChecked = false;
            this.btnreturn.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnreturn.IsShowBottomLine = false;
            this.btnreturn.Location = new System.Drawing.Point(527, 3);
            this.btnreturn.Name = "btnreturn";
            this.btnreturn.Size = new System.Drawing.Size(133, 62);
            this.btnreturn.TabIndex = 28;
            this.btnreturn.Text = "返回";
            this.btnreturn.UseCustomBackColor = true;
            this.btnreturn.UseCustomForeColor = true;
            this.btnreturn.UseSelectable = true;
            this.btnreturn.Click += new System.EventHandler(this.btnreturn_Click);
            this.btnreturn.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnreturn.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnMakeHotKey
            // 
            this.btnMakeHotKey.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMakeHotKey.BackColor = System.Drawing.Color.Transparent;
            this.btnMakeHotKey.BackgroundImage = global::Properties.Resources.新版确定按钮默认;
            this.btnMakeHotKey.BackgroundImageDown = null;
            this.btnMakeHotKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMakeHotKey.BackgroundImageUp = null;
            this.btnMakeHotKey.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnMakeHotKey.FontSize = belbebex.ui.metro.ButtonFontSize.MediumTooBig;
            this.btnMakeHotKey.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnMakeHotKey.ForeColor = System.Drawing.Color.White;
            this.btnMakeHotKey.IsChecked = false;
            this.btnMakeHotKey.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnMakeHotKey.IsShowBottomLine = false;
            this.btnMakeHotKey.Location = new System.Drawing.Point(683, 3);
            this.btnMakeHotKey.Name = "btnMakeHotKey";
            this.btnMakeHotKey.Size = new System.Drawing.Size(145, 62);
            this.btnMakeHotKey.TabIndex = 27;
            this.btnMakeHotKey.Tag = " ";
            this.btnMakeHotKey.Text = "制作热键";
            this.btnMakeHotKey.UseCustomBackColor = true;
            this.btnMakeHotKey.UseCustomForeColor = true;
            this.btnMakeHotKey.UseSelectable = true;
            this.btnMakeHotKey.Click += new System.EventHandler(this.btnMakeHotKey_Click);
            this.btnMakeHotKey.MouseEnter += new System.EventHandler(this.Btn_PayMouseMove);
            this.btnMakeHotKey.MouseLeave += new System.EventHandler(this.Btn_PayMouseLeave);
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(855, 52);
            this.newBackGroundPanel1.TabIndex = 90;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(82, 24);
            this.lbltitile.TabIndex = 22;
            this.lbltitile.Text = "热键制作";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            this.moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
            this.moveFormLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.moveFormLabel1.ForeColor = System.Drawing.Color.White;
            this.moveFormLabel1.Location = new System.Drawing.Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new System.Drawing.Size(855, 52);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmNewHotKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(855, 680);
            this.Controls.Add(this.newBackGroundPanel1);
            this.Controls.Add(this.newBackGroundPanel3);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmNewHotKey";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewHotKey";
            this.Load += new System.EventHandler(this.FrmNewHotKey_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel2.PerformLayout();
            this.metroPanel4.ResumeLayout(false);
            this.metroPanel6.ResumeLayout(false);
            this.metroPanel6.PerformLayout();
            this.newBackGroundPanel3.ResumeLayout(false);
            this.newBackGroundPanel3.PerformLayout();
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region 按键机器对接相关
        #region 友声平台(库伦专家)
        /// <summary>
        /// 友声平台init
        /// </summary>
        /// <param name="Adjuct"></param>
        /// <returns></returns>
        [DllImport("AclasSDK.dll", CharSet = CharSet.Ansi)]
        public static extern bool AclasSDK_Initialize(IntPtr Adjuct = default(IntPtr));
        /// <summary>
        /// 清除初始化
        /// </summary>
        [DllImport("AclasSDK.dll", CharSet = CharSet.Ansi)]
        public static extern void AclasSDK_Finalize();
        /// <summary>
        /// 装置信息
        /// </summary>
        /// <param name="Addr"></param>
        /// <param name="Port"></param>
        /// <param name="ProtocolType"></param>
        /// <param name="DeviceInfo"></param>
        /// <returns></returns>
        [DllImport("AclasSDK.dll", CharSet = CharSet.Ansi)]
        public static extern bool AclasSDK_GetDevicesInfo(UInt32 Addr, UInt32 Port, UInt32 ProtocolType, ref TASSDKDeviceInfo DeviceInfo);
        /// <summary>
        /// 网络段装置信息
        /// </summary>
        /// <param name="Addr"></param>
        /// <param name="Port"></param>
        /// <param name="ProtocolType"></param>
        /// <param name="lpDeviceInfos"></param>
        /// <param name="dwCount"></param>
        /// <returns></returns>
        [DllImport("AclasSDK.dll", CharSet = CharSet.Ansi)]
        public static extern int AclasSDK_GetNetworkSectionDevicesInfo(UInt32 Addr, UInt32 Port, UInt32 ProtocolType, IntPtr lpDeviceInfos, UInt32 dwCount);
        /// <summary>
        /// 上下载资料
        /// </summary>
        /// <param name="Addr"></param>
        /// <param name="Port"></param>
        /// <param name="ProtocolType"></param>
        /// <param name="ProcType"></param>
        /// <param name="DataType"></param>
        /// <param name="FileName"></param>
        /// <param name="OnProgress"></param>
        /// <param name="lpUserData"></param>
        /// <returns></returns>
        [DllImport("AclasSDK.dll", CharSet = CharSet.Ansi)]
        public static extern IntPtr AclasSDK_ExecTaskA(UInt32 Addr, UInt32 Port, UInt32 ProtocolType, UInt32 ProcType, UInt32 DataType, string FileName, TASSDKOnProgressEvent OnProgress, IntPtr lpUserData);
        /// <summary>
        /// 5050 上下载资料
        /// </summary>
        /// <param name="Addr"></param>
        /// <param name="Port"></param>
        /// <param name="ProtocolType"></param>
        /// <param name="ProcType"></param>
        /// <param name="DataType"></param>
        /// <param name="FileName"></param>
        /// <param name="OnProgress"></param>
        /// <param name="lpUserData"></param>
        /// <returns></returns>
        [DllImport("AclasSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr AclasSDK_ExecTask(UInt32 Addr, UInt32 Port, UInt32 ProtocolType, UInt32 ProcType, UInt32 DataType, String FileName, TASSDKOnProgressEvent OnProgress, IntPtr lpUserData);
        /// <summary>
        /// 上下载
        /// </summary>
        /// <param name="Addr"></param>
        /// <param name="Port"></param>
        /// <param name="ProtocolType"></param>
        /// <param name="ProcType"></param>
        /// <param name="DataType"></param>
        /// <param name="FileName"></param>
        /// <param name="OnProgress"></param>
        /// <param name="lpUserData"></param>
        /// <returns></returns>
        [DllImport("AclasSDK.dll")]
        public static extern IntPtr AclasSDK_ExecTaskW(UInt32 Addr, UInt32 Port, UInt32 ProtocolType, UInt32 ProcType, UInt32 DataType, string FileName, TASSDKOnProgressEvent OnProgress, IntPtr lpUserData);
        /// <summary>
        /// 上次执行命令错误原因
        /// </summary>
        /// <returns></returns>
        [DllImport("AclasSDK.dll", CharSet = CharSet.Ansi)]
        public static extern int AclasSDK_GetLastTaskError();
        /// <summary>
        /// stop task，join
        /// </summary>
        /// <param name="TaskHandle"></param>
        [DllImport("AclasSDK.dll", CharSet = CharSet.Ansi)]
        public static extern void AclasSDK_StopTask(IntPtr TaskHandle);
        /// <summary>
        /// 等待task
        /// </summary>
        /// <param name="TaskHandle"></param>
        [DllImport("AclasSDK.dll", CharSet = CharSet.Ansi)]
        public static extern void AclasSDK_WaitForTask(IntPtr TaskHandle);
        /// <summary>
        /// 下发信标通讯协议
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="path"></param>
        [DllImport(@"JHScale.DLL", CharSet = CharSet.Ansi)]
        public static extern int JHScale_TxDevice(string ip, string path);

        /// <summary>
        /// Result, protocol, procedure and data-type codes for the arguments of the native task
        /// functions above. Each value must match what the native library expects.
        /// </summary>
        private const string LibraryName = @"AclasSDK.dll";
        private const int ASSDK_Err_Success = 0;     //成功
        private const int ASSDK_Err_Progress = 1;    //在进行中
        private const int ASSDK_Err_Terminate = 2;        //人为中止
        private const int ASSDK_ProtocolType_None = 0;    //未知协议
        private const int ASSDK_ProtocolType_Pecr = 1;    //Pecr协议
        private const int ASSDK_ProtocolType_Hecr = 2;    //Hecr协议
        private const int ASSDK_ProtocolType_TSecr = 3;    //TSecr协议

        private const int ASSDK_ProcType_Down = 0;        //下传
        private const int ASSDK_ProcType_UP = 1;   //上传
        private const int ASSDK_ProcType_Edit = 2;     //编辑
        private const int ASSDK_ProcType_Del = 3;     //删除
        private const int ASSDK_ProcType_List = 4;        //列表
        private const int ASSDK_ProcType_Empty = 5;   //清空
        private const int ASSDK_ProcType_Reserve = 16;      //保存(设置参数)
        private const int ASSDK_DataType_PLU = 0; //PLU
        private const int ASSDK_DataType_Unit = 1;        //单位
        private const int ASSDK_DataType_Department = 2;        //部门
        private const int ASSDK_DataType_HotKey = 3;        //热键
        private const int ASSDK_DataType_Group = 4;  //类组
        private const int ASSDK_DataType_Discount = 5;     //折扣
        private const int ASSDK_DataType_Origin = 6;        //产地
        private const int ASSDK_DataType_Country = 7;        //国家
        private const int ASSDK_DataType_SlaughterHouse = 8;        //屠宰场
        private const int ASSDK_DataType_Cuttinghall = 9;        //分割厅
        private const int ASSDK_DataType_Tare = 10;        //皮重
        private const int ASSDK_DataType_Nutrition = 11;     //营养成分名称
        private const int ASSDK_DataType_Note1 = 12;        //备注1
        private const int ASSDK_DataType_Note2 = 13;        //备注2
        private const int ASSDK_DataType_Note3 = 14;        //备注3
        private const int ASSDK_DataType_Options = 16;    //选项  
        private const int ASSDK_DataType_CustomBarcode = 17;        //自定义条码
        private const int ASSDK_DataType_LabelPrintRecord = 18;    //标签打印记录
        private const int ASSDK_DataType_HeaderInfo = 19;  //抬头信息
        private const int ASSDK_DataType_FooterInfo = 20;   //结尾信息
        private const int ASSDK_DataType_AdvertisementInfo = 21;        //广告
        private const int ASSDK_DataType_HeaderLogo = 22;        //抬头图标
        private const int ASSDK_DataType_FooterLogo = 23;        //结尾图标
        private const int ASSDK_DataType_LabelAdvertisement = 24;        //标签广告语
        private const int ASSDK_DataType_VendorInfo = 25;        //供应商信息
        private const int ASSDK_DataType_NutritionElement = 26;        //营养元素名称
        private const int ASSDK_DataType_NutritionInfo = 27;        //营养成份信息
        private const int ASSDK_DataType_Note4 = 28;        //备注4

        /// <summary>
        /// Pack = 1 lays out the fields without padding, and each ByValArray is marshaled inline at
        /// its fixed length. Field order, types and array sizes therefore set the byte layout that
        /// AclasSDK_GetDevicesInfo fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TASSDKDeviceInfo
        {
            // 1-Pecr 2-Hecr
            public UInt32 ProtocolType;
            // 0-255.0-255.0-255.0-255
            public UInt32 Addr;
            public UInt32 Port;
            // 装置名称
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Name;
            // 装置ID
            public UInt32 ID;
            // 版本
            public UInt32 Version;
            // 国家
            public byte Country;
            // 部门
            public byte DepartmentID;
            // 键盘类型
            public byte KeyType;
            // 打印精度
            public UInt64 PrinterDot;
            // 打印起始日期
            public Int64 PrnStartDate;
            // 标签起始页面
            public UInt32 LabelPage;
            // 打印机编号
            public UInt32 PrinterNo;

            public UInt16 PLUStorage;
            public UInt16 HotKeyCount;
            public UInt16 NutritionStorage;
            public UInt16 DiscountStorage;
            public UInt16 Note1Storage;
            public UInt16 Note2Storage;
            public UInt16 Note3Storage;
            public UInt16 Note4Storage;
            // 固件版本号
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] FirmwareVersion;

            //设备默认使用的通讯协议(由装置支持的通讯协议决定)
            public byte DefaultProtocol;
            //条码长度(设备为扫码器时有效)
            public byte LFCodeLen;

            //4字节装置编号(高->低) （ASSDK_Protocol_Hecr）
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] DeviceId;

            //4字节库存编号(高->低) （ASSDK_Protocol_Hecr）
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] StockId;

            /// <summary>
            /// A fixed 155-byte trailing block; its length is part of the total structure size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 155)]
            public byte[] Adjunct;
        }
        /// <summary>
        /// StdCall callback for the OnProgress argument of the task functions. A delegate passed to
        /// native code must stay referenced until the task ends, because the garbage collector does
        /// not track the native copy.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TASSDKOnProgressEvent(UInt32 nErrorCode, UInt32 Index, UInt32 Total, IntPtr lpUserData);
        #endregion
        #endregion
    }
}
