/*
 * Shows a small modal input dialog whose title, prompt and input type are chosen by the sign
 * passed to the constructor and applied when the form is first shown. Pressing Enter in the text
 * box validates the entry for the reserve-fund and serial-number signs, then stores the raw text
 * in Tag and closes with DialogResult.OK, so a caller reads Tag only after an OK result. Escape or
 * the keyboard widget's cancel button closes with Cancel. Theme information is fetched in the
 * constructor, replaced in OnLoad, and then used to recolour and, for non-default themes, resize
 * the form.
 */
using log4net;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class FrmNewNumPutIn : BaseCornerForm
    {
        /// <summary>
        /// The logger is keyed to the FrmNewMemberPutIn type, so entries from this form appear
        /// under that logger's name.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(belbebex.wpos.App.Components.PosMember.View.FrmNewMemberPutIn));

        #region 传入备注
        /// <summary>
        /// 点单类型 
        /// </summary>
        private int _BeiYongJin = 3;
        /// <summary>
        /// These values are compared with _sign in both the Shown handler and the Enter handler;
        /// sign 1 is matched by a literal instead of a field.
        /// </summary>
        private int _ZhuoHao = 4;
        private int _People = 11;
        private int _ModifyChange = 12;
        #endregion

        /// <summary>
        /// Set once in the constructor; a value matching no branch keeps the designer's title and
        /// Normal input type and skips all Enter validation.
        /// </summary>
        private int _sign;//用来判断点单类型

        //主题
        private SampleInputDialogTheme themeInfo;//加载主题色信息

        #region 构造函数
        public FrmNewNumPutIn(int sign)//点单类型
        {
            InitializeComponent();

            // This is a static, process-wide setting, so it affects every control in the
            // application, not only this form.
            Control.CheckForIllegalCrossThreadCalls = true;//主体
            // Dragging the title label reports a new screen point, which becomes the form's
            // location.
            moveFormLabel1.MoveLoactionEvent += new Action<Point>(x => this.Location = x);

            _sign = sign;//主体

            // SetTheme overwrites this colour when a non-default theme is active.
            this.BackColor = Color.FromArgb(35, 41, 57);

            themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);

            // Handle is read only when IsHandleCreated is true, because reading Handle would
            // otherwise create the window handle just for a log line.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? this.Handle.ToString() : "0");
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            // themeInfo must be replaced before SetTheme runs, because SetTheme and the resize
            // decision both read it.
            themeInfo = Theme.SampleInputDialogThemeInfoOf(this);
            SetTheme();
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                //设定自动同比例放大
                ResizeForm();
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// 对窗体的内容做出改变
        /// </summary>
        private void FrmNewNumPutIn_Shown(object sender, EventArgs e)
        {
            #region 传入备注
            // Phone numbers use Integer input so the text box accepts digits only.
            if (_sign == 1)//录入会员号
            {
                lbltitile.Text = "用户手机号";
                txt.PromptText = "请输入用户手机号";
                txt.TxtType = TxtInputType.Integer;
            }
            #endregion

            if (_sign == _BeiYongJin)
            {
                lbltitile.Text = "备用金";
                txt.PromptText = "请输入备用金";
                // Starting at "0" means pressing Enter straight away passes both reserve-fund
                // checks.
                txt.Text = "0";
                txt.TxtType = TxtInputType.Decimal;
            }
            if (_sign == _ZhuoHao)
            {
                // SerialMode picks the caption; any other mode keeps the designer title but still
                // gets the four-character limit below.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                {
                    lbltitile.Text = "序号";
                    txt.PromptText = "请输入序号";
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                {
                    lbltitile.Text = "桌台";
                    txt.PromptText = "请输入桌台";
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                {
                    lbltitile.Text = "取餐号";
                    txt.PromptText = "请输入取餐号";
                }
                // MaxLength 4 matches the length check in the Enter handler, which repeats it for
                // text that arrives some other way.
                txt.MaxLength = 4;
                txt.TxtType = TxtInputType.Integer;
            }
            if (_sign == _People)
            {
                lbltitile.Text = "人数";
                txt.PromptText = "请输入人数";
                txt.TxtType = TxtInputType.Integer;
            }
            if (_sign == _ModifyChange)
            {
                lbltitile.Text = "修改找零";
                // No prompt is set here, so the designer's empty prompt text stays.
                txt.TxtType = TxtInputType.Decimal;
            }
            txt.Focus();
            this.Refresh();
            _log.Debug("Form shown");
        }

        /// <summary>
        /// 双缓冲
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which paints the window and its child controls
                // bottom-to-top through double buffering to cut flicker.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// KeyDown键按一次触发，按再多次无效。故应写在按键事件中
        /// </summary>
        private void metroTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (_sign == _BeiYongJin)
                {
                    #region 备用金为空和输入格式不正确提示
                    // On failure the message box is shown modally and disposed, and the return
                    // leaves this dialog open for another try.
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        var timeTip = "备用金不能为空";
                        FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                        frm.SetInit(timeTip, false, false);
                        frm.ShowDialog(this);
                        frm.Dispose();
                        return;
                    }
                    decimal tmp;
                    // The parsed value is discarded; only the check matters, for example "12.5"
                    // passes and "abc" fails, and Tag still receives the untrimmed text.
                    if (!decimal.TryParse(txt.Text.Trim(), out tmp))
                    {
                        var timeTip = "备用金输入格式不正确";
                        FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                        frm.SetInit(timeTip, false, false);
                        frm.ShowDialog(this);
                        frm.Dispose();
                        return;
                    }
                    #endregion
                }
                if (_sign == _ZhuoHao)
                {
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        var timeTip = "序号不能为空";
                        // Falls back to the serial-number message when SerialMode is not 1, 2 or
                        // 3.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                        {
                            timeTip = "序号不能为空";
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                        {
                            timeTip = "桌台不能为空";
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                        {
                            timeTip = "取餐号不能为空";
                        }
                        FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                        frm.SetInit(timeTip, false, false);
                        frm.ShowDialog(this);
                        frm.Dispose();
                        return;
                    }
                    // The length is checked on the raw text, so surrounding spaces count toward
                    // the four characters.
                    if (txt.Text.Length > 4)
                    {
                        var timeTip = "序号长度不可大于四位";
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                        {
                            timeTip = "序号长度不可大于四位";
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                        {
                            timeTip = "桌台长度不可大于四位";
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                        {
                            timeTip = "取餐号长度不可大于四位";
                        }
                        FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                        frm.SetInit(timeTip, false, false);
                        frm.ShowDialog(this);
                        frm.Dispose();
                        return;
                    }
                }
                // People and change entries (signs 11 and 12) reach this point without any
                // validation, relying only on the text box's input type.
                Tag = txt.Text;
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void FrmNumPutIn_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled, so Escape reaches this handler even while the text box has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        #region 保存皮肤 主题色
        /// <summary>
        /// 保存皮肤 主题色
        /// </summary>
        private void SetTheme()//设置皮肤
        {
            // With the default theme the designer colours and the constructor's background colour
            // stay unchanged.
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                this.BackgroundImage = themeInfo.BackImg;
                this.BackColor = themeInfo.AroundColor;

                //title
                moveFormLabel1.BackColor = themeInfo.BackColor;
                lbltitile.BackColor = themeInfo.BackColor;
                lbltitile.ForeColor = themeInfo.TxtTitleColor;//显示字

                //txt    
                txt.ForeColor = themeInfo.ForeColorInput;//输入字体颜色
            }
        }
        #endregion
        /// <summary>
        /// Wired to the keyboard widget's CancelButtonClicked event; it closes with Cancel exactly
        /// as Escape does.
        /// </summary>
        private void keyBoardWidget1_ClearButtonClicked(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
