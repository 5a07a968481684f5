/*
 * Serves as a menu form whose five tile buttons each open a modal print-related dialog from a
 * handler. The constructor wires the button events and then repacks the visible tiles into the
 * four-column table. The Load event sizes and centres the window and sets up the top bar. On a
 * first login, Load also opens the printer dialog by itself. A Retry result from the printer
 * dialog, whether opened by its tile or by Load, is followed by the scheme dialog, so the two
 * dialogs open one after the other.
 */
using System;
using belbebex.pos.ui.Forms;
using log4net;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.PosConfig.ParameterConfig;
using System.Windows.Forms;
using System.Drawing;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    /// <summary>
    /// 打印设置
    /// </summary>
    public partial class NewFrmPrintConfigNew : BaseForm
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmPrintConfigNew));
        public NewFrmPrintConfigNew()
        {
            InitializeComponent();
            // This is a static switch, so it turns on cross-thread call checking for every control
            // in the process, not just this form.
            Control.CheckForIllegalCrossThreadCalls = true;
            // Events are wired before the layout is repacked, so hidden buttons stay subscribed
            // and will respond if they are shown later.
            SetBind();
            SetButtonVisiable();
        }

        /// <summary>
        /// 动态设置窗体布局
        /// </summary>
        private void SetInit()
        {
            // Runs from Load rather than the constructor, so the screen is taken from the form's
            // actual placement. For example, on a 1920x1080 screen the form is placed at Left 448
            // and Top 156.
            Rectangle rect = new Rectangle();
            rect = System.Windows.Forms.Screen.GetBounds(this);
            int ScreenWidth = rect.Width;
            int ScreenHeight = rect.Height;
            this.Width = 1024;
            this.Height = 768;
            this.Left = (ScreenWidth - this.Width) / 2;
            this.Top = (ScreenHeight - this.Height) / 2;
            this.posTopView1.toptitle.Text = "打印设置";
            // The Click handler is added with no matching removal. Because Load normally fires
            // once per form instance, the return button closes the form once.
            this.posTopView1.btnReturn.Click += new EventHandler(ReturnClick);
            this.posTopView1.btnReturn.BackgroundImage = global::Properties.Resources.新版报表返回;
            this.posTopView1.btnReturn.BackgroundImageUp = global::Properties.Resources.新版报表返回;
            this.posTopView1.btnReturn.BackgroundImageDown = global::Properties.Resources.新版报表返回;

            this.posTopView1.HiddenControl();//隐藏后台功能按钮  
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void SetBind()
        {
            // Removing each handler before adding it keeps exactly one subscription even if this
            // method runs again.
            this.btnPrintParam.BtnClick -= new EventHandler(btnPrinteParam_Click);
            this.btnPrintParam.BtnClick += new EventHandler(btnPrinteParam_Click);
            this.btnPrinterSetting.BtnClick -= new EventHandler(btnPrinterSetting_Click);
            this.btnPrinterSetting.BtnClick += new EventHandler(btnPrinterSetting_Click);
            this.btnScheme.BtnClick -= new EventHandler(btnScheme_Click);
            this.btnScheme.BtnClick += new EventHandler(btnScheme_Click);
            this.btnLabelPrintSetting.BtnClick -= new EventHandler(btnLabelPrint_BtnClick);
            this.btnLabelPrintSetting.BtnClick += new EventHandler(btnLabelPrint_BtnClick);
            this.btnPriceTagSetting.BtnClick -= new EventHandler(btnPriceTagSetting_Click);
            this.btnPriceTagSetting.BtnClick += new EventHandler(btnPriceTagSetting_Click);
        }

        /// <summary>
        /// 设置按钮可视性
        /// </summary>
        private void SetButtonVisiable()
        {
            // The array order sets the fill order of the grid: parameters, printer, scheme, label,
            // then price tag.
            BtnEx[] btns = { this.btnPrintParam, this.btnPrinterSetting, this.btnScheme, this.btnLabelPrintSetting , this.btnPriceTagSetting};

            int row = 0;
            int col = 0;
            foreach (BtnEx btn in btns)
            {
                // The button is taken out of the table before its Visible flag is read. Once it
                // has no parent, WinForms reports its own visibility flag instead of the state of
                // the not-yet-shown form.
                this.tableLayoutPanel1.Controls.Remove(btn);
                if (btn.Visible)
                {

                    // With all five buttons visible, they land at columns 0–3 of row 0, and the
                    // price-tag button wraps to (0,1). If the scheme button is hidden, the label
                    // and price-tag buttons move left to columns 2 and 3.
                    this.tableLayoutPanel1.Controls.Add(btn, col++, row);

                        if (col % 4==0)//一行满4个 行+1 列归0
                    {
                        col = 0;
                        row++;
                    }

                }
            }
        }

        /// <summary>
        /// 消除窗体闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The flag is combined with OR, so all extended styles set by the base class are
                // kept.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReturnClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 打印参数设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrinteParam_Click(object sender, EventArgs e)
        {
            _log.Debug("点击打印参数");
            try
            {
                // If the cashier lacks this right, a message is shown and no dialog opens. The
                // rights check runs inside the try block, so its exceptions are logged too.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.yingyecanshu, false))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作！");
                    return;
                }
                // The using block disposes the modal dialog once it closes. The argument 1 is
                // passed to the dialog through its constructor.
                using (NewFrmParameterConfig frm = new NewFrmParameterConfig(1))
                {
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                _log.Error("展示btnPrinteParam_Click打印参数界面错误", ex);
            }

        }

        /// <summary>
        /// 方案设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScheme_Click(object sender, EventArgs e)
        {
            try
            {
                using (NewFrmSchemeSet frm = new NewFrmSchemeSet())
                {
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                _log.Error("展示btnScheme_Click打印参数界面错误", ex);
            }
        }

        /// <summary>
        /// 打印设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrinterSetting_Click(object sender, EventArgs e)
        {
            // Retry is only recorded here. The scheme dialog opens after the printer dialog has
            // been disposed, so the two are never shown at the same time.
            bool isRetry = false;
            try
            {
                using (NewFrmPrintParaConfig frm = new NewFrmPrintParaConfig())
                {
                    if (frm.ShowDialog(this) == DialogResult.Retry)
                    {
                        isRetry = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("展示btnPrinterSetting_Click打印设置界面错误", ex);
            }
            // An exception in the printer dialog leaves isRetry false, so the scheme dialog does
            // not open.
            if (isRetry)
            {
                _log.Debug("跳转到方案管理窗体");
                // The scheme handler does not use its sender or event arguments, so passing null
                // is harmless.
                btnScheme_Click(null, null);
            }
        }
        /// <summary>
        /// 货品价签打印设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPriceTagSetting_Click(object sender, EventArgs e)
        {
            try
            {
                using (NewFrmPriceTagPrintConfig frm = new NewFrmPriceTagPrintConfig())
                {
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                _log.Error("展示btnPriceTagSetting_Click打印设置界面错误", ex);
            }
        }
        private void NewFrmPrintConfigNew_Load(object sender, EventArgs e)
        {
            _log.Debug("打印NewFrmPrintConfigNew页面方法：NewFrmPrintConfigNew_Load");
            SetInit();
            bool isRetry = false;
            // On a first login, the printer dialog opens automatically while the form loads. It
            // follows the same Retry handling as the printer tile.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsFirstLogin)
            {
                try
                {
                    using (NewFrmPrintParaConfig frm = new NewFrmPrintParaConfig())
                    {
                        if (frm.ShowDialog(this) == DialogResult.Retry)
                        {
                            isRetry = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("展示打印设置界面错误", ex);
                }
            }

            // The scheme dialog opens only after the printer dialog has been disposed.
            if (isRetry)
            {
                _log.Debug("跳转到方案管理窗体");
                btnScheme_Click(null, null);
            }
        }

        /// <summary>
        /// 标签打印设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLabelPrint_BtnClick(object sender, EventArgs e)
        {
            try
            {
                using (NewFrmLabelOnPaint frm = new NewFrmLabelOnPaint())
                {
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                _log.Error("展示btnLabelPrint_BtnClick打印设置界面错误", ex);
            }
        }
    }
}
