/*
 * Shows a borderless dialog that lists the sale orders sharing one table as a two-column grid of
 * table buttons, and returns the one the user picks. A caller gets the form, either directly or
 * through GetInstance, then calls SetInit so the panel and form heights fit the orders, and then
 * shows it. The Load handler builds the buttons from that list and from the logged-in user's
 * cached table and sale data. Clicking a button stores its order in posSaleOrder and closes the
 * form with DialogResult.OK. Hover handlers restyle buttons from the current theme or from
 * built-in images.
 */
namespace belbebex.wpos.App.POS.PosTableView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using belbebex.pos.model.cashierdb.table;
    using belbebex.pos.ui;
    using belbebex.pos.ui.Controls;
    using belbebex.pos.ui.Forms;
    using belbebex.pos.ui.themes;
    using belbebex.wpos.App.Components;
    using belbebex.wpos.App.Components.PosTableView;
    using belbebex.wpos.App.Components.PosTableView.PosTableModel;
    using belbebex.wpos.App.Components.PosTrade;

    public class FrmNewJionTables : BaseCornerForm
    {
        /// <summary>
        /// Starts as the global theme's dialog settings and is replaced in OnLoad by the
        /// form-specific settings before SetTheme reads it.
        /// </summary>
        private SampleBtnDialogTheme themeInfo;

        /// <summary>
        /// Set only by SetInit; the Load handler reads it, so SetInit must run before the form
        /// loads.
        /// </summary>
        private List<PosSaleOrder> _posSaleOrders;

        private int _type;

        /// <summary>
        /// Single shared form handed out by GetInstance.
        /// </summary>
        private static FrmNewJionTables _instance;

        private IContainer components;

        private NewBackGroundPanel newBackGroundPanel1;

        private MoveFormLabel moveFormLabel1;

        private ui.metro.Controls.MetroPanel pBody;

        public ui.metro.Controls.MetroLabel lbltitile;

        public ui.metro.Controls.MetroLabel lblTableName;

        private ImageButton btnClose;

        /// <summary>
        /// Number of button columns; the Load handler and SetInit both assume two per row.
        /// </summary>
        private int bodyWCount = 2;

        private int FontCount = 9;

        /// <summary>
        /// Button size and the gaps between buttons in pixels; they drive both the panel height in
        /// SetInit and each button's position in the Load handler.
        /// </summary>
        private int BodyBtnW = 183;

        private int BodyBtnH = 100;

        private int TextSpaceW = 6;

        private int TextSpaceH = 6;

        /// <summary>
        /// Result of the dialog: after an OK close it holds the order whose button was clicked.
        /// </summary>
        public PosSaleOrder posSaleOrder = new PosSaleOrder();

        /// <summary>
        /// Creates a new form only when none exists or the previous one was disposed, so a closed
        /// but undisposed form is reused.
        /// </summary>
        public static FrmNewJionTables GetInstance()
        {
            if (_instance == null || _instance.IsDisposed)
            {
                _instance = new FrmNewJionTables();
            }
            return _instance;
        }

        public FrmNewJionTables()
        {
            this.InitializeComponent();
            // This is a process-wide static, so it affects every control in the application, not
            // only this form.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The form has no border, so dragging the header label moves the form to the point the
            // label reports.
            this.moveFormLabel1.MoveLoactionEvent += delegate (Point x)
            {
                base.Location = x;
            };
            base.BackColor = Color.FromArgb(35, 41, 57);
            themeInfo = ThemeHelper.GetSampleBtnDialogTheme(Theme.CurrentTheme);
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so SetTheme runs before the buttons are built,
            // and the buttons are created under the new theme.
            themeInfo = Theme.SampleBtnDialogThemeInfoOf(this);
            SetTheme();
            base.OnLoad(e);
            base.OnResize(e);
        }

        private void SetTheme()
        {
            // A non-default theme replaces the background image and colours. The white theme check
            // then runs regardless and overrides the body colour.
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                base.BackgroundImage = themeInfo.BackImg;
                base.BackColor = themeInfo.BackColor;
                this.pBody.BackColor = themeInfo.ContentBackColor;
            }
            if (Theme.CurrentTheme == "WhiteTheme")
            {
                this.pBody.BackColor = Color.FromArgb(233, 240, 246);
            }
        }

        /// <summary>
        /// Must be called before the form is shown. It sizes the body for at most ten rows of
        /// buttons, and pBody scrolls for any beyond that. Example: 5 orders give ceil(5/2)=3 rows,
        /// so the height is 20+(3*100+2*6)+20=352 and the form height is 72+352+20=444. With 25
        /// orders the 13 rows are capped at 10, giving 1094. With 0 or 1 order the height is
        /// 20+100+20=140.
        /// </summary>
        public void SetInit(List<PosSaleOrder> posSaleOrders, int type)
        {
            _posSaleOrders = posSaleOrders;
            _type = type;
            int a = Convert.ToInt32(Math.Ceiling((decimal)_posSaleOrders.Count() / 2m));
            int num = ((a > 10) ? 10 : a);
            pBody.Height = 20 + ((num > 1) ? (BodyBtnH * num + TextSpaceH * (num - 1)) : BodyBtnH) + 20;
            base.Height = 72 + pBody.Height + 20;
        }

        private void BodyButtonClick(object sender, EventArgs e)
        {
            // The Tag holds the PosSaleOrder that the Load handler assigned to this button.
            TableBtn tableBtn = sender as TableBtn;
            posSaleOrder = tableBtn.Tag as PosSaleOrder;
            base.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even when a child has focus. Closing a
        /// modal form without setting DialogResult yields Cancel.
        /// </summary>
        private void FrmNewJionTables_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// With a non-default theme, the image is dropped in favour of flat hover colours and a
        /// border. Otherwise a built-in image is used.
        /// </summary>
        private void Btn_AllMouseMove(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            if (!themeInfo.IsDefaultTheme)
            {
                imageButton.BackgroundImage = null;
                imageButton.BackColor = themeInfo.BackColorContentBtn_Move;
                imageButton.ForeColor = themeInfo.ForeColorContentBtn_Move;
                imageButton.IsShowBorder = true;
                imageButton.IsShowBorderColor = themeInfo.BorderColorContentBtn;
            }
            else
            {
                imageButton.BackgroundImage = global::Properties.Resources.新版统一按钮点击;
            }
        }

        private void Btn_AllMouseLeave(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            // A checked button keeps its hover look when the mouse leaves.
            if (!imageButton.IsChecked)
            {
                if (!themeInfo.IsDefaultTheme)
                {
                    imageButton.BackgroundImage = null;
                    imageButton.BackColor = themeInfo.BackColorContentBtn;
                    imageButton.ForeColor = themeInfo.ForeColorContentBtn;
                    imageButton.IsShowBorder = false;
                }
                else
                {
                    imageButton.BackgroundImage = global::Properties.Resources.新版统一按钮默认;
                }
            }
        }

        /// <summary>
        /// Swaps between the theme's cancel images and the built-in ones; the Pay pair below does
        /// the same with OK images.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                imageButton.BackgroundImage = themeInfo.ImgCancel_Move;
            }
            else
            {
                imageButton.BackgroundImage = global::Properties.Resources.新版取消按钮点击;
            }
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                imageButton.BackgroundImage = themeInfo.ImgCancel;
            }
            else
            {
                imageButton.BackgroundImage = global::Properties.Resources.新版取消按钮默认;
            }
        }

        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                imageButton.BackgroundImage = themeInfo.ImgOk_Move;
            }
            else
            {
                imageButton.BackgroundImage = global::Properties.Resources.新版确定按钮点击;
            }
        }

        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                imageButton.BackgroundImage = themeInfo.ImgOk;
            }
            else
            {
                imageButton.BackgroundImage = global::Properties.Resources.新版确定按钮默认;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams createParams = base.CreateParams;
                // ORs an extended window style flag into the defaults. It takes effect when the
                // window handle is created.
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }

        private void FrmNewJionTables_Load(object sender, EventArgs e)
        {
            // Clears any table buttons already in the body before rebuilding them from
            // _posSaleOrders.
            foreach (TableBtn item in (from c in pBody.Controls.OfType<TableBtn>()
                                       select c).ToList())
            {
                pBody.Controls.Remove(item);
            }
            int orderIndex = 0;
            int rowCount = Convert.ToInt32(Math.Ceiling((decimal)_posSaleOrders.Count() / 2m));
            TableBtn[,] btnG = new TableBtn[rowCount, bodyWCount];
            // All orders are taken to belong to the table of the first order, so the list must
            // hold at least one order. The table may be missing, hence the null-conditional reads
            // that follow.
            PosTableControl posTableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll((PosTableControl x) => x.Id == _posSaleOrders.FirstOrDefault().tableid).FirstOrDefault();
            lblTableName.Text = posTableControl?.Name;
            for (int i = 0; i < rowCount; i++)
            {
                // Every row holds two buttons except the last, which holds what is left. With 5
                // orders, rows 0 and 1 get 2 and row 2 gets 5-2*2=1.
                for (int j = 0; j < ((i == rowCount - 1) ? (_posSaleOrders.Count() - i * bodyWCount) : bodyWCount); j++)
                {
                    btnG[i, j] = new TableBtn();
                    btnG[i, j].IsFullDisplay = false;
                    btnG[i, j].ThemeColor = ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect);
                    // The label is the table name, a dash, and the last three characters of the
                    // sale code, so each salecode needs at least three characters. A code ending
                    // in "045" shows as "Name-045".
                    btnG[i, j].TableName = posTableControl?.Name + "-" + _posSaleOrders[orderIndex].salecode.Substring(_posSaleOrders[orderIndex].salecode.Length - 3);
                    btnG[i, j].TableCode = posTableControl?.Code;
                    btnG[i, j].Tag = _posSaleOrders[orderIndex];
                    btnG[i, j].IsShowPinTai = posTableControl?.IsOrderTogether == true;
                    btnG[i, j].NumberOfpeole = posTableControl?.Num.ToString();
                    if (!_posSaleOrders[orderIndex].IsToPay)
                    {
                        btnG[i, j].ShowMode = TableShowModeEnum.Opened_table;
                        btnG[i, j].OpeningTime = _posSaleOrders[orderIndex].tableopenat;
                        btnG[i, j].TableAmount = _posSaleOrders[orderIndex].totalamount;
                        btnG[i, j].NumberOfpeole = posTableControl?.TableAmount + "/" + posTableControl?.Num;
                        // This is the people count shown for an open order: the order's own table
                        // amount over the table's seat count.
                        btnG[i, j].NumberOfpeole = _posSaleOrders[orderIndex].tableamount + "/" + posTableControl?.Num;
                        // Order status 1 maps directly to display status 1. Any other status is
                        // decided from the cached copy of the order and its details.
                        if (_posSaleOrders[orderIndex].orderstatus == 1)
                        {
                            btnG[i, j].OpenTableStatus = 1;
                        }
                        else
                        {
                            // A local that shadows the posSaleOrder field, so this lookup never
                            // changes the dialog's result.
                            PosSaleOrder posSaleOrder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll((PosSaleOrder x) => x.salecode == _posSaleOrders[orderIndex].salecode && !x.isdeleted).FirstOrDefault();
                            if (posSaleOrder != null)
                            {
                                List<PosSaleOrderDetail> activeDetails = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.FindAll(delegate (PosSaleOrderDetail x)
                                {
                                    if (x.saleid == posSaleOrder.id)
                                    {
                                        int? status = x.status;
                                        int excludedStatus = 0;
                                        // Keeps details whose status is anything but 0, including
                                        // a null status.
                                        return !(status.GetValueOrDefault() == excludedStatus && status.HasValue);
                                    }
                                    return false;
                                });
                                // A cached order with no active details shows status 2, one with
                                // active details shows 3, and an order missing from the cache also
                                // shows 2.
                                if (activeDetails == null || activeDetails.Count == 0)
                                {
                                    btnG[i, j].OpenTableStatus = 2;
                                }
                                else
                                {
                                    btnG[i, j].OpenTableStatus = 3;
                                }
                            }
                            else
                            {
                                btnG[i, j].OpenTableStatus = 2;
                            }
                        }
                    }
                    else if (_posSaleOrders[orderIndex].IsToPay)
                    {
                        btnG[i, j].ShowMode = TableShowModeEnum.WaitClean_table;
                    }
                    btnG[i, j].Size = new Size(BodyBtnW, BodyBtnH);
                    // The column follows orderIndex parity, which matches j because every earlier
                    // row is full. x is 20 or 20+183+6=209, and y is 20+i*106, so row 2 sits at
                    // y=232.
                    btnG[i, j].Location = new Point((orderIndex % 2 == 0) ? 20 : (20 + BodyBtnW + TextSpaceW), (i == 0) ? 20 : (20 + i * (BodyBtnH + TextSpaceH)));
                    btnG[i, j].BtnClick += BodyButtonClick;
                    // Buttons for a table with status 0 are still shown but cannot be clicked.
                    if (posTableControl?.Status == 0)
                    {
                        btnG[i, j].Enabled = false;
                    }
                    // Invoke runs the delegate synchronously, so the captured i and j still hold
                    // this iteration's values when the button is added.
                    pBody.Invoke(new MethodInvoker(delegate
                    {
                        pBody.SuspendLayout();
                        pBody.Controls.Add(btnG[i, j]);
                        pBody.ResumeLayout();
                    }));
                    orderIndex++;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposes the designer's component container, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header panel (title, table name, close button and a drag label filling it)
        /// and the scrolling body panel. The designer's 338-pixel height is replaced by the one
        /// SetInit computes.
        /// </summary>
        private void InitializeComponent()
        {
            this.pBody = new ui.metro.Controls.MetroPanel();
            this.newBackGroundPanel1 = new NewBackGroundPanel();
            this.btnClose = new ImageButton();
            this.lblTableName = new ui.metro.Controls.MetroLabel();
            this.lbltitile = new ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new MoveFormLabel();
            this.newBackGroundPanel1.SuspendLayout();
            base.SuspendLayout();
            this.pBody.AutoScroll = true;
            this.pBody.BackColor = Color.FromArgb(47, 57, 70);
            this.pBody.HorizontalScrollbar = true;
            this.pBody.HorizontalScrollbarBarColor = true;
            this.pBody.HorizontalScrollbarHighlightOnWheel = false;
            this.pBody.HorizontalScrollbarSize = 10;
            this.pBody.Location = new Point(20, 74);
            this.pBody.Margin = new Padding(50);
            this.pBody.Name = "pBody";
            this.pBody.Padding = new Padding(20);
            this.pBody.Size = new Size(412, 246);
            this.pBody.TabIndex = 25;
            this.pBody.UseCustomBackColor = true;
            this.pBody.VerticalScrollbar = true;
            this.pBody.VerticalScrollbarBarColor = true;
            this.pBody.VerticalScrollbarHighlightOnWheel = false;
            this.pBody.VerticalScrollbarSize = 10;
            this.newBackGroundPanel1.BackColor = Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.btnClose);
            this.newBackGroundPanel1.Controls.Add(this.lblTableName);
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = DockStyle.Top;
            this.newBackGroundPanel1.Location = new Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new Size(452, 52);
            this.newBackGroundPanel1.TabIndex = 23;
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.BackgroundImage = global::Properties.Resources.中餐窗体关闭;
            this.btnClose.BackgroundImageDown = null;
            this.btnClose.BackgroundImageUp = null;
            this.btnClose.BottomLineColor = Color.FromArgb(204, 204, 204);
            this.btnClose.IsChecked = false;
            this.btnClose.IsShowBorderColor = Color.Transparent;
            this.btnClose.IsShowBottomLine = false;
            this.btnClose.Location = new Point(408, 20);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(24, 24);
            this.btnClose.TabIndex = 22;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.lblTableName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTableName.AutoSize = true;
            this.lblTableName.BackColor = Color.Transparent;
            this.lblTableName.BorderColor = Color.FromArgb(224, 224, 224);
            this.lblTableName.FontShape = ui.metro.LabelFontShape.Bold;
            this.lblTableName.FontSize = ui.metro.LabelFontSize.Size18;
            this.lblTableName.ForeColor = Color.White;
            this.lblTableName.Location = new Point(178, 20);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Size = new Size(110, 31);
            this.lblTableName.TabIndex = 21;
            this.lblTableName.Text = "桌台名称";
            this.lblTableName.UseCustomBackColor = true;
            this.lblTableName.UseCustomForeColor = true;
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = Color.Transparent;
            this.lbltitile.BorderColor = Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = ui.metro.LabelFontShape.Bold;
            this.lbltitile.FontSize = ui.metro.LabelFontSize.Size18;
            this.lbltitile.ForeColor = Color.White;
            this.lbltitile.Location = new Point(20, 20);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new Size(62, 31);
            this.lbltitile.TabIndex = 20;
            this.lbltitile.Text = "拼桌";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            this.moveFormLabel1.BackColor = Color.Transparent;
            this.moveFormLabel1.Dock = DockStyle.Fill;
            this.moveFormLabel1.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.moveFormLabel1.ForeColor = Color.White;
            this.moveFormLabel1.Location = new Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new Size(452, 52);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = ContentAlignment.MiddleLeft;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.FromArgb(35, 41, 57);
            base.BackgroundImage = global::Properties.Resources.新版系统弹窗背景图;
            base.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(452, 338);
            base.Controls.Add(this.pBody);
            base.Controls.Add(this.newBackGroundPanel1);
            base.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.None;
            base.KeyPreview = true;
            base.Name = "FrmNewJionTables";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmNewJionTables";
            base.Load += new EventHandler(this.FrmNewJionTables_Load);
            base.KeyDown += new KeyEventHandler(this.FrmNewJionTables_KeyDown);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
