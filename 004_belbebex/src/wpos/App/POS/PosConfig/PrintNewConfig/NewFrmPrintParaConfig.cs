/*
 * Shows one card per configured printer, plus an "add" card, and lets the user add, edit, test or
 * delete printers from those cards. On load it picks a column count from the primary screen width,
 * derives the card width, builds the cards from the printer cache in
 * CurrUserLogin.CurrReadAllOpt.PrinterInfo and lays them out in a grid. _lstPrinter holds the
 * cards in display order, with the add card last. Each card raises test, edit, remove and add
 * events that are wired to this form's handlers. Adding or deleting a card updates _lstPrinter and
 * then calls SetCardLocation again, so the grid stays gap-free. If the add flow asks to manage
 * schemes, the form closes with DialogResult.Retry.
 */
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using System.Drawing;
using belbebex.wpos.App.Components.FrmCommonUtil;


namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    public partial class NewFrmPrintParaConfig : belbebex.pos.ui.Forms.BaseForm
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(NewFrmPrintParaConfig));
        /// <summary>
        /// Number of cards per grid row. The load handler resets it from the screen width (3, 4 or
        /// 5), so this starting value only lasts until then.
        /// </summary>
        private int _cardClm = 3;
        /// <summary>
        /// Card width in pixels. The load handler recomputes it from cbBody's width and falls back
        /// to this value if that computation throws. The height below stays fixed and sets the
        /// vertical step between grid rows.
        /// </summary>
        private int _cardW = 308;
        private int _cardH = 254;
        //界面此时所有的打印机
        private List<PrinterInfoCard> _lstPrinter = new List<PrinterInfoCard>();
        public NewFrmPrintParaConfig()
        {
            InitializeComponent();
            // This static setting applies to the whole process. Touching a control from a thread
            // other than the one that created it then throws instead of passing silently.
            Control.CheckForIllegalCrossThreadCalls = true;
        }

		/// <summary>
		/// Handler for the top bar's return button, which the load handler wires up. Closing here
		/// leaves DialogResult at its default, which differs from the Retry close at the end of
		/// AddNewPrinter.
		/// </summary>
		private void ReturnClick(object sender, EventArgs e)
		{
			try
			{
				Close();
			}
			catch (Exception ex)
			{
				_log.Error("打印设置错误", ex);
			}
		}

        protected override CreateParams CreateParams
        {
            get
            {
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style. It makes the window
                // paint its children bottom-to-top with double buffering, which cuts flicker while
                // many cards are added and moved.
                CreateParams cp = base.CreateParams;
                // 设置窗口不闪烁
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void NewFrmPrintParaConfig_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Only the primary screen is measured, even if the form is shown on another
                // monitor. For example, 1920 gives 5 columns, 1366 gives 4 and 1280 gives 3.
                int width = Screen.PrimaryScreen.Bounds.Width;
				if (width > 1900)
				{
					_cardClm = 5;//1920以上
				}
				else
                if (width >= 1366)
                {
                    _cardClm = 4;
                }
                else
                {
                    _cardClm = 3;
                }
                try
                {
                    // Subtracts 17 for a vertical scrollbar, splits the rest into equal columns
                    // and leaves 20 px for the gap. With cbBody at its designer width of 1008 and
                    // 4 columns: (1008 - 17) / 4 = 247 by integer division, minus 20 gives 227.
                    _cardW = (cbBody.Width - 17) / _cardClm;
                    _cardW -= 20;
                }
                catch
                {
                    _cardW = 308;
                }

                // Sets up the shared top bar. The same image is used for the normal, up and down
                // states, so the return button does not change appearance when pressed.
                posTopView1.toptitle.Text = "打印机设置";
                posTopView1.btnReturn.Click += new EventHandler(ReturnClick);
                posTopView1.btnReturn.BackgroundImage = global::Properties.Resources.新版报表返回;
                posTopView1.btnReturn.BackgroundImageUp = global::Properties.Resources.新版报表返回;
                posTopView1.btnReturn.BackgroundImageDown = global::Properties.Resources.新版报表返回;
                posTopView1.HiddenControl();
                // Cards must be created before layout, because SetCardLocation only positions what
                // is already in _lstPrinter.
                CreatePrinterCard();
                SetCardLocation();
            }
            catch (Exception ex)
            {
                _log.Error("SetInt()", ex);
            }



        }

        protected override void SetTheme()
        {
            // Runs the base theming first, so the shrink below applies to the buttons as the base
            // class leaves them. Each BtnEx in pnlTop moves down 5 px and loses 10 px of width and
            // height, which shrinks it around the same vertical center.
            base.SetTheme();
            //对齐
            this.pnlTop.Controls.OfType<BtnEx>().ToList().ForEach(x =>
            {
                x.Top += 5;
                x.Width -= 10;
                x.Height -= 10;
            });
        }

         /// <summary>
        /// 生成打印机卡片
        /// </summary>
        private void CreatePrinterCard()
        {
            // Builds one card per cached printer in list order, then the add card. None of these
            // calls passes lastOne as false, so every card is appended and the add card ends up at
            // the end of _lstPrinter.
            string printerInfo = "";
            string scheme = "";

            // When the printer list is null, only the add card is created.
            if (CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters != null)
            {
                foreach (var item in CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters)
                {
                    printerInfo = GetPrinterInfo(item);
                    scheme = GetPrinterScheme(item.id);
                    CreateOnePrinterCard(item.type_id, item.name, printerInfo, scheme, item.connect_state==1, item.id, false);
                }
            }

            // The add card gets Tag -1 and isAdd set to true. Its name, port and scheme fields are
            // left unset on the card.
            CreateOnePrinterCard(0,"", "", "", true, -1, true);
        }
        /// <summary>
        /// 获取打印机ip等配置信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private string  GetPrinterInfo(Printer item)
        {
             // Looks up the printer's type-specific row by printer_id in the matching cached list
             // and returns one display string. Type 1 gives "IP: " plus the address, 2 the USB
             // device, 3 the driver name, 4 the serial port and 5 the parallel port. An unknown
             // type, or a type with no matching row, returns an empty string.
             string printerInfo="";
                switch (item.type_id)
                {
                    case 1:
                        PrinterNet net = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterNets.Find(x => x.printer_id == item.id);
                        if (net != null)
                        {
                            printerInfo = "IP: "+net.ip;
                        }
                        break;
                    case 2:
                        PrinterUsb usb = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterUsbs.Find(x => x.printer_id == item.id);
                        if (usb != null)
                        {
                            printerInfo = usb.usb_device;
                        }
                        break;
                    case 3:
                        PrinterDriver driver =  CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterDrivers.Find(x => x.printer_id == item.id);
                        if (driver != null)
                        {
                            printerInfo = driver.dirver;
                        }
                        break;
                    case 4:
                        PrinterSerial serial = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterSerials.Find(x => x.printer_id == item.id);
                        if (serial != null)
                        {
                            printerInfo = serial.port;
                        }
                        break;
                    case 5:
                        PrinterParallel parallel = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterParallels.Find(x => x.printer_id == item.id);
                        if (parallel != null)
                        {
                            printerInfo = parallel.parallel_port;
                        }
                        break;
                    default:
                        break;
                }
            return printerInfo;
        }
        /// <summary>
        /// 获取打印机关联的打印方案列表
        /// </summary>
        /// <param name="printerID">打印机ID</param>
        /// <returns>方案名称字符串</returns>
        private string GetPrinterScheme(int printerID)
        {
            string scheme = "";
            // Joins the names of all cached bill schemes whose printer_id matches, separated by
            // commas. Schemes "A" and "B" build "A,B,", and the trim below turns that into "A,B".
            // With no match, the result stays "". Any exception is logged and also yields "".
            try
            {
                (CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.printer_id == printerID).ToList()).ForEach(x => { scheme +=
                    (x.name + ",");
                }); 
                if (!string.IsNullOrEmpty(scheme))
                {
                    // Drops only the trailing comma added after the last name.
                    scheme = scheme.Substring(0, scheme.Length - 1);
                }
            }
            catch (Exception exp)
            {
                _log.Error("获取打印机关联的打印方案出错", exp);
                scheme = "";
            }
            return scheme;
        }

        /// <summary>
        /// 创建一个打印机卡片
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="portInfo"></param>
        /// <param name="state"></param>
        /// <param name="printerid"></param>
        /// <param name="isAdd"></param>
        /// <param name="lastOne"></param>
        private PrinterInfoCard CreateOnePrinterCard(Int32 type, string printerName, string portInfo, string scheme, bool isConnect, Int32 printerid = -1, bool isAdd = false, bool lastOne = true)
        {
            // Builds a card, wires its four events to this form's handlers, sizes it, adds it to
            // cbBody and records it in _lstPrinter. The card still sits at its default location
            // until SetCardLocation runs.
            PrinterInfoCard item = new PrinterInfoCard();
            item.IsAdd = isAdd;
            // Data fields are filled only for printer cards. The add card's appearance depends
            // only on IsAdd.
            if (!isAdd)
            {
                item.Scheme = scheme;
                item.PrintType = (pos.constant.PrinterType)type;
                item.PrinterName = printerName;
                item.PortInfo = portInfo;
                item.Connect = isConnect;
            }
            item.TestPrinterClick +=
                 new PrinterInfoCard.TestPrinter(TestPrinter);
            item.EditPrinterClick +=
                new PrinterInfoCard.EditPrinter(EditPrinter);
            item.RemovePrinterClick +=
                new PrinterInfoCard.RemovePrinter(DelPrinter);
            item.AddNewPrinterClick +=
                new PrinterInfoCard.AddNewPrinter(AddNewPrinter);
            // Tag carries the printer id. TestPrinter, EditPrinter and DelPrinter read it back to
            // find the printer in the caches, and the add card carries -1.
            item.Tag = printerid;
            //调整卡片宽度
            item.Width = _cardW;
            this.cbBody.Controls.Add(item);
            // Keeps the add card at the end of _lstPrinter. With lastOne false and the list [P1,
            // P2, Add], the new card goes in at index 2, giving [P1, P2, New, Add]. An empty list
            // has nothing to insert before, so the card is appended.
            if (lastOne)
            {
                _lstPrinter.Add(item);
            }
            else if(_lstPrinter.Count == 0)
            {
                _lstPrinter.Add(item);
            }
            else
            {
                _lstPrinter.Insert(_lstPrinter.Count - 1, item);
            }

            return item;
        }
        /// <summary>
        /// 调整卡片位置
        /// </summary>
        private void SetCardLocation()
        {
            // Lays cards out row by row in _lstPrinter order, with a 20 px margin before each
            // column and each row.
            int rowCount = 0;
            int clCount = 0;
            foreach (PrinterInfoCard item in _lstPrinter)
            {
                // With 4 columns and _cardW 227, the third card (row 0, column 2) gets x = 20*3 +
                // 2*227 = 514 and y = 20. The fifth card wraps to row 1, column 0: x = 20, y =
                // 20*2 + 254 = 294.
                item.Location = new Point(20 * (clCount + 1) + clCount * _cardW, 20 * (rowCount + 1) + rowCount * _cardH);
                clCount++;
                if (clCount == _cardClm)
                {
                    rowCount++;
                    clCount = 0;
                }
            }
        }
       

        /// <summary>
        /// 添加新的打印机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddNewPrinter(object sender,EventArgs e)
        {
            // Set when the scheme dialog returns Retry. It is acted on only after both dialogs are
            // disposed, so this form closes outside the using blocks.
            bool goSchemeForm = false;
            using (belbebex.pos.ui.Forms.NewPrintScan scanprint = new belbebex.pos.ui.Forms.NewPrintScan())
            {
                if (scanprint.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // The scan dialog is expected to have saved the new printer into the cache.
                    // The card is built from that cache, not from the dialog.
                    int printerID = scanprint._PrinterID;

                    PrinterInfoCard itemCard = null;
                    // FindLast picks the most recently added cache entry with this id. If none is
                    // found, no card is created and no scheme dialog is shown.
                    Printer p = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters.FindLast(x => x.id == printerID);
                    if (p != null)
                    {
                        string printerInfo = GetPrinterInfo(p);
                        string scheme = GetPrinterScheme(p.id);
                        // lastOne false makes the new card go just before the add card, so the add
                        // card stays last.
                        itemCard = CreateOnePrinterCard(p.type_id, p.name, printerInfo, scheme, p.connect_state == 1, p.id, false, false);
                        SetCardLocation();
                        // Lets the user link schemes to the new printer right away. Retry means
                        // the user wants the full scheme management screen. Any other result
                        // re-reads the scheme names, so the card shows the links just made.
                        using (Components.PosConfig.View.SchemeToPrinter schemePrintConfig = new Components.PosConfig.View.SchemeToPrinter(printerID))
                        {
                            if (schemePrintConfig.ShowDialog(this) == DialogResult.Retry)
                            {
                                goSchemeForm = true;
                            }
                            else
                            {
                                if (itemCard != null)
                                {
                                    itemCard.Scheme = GetPrinterScheme(p.id);
                                }
                            }
                        }
                    }
                }
            }

            if (goSchemeForm)
            {
                //需要跳转到方案管理窗体
                _log.Debug("需要跳转到方案管理窗体");
                // Closing with Retry signals the caller of this form to open the scheme management
                // form.
                this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                this.Close();
            }

        }
        /// <summary>
        /// 打印机测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TestPrinter(object sender, EventArgs e)
        {
            PrinterInfoCard itemCard = sender as PrinterInfoCard;
            belbebex.pos.constant.PrinterType type = itemCard.PrintType;
            // Tag is converted through its string form, so an int Tag such as 7 becomes "7" and
            // then 7.
            int printerID = Convert.ToInt32(itemCard.Tag.ToString());
            // Every branch follows the same steps. Find the type-specific row for this printer, or
            // log and return when it is missing. Run the connection test. On success, print a test
            // page and mark the printer connected. On failure, mark it disconnected.
            // SetPrinterState receives the card so the displayed state can follow the result.
            switch (type)
            {
                case pos.constant.PrinterType.Driver:
                    PrinterDriver pd = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterDrivers.Find(x =>x.printer_id == printerID);
                    if (pd == null)
                    {
                        _log.Debug("测试驱动打印机时找不到对应扩展信息，id = " + printerID);
                        return;
                    }
                    if (Components.PosPrintUtil.PosPrinterTest.ConnectTestDirver(pd.dirver))
                    {
                        Components.PosPrintUtil.PosPrinterTest.PrintTestDirver(pd.dirver);
                        Components.PosPrintUtil.PosPrinterTest.SetPrinterState(printerID, true, itemCard);
                    }
                    else
                    {
                        _log.Debug("驱动打印机" + pd.dirver + "测试连接失败。");
                         Components.PosPrintUtil.PosPrinterTest.SetPrinterState(printerID, false, itemCard);
                    }
                    break;
                case pos.constant.PrinterType.Comport:
                    PrinterSerial cp = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterSerials.Find(x => x.printer_id == printerID);
                    if (cp == null)
                    {
                        _log.Debug("测试Com打印机时找不到对应扩展信息，id = " + printerID);
                        return;
                    }
                    else
                    {
                        // The serial connection test uses only the port and baud rate. The test
                        // print also passes data bits and stop bits, all as strings.
                        if (Components.PosPrintUtil.PosPrinterTest.ConnectTestCom(cp.port, cp.baud_rate.ToString()))
                        {
                            Components.PosPrintUtil.PosPrinterTest.PrintTestCom(cp.port, cp.baud_rate.ToString(), cp.data_bits.ToString(), cp.stop_bits.ToString());
                            Components.PosPrintUtil.PosPrinterTest.SetPrinterState(printerID, true, itemCard);
                        }
                        else
                        {
                            _log.Debug("串口" + cp.port + "测试连接失败。");
                            Components.PosPrintUtil.PosPrinterTest.SetPrinterState(printerID, false, itemCard);
                        }
                    }
                    break;
                case pos.constant.PrinterType.Webport:
                    PrinterNet pw = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterNets.Find(x => x.printer_id == printerID);
					if (pw == null)
					{
						_log.Debug("测试网络打印机时找不到对应扩展信息，id = " + printerID);
						return;
					}
					else
					{
						if (Components.PosPrintUtil.PosPrinterTest.ConnectTestNet(pw.ip))
						{
							Components.PosPrintUtil.PosPrinterTest.PrintTestNet(pw.ip);
							Components.PosPrintUtil.PosPrinterTest.SetPrinterState(printerID, true, itemCard);
						}
						else
						{
							_log.Debug("网络打印机" + pw.ip + "测试连接失败。");
							Components.PosPrintUtil.PosPrinterTest.SetPrinterState(printerID, false, itemCard);
						}
					}
                    break;
                case pos.constant.PrinterType.Usb:
                    PrinterUsb pu = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterUsbs.Find(x => x.printer_id == printerID);
                    if (pu == null)
                    {
                        _log.Debug("测试U口打印机时找不到对应扩展信息，id = " + printerID);
                        return;
                    }
                    else
                    {
                        if (Components.PosPrintUtil.PosPrinterTest.ConnectTestUSB(pu.usb_device))
                        {
                            Components.PosPrintUtil.PosPrinterTest.PrintTestUSB(pu.usb_device);
                            Components.PosPrintUtil.PosPrinterTest.SetPrinterState(printerID, true, itemCard);
                        }
                        else
                        {
                            _log.Debug("测试U口打印机" + pu.usb_device + "时连接测试失败");
                            Components.PosPrintUtil.PosPrinterTest.SetPrinterState(printerID, false, itemCard);
                        }
                    }
                    break;
                case pos.constant.PrinterType.Parallel:
                    PrinterParallel pl = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterParallels.Find(x => x.printer_id == printerID);
                    if (pl == null)
                    {
                        _log.Debug("测试并口打印机时找不到对应扩展信息，id = " + printerID);
                        return;
                    }
                    else
                    {
                        if (Components.PosPrintUtil.PosPrinterTest.ConnectTestParallel(pl.parallel_port))
                        {
                            Components.PosPrintUtil.PosPrinterTest.PrintTestParallel(pl.parallel_port);
                            Components.PosPrintUtil.PosPrinterTest.SetPrinterState(printerID, true, itemCard);
                        }
                        else
                        {
                            _log.Debug("测试并口打印机" + pl.parallel_port + "时连接测试失败");
                            Components.PosPrintUtil.PosPrinterTest.SetPrinterState(printerID, false, itemCard);
                        }
                    }
                    break;
                // Inner printers and unknown types are not tested, and the card state is left
                // unchanged.
                case pos.constant.PrinterType.Inner:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 编辑打印机--打印方案配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditPrinter(object sender, EventArgs e)
        {
            // Only printer cards raise this event, and Tag must hold the printer id. A null Tag
            // shows a message and stops before any dialog opens.
            PrinterInfoCard itemCard = sender as PrinterInfoCard;
            if (itemCard.Tag == null)
            {
                _log.Debug("编辑打印机时未获得打印机ID");
                FrmHelper.ShowOkDialog(this, "编辑打印机时未获得打印机ID",false);
                return;
            }
            int printerID = (int)itemCard.Tag;
            using (Components.PosConfig.View.NewPrintTypeChoose choose = new Components.PosConfig.View.NewPrintTypeChoose(false, false, itemCard.PrintType, "", printerID, itemCard))
            {
                choose._PrinterId = printerID;
                // On OK, the dialog is expected to have updated the printer cache. Name, port info
                // and connection state are read back from there into the card. The scheme text is
                // not refreshed here.
                if (choose.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    Printer print = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters.FirstOrDefault(x => x.id == printerID);
                    itemCard.PrinterName = print.name;
                    itemCard.PortInfo = GetPrinterInfo(print);
                    itemCard.Connect = print.connect_state == 1;
                }
            }
        }

        /// <summary>
        /// 删除打印机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelPrinter(object sender, EventArgs e)
        {
            // The user must confirm before anything is touched. Any result other than OK leaves
            // the database and the cards unchanged.
            using (belbebex.pos.ui.Forms.FrmNewConfirmDialog form = new belbebex.pos.ui.Forms.FrmNewConfirmDialog(true,true,false))
            {
				form.SetInit("确实要删除该打印机配置信息吗?",true,false);
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            PrinterInfoCard itemCard = sender as PrinterInfoCard;
            if (itemCard.Tag == null)
            {
                _log.Debug("删除打印机时未获得打印机ID");
                FrmHelper.ShowOkDialog(this, "删除打印机时未获得打印机ID",false);
                return;
            }
            int printerID = (int)itemCard.Tag;

            try
            {
                // All database work below runs in one transaction. The card is removed only after
                // Commit succeeds, so a failure rolls back and leaves the card on screen.
                using (var con = ReadAllOpt.GetConnectionNew(0))
                {
                    using (belbebex.pos.model.cashierdb.CashierDataContext confData = new belbebex.pos.model.cashierdb.CashierDataContext(con))
                    {
                        //连接数据库
                        if (confData.Connection.State == ConnectionState.Closed)
                        {
                            confData.Connection.Open();
                        }

                        using (var t = confData.Connection.BeginTransaction())
                        {
                            try
                            {
                                // The context must be tied to the transaction before any query or
                                // submit, or its commands would run outside it. The query that
                                // follows resets printer_id to 0 on every bill scheme linked to
                                // this printer and submits each row as it goes.
                                confData.Transaction = t;

                                //与方案对应表
                                (from oo in confData.BillScheme where (oo.printer_id == printerID) select oo).
                                    ToList().ForEach(o => { o.printer_id = 0; confData.SubmitChanges(); });

                                // Type-specific rows are chosen through the cached printer's
                                // type_id with the same 1 to 5 mapping as GetPrinterInfo. They are
                                // queued for deletion in the matching table, followed by the
                                // printer row. When the printer is missing from the cache, only
                                // the scheme unlinking is saved.
                                Printer print = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters.Find(x => x.id == printerID);
                                if (print != null)
                                {
                                    switch (print.type_id)
                                    {
                                        case 1:
                                            CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterNets.FindAll(x=>x.printer_id == printerID).ToList().ForEach(x=>{
                                                confData.PrinterNet.DeleteOnSubmit(x);
                                            });
                                            break;
                                        case 2:
                                            CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterUsbs.FindAll(x => x.printer_id == printerID).ToList().ForEach(x =>
                                            {
                                                confData.PrinterUsb.DeleteOnSubmit(x);
                                            });
                                            break;
                                        case 3:
                                            CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterDrivers.FindAll(x => x.printer_id == printerID).ToList().ForEach(x =>
                                            {
                                                confData.PrinterDriver.DeleteOnSubmit(x);
                                            });
                                            break;
                                        case 4:
                                            CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterSerials.FindAll(x => x.printer_id == printerID).ToList().ForEach(x =>
                                            {
                                                confData.PrinterSerial.DeleteOnSubmit(x);
                                            });
                                            break;
                                        case 5:
                                            CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterParallels.FindAll(x => x.printer_id == printerID).ToList().ForEach(x =>
                                            {
                                                confData.PrinterParallel.DeleteOnSubmit(x);
                                            });
                                            break;
                                        default:
                                            break;
                                    }

                                    confData.Printer.DeleteOnSubmit(print);
                                }

                                // Sends the queued deletions within the open transaction.
                                confData.SubmitChanges();
                                // Refreshes the scheme cache and the printer caches from this
                                // context before commit, so GetPrinterScheme and GetPrinterInfo
                                // read the changed data.
                                CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes = (from pp in confData.BillScheme select pp).ToList();

                                if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes == null)
                                {
                                    CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes = new List<pos.model.cashierdb.table.BillScheme>();
                                }

                                //读取打印相关数据
                                ReadAllOpt.ReadPrinters(confData);

                                //提交更新
                                t.Commit();
                                // After commit, the card is removed from both the layout list and
                                // its parent and then disposed. The remaining cards are then
                                // re-laid out, so later cards move up to fill the gap.
                                _lstPrinter.Remove(itemCard);
                                itemCard.Parent.Controls.Remove(itemCard);
                                itemCard.Dispose();
                                itemCard = null;
                                SetCardLocation();
                                _log.Debug("删除打印机成功。");
                                FrmHelper.ShowOkDialog(this, "删除打印机成功。",false);
                               
                            }
                            catch (Exception ex)
                            {
                                //回滚
                                try
                                {
                                    // Rollback can throw on its own, for example if the connection
                                    // has dropped. That failure is logged separately so the
                                    // original error is still logged after it.
                                    t.Rollback();
                                    _log.Info("事务已回滚");
                                }
                                catch (Exception ex2)
                                {
                                    _log.Error("事务回滚失败", ex2);
                                }
                                _log.Error("插入或更新商品信息失败", ex);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Catches failures outside the transaction block, such as getting or opening the
                // connection. Nothing has changed on screen at that point.
                _log.Error("BatchInsertPosPrintPlanGoodsR", ex);
            }

        }

    }
}
