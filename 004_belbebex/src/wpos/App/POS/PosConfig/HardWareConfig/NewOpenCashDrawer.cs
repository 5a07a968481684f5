/*
 * Lets the user choose how the cash drawer is connected and stores that choice as an integer
 * option. On load, the stored OpenCashDrawer value picks the combo entry. Through
 * SelectedIndexChanged, that entry sets the pending _OpenCashDrawer code: 0 for the
 * receipt-printer entry, 1 for the mainboard entry. SetInit then wires the title bar and the
 * buttons. Save writes the pending code to the in-memory options and through PosConfigBC only when
 * it differs from the stored one, and Return compares the same two values to decide whether to ask
 * before closing.
 */
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.POSMain;
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.PosConfig.HardWareConfig;
using belbebex.wpos.App.POS.POSMain;

namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig
{
    /// <summary>
    /// 钱箱设置
    /// </summary>
    public partial class NewOpenCashDrawer : BaseForm
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewOpenCashDrawer));
        PosConfigBC _posConfigBc = new PosConfigBC();
        /// <summary>
        /// Pending choice. It starts at 0 and only ComBoxType_SelectedIndexChanged changes it, so
        /// it always holds the value Save would persist.
        /// </summary>
        int _OpenCashDrawer;
        public NewOpenCashDrawer()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
        }

        /// <summary>
        /// 页面初始化
        /// </summary>
        public void SetInit()
        {
            Rectangle rec = new Rectangle();
            rec = Screen.GetBounds(this);
            var width = rec.Width;//获取当前宽
            //第一步，可以改变表单的Text标题来观看
            this.posTopView1.toptitle.Text = "钱箱设置";
            //自定义返回按钮
            this.posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
            this.posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
            this.posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.新版报表返回;
            // SetInit runs from the Load handler, so these subscriptions are made there.
            // ReturnClick decides whether closing needs a confirmation.
            this.posTopView1.btnReturn.Click += ReturnClick;

            this.btnSave.BtnClick += BtnSave_BtnClick;

        }
        private void BtnSave_BtnClick(object sender, EventArgs e)
        {
            try
            {
                //保存钱箱配置
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OpenCashDrawer
                    != _OpenCashDrawer)
                {
                    // The in-memory option is updated before SaveOpt persists the same value as
                    // text under the key "OpenCashDrawer". When nothing changed, nothing is
                    // written and the form just closes.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.OpenCashDrawer = _OpenCashDrawer;
                    _posConfigBc.SaveOpt("OpenCashDrawer",
                        _OpenCashDrawer.ToString());
                }
                // If anything above throws, Close is skipped: the error is logged and the form
                // stays open.
                this.Close();
            }
            catch (Exception ex)
            {
                _log.Error("BtnSave_BtnClick 发生错误", ex);
            }
        }
        private void ReturnClick(object sender, EventArgs e)
        {
            // An unchanged selection closes at once. Otherwise a confirmation is shown and only OK
            // closes, so Cancel keeps the form and its pending choice.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OpenCashDrawer
                     == _OpenCashDrawer )
            {
                this.Close();
            }
            else
            {
                FrmNewConfirmDialog form = new FrmNewConfirmDialog(true, true, false);
                form.SetInit("退出后，您将丢失未保存的内容,是否确认？", "提示", "确定",
                    "取消", true, false, false, false, 10);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    this.Close();
                }
            }

        }
        private void NewOpenCashDrawer_Load(object sender, EventArgs e)
        {

            //设置控件双缓冲 
            this.SetStyle(ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            // Any stored value other than 0 selects the mainboard entry. For example, a stored 2
            // shows that entry and sets the pending code to 1, so Return would then ask for
            // confirmation.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OpenCashDrawer
                         == 0)
            {
                // Setting SelectedItem raises SelectedIndexChanged, which fills _OpenCashDrawer
                // before the user touches anything.
                ComBoxType.SelectedItem = "小票打印机";
            }
            else
            {
                ComBoxType.SelectedItem = "海信2550主板";
            }
            SetInit();
        }



        #region 属性
        /// <summary>
        /// 禁止窗体闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var Params = base.CreateParams;
                // ORs one extended-style bit into the base parameters instead of replacing them,
                // so styles set by BaseForm stay in effect.
                Params.ExStyle |= 0x02000000;
                return Params;
            }
        }
        #endregion

        private void ComBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches on the displayed text, so these cases must equal the combo items added in
            // the designer exactly. Text that matches none of them leaves the previous code in
            // place.
            string str = ComBoxType.Text.ToString();
            switch (str)
            {

                case "小票打印机":
                    _OpenCashDrawer = 0;
                    break;
                case "海信2550主板":
                    _OpenCashDrawer = 1;
                    break;
                default:
                    break;
            }
        }

    }
}
