/*
 * Shows a borderless exit dialog with three card buttons and an optional red line beneath them,
 * and reports the chosen action only through DialogResult. The constructor fills the bottom label,
 * applies the theme color when the logged-in user's options are loaded, and builds the cards. Load
 * then hides the bottom strip when there is no text. Card clicks, the close picture and the Esc
 * and Enter keys each map to one DialogResult value, which ends the dialog when it is shown
 * modally.
 */
using log4net;
using belbebex.pos.constant;
using belbebex.pos.ui;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.POSMain
{
    public partial class FrmCloseMenu : Form
    {
        private ThemeColorEnum _themeColor;
        private string _yiChangMsg;
        /// <summary>
        /// The setter replaces the designer's background color: Gray gives (56, 60, 67), and any
        /// other value gives (81, 96, 114).
        /// </summary>
        public ThemeColorEnum ThemeColor
        {
            get => _themeColor;
            set
            {
                _themeColor = value;
                if (_themeColor == ThemeColorEnum.Gray)
                {
                    this.BackColor = Color.FromArgb(56, 60, 67);
                }
                else
                {
                    this.BackColor = Color.FromArgb(81, 96, 114);
                }
            }
        }
        public FrmCloseMenu(string yichang)
        {
            InitializeComponent();

            // Dragging the title label reports a new point, and the whole form moves to it, since
            // the borderless form has no frame to drag.
            this.moveFormLabel1.MoveLoactionEvent += (x) => this.Location = x;
            _yiChangMsg = yichang;

            lblYichang.Text = yichang;
            // When no options are loaded, the theme is never set and the designer color (35, 41,
            // 57) stays.
            if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt != null)
            {
                ThemeColor = ThemeHelper.Str2ThemeColorEnum<String>(Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
            }
            CreateBtn();
        }
        #region 生成功能按钮
        /// <summary>
        /// The cards sit 140 pixels apart at x = 20, 160 and 300 in the client panel. All three
        /// share one click handler, which tells them apart by BtnType.
        /// </summary>
        void CreateBtn()
        {
            // 退出
            CloseFormBtn btnClose = new CloseFormBtn();
            btnClose.BtnType = CloseBtnType.ExitApp;
            btnClose.CardClick += BtnCard_Click;
            btnClose.Location = new Point(20, 8);
            this.pnlClient.Controls.Add(btnClose);
            // 关机
            CloseFormBtn btnClearSale = new CloseFormBtn();
            btnClearSale.BtnType = CloseBtnType.PowerOff;
            btnClearSale.CardClick += BtnCard_Click;
            btnClearSale.Location = new Point(160, 8);
            this.pnlClient.Controls.Add(btnClearSale);
            // 交班
            CloseFormBtn btnjiaoban = new CloseFormBtn();
            btnjiaoban.BtnType = CloseBtnType.JiaoBan;
            btnjiaoban.CardClick += BtnCard_Click;
            btnjiaoban.Location = new Point(300, 8);
            this.pnlClient.Controls.Add(btnjiaoban);
        }
        void BtnCard_Click(object sender, EventArgs e)
        {
            CloseFormBtn btn = (CloseFormBtn)sender;
            // Exit gives Yes, power off gives Abort, handover gives OK, and any other type gives
            // Cancel; the caller branches on these values.
            switch (btn.BtnType)
            {
                case CloseBtnType.ExitApp:
                    this.DialogResult = DialogResult.Yes; break;
                case CloseBtnType.PowerOff:
                    this.DialogResult = DialogResult.Abort; break;
                case CloseBtnType.JiaoBan:
                    this.DialogResult = DialogResult.OK; break;
                default:
                    this.DialogResult = DialogResult.Cancel; break;
            }
        }
        #endregion

        private void picClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; //没有这个窗体会变得丑陋不堪
                return cp;
            }
        }

        private void FrmCloseMenu_Load(object sender, EventArgs e)
        {
            // 如果异常单号为空，则不显示pnlBtm，同时设置窗体高度减25（要显示异常单号，窗体高度应该高出pnlBtm25像素）
            if (!String.IsNullOrEmpty(_yiChangMsg))
            {
                pnlBtm.Visible = true;
            }
            else
            {
                pnlBtm.Visible = false;
                // With the 348-pixel client height, the form shrinks to 323. The hidden
                // bottom-docked strip gives its 53 pixels to the fill panel holding the cards.
                this.Height -= 25;
            }


        }

        private void FrmCloseMenu_KeyDown(object sender, KeyEventArgs e) {
            // Enter returns OK, the same value as the handover card, and Esc returns Cancel, the
            // same value as the close picture.
            if(e.KeyCode == Keys.Escape) {
                DialogResult = DialogResult.Cancel;
            } else if(e.KeyCode == Keys.Enter) {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
