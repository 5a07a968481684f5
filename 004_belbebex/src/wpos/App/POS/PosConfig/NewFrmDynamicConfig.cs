/*
 * Shows a grid of setting buttons chosen by the caller and opens the matching configuration dialog
 * when one is clicked. Init takes DynamicButton values and builds each button once through
 * CreateButton, then places it in the four-column table. CreateButton gets the icon from
 * GetButtonImageTypeByDynamicButtonType, the text from LoadDynamicButtonDescription and the click
 * handler from LoadButtonClickedEventHandler. DynamicClickedDictionary keeps the built buttons by
 * enum name, so a later Init call reuses them. Each click handler gets its dialog from GetForm,
 * which caches the form in the clicked button's Tag.
 */
using belbebex.pos.model.cashierdb;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.PosConfig.HardWareConfig;
using belbebex.wpos.App.POS.PosConfig.HardWareConfig.BarCodeScale;
using belbebex.wpos.App.POS.PosConfig.ParameterConfig;
using belbebex.wpos.App.POS.PosConfig.PrintNewConfig;
using belbebex.wpos.App.POS.PosConfig.ShortCutSetting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig
{
    public partial class NewFrmDynamicConfig : BaseForm
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(NewFrmDynamicConfig));

        /// <summary>
        /// This is the form passed in by the caller. GetForm sets it as the Owner of every settings
        /// dialog it returns.
        /// </summary>
        Form _owner;
        /// <summary>
        /// Holds the built buttons keyed by DynamicButton name, for example "PrintSetting". Init
        /// fills it so that each enum value gets one control no matter how often it is requested.
        /// </summary>
        public Dictionary<string, Control> DynamicClickedDictionary = new Dictionary<string, Control>();

        /// <summary>
        /// Each member's Description attribute supplies the visible button text through
        /// LoadDynamicButtonDescription. A member without the attribute would show its own name.
        /// </summary>
        public enum DynamicButton : int
        {
            [Description("营业参数设置")]
            BusinessParameterSetting,
            [Description("打印设置")]
            PrintSetting,
            [Description("外设设置")]
            PeripheralSetting,
            [Description("条码秤设置")]
            BarcodeScaleSetting,
            [Description("客显设置")]
            CustomerMonitorSetting,
            [Description("直连秤设置")]
            DirectlessElectronicScaleSetting,
            [Description("双屏设置")]
            DoubleScreenSetting,
            [Description("读卡器设置")]
            CardReaderSettings,
            [Description("快捷功能设置")]
            ShortcutFunctionSettings,
            [Description("快捷帮助")]
            QuickHelp
        };

        public NewFrmDynamicConfig(Form owner)
        {
            _owner = owner;
            InitializeComponent();
            // This is a static property, so setting it turns on cross-thread access checks for
            // every control in the process, not only for this form.
            Control.CheckForIllegalCrossThreadCalls = true;
            this.posTopView1.toptitle.Text = "硬件和参数配置";
            // Doubles the title label's width so the longer page title fits.
            this.posTopView1.toptitle.Width *= 2;
            // Hides the header items this page does not use.
            this.posTopView1.labelUserInfo.Visible = false;
            this.posTopView1.btnDropDown.Visible = false;
            this.posTopView1.btnEquipment.Visible = false;
            this.posTopView1.btnNetwork.Visible = false;
            this.posTopView1.btnMessageNotification.Visible = false;
            this.posTopView1.btnOrderNotice.Visible = false;
            this.posTopView1.btnOrderNotice.Visible = false;
            this.posTopView1.labBranchandPos.Visible = false;
            // Both the maximize button and the return button in the header close this form.
            this.posTopView1.btnMaximization.Click += BtnMaximization_Click;
            this.posTopView1.btnReturn.Click += ReturnClick;
            // The same image is set for the normal, up and down states, so the return button keeps
            // its look while pressed.
            this.posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
            this.posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
            this.posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.新版报表返回;
        }

        #region 皮肤

        protected override void SetTheme()
        {

        }

        #endregion

        /// <summary>
        /// 返回按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReturnClick(object sender, EventArgs e)
        {
            // Any exception thrown while closing is logged at debug level and swallowed, so the
            // return click never propagates an error.
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                _log.Debug("【硬件和参数配置页返回按钮点击事件报错】", ex);
            }
        }

        /// <summary>
        /// 最大化按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnMaximization_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Places one button per value in reading order, filling a row of ColumnCount cells before
        /// moving down, so the caller's order is the on-screen order. With the designer's four
        /// columns and five values, the first four land in columns 0 to 3 of row 0. After the
        /// fourth, columnIndex becomes 4 and 4 % 4 is 0, so the fifth goes to column 0 of row 1.
        /// </summary>
        public void Init(params DynamicButton[] buttons)
        {
            var rowIndex = 0;
            var columnIndex = 0;
            var columnCount = this.tableLayoutPanel1.ColumnCount;

            foreach (var button in buttons)
            {
                var btnName = button.ToString();
                // A repeated value reuses the control stored in the dictionary instead of creating
                // another one. The position counter still advances for it.
                if (!DynamicClickedDictionary.ContainsKey(btnName))
                    DynamicClickedDictionary.Add(btnName, CreateButton(button));
                var btn = DynamicClickedDictionary[btnName];
                this.tableLayoutPanel1.Controls.Add(btn, columnIndex++, rowIndex);
                if ((columnIndex % columnCount) == 0) { rowIndex++; columnIndex = 0; }
            }
        }

        /// <summary>
        /// 创建按钮
        /// </summary>
        /// <param name="button"></param>
        /// <returns></returns>
        private Control CreateButton(DynamicButton button)
        {
            // Builds an image button whose look is fixed here. Only the click handler, the icon
            // and the text depend on the enum value.
            BtnEx btn = new BtnEx();
            btn.BtnClick += LoadButtonClickedEventHandler(button);
            btn.BtnImgType = GetButtonImageTypeByDynamicButtonType(button);
            var description = LoadDynamicButtonDescription(button);
            // Buttons with an icon get four leading line breaks, which push the text below the
            // image. For example, PrintSetting gets Set_Print and the text "\r\n\r\n\r\n\r\n打印设置",
            // while CustomerMonitorSetting keeps Default and shows its plain description.
            if (btn.BtnImgType != BtnImgType.Default)
                btn.BtnText = "\r\n\r\n\r\n\r\n" + description;
            else
                btn.BtnText = description;
            btn.BackColor = System.Drawing.Color.Transparent;
            btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btn.BtnBackColor = System.Drawing.Color.Transparent;
            btn.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btn.BtnForeColor = System.Drawing.Color.White;
            btn.BtnType = BtnType.Img;
            btn.ConerRadius = 24;
            btn.CtlName = null;
            btn.Cursor = System.Windows.Forms.Cursors.Hand;
            // The button stretches to fill its table cell, less the 8-pixel margin set below.
            btn.Dock = System.Windows.Forms.DockStyle.Fill;
            btn.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            btn.ImgBtn_TransFillColor = false;
            btn.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            btn.IsAllowCheckd = false;
            btn.IsAllowShowRect = true;
            btn.IsChecked = false;
            btn.IsChecked_Tips = false;
            btn.IsClickCancel = true;
            btn.IsRadius = true;
            btn.IsShowRect = false;
            btn.IsShowTips = false;
            btn.IsThemeButton = true;
            btn.Location = new System.Drawing.Point(509, 250);
            btn.Margin = new System.Windows.Forms.Padding(8);
            btn.Name = "btnSetting";
            btn.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            btn.RectWidth = 1;
            btn.Size = new System.Drawing.Size(222, 181);
            btn.TabIndex = 16;
            btn.TabStop = false;
            btn.ThemeColor = ThemeColorEnum.Default;
            btn.TipsBackColor = System.Drawing.Color.Transparent;
            btn.TipsForeColor = System.Drawing.Color.White;
            btn.TipsText = "";
            return btn;
        }

        /// <summary>
        /// 获取动态按钮图片类型
        /// </summary>
        /// <param name="button"></param>
        /// <returns></returns>
        private BtnImgType GetButtonImageTypeByDynamicButtonType(DynamicButton button)
        {
            // Only five values get a specific icon. BarcodeScaleSetting, CustomerMonitorSetting,
            // DirectlessElectronicScaleSetting, DoubleScreenSetting and CardReaderSettings fall to
            // the default branch and keep BtnImgType.Default, which in CreateButton means no
            // leading line breaks in the text.
            var imgType = BtnImgType.Default;
            switch (button)
            {
                case DynamicButton.BusinessParameterSetting:
                    imgType = BtnImgType.Set_Business_Param;
                    break;
                case DynamicButton.PrintSetting:
                    imgType = BtnImgType.Set_Print;
                    break;
                case DynamicButton.PeripheralSetting:
                    imgType = BtnImgType.Set_Per_Device;
                    break;
                case DynamicButton.ShortcutFunctionSettings:
                    imgType = BtnImgType.Set_Short_Func;
                    break;
                case DynamicButton.QuickHelp:
                    imgType = BtnImgType.Set_ShortKey_Help;
                    break;
                default:
                    break;
            }
            return imgType;
        }

        /// <summary>
        /// 加载动态按钮的说明文字
        /// </summary>
        /// <param name="button"></param>
        /// <returns></returns>
        private string LoadDynamicButtonDescription(DynamicButton button)
        {
            // Reads the DescriptionAttribute from the enum field that has the same name as the
            // value. For example, QuickHelp resolves to the field QuickHelp and returns "快捷帮助".
            // When no attribute is present, the enum name itself is returned.
            var str = button.ToString();
            var memInfo = typeof(DynamicButton).GetField(str);
            var attributes = (DescriptionAttribute[])memInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : str;
        }

        /// <summary>
        /// 加载动态按钮事件
        /// </summary>
        /// <param name="button"></param>
        /// <returns></returns>
        private EventHandler LoadButtonClickedEventHandler(DynamicButton button)
        {
            // Maps each enum value to the method of the same name on this form. A value with no
            // matching case leaves the result null.
            EventHandler eventHandler = null;
            switch (button)
            {
                case DynamicButton.BusinessParameterSetting:
                    eventHandler = new EventHandler(this.BusinessParameterSetting);
                    break;
                case DynamicButton.PrintSetting:
                    eventHandler = new EventHandler(this.PrintSetting);
                    break;
                case DynamicButton.PeripheralSetting:
                    eventHandler = new EventHandler(this.PeripheralSetting);
                    break;
                case DynamicButton.BarcodeScaleSetting:
                    eventHandler = new EventHandler(this.BarcodeScaleSetting);
                    break;
                case DynamicButton.CustomerMonitorSetting:
                    eventHandler = new EventHandler(this.CustomerMonitorSetting);
                    break;
                case DynamicButton.DirectlessElectronicScaleSetting:
                    eventHandler = new EventHandler(this.DirectlessElectronicScaleSetting);
                    break;
                case DynamicButton.DoubleScreenSetting:
                    eventHandler = new EventHandler(this.DoubleScreenSetting);
                    break;
                case DynamicButton.CardReaderSettings:
                    eventHandler = new EventHandler(this.CardReaderSettings);
                    break;
                case DynamicButton.ShortcutFunctionSettings:
                    eventHandler = new EventHandler(this.ShortcutFunctionSettings);
                    break;
                case DynamicButton.QuickHelp:
                    eventHandler = new EventHandler(this.QuickHelp);
                    break;
                default:
                    break;
            }
            return eventHandler;
        }

        /// <summary>
        /// 快捷帮助
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuickHelp(object sender, EventArgs e)
        {
            // GetForm returns the form cached in the clicked button's Tag, or a new one. The using
            // block disposes it after the dialog closes, so on the next click GetForm finds it
            // disposed and creates a fresh instance.
            using (NewFrmShortcutKeys frm = this.GetForm<NewFrmShortcutKeys>(sender))
            {
                frm.ShowDialog(this);
            }
            // After the help dialog closes, the main menu redraws its shortcut key labels from the
            // current login's option flag and shortcut list, so changes made in the dialog appear
            // there.
            POSMain.FrmMainMenu.GetInstance().RefreshShortKeyString(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue, CurrUserLogin.ShortCuts);
        }

        /// <summary>
        /// 快捷功能设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortcutFunctionSettings(object sender, EventArgs e)
        {
            using (var frm = this.GetForm<NewFrmShortCutSettings>(sender))
            {
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// 营业参数设置点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BusinessParameterSetting(object sender, EventArgs e)
        {
            using (var frm = this.GetForm<NewFrmParameterConfig>(sender))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 打印设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PrintSetting(object sender, EventArgs e)
        {
            // This flag is set inside the using block and read after it, so the scheme dialog
            // opens only after the print dialog has been closed and disposed.
            Boolean isShowSetScheme = false;
            using (var frm = this.GetForm<NewFrmPrintParaConfig>(sender))
            {
                try
                {
                    // Printer and scheme data are read before the print dialog is shown. If
                    // reading fails, the error is logged and the method returns without showing
                    // any dialog. The connection is opened only if it arrives closed.
                    using (IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
                    {
                        using (CashierDataContext db = new CashierDataContext(conn))
                        {
                            if (db.Connection.State == System.Data.ConnectionState.Closed) db.Connection.Open();
                            ReadAllOpt.ReadPrinters(db);
                            ReadAllOpt.ReadNewCustomizeScheme(db, 0);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("提前读取打印机参数错误。", ex);
                    return;
                }
                DialogResult dr = frm.ShowDialog(this);
                // A Retry result from the print dialog is the signal to open the scheme settings
                // dialog next.
                if (dr == DialogResult.Retry)
                {
                    isShowSetScheme = true;
                }
            }
            if (isShowSetScheme)
            {
                try
                {
                    // This dialog is created directly rather than through GetForm, so it is not
                    // cached on the button and no Owner is assigned to it here.
                    using (var frm = new NewFrmSchemeSet())
                    {
                        frm.ShowDialog(this);
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("展示btnScheme_Click打印参数界面错误", ex);
                }
            }
        }

        /// <summary>
        /// 外设设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PeripheralSetting(object sender, EventArgs e)
        {
            using (var frm = this.GetForm<NewHardWareConfigMain>(sender))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 条码秤设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BarcodeScaleSetting(object sender, EventArgs e)
        {
            using (var frm = this.GetForm<FrmBarCodeScaleIndex>(sender))
            {
                // The barcode scale dialog is the only one forced to open maximized.
                frm.WindowState = FormWindowState.Maximized;
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 客显设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CustomerMonitorSetting(object sender, EventArgs e)
        {
            using (var frm = this.GetForm<NewCustomerDisplay>(sender))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 直连秤设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DirectlessElectronicScaleSetting(object sender, EventArgs e)
        {
            using (var frm = this.GetForm<NewElectronicWeigherConfig>(sender))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 双屏设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DoubleScreenSetting(object sender, EventArgs e)
        {
            using (var frm = this.GetForm<NewDoubleScreenConfig>(sender))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 读卡器设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CardReaderSettings(object sender, EventArgs e)
        {
            using (var frm = this.GetForm<NewCardReader>(sender))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Returns a cached dialog for the clicked BtnEx. The instance stored in its Tag is reused
        /// unless it is absent or already disposed; in that case a new T is created and stored back
        /// in the Tag. Owner is reassigned on every call, including reuse. A sender that is not a
        /// BtnEx gets null, and nothing is cached.
        /// </summary>
        private T GetForm<T>(object sender) where T : Form, new()
        {
            var sender1=sender as BtnEx;

            if (sender1!= null)
            {
                // The "as" cast yields null when the Tag holds nothing or holds an object of
                // another type, and that also leads to a new instance.
                var instance = sender1.Tag as T;
                if (instance == null || instance.IsDisposed)
                    sender1.Tag = instance = new T();
                instance.Owner = _owner;
                return instance;
            }else
            {
                return default(T);
            }
        }

        /// <summary>
        /// Adds three extended window style bits to those the base form supplies. The OR leaves
        /// every base bit in place.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;
                handleParam.ExStyle |= 0x00040000;
                handleParam.ExStyle |= 0x80;
                return handleParam;
            }
        }
    }
}
