/*
 * Builds a ten-column on-screen keyboard with an optional search bar above it. Letter, digit and
 * edit keys all go through one click handler. In search mode that handler types into txtCode;
 * otherwise it types into the control that has focus on the host form, using KeyButtons.Send so
 * the control gets real key messages. The top-bar buttons only raise events, and the host form
 * decides what each one means.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;

namespace belbebex.wpos.App.Components.PosKeyBoard
{
    /// <summary>
    /// 屏幕全键盘(数字和字母)。按键不抢焦点，把键送给窗体上有焦点的输入框；
    /// 搜索模式(IsSearch)时顶部显示搜索类型、搜索框 txtCode 和“无码商品”，按键送入 txtCode。
    /// “收起”触发 FoldUpClick，“返回”触发 ReturnClick，“无码商品”触发 UnCodeGoodsClick，由窗体处理。
    /// </summary>
    public class KeyBoardAll : UserControl
    {
        /// <summary>
        /// Four rows of ten labels, each becoming the key at the same row and column of the table.
        /// The labels are also the input to KeyOf, so renaming a special label such as the
        /// backspace arrow changes what that key sends.
        /// </summary>
        private static readonly string[][] KeyRows =
        {
            new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0" },
            new[] { "Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P" },
            new[] { "A", "S", "D", "F", "G", "H", "J", "K", "L", "←" },
            new[] { "Z", "X", "C", "V", "B", "N", "M", ".", "清空", "确定" },
        };

        private readonly Panel _pnlTop = new Panel();
        private readonly TableLayoutPanel _table = new TableLayoutPanel();
        private readonly ImageButton _btnFoldUp;
        private readonly ImageButton _btnReturn;
        private ThemeColorEnum _themeColor;
        private bool _isSearch;
        private bool _isAllowFoldUp = true;

        //搜索框
        public TextBoxEx txtCode;
        //搜索类型
        public GoodsSearchControls goodsSearchControls1;
        //无码商品
        public Label lblUnCodeGoods;

        [Description("收起键盘")]
        [Category("自定义")]
        public event EventHandler FoldUpClick;

        [Description("返回")]
        [Category("自定义")]
        public event EventHandler ReturnClick;

        [Description("无码商品")]
        [Category("自定义")]
        public event EventHandler UnCodeGoodsClick;

        //搜索框文字改变，参数为搜索框文字
        public event Action<object> TxtCodeTextChanged;

        public KeyBoardAll()
        {
            // Keeping the control unselectable means a tap on a key does not take focus away, so
            // the form's focused input box is still the target when Key_Click runs.
            this.SetStyle(ControlStyles.Selectable, false);
            this.Size = new Size(984, 240);
            this.BackColor = Color.FromArgb(77, 92, 111);
            this.ForeColor = Color.White;

            goodsSearchControls1 = new GoodsSearchControls();
            goodsSearchControls1.Dock = DockStyle.Left;
            goodsSearchControls1.Width = 190;
            txtCode = new TextBoxEx();
            txtCode.Dock = DockStyle.Fill;
            txtCode.Font = new Font("微软雅黑", 14F);
            // On every change, including changes made by simulated keystrokes, subscribers get the
            // current text rather than the event args.
            txtCode.TextChanged += (s, e) => TxtCodeTextChanged?.Invoke(txtCode.Text);
            lblUnCodeGoods = new Label();
            lblUnCodeGoods.Dock = DockStyle.Right;
            lblUnCodeGoods.Width = 120;
            lblUnCodeGoods.Text = "无码商品";
            lblUnCodeGoods.TextAlign = ContentAlignment.MiddleCenter;
            lblUnCodeGoods.Cursor = Cursors.Hand;
            lblUnCodeGoods.Font = new Font("微软雅黑", 12F);
            lblUnCodeGoods.Click += (s, e) => UnCodeGoodsClick?.Invoke(this, e);
            // Created with a null stroke, so KeyButtons attaches no key handler and the click only
            // raises FoldUpClick.
            _btnFoldUp = KeyButtons.Create("收起", null);
            _btnFoldUp.Dock = DockStyle.Right;
            _btnFoldUp.Width = 90;
            _btnFoldUp.Click += (s, e) => FoldUpClick?.Invoke(this, e);
            _btnReturn = KeyButtons.Create("返回", null);
            _btnReturn.Dock = DockStyle.Right;
            _btnReturn.Width = 90;
            _btnReturn.Click += (s, e) => ReturnClick?.Invoke(this, e);
            _pnlTop.Dock = DockStyle.Top;
            _pnlTop.Height = 44;
            _pnlTop.Padding = new Padding(3);
            // Controls added earlier dock later, so txtCode, added first with Fill, takes whatever
            // space is left after the Left and Right docked controls claim theirs.
            _pnlTop.Controls.Add(txtCode);
            _pnlTop.Controls.Add(goodsSearchControls1);
            _pnlTop.Controls.Add(lblUnCodeGoods);
            _pnlTop.Controls.Add(_btnFoldUp);
            _pnlTop.Controls.Add(_btnReturn);

            _table.Dock = DockStyle.Fill;
            _table.BackColor = Color.Transparent;
            _table.ColumnCount = 10;
            _table.RowCount = KeyRows.Length;
            for (int c = 0; c < 10; c++)
            {
                _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            }
            for (int r = 0; r < KeyRows.Length; r++)
            {
                // Each row gets an equal percentage; with four rows that is 25 percent each.
                _table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / KeyRows.Length));
                for (int c = 0; c < KeyRows[r].Length; c++)
                {
                    string text = KeyRows[r][c];
                    // Keys are created without a stroke, so KeyButtons' own handler is not
                    // attached. The stroke is kept in Tag and read by this class's Key_Click,
                    // which also handles the clear key.
                    ImageButton key = KeyButtons.Create(text, null);
                    key.Tag = KeyOf(text);
                    key.Click += Key_Click;
                    _table.Controls.Add(key, c, r);
                }
            }
            // The Fill table is added before the Top panel, so it docks last and occupies the area
            // below the panel.
            this.Controls.Add(_table);
            this.Controls.Add(_pnlTop);
            // Runs the setter so the search widgets start hidden; the field's default of false
            // alone would leave them visible.
            IsSearch = false;
        }

        /// <summary>
        /// 按键送出的键；“清空”不送键
        /// </summary>
        private static KeyButtons.KeyStroke KeyOf(string text)
        {
            // Example: "Q" becomes Keys.Q with 'q', and "7" becomes Keys.D7 with '7', because the
            // Keys values for letters and digits equal their ASCII codes.
            switch (text)
            {
                case "←":
                    return new KeyButtons.KeyStroke(Keys.Back, '\b');
                case "确定":
                    return new KeyButtons.KeyStroke(Keys.Return, '\r');
                case ".":
                    return new KeyButtons.KeyStroke(Keys.OemPeriod, '.');
                // A null stroke is the marker Key_Click uses to clear the target instead of
                // sending a key.
                case "清空":
                    return null;
                default:
                    // 数字键和字母键的虚拟键码就是它们的大写字符，输入的是小写(不按 Shift)
                    return new KeyButtons.KeyStroke((Keys)text[0], char.ToLowerInvariant(text[0]));
            }
        }

        /// <summary>
        /// 搜索模式下按键送入搜索框，否则送给窗体上有焦点的输入框；“清空”清空该输入框
        /// </summary>
        private void Key_Click(object sender, EventArgs e)
        {
            // In search mode the search box is focused first, so typing goes to it even if another
            // control held focus.
            if (_isSearch && !txtCode.Focused)
            {
                txtCode.Focus();
            }
            // Outside search mode the target is the deepest focused control on the host form. If
            // nothing is focused or there is no form, the click does nothing.
            Control target = _isSearch ? txtCode : KeyButtons.FocusedControl(FindForm());
            if (target == null)
            {
                return;
            }
            KeyButtons.KeyStroke stroke = (sender as Control)?.Tag as KeyButtons.KeyStroke;
            if (stroke == null)
            {
                (target as TextBoxBase)?.Clear();
                return;
            }
            KeyButtons.Send(target, stroke);
        }

        [Description("是否为搜索模式(显示搜索框)")]
        [Category("自定义")]
        public bool IsSearch
        {
            get { return _isSearch; }
            set
            {
                _isSearch = value;
                txtCode.Visible = value;
                goodsSearchControls1.Visible = value;
                lblUnCodeGoods.Visible = value;
            }
        }

        [Description("是否显示收起按钮")]
        [Category("自定义")]
        public bool IsAllowFoldUp
        {
            get { return _isAllowFoldUp; }
            set
            {
                _isAllowFoldUp = value;
                _btnFoldUp.Visible = value;
            }
        }

        [Description("收起按钮是否可用")]
        [Category("自定义")]
        public bool LblFoldupEnale
        {
            get { return _btnFoldUp.Enabled; }
            set { _btnFoldUp.Enabled = value; }
        }

        [Description("无码商品按钮的文字")]
        [Category("自定义")]
        public string UnCodeGoods
        {
            get { return lblUnCodeGoods.Text; }
            set { lblUnCodeGoods.Text = value; }
        }

        [Description("主题")]
        [Category("自定义")]
        public ThemeColorEnum ThemeColor
        {
            get { return _themeColor; }
            set
            {
                _themeColor = value;
                // Only the keys in the grid are recolored; the top bar keeps its own colors. The
                // white theme gives white keys with dark grey text, and any other theme gives dark
                // slate keys with white text.
                bool white = value == ThemeColorEnum.White;
                foreach (Control c in _table.Controls)
                {
                    c.BackColor = white ? Color.White : Color.FromArgb(68, 77, 88);
                    c.ForeColor = white ? Color.FromArgb(51, 51, 51) : Color.White;
                }
            }
        }
    }
}
