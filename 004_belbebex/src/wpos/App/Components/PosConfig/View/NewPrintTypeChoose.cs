/*
 * Drives a modal wizard that adds a receipt printer or edits an existing one, over USB, parallel
 * port, network IP, serial port or an installed Windows driver. At construction the designer's tab
 * pages are flattened into a list of panels inside pnlMain, and ChoosePanel shows one panel at a
 * time by matching its Tag to an AddPrinterPage value. Manual adding starts at the type cards. A
 * card click rebuilds that type's port list and shows its step-one page, and "next" leads to step
 * two, where name, address, paper width and margins are entered. Saving first runs
 * CheckStepTwoValue, which fills the _IP/_ComPort/_ParallelPort/_DriverName/_UsbName/_BaudRate
 * fields; SavePrinter then connection-tests with those values and writes the printer rows in one
 * database transaction. The cached printer lists in CurrUserLogin.CurrReadAllOpt seed edit mode,
 * serve the duplicate checks and are reloaded before commit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.pos.ui;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.ui.metro.Controls;
using System.Management;
using System.Text.RegularExpressions;
using belbebex.pos.constant;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.pos.ui.Controls;
using libUsbContorl;
using DbLinq.Data.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.pos.ui.UserControls;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public partial class NewPrintTypeChoose : Form
    {
        //由于我们在创建窗体的时候BorderStyle属性等于FixedSingle，为了避免闪烁，
        //将参数CreateParams中的窗体Style属性设置为WS_CLIPCHILDREN，即可去除窗体闪烁，
        //即重写protected CreateParams CreateParams属性，返回修改后的参数值。
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs the 0x02000000 bit into the extended window style while keeping every flag
                // the base Form already requests. The framework reads this property when it
                // creates the window handle, so the bit applies from the first paint onward.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Shared by every instance of the form. It logs IP detection, connection-test failures and
        /// database rollbacks.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewPrintTypeChoose));
        //打印机Id
        public int _PrinterId = -1;
        //事实上使用的连接方式
        string _IP = "", _ComPort = "", _ParallelPort = "", _DriverName = "", _UsbName = "", _BaudRate = "";
        //存放panel集合
        List<Panel> _panels = new List<Panel>();
        /// <summary>
        /// Backing field for ThemeColor. White selects the light palette; every other value selects
        /// the dark palette in InitBtnState, the hover handlers and btnEx_BtnClick.
        /// </summary>
        private ThemeColorEnum _themeColor;
        private NormalDialogTheme _themeInfo;
        //当前选中连接方式
        PrinterType _printerType;
        //是添加还是修改
        bool _isAdd;
        /// <summary>
        /// In add mode this string is passed to SetIp as a dotted IP, and for a USB printer it is
        /// also used as the preselected cbxUSB text. A USB description without four dot-separated
        /// parts simply leaves the IP boxes untouched.
        /// </summary>
        string _dscription;
        /// <summary>
        /// True once SetStepTwoCtrlLocation has laid out step two. Only ChoosePanel(ChooseType)
        /// resets it, so going back and forth between one type's step one and step two keeps the
        /// USB list and its selection instead of re-enumerating devices.
        /// </summary>
        bool _hadSetLocation = false;
        /// <summary>
        /// True when the wizard starts at the type cards. False means the connection came from a
        /// search, and the back button then closes with Retry instead of returning to the cards.
        /// </summary>
        bool _manuallyAdd = false;
        /// <summary>
        /// 是否有两个底部按键
        /// </summary>
        private bool _twoBottomBtn = false;
        /// <summary>
        /// Card of the edited printer. It is passed to PosPrinterTest.SetPrinterState after a test
        /// print in edit mode, so the state shown on that card follows the test result.
        /// </summary>
        PrinterInfoCard _PrinterInfoCard = null;
        //可修改模式下关联的数据模型
        Printer _edtPrinter;
        /// <summary>
        /// Like _edtPrinter, these per-type records are looked up by printer_id in the cached lists
        /// only in edit mode. Only the one matching _printerType is assigned; the others stay null,
        /// and StepTwoOp, CheckStepTwoValue and the test handler read only the matching one.
        /// </summary>
        PrinterNet _edtPrinterNet;
        PrinterDriver _edtPrinterDirver;
        PrinterUsb _edtPrinterUsb;
        PrinterParallel _edtPrinterParaller;
        PrinterSerial _edtPrinterSerial;

        /// <summary>
        /// Holds the USB enumeration state. GetUsb calls FindUSBPrinter and then reads
        /// mCurrentDevicePath from the same instance.
        /// </summary>
        UsbOperation NewUsb = new UsbOperation();

        /// <summary>
        /// Switches the bottom bar between a single "next" button and the "test print" plus "save"
        /// pair. ChoosePanel sets it to false on every step-one page and to true on step two.
        /// </summary>
        public bool TwoBottomBtn
        {
            get { return _twoBottomBtn; }
            set
            {
                _twoBottomBtn = value;
                if (value)
                {
                    btnTest.Visible = btnOK.Visible = true;
                    // Both layouts centre on x = 459, half of the 918-pixel client width. The pair
                    // spans 274 to 644 (two 180-pixel buttons with a 10-pixel gap), and the lone
                    // button spans 369 to 549.
                    btnTest.Location = new Point(274, 13);
                    btnOK.Location = new Point(464, 13);
                    btnOK.BtnText = "保存";
                }
                else
                {
                    btnTest.Visible = false;
                    btnOK.Location = new Point(369, 13);
                    btnOK.BtnText = "下一步";
                }
            }
        }
        public NormalDialogTheme ThemeInfo
        {
            get
            {
                return _themeInfo;
            }

            set { _themeInfo = value; }
        }
        public ThemeColorEnum ThemeColor
        {
            get { return _themeColor; }
            set
            {
                _themeColor = value;
                // White restores the designer's light look. Any other value recolours the inputs
                // and themed labels for a dark background. The light branch does not turn labels
                // back to dark text, so the setter is meant to be applied once, in the
                // constructor.
                if (_themeColor == ThemeColorEnum.White)
                {
                    //还原输入框
                    subaddBtm.txt.BackColor = Color.White;
                    subaddLeft.txt.BackColor = Color.White;
                }
                else
                {
                    //设置输入框背景色
                    subaddBtm.txt.BackColor = Color.FromArgb(47, 57, 70);
                    subaddLeft.txt.BackColor = Color.FromArgb(47, 57, 70);
                    //设置释放debug变量颜色
                    _panels.ForEach(x => x.Controls.OfType<Label>().ToList().ForEach(l => {
                        if (l.Tag != null && l.Tag.ToString() == "themeColor")
                        {
                            l.ForeColor = Color.White;
                        }
                    }));
                    // pnlPublic sits inside pnlStep2 rather than directly on a tab page, so its
                    // labels are not direct children of any panel in _panels and need this
                    // separate pass.
                    pnlPublic.Controls.OfType<Label>().ToList().ForEach(l => {
                        if (l.Tag != null && l.Tag.ToString() == "themeColor")
                        {
                            l.ForeColor = Color.White;
                        }
                    });
                    // After the colours change, InitBtnState(pnlPublic) clears the checked state
                    // of btn58 and btn80 and gives them the palette of the new theme. StepTwoOp
                    // later re-checks one of them.
                    btnOK.FillColor = System.Drawing.Color.FromArgb(0, 192, 188);
                }
                //设置按钮的状态
                InitBtnState(pnlPublic);
            }
        }
        /// <param name="manuallyAdd">true:手动添加(有步骤一);false：自动搜索添加</param>
        public NewPrintTypeChoose(bool manuallyAdd, bool isAdd, PrinterType printerType, string dscription, int edtPrinterID = -1, PrinterInfoCard card = null)
        {
            // Every control must exist before the code below moves panels, reads their Tags or
            // changes their properties.
            InitializeComponent();

            // The designer copies the IP boxes' three-character limit onto the name box, so the
            // limit is lifted here to allow full printer names.
            edtPrinterName.MaxLength = 32767;
            _manuallyAdd = manuallyAdd;
            //默认显示的打印机类型
            _printerType = printerType;
            _dscription = dscription;
            //将panel从pagectr里移出；
            GetPnl(tabCtrl);
            // GetPnl has already filled _panels before this point, which the ThemeColor setter
            // relies on to recolour the step labels. Without a cached option set, the theme stays
            // at the enum default and no recolouring happens.
            if (CurrUserLogin.CurrReadAllOpt != null)
            {
                this.ThemeColor = ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
            }
            // This is only an initial value. OnLoad replaces it with the theme resolved for this
            // form before SetTheme decides whether to restyle.
            this.ThemeInfo = new NormalDialogTheme(Theme.CurrentTheme);

            // This is a static setting. Once it is true, touching any control from a thread other
            // than its creating thread throws, for every form in the process, not just this one.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The title-bar label reports drag positions and the borderless form follows them,
            // because FormBorderStyle is None and the form has no system caption to drag.
            moveFormLabel1.MoveLoactionEvent += (x) =>
            {
                this.Location = x;
            };
            this._isAdd = isAdd;
            // The inner text boxes of the two steppers accept whole numbers only, matching the
            // (int) casts SavePrinter applies to their InputValue.
            this.subaddBtm.txt.TxtType = pos.ui.Controls.TxtInputType.Integer;
            this.subaddLeft.txt.TxtType = pos.ui.Controls.TxtInputType.Integer;

            // The back arrow exists only while adding. In edit mode there is no earlier step to
            // return to, and the form is left with the close icon, Escape or a successful save.
            this.picBack.Visible = _isAdd;
            // The five type cards are built once. Later visits to the ChooseType page only show
            // the panel again.
            CreateTypeCard();
            if (_isAdd)
            {
                // This runs before any page is shown, so the step-one IP boxes, and through
                // StepTwoOp the step-two boxes, start with either the given address or the local
                // subnet prefix.
                SetIp(_dscription);
                if (_manuallyAdd)
                {
                    //选择类型没有底部按键
                    ChoosePanel(AddPrinterPage.ChooseType);
                }
                else
                {
                    // A printer found by search goes straight to step two with two buttons. The
                    // printer type and _dscription passed in supply everything step one would
                    // otherwise collect.
                    ChoosePanel(AddPrinterPage.StepTwo);
                }

            }
            else
            {
                _PrinterId = edtPrinterID;
                _PrinterInfoCard = card;
                // This lookup runs in every edit case, and StepTwoOp reads _edtPrinter.name
                // directly. An edit therefore requires a cached option set that holds this id.
                _edtPrinter = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters.FirstOrDefault(x => x.id == _PrinterId);
                switch (_printerType)
                {
                    case PrinterType.Driver:
                        _edtPrinterDirver = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterDrivers.FirstOrDefault(x => x.printer_id == _PrinterId);
                        ChoosePanel(AddPrinterPage.StepTwo);
                        break;
                    case PrinterType.Comport:
                        _edtPrinterSerial = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterSerials.FirstOrDefault(x => x.printer_id == _PrinterId);
                        // A serial printer opens on its port list rather than on step two.
                        // JumpToPage rebuilds the COM buttons, and ChoosePanel(ComportStepOne) in
                        // edit mode then auto-checks the button whose text equals the stored port,
                        // so "next" carries that port into validation.
                        JumpToPage(printerType);
                        break;
                    case PrinterType.Webport:
                        _edtPrinterNet = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterNets.FirstOrDefault(x => x.printer_id == _PrinterId);
                        ChoosePanel(AddPrinterPage.StepTwo);
                        break;
                    //USb
                    case PrinterType.Usb:
                        _edtPrinterUsb = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterUsbs.FirstOrDefault(x => x.printer_id == _PrinterId);
                        ChoosePanel(AddPrinterPage.StepTwo);
                        break;
                    //并口
                    case PrinterType.Parallel:
                        _edtPrinterParaller = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterParallels.FirstOrDefault(x => x.printer_id == _PrinterId);
                        ChoosePanel(AddPrinterPage.StepTwo);
                        break;
                    // Any other type leaves the form with every panel hidden, because ChoosePanel
                    // is never called.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 设置ip地址框
        /// </summary>
        /// <param name="ip">ip地址</param>
        private void SetIp(string ip)
        {
            // Any failure while detecting or splitting the address ends in the catch below, which
            // empties all four step-one boxes.
            try
            {
                //为空则搜索
                if (string.IsNullOrEmpty(ip))
                {
                    // Holds unique "a.b.c" prefixes in discovery order. Only the first one is
                    // used, so on a machine with several active adapters the prefix comes from
                    // whichever interface the OS lists first.
                    List<string> InernalIps = new List<string>();
                    NetworkInterface[] Interfaces = NetworkInterface.GetAllNetworkInterfaces();
                    foreach (NetworkInterface i in Interfaces)
                    {
                        //去掉回路和lo0:1通道
                        if (i.OperationalStatus != OperationalStatus.Up || i.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        {
                            continue;
                        }
                        // Only interfaces that are up and are not loopback get here. Each unicast
                        // address is then filtered to IPv4, and IPv6 entries are skipped.
                        foreach (UnicastIPAddressInformation d in i.GetIPProperties().UnicastAddresses)
                        {
                            //只判断ip，不判断ipv6
                            if (d.Address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
                            {
                                continue;
                            }
                            string f = d.Address.ToString();
                            _log.Debug("获取的ip：" + f);
                            string pfix = "";
                            try
                            {
                                pfix = f.Remove(f.LastIndexOf('.'));
                            }
                            catch (Exception ex)
                            {
                                _log.Debug("获取网段出现异常：" + ex.Message);
                                continue;
                            }
                            if (!string.IsNullOrEmpty(pfix) && !InernalIps.Contains(pfix))
                            {
                                InernalIps.Add(pfix);
                            }
                        }
                    }
                    if (InernalIps.Count > 0)
                    {
                        string[] sp = InernalIps[0].Split(new char[] { '.' });
                        // A prefix with fewer than three parts leaves the boxes as they are. Three
                        // parts fill edtip1 to edtip3.
                        if (sp.Length < 3)
                        {
                            return;
                        }
                        this.edtip1.Text = sp[0];
                        this.edtip2.Text = sp[1];
                        this.edtip3.Text = sp[2];
                    }
                }
                else
                {
                    _log.Debug("使用传入的ip：" + ip);
                    string[] sp = ip.Split(new char[] { '.' });
                    if (sp.Length < 4)
                    {
                        return;
                    }
                    this.edtip1.Text = sp[0];
                    this.edtip2.Text = sp[1];
                    this.edtip3.Text = sp[2];
                    this.edtip4.Text = sp[3];
                }
            }
            catch (Exception ex)
            {
                // Clearing all four boxes leaves the IP entry blank rather than half-filled after
                // an error.
                _log.Error("设置ip出错：" + ip, ex);
                this.edtip1.Text = "";
                this.edtip2.Text = "";
                this.edtip3.Text = "";
                this.edtip4.Text = "";
            }
        }

        /// <summary>
        /// 跳转到第2步的界面，包括跳转到步骤1界面。
        /// </summary>
        private void JumpToPage(PrinterType type)
        {
            // The buttons for driver, serial and parallel are rebuilt before their page is shown,
            // so each visit reflects the ports and drivers present at that moment. USB and network
            // step one are fixed instruction pages.
            CreatePortBtn(type);
            switch (type)
            {
                // Each type maps to its own step-one panel. An unlisted type changes nothing
                // except the port rebuild above.
                case PrinterType.Usb:
                    ChoosePanel(AddPrinterPage.USBStepOne);
                    break;
                case PrinterType.Webport:
                    ChoosePanel(AddPrinterPage.NetStepOne);
                    break;
                case PrinterType.Driver:
                    ChoosePanel(AddPrinterPage.DriverStepOne);
                    break;
                case PrinterType.Comport:
                    ChoosePanel(AddPrinterPage.ComportStepOne);
                    break;
                case PrinterType.Parallel:
                    ChoosePanel(AddPrinterPage.ParallelStepOne);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 创建打印机连接方式选择项
        /// </summary>
        private void CreateTypeCard()
        {
            // The five cards sit 170 pixels apart, at x = 20, 190, 360, 530 and 700. All of them
            // share printerTypeCard_Click, which reads the type back from the clicked card.
            PrinterTypeCard card1 = new PrinterTypeCard();
            card1.PrintType = PrinterType.Usb;
            card1.Location = new Point(20, 14);
            card1.CardClick += new PrinterTypeCard.AddNewPrinter(printerTypeCard_Click);
            pnlChooseType.Controls.Add(card1);

            PrinterTypeCard card2 = new PrinterTypeCard();
            card2.PrintType = PrinterType.Parallel;
            card2.Location = new Point(190, 14);
            card2.CardClick += new PrinterTypeCard.AddNewPrinter(printerTypeCard_Click);
            pnlChooseType.Controls.Add(card2);

            PrinterTypeCard card3 = new PrinterTypeCard();
            card3.PrintType = PrinterType.Webport;
            card3.Location = new Point(360, 14);
            card3.CardClick += new PrinterTypeCard.AddNewPrinter(printerTypeCard_Click);
            pnlChooseType.Controls.Add(card3);

            PrinterTypeCard card4 = new PrinterTypeCard();
            card4.PrintType = PrinterType.Comport;
            card4.Location = new Point(530, 14);
            card4.CardClick += new PrinterTypeCard.AddNewPrinter(printerTypeCard_Click);
            pnlChooseType.Controls.Add(card4);

            PrinterTypeCard card5 = new PrinterTypeCard();
            card5.PrintType = PrinterType.Driver;
            card5.Location = new Point(700, 14);
            card5.CardClick += new PrinterTypeCard.AddNewPrinter(printerTypeCard_Click);
            pnlChooseType.Controls.Add(card5);


        }
        /// <summary>
        /// 将_panels集合里的panel与main相连
        /// </summary>
        /// <param name="tabCtrl">可替换的tabctr</param>
        private void GetPnl(TabControl tabCtrl)
        {
            // Collects every Panel that sits directly on each tab page, re-parents it into pnlMain
            // hidden, and records it in _panels. Afterwards the TabControl itself is detached, so
            // no tab strip is ever shown and the panels' Tags decide which page is visible.
            foreach (TabPage page in tabCtrl.TabPages)
            {
                var lstPnl = page.Controls.OfType<Panel>().ToList();
                _panels.AddRange(lstPnl);
                lstPnl.ForEach(p =>
                {
                    // The panel is removed from its page before it is added to pnlMain, so each
                    // panel has one parent and keeps its docking inside pnlMain.
                    page.Controls.Remove(p);
                    pnlMain.Controls.Add(p);
                    p.Visible = false;
                });
            }
            // Uses the TabControl's parent, which the designer sets to pnlMain. The control is
            // detached from the form; it is not disposed here.
            tabCtrl.Parent.Controls.Remove(tabCtrl);
        }
        /// <summary>
        /// 选择显示的panel
        /// </summary>
        private void ChoosePanel(AddPrinterPage page)
        {
            _panels.ForEach(p =>
            {
                // Shows exactly the panel whose Tag text equals the page's integer value and hides
                // every other one. Tags are strings ("0", "2" to "6") except pnlNetStep1's int 1;
                // both become "1"-style text through ToString, so each AddPrinterPage member's
                // integer value must equal its panel's Tag.
                p.Visible = p.Tag.ToString() == ((int)page).ToString();
            });
            // The type-card page has no bottom buttons, so pnlMain grows from 484 to 554 pixels.
            // From y = 79 it then ends at 633, inside the 642-pixel client area.
            if (page == AddPrinterPage.ChooseType)
            {
                pnlBtm.Visible = false;
                pnlMain.Height = 554;
            }
            else
            {
                pnlBtm.Visible = true;
                pnlMain.Height = 484;
            }
            // Every title is "添加" or "修改" plus the type name, depending on whether the form was
            // opened to add or to edit.
            var f = _isAdd ? "添加" : "修改";
            switch (page)
            {
                case AddPrinterPage.ChooseType:
                    //本窗体后续步骤需要公用pnl，因此需再次设置相应位置
                    _hadSetLocation = false;
                    lbltitile.Text = "请选择连接方式";
                    break;
                case AddPrinterPage.NetStepOne:
                    lbltitile.Text = f + "网口打印机";
                    // CanFocus is checked first, because focusing fails silently on a control that
                    // is not yet visible or is disabled.
                    if (edtip4.CanFocus)
                    {
                        edtip4.Focus();
                    }
                    TwoBottomBtn = false;
                    break;
                case AddPrinterPage.USBStepOne:
                    lbltitile.Text = f + "U口打印机";
                    TwoBottomBtn = false;
                    break;
                case AddPrinterPage.DriverStepOne:
                    lbltitile.Text = f + "驱动打印机";
                    TwoBottomBtn = false;
                    break;
                case AddPrinterPage.ParallelStepOne:
                    lbltitile.Text = f + "并口打印机";
                    TwoBottomBtn = false;
                    break;
                case AddPrinterPage.ComportStepOne:
                    lbltitile.Text = f + "串口打印机";
                    TwoBottomBtn = false;
                    if (_isAdd == false)
                    {
                        // In edit mode this reselects the stored serial port by matching button
                        // text, through the same click handler a user would trigger. When no
                        // button matches, nothing is checked and step-one validation asks for a
                        // port.
                        BtnEx intran = pnlComStep1.Controls.OfType<BtnEx>().ToList().Find(x => x.BtnText == _edtPrinterSerial.port);
                        if (intran != null)
                        {
                            btnEx_BtnClick(intran, null);
                        }
                    }

                    break;
                case AddPrinterPage.StepTwo:
                    switch (_printerType)
                    {
                        case PrinterType.Driver:
                            lbltitile.Text = f + "驱动打印机";
                            break;
                        case PrinterType.Comport:
                            lbltitile.Text = f + "串口打印机";
                            break;
                        case PrinterType.Webport:
                            lbltitile.Text = f + "网口打印机";
                            break;
                        case PrinterType.Usb:
                            lbltitile.Text = f + "U口打印机";
                            break;
                        case PrinterType.Parallel:
                            lbltitile.Text = f + "并口打印机";
                            break;
                    }
                    // Layout comes before StepTwoOp because SetStepTwoCtrlLocation fills the
                    // cbxUSB items. StepTwoOp can then set cbxUSB.Text to a device that is already
                    // in the list.
                    TwoBottomBtn = true;
                    SetStepTwoCtrlLocation(_printerType);
                    StepTwoOp();
                    break;
            }
        }

        /// <summary>
        /// 步骤二初始化赋值操作
        /// </summary>
        private void StepTwoOp()
        {
            // When adding, fields that are already filled keep their values, so going back and
            // forward does not overwrite a name the user typed unless ClearStepTwoAllValue emptied
            // it.
            if (_isAdd)
            {
                //自动生成默认打印机名称
                if (string.IsNullOrEmpty(edtPrinterName.Text))
                {
                    edtPrinterName.Text = GetDefPrinterName(_printerType);
                }
                if (_printerType == PrinterType.Webport)
                {
                    // Step two has its own four IP boxes. They are seeded from the step-one boxes,
                    // which SetIp filled or the user typed into.
                    edtip21.Text = edtip1.Text;
                    edtip22.Text = edtip2.Text;
                    edtip23.Text = edtip3.Text;
                    edtip24.Text = edtip4.Text;
                }
                else if (_printerType == PrinterType.Comport)
                {
                    // Index 7 of the designer's baud list, counting from 0 at "256000", is "9600".
                    cbxBaudRate.SelectedIndex = 7;
                }
                else if (_printerType == PrinterType.Usb && !string.IsNullOrEmpty(_dscription))
                {
                    cbxUSB.Text = _dscription;
                }
                // The click handler is called with e = null to check 58 mm and uncheck 80 mm,
                // because the two buttons share pnlPublic. SavePrinter stores paper_width as 0
                // when btn58 is checked and 1 otherwise.
                btnEx_BtnClick(btn58, null);
                subaddBtm.InputValue = 0;
                subaddLeft.InputValue = 0;
            }
            else
            {
                edtPrinterName.Text = _edtPrinter.name;
                int paperWidth = 0;
                //纸张宽度，0为58mm，非0为80mm
                int leftMargin = 0;
                int buttomBlanlLine = 0;
                switch (_printerType)
                {
                    case PrinterType.Driver:
                        paperWidth = _edtPrinterDirver.paper_width;
                        leftMargin = _edtPrinterDirver.left_margin;
                        buttomBlanlLine = _edtPrinterDirver.bottom_blank_line;
                        break;
                    case PrinterType.Comport:
                        cbxBaudRate.Enabled = true;
                        paperWidth = _edtPrinterSerial.paper_width;
                        leftMargin = _edtPrinterSerial.left_margin;
                        buttomBlanlLine = _edtPrinterSerial.bottom_blank_line;
                        // Shows the stored baud rate as text. A stored value that is not among the
                        // list items still appears in the box, and CheckStepTwoValue saves
                        // whatever text the box holds.
                        cbxBaudRate.Text = _edtPrinterSerial.baud_rate.ToString();
                        break;
                    case PrinterType.Webport:
                        paperWidth = _edtPrinterNet.paper_width;
                        leftMargin = _edtPrinterNet.left_margin;
                        buttomBlanlLine = _edtPrinterNet.bottom_blank_line;
                        // Assumes the stored address has four dot-separated parts, one per
                        // step-two box.
                        string[] strs = _edtPrinterNet.ip.Split(new char[] { '.' });
                        edtip21.Text = strs[0];
                        edtip22.Text = strs[1];
                        edtip23.Text = strs[2];
                        edtip24.Text = strs[3];
                        break;
                    case PrinterType.Usb:
                        //不允许修改usb口设备，所以让它不可选择
                        cbxUSB.Enabled = false;
                        paperWidth = _edtPrinterUsb.paper_width;
                        leftMargin = _edtPrinterUsb.left_margin;
                        buttomBlanlLine = _edtPrinterUsb.bottom_blank_line;
                        cbxUSB.Text = _edtPrinterUsb.usb_device;
                        break;
                    case PrinterType.Parallel:
                        paperWidth = _edtPrinterParaller.paper_width;
                        leftMargin = _edtPrinterParaller.left_margin;
                        buttomBlanlLine = _edtPrinterParaller.bottom_blank_line;
                        break;
                    default:
                        break;
                }
                if (paperWidth == 0)
                {
                    btnEx_BtnClick(btn58, null);
                }
                else
                {
                    btnEx_BtnClick(btn80, null);
                }
                subaddBtm.InputValue = buttomBlanlLine;
                subaddLeft.InputValue = leftMargin;
            }
            if (edtPrinterName.CanFocus)
            {
                edtPrinterName.Focus();
            }
        }

        /// <summary>
        /// Called when leaving step two backward. With the name empty, the next StepTwoOp generates
        /// a fresh default name and recopies the IP from step one; the baud rate returns to 9600,
        /// and both steppers return to 0.
        /// </summary>
        private void ClearStepTwoAllValue()
        {
            edtPrinterName.Text = "";
            this.edtip21.Text = this.edtip22.Text = this.edtip23.Text = this.edtip24.Text = "";
            cbxBaudRate.SelectedIndex = 7;
            subaddBtm.InputValue = 0;
            subaddLeft.InputValue = 0;
        }

        /// <summary>
        /// 设置步骤二里通用栏的位置和标签色
        /// </summary>
        private void SetStepTwoCtrlLocation(PrinterType type)
        {
            // Runs once per visit to the type cards; see _hadSetLocation. Repeated visits to step
            // two keep the existing layout and the USB list.
            if (_hadSetLocation)
            {
                return;
            }
            //还原
            pnlIP.Visible = cbxBaudRate.Visible = cbxUSB.Visible = false;
            pnlPublic.Location = new Point(180, 144);
            switch (type)
            {
                case PrinterType.Usb:
                    lblParam.Text = "U口设备";
                    this.cbxUSB.Visible = true;
                    this.cbxUSB.Width = 366;
                    this.cbxUSB.Location = new Point(334, 102);
                    this.cbxUSB.Items.Clear();
                    // Clearing and refilling the list drops any selection, which is why this runs
                    // only once per layout.
                    this.cbxUSB.Items.AddRange(GetUsb().ToArray());
                    break;
                case PrinterType.Webport:
                    lblParam.Text = "IP地址";
                    pnlIP.Visible = true;
                    pnlIP.Location = new Point(332, 95);
                    pnlIP.Width = 370;
                    break;
                case PrinterType.Driver:
                    lblParam.Text = "";
                    // Driver and parallel printers have no extra step-two input. The common block
                    // moves up to y = 97 to close the gap, and lblParam is hidden through its
                    // empty text.
                    pnlPublic.Location = new Point(180, 97);
                    break;
                case PrinterType.Comport:
                    lblParam.Text = "波特率";
                    this.cbxBaudRate.Visible = true;
                    this.cbxBaudRate.Location = new Point(334, 102);
                    this.cbxBaudRate.Width = 364;
                    break;
                case PrinterType.Parallel:
                    lblParam.Text = "";
                    pnlPublic.Location = new Point(180, 97);
                    break;
            }
            // The parameter label is shown only when the type set a caption for it.
            lblParam.Visible = !string.IsNullOrEmpty(lblParam.Text);
            _hadSetLocation = true;
        }
        private List<string> GetUsb()
        {
            List<string> sts = new List<string>();
            try
            {
                // Refreshes mCurrentDevicePath. Each non-empty path is split on '#', and its
                // second segment becomes the list entry; a path "a#b#c" yields "b". This text is
                // what is saved as usb_device and compared in the duplicate check.
                NewUsb.FindUSBPrinter();
                if (NewUsb.mCurrentDevicePath != null && NewUsb.mCurrentDevicePath.Count > 0)
                {
                    foreach (string st in NewUsb.mCurrentDevicePath)
                    {
                        if (!string.IsNullOrEmpty(st))
                        {
                            string[] str = st.Split(new char[] { '#' });
                            sts.Add(str[1].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any enumeration or parsing error is logged at debug level, and the entries
                // collected so far are still returned, so the list may be partial or empty.
                _log.Debug("获取USB打印机遇到异常", ex);
            }
            return sts;
        }
        private List<string> GetCom()
        {
            // Returns the serial port names currently known to Windows, such as "COM1". A null
            // result becomes an empty list, which step one reports as "no serial port available".
            var coms = System.IO.Ports.SerialPort.GetPortNames();
            List<string> lst = new List<string>();
            if (coms != null)
            {
                lst.AddRange(coms);
            }
            return lst;
        }
        private List<string> GetDriver()
        {
            // A null list of installed printers becomes an empty one, so the caller always gets a
            // list it can iterate.
            var lst = PrinterUtility.GetLocalPrinters();
            if (lst == null)
            {
                lst = new List<string>();
            }
            return lst;
        }
        private List<string> GetParallel()
        {
            List<string> strs = new List<string>();
            // Queries WMI for Win32_ParallelPort and uses each port's Caption as the button text.
            // That text is later saved as parallel_port and used in the duplicate check.
            using (var searcher = new ManagementObjectSearcher("select * from Win32_ParallelPort"))
            {
                foreach (var port in searcher.Get())
                {
                    var parallelPort = port.Properties["Caption"];
                    strs.Add(parallelPort.Value.ToString());
                }
            }
            return strs;
        }
        /// <summary>
        /// 创建可选择的btnEX,给panel使用
        /// </summary>
        /// <param name="pnl">展示的panel</param>
        /// <param name="lst">信息集合</param>
        private void CreatePortBtnIntoPnl(Panel pnl, List<string> lst)
        {
            // Disposes and clears the previous buttons before adding new ones, so rebuilding a
            // panel on each visit does not pile up controls.
            foreach (var c in pnl.Controls)
            {
                if (c is IDisposable)
                {
                    (c as IDisposable).Dispose();
                }
            }
            pnl.Controls.Clear();
            BtnEx btn;
            int i = 1;
            foreach (var l in lst)
            {
                // Buttons are 54 pixels high with a 20-pixel gap, at y = 20·i + 54·(i − 1): 20,
                // 94, 168 and so on. Beyond about six buttons they run past the 458-pixel panel,
                // which scrolls because AutoScroll is set in the designer.
                btn = new BtnEx()
                {
                    BackColor = System.Drawing.Color.Transparent,
                    BtnBackColor = System.Drawing.Color.Transparent,
                    BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))),
                    BtnForeColor = Color.FromArgb(51, 51, 51),
                    BtnImgType = BtnImgType.Default,
                    BtnText = l,
                    BtnType = BtnType.Label,
                    ConerRadius = 10,
                    CtlName = null,
                    Cursor = System.Windows.Forms.Cursors.Hand,
                    FillColor = System.Drawing.Color.Transparent,
                    ImgBtn_TransFillColor = true,
                    ImgLayout = System.Windows.Forms.ImageLayout.Stretch,
                    IsAllowCheckd = true,
                    IsAllowShowRect = true,
                    IsChecked = false,
                    IsChecked_Tips = false,
                    IsClickCancel = true,
                    IsRadioButton = false,
                    IsRadius = false,
                    IsShowRect = true,
                    IsShowTips = false,
                    IsThemeButton = true,
                    Location = new System.Drawing.Point(139, 20 * i + ((i - 1) * 54)),
                    Name = "btnEx1",
                    RadioButtonGroup = "",
                    RectColor = System.Drawing.Color.FromArgb(188, 193, 199),
                    RectWidth = 1,
                    Size = new System.Drawing.Size(600, 54),
                    TabIndex = 148,
                    TabStop = false,
                    ThemeColor = ThemeColorEnum.Black,
                    TipsBackColor = System.Drawing.Color.Transparent,
                    TipsForeColor = System.Drawing.Color.White,
                    TipsText = ""
                };
                // The same click handler that drives the paper-width pair makes these buttons
                // single-select within their panel, because it clears every sibling before
                // checking the clicked one.
                btn.BtnClick += btnEx_BtnClick;
                btn.MouseEffecting += btnEx_MouseEnter;
                btn.MouseEffected += btnEx_MouseLeave;
                i++;
                pnl.Controls.Add(btn);
            }
            // Gives the new buttons the unchecked look of the current theme, since the initializer
            // above always uses the light palette.
            InitBtnState(pnl);
        }

        private void CreatePortBtn(PrinterType type)
        {
            // USB and network have no list on step one. Their values are entered on step two
            // instead.
            switch (type)
            {
                case PrinterType.Driver:
                    CreatePortBtnIntoPnl(pnlDriverStep1, GetDriver());
                    break;
                case PrinterType.Comport:
                    CreatePortBtnIntoPnl(pnlComStep1, GetCom());
                    break;
                case PrinterType.Parallel:
                    CreatePortBtnIntoPnl(pnlParaStep1, GetParallel());
                    break;
                default:
                    break;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            //不设置此主题窗体不会显示
            this.ThemeInfo = Theme.NormalDialogThemeInfoOf(this);

            SetTheme();

            // A rounded window region is applied only for a non-default theme. The default theme
            // keeps the rectangular borderless window.
            if (ThemeInfo != null && !ThemeInfo.IsDefaultTheme)
            {
                SetWindowRegion();
            }

            // Styling happens before base.OnLoad, so Load event subscribers already see the themed
            // form.
            base.OnLoad(e);
        }

        private void SetWindowRegion()
        {
            // Built from the size the form has when loaded. The region does not follow later
            // resizes.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            System.Drawing.Drawing2D.GraphicsPath FormPath = GetRoundedRectPath(rect, 10);
            this.Region = new Region(FormPath);
        }

        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The radius argument is used as the arc box's size, so radius 10 gives 10 × 10 boxes
            // and corners with a 5-pixel radius.
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            // 左上角.
            path.AddArc(arcRect, 180, 90);

            // 右上角.
            arcRect.X = rect.Right - diameter;
            // The four arcs are added clockwise from the top-left, starting at 180°, and
            // CloseFigure joins them with straight edges. For a 918 × 642 form the arc boxes sit
            // at (0,0), (908,0), (908,632) and (0,632).
            path.AddArc(arcRect, 270, 90);

            // 右下角.
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // 左下角.
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            path.CloseFigure();
            return path;
        }

        private void SetTheme()
        {
            // A null or default theme keeps the designer's colours and background image.
            if (ThemeInfo == null || ThemeInfo.IsDefaultTheme)
            {
                return;
            }
            this.BackColor = ThemeInfo.AroundColor;
            this.BackgroundImage = ThemeInfo.BackImg;
            this.pnlMain.BackColor = Color.White;
        }

        #region 自定义方法
        /// <summary>
        /// 关闭窗体返回cancel
        /// </summary>
        private void CloseFormCancel()
        {
            // Cancel is returned for the close icon and Escape. Retry is returned when the user
            // backs out of the wizard, and OK only after a successful save, so the caller can tell
            // the three apart.
            DialogResult = DialogResult.Cancel;
            this.Close();

        }
        /// <summary>
        /// 关闭窗体返回retry
        /// </summary>
        private void CloseFormRetry()
        {
            // Retry signals a back-out rather than a cancel. It comes from PicBack_Click on the
            // first page of a manual add, or from any page of a search-started add.
            DialogResult = DialogResult.Retry;
            this.Close();
        }
        /// <summary>
        /// 关闭窗体返回ok
        /// </summary>
        private void CloseFormOK()
        {
            // Reached only from btnOk_Click after SavePrinter returns true.
            DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 检查输入项
        /// </summary>
        /// <returns>是否可保存数据</returns>
        private bool CheckStepOneValue()
        {
            // Only the three list-based step-one panels are checked. The network and USB step-one
            // pages always pass, because their inputs live on step two.
            try
            {
                string inf = "";
                if (pnlDriverStep1.Visible)
                {
                    // The message tells "nothing selected" apart from "nothing available". An
                    // empty panel means enumeration found no driver, port or parallel port.
                    if (pnlDriverStep1.Controls.OfType<BtnEx>().ToList().FindAll(x => x.IsChecked).Count() <= 0)
                    {
                        if (pnlDriverStep1.Controls.OfType<BtnEx>().Count() > 0)
                        {
                            inf = "请先选择打印机驱动。";
                        }
                        else
                        {
                            inf = "本机无可用打印机驱动，请先安装驱动或使用其他类型打印机。";
                        }

                    }
                }
                else if (pnlComStep1.Visible)
                {
                    if (pnlComStep1.Controls.OfType<BtnEx>().ToList().FindAll(x => x.IsChecked).Count() <= 0)
                    {
                        if (pnlComStep1.Controls.OfType<BtnEx>().Count() > 0)
                        {
                            inf = "请先选择串口。";
                        }
                        else
                        {
                            inf = "本机无可用串口，请使用其他类型打印机。";
                        }
                    }
                }
                else if (pnlParaStep1.Visible)
                {
                    if (pnlParaStep1.Controls.OfType<BtnEx>().ToList().FindAll(x => x.IsChecked).Count() <= 0)
                    {
                        if (pnlParaStep1.Controls.OfType<BtnEx>().Count() > 0)
                        {
                            inf = "请先选择并口。";
                        }
                        else
                        {
                            inf = "本机无可用并口，请使用其他类型打印机。";
                        }
                    }
                }

                // An empty inf means the visible step passed. Otherwise the message is shown
                // modally over this form and the wizard stays on the current page.
                if (!string.IsNullOrEmpty(inf))
                {
                    FrmHelper.ShowOkDialog(this, inf, false);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                _log.Error("检测步骤一的值出错", ex);
                FrmHelper.ShowOkDialog(this, ex.Message, false);
                return false;
            }
        }
        /// <summary>
        /// 检查步骤二的值是否合法
        /// </summary>
        private bool CheckStepTwoValue()
        {
            // Validates step two for the current type, and on success copies the values into the
            // _IP, _ComPort, _BaudRate, _DriverName, _UsbName and _ParallelPort fields that
            // SavePrinter reads. The first failed check sets inf, and later checks are skipped.
            try
            {
                string inf = "";

                //不管是进行添加还是修改，都需要设置打印机名字
                if (string.IsNullOrEmpty(this.edtPrinterName.Text))
                {
                    // An empty name gets the generated default when adding. When editing, the user
                    // must type a name.
                    if (_isAdd)
                    {
                        edtPrinterName.Text = GetDefPrinterName(_printerType);
                    }
                    else
                    {
                        inf = "请填写打印机名称";
                    }

                }

                if (string.IsNullOrEmpty(inf))
                {
                    if (_printerType == PrinterType.Usb)
                    {
                        // SelectedIndex < 0 means no list entry is chosen. The message depends on
                        // whether the list holds any devices.
                        if (cbxUSB.SelectedIndex < 0)
                        {
                            if (cbxUSB.Items.Count > 0)
                            {
                                inf = "请选择U口设备。";
                                if (cbxUSB.CanFocus)
                                {
                                    cbxUSB.Focus();
                                }
                            }
                            else
                            {
                                inf = "本机无可用U口设备，请选择其他类型打印机。";
                            }
                        }
                        else if (_isAdd && CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterUsbs.FindAll(x => x.usb_device == cbxUSB.Text).Count > 0)
                        {
                            inf = "U口打印机不允许重复添加，请重新选择。";
                        }
                        else
                        {
                            _UsbName = cbxUSB.Text;
                        }
                    }
                    else if (_printerType == PrinterType.Webport)
                    {
                        if (string.IsNullOrEmpty(edtip21.Text) || string.IsNullOrEmpty(edtip22.Text) || string.IsNullOrEmpty(edtip23.Text) || string.IsNullOrEmpty(edtip24.Text))
                        {
                            inf = "请填写IP地址。";
                        }
                        else
                        {
                            //IP地址正则
                            string ip = edtip21.Text + "." + edtip22.Text + "." + edtip23.Text + "." + edtip24.Text;
                            // Each octet must be 0 to 255. One- to three-digit forms are accepted,
                            // including leading zeros such as "01" or "001", while "256" fails.
                            string _ip = @"^((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$";
                            if (!Regex.IsMatch(ip, _ip))
                            {
                                inf = "请填写正确格式的IP地址。";
                            }
                            else if (_isAdd && CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterNets.FindAll(p => p.ip == ip).Count > 0)
                            {
                                inf = "IP地址不能重复添加。";
                            }
                            else
                            {
                                _IP = ip;
                            }
                        }
                    }
                    else if (_printerType == PrinterType.Comport)
                    {
                        // Takes the checked button on the serial step-one page, which the user
                        // clicked or ChoosePanel auto-selected for an edit.
                        string com = pnlComStep1.Controls.OfType<BtnEx>().ToList().FirstOrDefault(x => x.IsChecked).BtnText;
                        if (_isAdd)
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterSerials.FindAll(p => p.port == com).Count > 0)
                            {
                                inf = "串口打印机不允许重复添加，请重新选择";
                            }
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterSerials.FindAll(p => p.port == com && p.printer_id != _PrinterId).Count > 0)
                        {
                            inf = "串口打印机不允许重复添加，请重新选择";
                        }
                        if (string.IsNullOrEmpty(inf))
                        {
                            _ComPort = com;
                            // The baud rate is stored as text here, and SavePrinter converts it
                            // with Convert.ToInt32.
                            _BaudRate = cbxBaudRate.Text;
                        }

                    }
                    else if (_printerType == PrinterType.Driver)
                    {
                        if (_isAdd)
                        {
                            // Adding uses the driver chosen on step one. Editing keeps the stored
                            // driver, since edit mode goes straight to step two without the driver
                            // list.
                            _DriverName = pnlDriverStep1.Controls.OfType<BtnEx>().ToList().FirstOrDefault(x => x.IsChecked).BtnText;
                        }
                        else
                        {
                            _DriverName = _edtPrinterDirver.dirver;
                        }
                    }
                    else if (_printerType == PrinterType.Parallel)
                    {
                        // For an edit nothing is copied, and SavePrinter tests the stored
                        // parallel_port instead.
                        if (_isAdd)
                        {
                            string par = pnlParaStep1.Controls.OfType<BtnEx>().ToList().FirstOrDefault(x => x.IsChecked).BtnText;
                            if (CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterParallels.FindAll(p => p.parallel_port == par).Count > 0)
                            {
                                inf = "并口打印机不允许重复添加，请重新选择";
                            }
                            else
                            {
                                _ParallelPort = par;
                            }
                        }
                    }
                }

                if (!string.IsNullOrEmpty(inf))
                {
                    FrmHelper.ShowOkDialog(this, inf, false);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception during validation, such as a missing record or selection, is
                // logged, its message is shown, and the save is blocked.
                _log.Error("检测步骤二的值出错", ex);
                FrmHelper.ShowOkDialog(this, ex.Message, false);
                return false;
            }
        }
        /// <summary>
        /// 设置btn的初始化状态
        /// </summary>
        private void InitBtnState(Control ctrl)
        {
            // Resets every BtnEx that is a direct child of ctrl to unchecked with the current
            // theme's colours. Nested buttons are not touched, which keeps btnOK and btnTest in
            // pnlBtm out of the paper-width and port selections.
            foreach (var btn in ctrl.Controls.OfType<BtnEx>())
            {
                btn.IsChecked = false;
                btn.IsShowRect = true;
                btn.FillColor = System.Drawing.Color.Transparent;
                if (ThemeColor == ThemeColorEnum.White)
                {
                    btn.BtnForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    btn.RectColor = System.Drawing.Color.FromArgb(188, 193, 199);
                }
                else
                {
                    btn.BtnForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
                    btn.RectColor = System.Drawing.Color.FromArgb(83, 98, 117);
                }
            }
        }
        /// <summary>
        /// 获取默认打印机名称
        /// </summary>
        private string GetDefPrinterName(PrinterType type)
        {
            // The default name is the type's caption plus one more than the number of cached
            // printers with the same type_id. With two USB printers cached, the result is
            // "U口打印机3".
            int pnum = 0;
            if (CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters != null)
            {
                try
                {
                    // This compares type_id with (int)type, the same encoding SavePrinter writes
                    // into Printer.type_id.
                    pnum = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters.FindAll(x => x.type_id == (int)type).Count;
                }
                catch (Exception ex)
                {
                    _log.Error("获取默认打印机名称时出错。", ex);
                    pnum = 0;
                }
            }
            string s = "";
            switch (type)
            {
                case PrinterType.Driver:
                    s = "驱动打印机";
                    break;
                case PrinterType.Comport:
                    s = "串口打印机";
                    break;
                case PrinterType.Webport:
                    s = "网口打印机";
                    break;
                case PrinterType.Usb:
                    s = "U口打印机";
                    break;
                case PrinterType.Parallel:
                    s = "并口打印机";
                    break;
            }
            // An unlisted type, such as Inner, has no caption and returns an empty string without
            // a number.
            if (!string.IsNullOrEmpty(s))
            {
                s += (pnum + 1).ToString();
            }
            return s;
        }
        /// <summary>
        /// 保存打印机信息
        /// </summary>
        private bool SavePrinter()
        {
            // 0 is kept for Inner and other types, which skip the test. Otherwise 1 means the
            // connection test passed and 2 means it failed. Saving goes ahead either way, and the
            // state is only recorded in connect_state.
            int connectState = 0;
            //进行连接测试，1成功；2失败
            switch (_printerType)
            {
                case PrinterType.Driver:
                    connectState = PosPrinterTest.ConnectTestDirver(_DriverName) ? 1 : 2;
                    break;
                case PrinterType.Comport:
                    connectState = PosPrinterTest.ConnectTestCom(_ComPort, _BaudRate) ? 1 : 2;
                    if (connectState == 2)
                    {
                        _log.Debug("串口" + _ComPort + "连接测试失败。");
                    }
                    break;
                case PrinterType.Webport:
                    _log.Debug("添加网络打印机时判断是否连接。ip:" + _IP);
                    connectState = PosPrinterTest.ConnectTestNet(_IP) ? 1 : 2;
                    break;
                case PrinterType.Usb:
                    connectState = PosPrinterTest.ConnectTestUSB(_UsbName) ? 1 : 2;
                    break;
                case PrinterType.Parallel:
                    // For an edit the port comes from the stored record, because CheckStepTwoValue
                    // sets _ParallelPort only while adding.
                    connectState = PosPrinterTest.ConnectTestParallel(_isAdd ? _ParallelPort : _edtPrinterParaller.parallel_port) ? 1 : 2;
                    break;
                case PrinterType.Inner:
                    break;
                default:
                    break;
            }
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(conn))
                    {
                        // The connection is opened only if it is closed, because BeginTransaction
                        // below needs an open connection.
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        using (var transaction = db.Connection.BeginTransaction())
                        {
                            try
                            {
                                // Every SubmitChanges below runs inside this transaction, so the
                                // Printer row and its per-type row commit together or roll back
                                // together.
                                db.Transaction = transaction;
                                if (_isAdd)
                                {
                                    Printer pri = new Printer();
                                    pri.type_id = (int)_printerType;
                                    pri.name = edtPrinterName.Text;
                                    pri.model_name = "";
                                    pri.manufacturer = "";
                                    pri.serial_number = "";
                                    pri.connect_state = connectState;
                                    pri.enabled = 1;
                                    db.Printer.InsertOnSubmit(pri);
                                    // The Printer row is submitted first, so the database assigns
                                    // its id before any per-type row refers to it.
                                    db.SubmitChanges();
                                    // The new id is read back as the highest id in the Printer
                                    // table. This relies on the row just inserted having the
                                    // largest id.
                                    _PrinterId = db.Printer.OrderBy(oo => oo.id).Last().id;
                                    //新增打印机参数表信息
                                    switch (_printerType)
                                    {
                                        case PrinterType.Inner:
                                            break;
                                        case PrinterType.Driver:
                                            PrinterDriver driver = new PrinterDriver();
                                            driver.printer_id = _PrinterId;
                                            driver.dirver = _DriverName;
                                            // Encodes the width choice as 0 for 58 mm and 1 for 80
                                            // mm, the same encoding StepTwoOp reads back. Every
                                            // per-type row below uses this same line.
                                            driver.paper_width = btn58.IsChecked ? 0 : 1;
                                            driver.left_margin = (int)subaddLeft.InputValue;
                                            driver.bottom_blank_line = (int)subaddBtm.InputValue;
                                            db.PrinterDriver.InsertOnSubmit(driver);
                                            db.SubmitChanges();
                                            break;
                                        case PrinterType.Comport:
                                            PrinterSerial ser = new PrinterSerial();
                                            ser.printer_id = _PrinterId;
                                            ser.paper_width = btn58.IsChecked ? 0 : 1;
                                            ser.left_margin = (int)subaddLeft.InputValue;
                                            ser.bottom_blank_line = (int)subaddBtm.InputValue;
                                            ser.port = _ComPort;
                                            // A non-numeric baud text throws here and rolls the
                                            // whole insert back. The serial framing fields are
                                            // fixed at 8 data bits and 0 for parity, stop bits and
                                            // flow control.
                                            ser.baud_rate = Convert.ToInt32(_BaudRate);
                                            ser.data_bits = 8;
                                            ser.parity = 0;
                                            ser.stop_bits = 0;
                                            ser.data_flow = 0;
                                            db.PrinterSerial.InsertOnSubmit(ser);
                                            db.SubmitChanges();
                                            break;
                                        case PrinterType.Webport:
                                            PrinterNet net = new PrinterNet();
                                            net.printer_id = _PrinterId;
                                            net.ip = _IP;
                                            net.paper_width = btn58.IsChecked ? 0 : 1;
                                            net.left_margin = (int)subaddLeft.InputValue;
                                            net.bottom_blank_line = (int)subaddBtm.InputValue;
                                            db.PrinterNet.InsertOnSubmit(net);
                                            db.SubmitChanges();
                                            break;
                                        case PrinterType.Usb:
                                            PrinterUsb usb = new PrinterUsb();
                                            usb.printer_id = _PrinterId;
                                            usb.usb_device = _UsbName;
                                            usb.paper_width = btn58.IsChecked ? 0 : 1;
                                            usb.left_margin = (int)subaddLeft.InputValue;
                                            usb.bottom_blank_line = (int)subaddBtm.InputValue;
                                            db.PrinterUsb.InsertOnSubmit(usb);
                                            db.SubmitChanges();
                                            break;
                                        case PrinterType.Parallel:
                                            PrinterParallel para = new PrinterParallel();
                                            para.printer_id = _PrinterId;
                                            para.parallel_port = _ParallelPort;
                                            para.paper_width = btn58.IsChecked ? 0 : 1;
                                            para.left_margin = (int)subaddLeft.InputValue;
                                            para.bottom_blank_line = (int)subaddBtm.InputValue;
                                            db.PrinterParallel.InsertOnSubmit(para);
                                            db.SubmitChanges();
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (_printerType)
                                    {
                                        case PrinterType.Driver:
                                            // When editing, each per-type row is updated only if
                                            // it exists. The USB device, driver name and parallel
                                            // port are not changed here; only serial port, baud,
                                            // IP and the paper settings are.
                                            var drive = db.PrinterDriver.Where(oo => oo.printer_id == _PrinterId).FirstOrDefault();
                                            if (drive != null)
                                            {
                                                drive.paper_width = btn58.IsChecked ? 0 : 1;
                                                drive.left_margin = (int)subaddLeft.InputValue;
                                                drive.bottom_blank_line = (int)subaddBtm.InputValue;
                                            }
                                            break;
                                        case PrinterType.Comport:
                                            var ser = db.PrinterSerial.Where(oo => oo.printer_id == _PrinterId).FirstOrDefault();
                                            if (ser != null)
                                            {
                                                ser.paper_width = btn58.IsChecked ? 0 : 1;
                                                ser.left_margin = (int)subaddLeft.InputValue;
                                                ser.bottom_blank_line = (int)subaddBtm.InputValue;
                                                ser.port = _ComPort;
                                                ser.baud_rate = Convert.ToInt32(_BaudRate);
                                            }
                                            break;
                                        case PrinterType.Webport:
                                            var net = db.PrinterNet.Where(oo => oo.printer_id == _PrinterId).FirstOrDefault();
                                            if (net != null)
                                            {
                                                net.ip = _IP;
                                                net.paper_width = btn58.IsChecked ? 0 : 1;
                                                net.left_margin = (int)subaddLeft.InputValue;
                                                net.bottom_blank_line = (int)subaddBtm.InputValue;
                                            }
                                            break;
                                        case PrinterType.Usb:
                                            var usb = db.PrinterUsb.Where(oo => oo.printer_id == _PrinterId).FirstOrDefault();
                                            if (usb != null)
                                            {
                                                usb.paper_width = btn58.IsChecked ? 0 : 1;
                                                usb.left_margin = (int)subaddLeft.InputValue;
                                                usb.bottom_blank_line = (int)subaddBtm.InputValue;
                                            }
                                            break;
                                        case PrinterType.Parallel:
                                            var para = db.PrinterParallel.Where(oo => oo.printer_id == _PrinterId).FirstOrDefault();
                                            if (para != null)
                                            {
                                                para.paper_width = btn58.IsChecked ? 0 : 1;
                                                para.left_margin = (int)subaddLeft.InputValue;
                                                para.bottom_blank_line = (int)subaddBtm.InputValue;
                                            }
                                            break;
                                        case PrinterType.Inner:
                                            break;
                                        default:
                                            break;
                                    }
                                    // The printer's name and latest test result are updated in
                                    // place, and a single SubmitChanges below writes all tracked
                                    // edits.
                                    var _pri = db.Printer.Where(oo => oo.id == _PrinterId).FirstOrDefault();
                                    if (_pri != null)
                                    {
                                        _pri.connect_state = connectState;
                                        _pri.name = this.edtPrinterName.Text;
                                    }
                                    db.SubmitChanges();
                                }
                                //刷新数据库索引文件
                                ReadAllOpt.ReadPrinters(db);
                                transaction.Commit();
                                return true;
                            }
                            catch (Exception e1)
                            {
                                // Attempt to roll back the transaction.   
                                try
                                {
                                    // Rollback is wrapped separately, so a failed rollback is
                                    // logged and the method still returns false instead of
                                    // throwing out of the save.
                                    transaction.Rollback();
                                    _log.Info("事务已回滚");
                                }
                                catch (Exception e2)
                                {
                                    _log.Error("事务回滚失败", e2);
                                }
                                _log.Error("SavePrinter", e1);
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures outside the transaction, such as opening the connection. The
                // caller keeps the form open on false.
                _log.Error("SavePrinter", ex);
                return false;
            }
        }
        #endregion
        #region 事件代理
        private void PrintTypeChoose_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the focused control. Escape closes
            // with Cancel from any page.
            if (e.KeyCode == Keys.Escape)
            {
                CloseFormCancel();
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                // Enter is consumed and replaced with a Tab keystroke, so it moves focus to the
                // next control instead of reaching the focused one.
                e.Handled = true;
                e.SuppressKeyPress = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void printerTypeCard_Click(object sender, EventArgs e)
        {
            PrinterTypeCard card = (PrinterTypeCard)sender;
            // The card's type becomes the wizard's type for titles, step-two layout, validation
            // and saving.
            _printerType = card.PrintType;
            JumpToPage(_printerType);
        }

        #region 返回按钮
        private void PicBack_Click(object sender, EventArgs e)
        {
            //在最后一步
            if (pnlStep2.Visible)
            {
                //手动添加则返回
                if (_manuallyAdd)
                {
                    ClearStepTwoAllValue();
                    switch (_printerType)
                    {
                        case PrinterType.Inner:
                            break;
                        case PrinterType.Usb:
                            ChoosePanel(AddPrinterPage.USBStepOne);
                            break;
                        case PrinterType.Webport:
                            ChoosePanel(AddPrinterPage.NetStepOne);
                            break;
                        case PrinterType.Driver:
                            ChoosePanel(AddPrinterPage.DriverStepOne);
                            break;
                        case PrinterType.Comport:
                            ChoosePanel(AddPrinterPage.ComportStepOne);
                            break;
                        case PrinterType.Parallel:
                            ChoosePanel(AddPrinterPage.ParallelStepOne);
                            break;
                    }
                }
                else//秘书台搜索添加返回直接关闭
                {
                    CloseFormRetry();
                }
                return;
            }
            //在连接方式选择界面
            if (pnlNetStep1.Visible || pnlUsbStep1.Visible || pnlDriverStep1.Visible || pnlComStep1.Visible || pnlParaStep1.Visible)
            {
                //手动添加则返回连接方式选择界面
                if (_manuallyAdd)
                {
                    ChoosePanel(AddPrinterPage.ChooseType);
                }
                else//秘书台搜索添加返回直接关闭
                {
                    CloseFormRetry();
                }
                return;
            }
            // On the type cards there is nothing earlier, so back closes with Retry.
            if (pnlChooseType.Visible)
            {
                CloseFormRetry();
            }

        }
        #endregion

        private void btnOk_Click(object sender, EventArgs e)
        {
            //判断是否是下一步
            if (pnlNetStep1.Visible || pnlUsbStep1.Visible || pnlDriverStep1.Visible || pnlComStep1.Visible || pnlParaStep1.Visible)
            {
                if (!CheckStepOneValue())
                {
                    return;
                }
                ChoosePanel(AddPrinterPage.StepTwo);
            }
            else if (pnlStep2.Visible)
            {
                // Step two validates first, so SavePrinter reads freshly set fields. When the save
                // fails the form stays open without a message here, and the failure is only
                // logged.
                if (!CheckStepTwoValue())
                {
                    return;
                }
                if (SavePrinter())
                {
                    CloseFormOK();
                }
            }
        }
        private void PicClose_Click(object sender, EventArgs e)
        {
            CloseFormCancel();
        }
        /// <summary>
        /// 输入了3个字符后自动跳转
        /// </summary>
        private void edtip_TextBoxExChanged(object sender, EventArgs e)
        {
            // Only the four step-one IP boxes are wired to this handler. Three characters move
            // focus to the next box; edtip4 has no next box, so the default branch does nothing.
            Control txt = sender as RadiusTextBoxEx;
            string name = txt.Name;
            if (txt.Text.Length >= 3)
            {
                switch (name)
                {
                    case "edtip1":
                        edtip2.Focus();
                        break;
                    case "edtip2":
                        edtip3.Focus();
                        break;
                    case "edtip3":
                        edtip4.Focus();
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 一堆按键选择事件
        /// </summary>
        private void btnEx_BtnClick(object sender, EventArgs e)
        {
            // sender must be a BtnEx. The handler is also called directly with e = null to select
            // a button from code.
            BtnEx btn = (BtnEx)sender;

            // Unchecking every sibling first makes the buttons in one parent mutually exclusive:
            // btn58 and btn80 in pnlPublic, or the port buttons in a step-one panel.
            InitBtnState(btn.Parent);

            btn.IsChecked = true;

            btn.BtnForeColor = Color.White;
            btn.IsShowRect = false;

            // The fill colour marks the checked button: blue in the light theme, teal otherwise.
            // These are the same colours btnEx_MouseLeave restores for a checked button.
            if (ThemeColor == ThemeColorEnum.White)
            {

                btn.FillColor = Color.FromArgb(24, 144, 255);

            }
            else
            {
                btn.FillColor = Color.FromArgb(0, 192, 188);
            }
            
        }
        /// <summary>
        /// 鼠标离开事件
        /// </summary>
        private void btnEx_MouseLeave(object sender, EventArgs e)
        {
            BtnEx btn = (BtnEx)sender;

            // Restores the resting look from IsChecked, so hovering never leaves a checked button
            // looking unchecked or the reverse. The colours match InitBtnState for unchecked
            // buttons and btnEx_BtnClick for checked ones.
            if (ThemeColor == ThemeColorEnum.White)
            {
                if (btn.IsChecked)
                {
                    btn.IsShowRect = false;
                    btn.BtnForeColor = Color.White;
                    btn.FillColor = Color.FromArgb(24, 144, 255);
                }
                else
                {
                    btn.IsShowRect = true;
                    btn.BtnForeColor = Color.FromArgb(51, 51, 51);
                    btn.RectColor = Color.FromArgb(188, 193, 199);
                    btn.FillColor = System.Drawing.Color.Transparent;
                }
            }
            else
            {
                if (btn.IsChecked)
                {
                    btn.IsShowRect = false;
                    btn.BtnForeColor = Color.White;
                    btn.FillColor = Color.FromArgb(0, 192, 188);
                }
                else
                {
                    btn.IsShowRect = true;
                    btn.BtnForeColor = Color.White;
                    btn.RectColor = Color.FromArgb(83, 98, 117);
                    btn.FillColor = System.Drawing.Color.Transparent;
                }
            }
        }
        /// <summary>
        /// 鼠标进入事件
        /// </summary>
        private void btnEx_MouseEnter(object sender, EventArgs e)
        {
            BtnEx btn = (BtnEx)sender;

            // The light theme uses the button's own hover effect. The dark theme sets a teal
            // outline on a dark fill, which btnEx_MouseLeave later replaces.
            if (ThemeColor == ThemeColorEnum.White)
            {
                btn.BtnMouseEnter();
            }
            else
            {
                btn.IsShowRect = true;
                btn.BtnForeColor = Color.White;
                btn.RectColor = Color.FromArgb(0, 192, 188);
                btn.FillColor = Color.FromArgb(43, 68, 79);
                
            }
        }
        /// <summary>
        /// 新增情况下进行测试打印
        /// </summary>
        private void btnTest_BtnClick(object sender, EventArgs e)
        {
            // While adding, the test uses the current on-screen selections directly, because
            // CheckStepTwoValue has not run yet and the saved fields may be empty. Failed
            // connections are only logged, and no dialog is shown.
            if (_isAdd)
            {
                string inf = "";
                switch (_printerType)
                {
                    case PrinterType.Driver:
                        string driverName = pnlDriverStep1.Controls.OfType<BtnEx>().ToList().FirstOrDefault(x => x.IsChecked).BtnText;
                        if (PosPrinterTest.ConnectTestDirver(driverName))
                        {
                            PosPrinterTest.PrintTestDirver(driverName);
                        }
                        else
                        {
                            _log.Debug("驱动打印机" + driverName + "测试连接失败。");
                        }
                        break;
                    case PrinterType.Comport:
                        string com = pnlComStep1.Controls.OfType<BtnEx>().ToList().FirstOrDefault(x => x.IsChecked).BtnText;
                        string baud = cbxBaudRate.Text;
                        if (PosPrinterTest.ConnectTestCom(com, baud))
                        {
                            // A new serial printer is tested with the same framing SavePrinter
                            // stores: data bits "8" and "0" as the fourth argument.
                            PosPrinterTest.PrintTestCom(com, baud, "8", "0");
                        }
                        else
                        {
                            _log.Debug("串口" + com + "测试连接失败。");
                        }
                        break;
                    case PrinterType.Webport:
                        string ip = "";
                        if (string.IsNullOrEmpty(edtip21.Text) || string.IsNullOrEmpty(edtip22.Text) || string.IsNullOrEmpty(edtip23.Text) || string.IsNullOrEmpty(edtip24.Text))
                        {
                            inf = "请填写IP地址。";
                        }
                        else
                        {
                            //IP地址正则
                            string tip = edtip21.Text + "." + edtip22.Text + "." + edtip23.Text + "." + edtip24.Text;
                            string _ip = @"^((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$";
                            // Uses the same IP rule as CheckStepTwoValue. An invalid or incomplete
                            // address is reported in a dialog, and no connection is tried.
                            if (!Regex.IsMatch(tip, _ip))
                            {
                                inf = "请填写正确格式的IP地址。";
                            }
                            else
                            {
                                ip = tip;
                            }
                        }
                        if (!string.IsNullOrEmpty(inf))
                        {
                            FrmHelper.ShowOkDialog(this, inf, false);
                            return;
                        }
                        if (PosPrinterTest.ConnectTestNet(ip))
                        {
                            PosPrinterTest.PrintTestNet(ip);
                        }
                        else
                        {
                            _log.Debug("网络打印机" + ip + "测试连接失败。");
                        }
                        break;
                    case PrinterType.Usb:
                        string usbName = "";
                        if (cbxUSB.SelectedIndex < 0)
                        {
                            if (cbxUSB.Items.Count > 0)
                            {
                                inf = "请选择U口设备。";
                                if (cbxUSB.CanFocus)
                                {
                                    cbxUSB.Focus();
                                }
                            }
                            else
                            {
                                inf = "本机无可用U口设备，请选择其他类型打印机。";
                            }
                        }
                        else
                        {
                            usbName = cbxUSB.Text;
                        }
                        if (!string.IsNullOrEmpty(inf))
                        {
                            FrmHelper.ShowOkDialog(this, inf, false);
                            return;
                        }
                        if (PosPrinterTest.ConnectTestUSB(usbName))
                        {
                            PosPrinterTest.PrintTestUSB(usbName);
                        }
                        else
                        {
                            _log.Debug("测试U口打印机" + usbName + "时连接测试失败");
                        }
                        break;
                    case PrinterType.Parallel:
                        string par = pnlParaStep1.Controls.OfType<BtnEx>().ToList().FirstOrDefault(x => x.IsChecked).BtnText;
                        if (PosPrinterTest.ConnectTestParallel(par))
                        {
                            PosPrinterTest.PrintTestParallel(par);
                        }
                        else
                        {
                            _log.Debug("测试并口打印机" + par + "时连接测试失败");
                        }
                        break;
                    default:
                        break;
                }
                return;
            }
            // Edit mode tests, prints and then records the result on the printer's card through
            // SetPrinterState. Driver and parallel tests use the stored record; serial, network
            // and USB use the current inputs.
            string editInf = "";
            switch (_printerType)
            {
                case PrinterType.Driver:
                    if (PosPrinterTest.ConnectTestDirver(_edtPrinterDirver.dirver))
                    {
                        PosPrinterTest.PrintTestDirver(_edtPrinterDirver.dirver);
                        //设置打印机状态
                        //error按理来说不应有，因为能进入修改界面能是开机状态。
                        PosPrinterTest.SetPrinterState(_PrinterId, true, _PrinterInfoCard);
                    }
                    else
                    {
                        _log.Debug("驱动打印机" + _edtPrinterDirver.dirver + "测试连接失败。");
                        PosPrinterTest.SetPrinterState(_PrinterId, false, _PrinterInfoCard);
                    }
                    break;
                case PrinterType.Comport:
                    // Reads the serial port from the checked button on the step-one panel, which
                    // ChoosePanel auto-selected for this edit.
                    string com = pnlComStep1.Controls.OfType<BtnEx>().ToList().FirstOrDefault(x => x.IsChecked).BtnText;
                    string baud = cbxBaudRate.Text;
                    if (PosPrinterTest.ConnectTestCom(com, baud))
                    {
                        // Edited serial printers are tested with their stored data bits and stop
                        // bits instead of the fixed values used while adding.
                        PosPrinterTest.PrintTestCom(com, baud.ToString(), _edtPrinterSerial.data_bits.ToString(), _edtPrinterSerial.stop_bits.ToString());
                        PosPrinterTest.SetPrinterState(_PrinterId, true, _PrinterInfoCard);
                    }
                    else
                    {
                        _log.Debug("串口" + com + "测试连接失败。");
                        PosPrinterTest.SetPrinterState(_PrinterId, false, _PrinterInfoCard);
                    }
                    break;
                case PrinterType.Webport:
                    string ip = "";
                    if (string.IsNullOrEmpty(edtip21.Text) || string.IsNullOrEmpty(edtip22.Text) || string.IsNullOrEmpty(edtip23.Text) || string.IsNullOrEmpty(edtip24.Text))
                    {
                        editInf = "请填写IP地址。";
                    }
                    else
                    {
                        //IP地址正则
                        string tip = edtip21.Text + "." + edtip22.Text + "." + edtip23.Text + "." + edtip24.Text;
                        string _ip = @"^((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$";
                        if (!Regex.IsMatch(tip, _ip))
                        {
                            editInf = "请填写正确格式的IP地址。";
                        }
                        else
                        {
                            ip = tip;
                        }
                    }
                    if (!string.IsNullOrEmpty(editInf))
                    {
                        FrmHelper.ShowOkDialog(this, editInf, false);
                        return;
                    }
                    // The card's state is set from the connection result whether or not printing
                    // follows, so a failed connection marks the printer as disconnected.
                    if (PosPrinterTest.ConnectTestNet(ip))
                    {
                        PosPrinterTest.PrintTestNet(ip);
                        PosPrinterTest.SetPrinterState(_PrinterId, true, _PrinterInfoCard);
                    }
                    else
                    {
                        _log.Debug("网络打印机" + ip + "测试连接失败。");
                        PosPrinterTest.SetPrinterState(_PrinterId, false, _PrinterInfoCard);
                    }
                    break;
                case PrinterType.Usb:
                    string usbName = "";
                    if (cbxUSB.SelectedIndex < 0)
                    {
                        if (cbxUSB.Items.Count > 0)
                        {
                            editInf = "请选择U口设备。";
                            if (cbxUSB.CanFocus)
                            {
                                cbxUSB.Focus();
                            }
                        }
                        else
                        {
                            editInf = "本机无可用U口设备，请选择其他类型打印机。";
                        }
                    }
                    else
                    {
                        usbName = cbxUSB.Text;
                    }
                    if (!string.IsNullOrEmpty(editInf))
                    {
                        FrmHelper.ShowOkDialog(this, editInf, false);
                        return;
                    }
                    // USB tests use the device text in cbxUSB, which StepTwoOp set from the stored
                    // record and which cannot change in edit mode.
                    if (PosPrinterTest.ConnectTestUSB(usbName))
                    {
                        PosPrinterTest.PrintTestUSB(usbName);
                        PosPrinterTest.SetPrinterState(_PrinterId, true, _PrinterInfoCard);
                    }
                    else
                    {
                        _log.Debug("测试U口打印机" + usbName + "时连接测试失败");
                        PosPrinterTest.SetPrinterState(_PrinterId, false, _PrinterInfoCard);
                    }
                    break;
                case PrinterType.Parallel:
                    // The stored parallel port is tested, because edit mode has no parallel port
                    // selection.
                    if (PosPrinterTest.ConnectTestParallel(_edtPrinterParaller.parallel_port))
                    {
                        PosPrinterTest.PrintTestParallel(_edtPrinterParaller.parallel_port);
                        PosPrinterTest.SetPrinterState(_PrinterId, true, _PrinterInfoCard);
                    }
                    else
                    {
                        _log.Debug("测试并口打印机" + _edtPrinterParaller.parallel_port + "时连接测试失败");
                        PosPrinterTest.SetPrinterState(_PrinterId, false, _PrinterInfoCard);
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
