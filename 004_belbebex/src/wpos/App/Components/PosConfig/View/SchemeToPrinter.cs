/*
 * Dialog that binds print schemes to one printer. The constructor stores the printer ID, applies
 * the theme colour and adds one SchemeCheckBtn to pnlMain for each scheme whose printer_id is not
 * positive. Business type "5" narrows that list further. On OK, every checked button's scheme row
 * gets the stored printer ID inside a database transaction, and the cached NewBillSchemes list is
 * reloaded from the same context. The dialog then closes with OK. The scheme management button
 * closes it with Retry, and Esc or the close picture close it with Cancel.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.UserControls;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.pos.model.cashierdb;
using DbLinq.Data.Linq;
using belbebex.wpos.App.Components.PosTrade;
using System.Data;
using System.Data.Common;


namespace belbebex.wpos.App.Components.PosConfig.View
{
    /// <summary>
    /// 设置打印机关联方案界面
    /// </summary>
    public partial class SchemeToPrinter : Form
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(SchemeToPrinter));

        private ThemeColorEnum _themeColor = ThemeColorEnum.BLUE;
        NormalDialogTheme _themeInfo = new NormalDialogTheme();
        /// <summary>
        /// Adds the Win32 WS_EX_COMPOSITED extended style, which paints the window and all its
        /// children double-buffered as one composited surface.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0X2000000;  //窗口不闪缘代码
                return cp;
            }
        }

        public NormalDialogTheme ThemeInfo
        {
            get { return _themeInfo; }
            set { _themeInfo = value; }
        }

        public ThemeColorEnum ThemeColor
        {
            get
            {
                return _themeColor;
            }
            set
            {
                _themeColor = value;
                // Only non-YELLOW themes recolour the OK button and the tip label. Setting YELLOW
                // leaves the colours already on those controls unchanged.
                if (ThemeColor != ThemeColorEnum.YELLOW)
                {
                    btnOK.FillColor = Color.FromArgb(0, 192, 188);
                    lblTip.ForeColor = Color.White;
                }
            }
        }

        public SchemeToPrinter(int printerID)
        {
            InitializeComponent();
            _PrinterID = printerID;
            btnSchemeSet.Visible = btnOK.Visible = true;
            btnSchemeSet.Location = new Point(274, 13);
            btnOK.Location = new Point(464, 13);

            // CurrReadAllOpt may be null, and then the designer's BLUE colour is kept.
            // CreateSchemeBtn below then lists no schemes.
            if (CurrUserLogin.CurrReadAllOpt != null)
                ThemeColor = ThemeHelper.Str2ThemeColorEnum<string>(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
            ThemeInfo = new NormalDialogTheme(Theme.CurrentTheme);
            // This is a static Control property, so it turns on cross-thread access checks for
            // every control in the process, not only for this form.
            CheckForIllegalCrossThreadCalls = true;

            // Dragging the title label moves the whole borderless form to the point it reports.
            moveFormLabel1.MoveLoactionEvent += (p) => { this.Location = p; };

            // The scheme buttons are built here in the constructor, so pnlMain is already filled
            // before OnLoad applies the theme.
            CreateSchemeBtn();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Replaces the ThemeInfo set in the constructor. SetTheme and the region step run
            // before base.OnLoad, so Load handlers see the themed form.
            ThemeInfo = Theme.NormalDialogThemeInfoOf(this);
            SetTheme();
            if (ThemeInfo != null && !ThemeInfo.IsDefaultTheme)
            {
                this.SetWindowRegion();
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// The region is cut from the form's size at load time, giving the borderless window
        /// rounded corners.
        /// </summary>
        private void SetWindowRegion()
        {
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, this.Width, this.Height);
            GraphicsPath FormPath;
            FormPath = GetRoundedRectPath(rect, 10);
            this.Region = new Region(FormPath);
        }

        /// <summary>
        /// The radius argument is used as the side of each arc's square. With 10, the corners have
        /// a 5-pixel radius. For a 918x642 form the arcs sit at (0,0), (908,0), (908,632) and
        /// (0,632).
        /// </summary>
        private GraphicsPath GetRoundedRectPath(System.Drawing.Rectangle rect, int radius)
        {
            int diameter = radius;
            System.Drawing.Rectangle arcRect = new System.Drawing.Rectangle(rect.Location, new System.Drawing.Size(diameter, diameter));//获取圆的矩形对象
            GraphicsPath path = new GraphicsPath();//声明GraphicsPath对象

            //左上角
            path.AddArc(arcRect, 180, 90);//arcRect是弧所在的矩形对象，180是起始角度，90是扫描的角度。 
            //右上角
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);
            //右下角
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);
            //左下角
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            // AddArc links each arc to the one before it with a straight line; CloseFigure adds
            // the last line, from the bottom-left arc back to the top-left one.
            path.CloseFigure();          //闭合曲线
            return path;
        }
        private void SetTheme()
        {
            // With no theme, or the default theme, the designer's colours and background image
            // stay.
            if (ThemeInfo == null||ThemeInfo.IsDefaultTheme)
                return;

            this.BackColor = ThemeInfo.AroundColor;
            this.BackgroundImage = ThemeInfo.BackImg;
            pnlMain.BackColor = Color.White;
        }



        /// <summary>
        /// Shared by Esc and the close picture. KeyPreview is set in the designer, so the form's
        /// KeyDown sees Esc even when a child control has focus.
        /// </summary>
        private void CloseFormCancel()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SchemeToPrinter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                CloseFormCancel();
        }

        private void PicClose_Click(object sender, EventArgs e)
        {
            CloseFormCancel();
        }



        private void CreateSchemeBtn()
        {
            // Only schemes with printer_id <= 0, meaning not yet bound to a printer, are offered.
            // With no CurrReadAllOpt the list is empty and the tip label shows.
            List<BillScheme> schemeList = CurrUserLogin.CurrReadAllOpt == null ? new List<BillScheme>() : CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.printer_id <= 0).ToList();
            if (CurrUserLogin.Business == "5")
            {
                schemeList = schemeList.FindAll(x => x.bill_type_id != 2 && x.bill_type_id != 4);//没有外卖方案、日结单方案
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.lingshouchuda))
                {
                    schemeList = schemeList.FindAll(x => x.bill_type_id != 5);//没有导购单打印方案
                }
            }

            if (schemeList != null && schemeList.Count > 0)
            {
                int i = 0;
                foreach (BillScheme scheme in schemeList)
                {
                    SchemeCheckBtn schemeCheckBtn = new SchemeCheckBtn();
                    schemeCheckBtn.SchemeID = scheme.id;
                    schemeCheckBtn.Scheme = scheme.name;
                    schemeCheckBtn.SchemeType = scheme.bill_type_id;
                    schemeCheckBtn.Description = "";
                    // Stacks the buttons down the panel with a 20-pixel gap. With a button height
                    // of 60, buttons 0, 1 and 2 sit at y = 20, 100 and 180.
                    schemeCheckBtn.Location = new Point(20, 20 * (i + 1) + schemeCheckBtn.Height * i);
                    pnlMain.Controls.Add(schemeCheckBtn);

                    i++;
                }
            }
            else
            {
                lblTip.Visible = true;//方案为空提示
            }
        }



        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            _log.Debug("点击保存按钮");
            // lblTip is always a child of pnlMain, so this count is at least one. The save path
            // therefore runs even when no scheme button exists or none is checked.
            if (pnlMain.Controls.Count > 0)
            {
                try
                {
                    // A new connection is opened for each click. The same transaction covers both
                    // the row updates and the re-read of all schemes.
                    using (IDbConnection connection = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext confData = new CashierDataContext(connection))
                        {
                            if (confData.Connection.State == ConnectionState.Closed)
                            {
                                confData.Connection.Open();
                            }

                            using (DbTransaction trans = confData.Connection.BeginTransaction())
                            {
                                try
                                {
                                    confData.Transaction = trans;

                                    // Only checked buttons are written. A scheme ID with no
                                    // matching row is skipped without error.
                                    pnlMain.Controls.OfType<SchemeCheckBtn>().ToList().FindAll(x => x.IsCheck).ForEach(x =>
                                    {
                                        var oo = confData.BillScheme.Where(o => o.id == x.SchemeID).FirstOrDefault();
                                        if (oo != null)
                                        {
                                            oo.printer_id = _PrinterID; //绑定新的打印单ID
                                        }
                                    });
                                    // Writes the changed rows through the context's transaction;
                                    // nothing is permanent until Commit below.
                                    confData.SubmitChanges();

                                    // Reloads every BillScheme row, bound or not, so the cached
                                    // list reflects the new printer_id values.
                                    CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes = confData.BillScheme.Select(pp => pp).ToList();
                                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes == null)
                                    {
                                        CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes = new List<BillScheme>();
                                    }

                                    trans.Commit(); //事务提交
                                }
                                catch (Exception ex)
                                {
                                    // Rollback has its own try, so a rollback failure is logged
                                    // without replacing the original error.
                                    try
                                    {
                                        trans.Rollback();
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception ex1)
                                    {
                                        _log.Error("事务回滚失败", ex1);
                                    }
                                    // Errors are logged and the dialog stays open without
                                    // returning OK.
                                    _log.Error("插入或更新商品信息失败", ex);
                                    return;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures from outside the inner block, such as getting or opening
                    // the connection or starting the transaction. The dialog stays open without a
                    // result.
                    _log.Error("BatchInsertPosPrintPlanGoodsR", ex);
                    return;
                }
            }

            // Callers see OK when the save succeeded or there was nothing to save.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Starts at -1 and is replaced by the constructor argument before any button can be
        /// clicked.
        /// </summary>
        private int _PrinterID = -1;
        private void btnSchemeSet_BtnClick(object sender, EventArgs e)
        {
            _log.Debug("点击方案管理按钮");
            // Retry is distinct from OK and Cancel, so the caller can tell that scheme management
            // was chosen.
            DialogResult = DialogResult.Retry;
            Close();
        }
    }
}
