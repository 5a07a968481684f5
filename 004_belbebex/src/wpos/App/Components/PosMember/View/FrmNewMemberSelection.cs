/*
 * Shows a borderless modal dialog that lists member records in a grid and hands back the id of the
 * one picked. The caller passes the records to the public constructor. OnLoad applies the theme
 * first, and its base call then raises Load, whose handler adds one row per record. Clicking a
 * row, pressing Enter or pressing the OK button all go through btnOK_Click. It writes the hidden
 * id cell to Tag as a string and sets DialogResult.OK, so the caller should read Tag only after an
 * OK result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using belbebex.core.extension;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosMember.Until;

namespace belbebex.wpos.App.Components.PosMember.View
{
    /// <summary>
    ///  会员选择
    /// </summary>
    public sealed class FrmNewMemberSelection : BaseCornerForm
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewMemberSelection));

        /// <summary>
        /// Set first from ThemeHelper in the constructor, then replaced in OnLoad by the theme
        /// looked up for this form, before SetTheme reads it.
        /// </summary>
        private ComplexDialogTheme1 _themeInfo;

        /// <summary>
        /// Assigned only by the public constructor, and must be non-null by the time the form
        /// loads, because the Load handler enumerates it.
        /// </summary>
        private readonly List<Vipinformation> _listVipInformation;

        #region 构造方法

        private FrmNewMemberSelection()
        {
            InitializeComponent();
            this.Shown += FrmNewMemberSelection_Shown;
            CheckForIllegalCrossThreadCalls = true;
            moveFormLabel1.MoveLoactionEvent += x =>
            {
                this.Location = x;
            };
            this.BackColor = Color.FromArgb(35, 41, 57);
            // Header clicks report RowIndex -1 and are ignored, so only a click on a data row
            // confirms the choice at once.
            dataGridView1.CellClick += (s, e) => { if (e.RowIndex >= 0) btnOK_Click(s, e); };
            _themeInfo = ThemeHelper.GetComplexDialogTheme1(Theme.CurrentTheme);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
        }

        public FrmNewMemberSelection(List<Vipinformation> listVipInformation)
            : this()
        {
            _listVipInformation = listVipInformation;
        }

        #endregion 构造方法

        #region 重载
        protected override void OnLoad(EventArgs e)
        {
            _themeInfo = Theme.ComplexDialogTheme1InfoOf(this);
            SetTheme();
            // Only non-default themes resize the form; the default keeps the designer's 1024x680
            // layout.
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                ResizeForm();
            }
            // Raises Load, so the grid is filled only after the theme's row styles are already in
            // place.
            base.OnLoad(e);
        }
        #endregion 重载

        #region 设置主题
        private void SetTheme()
        {
            // With the default theme, the colors and images set in InitializeComponent stay as
            // they are.
            if (!_themeInfo.IsDefaultTheme)
            {
                this.BackgroundImage = _themeInfo.BackImg;
                this.BackColor = _themeInfo.BackColor;
                btnOK.BackgroundImage = _themeInfo.ImgOk;
                dataGridView1.BackgroundColor = _themeInfo.ContentBackColor;


                var rowsStyle = new DataGridViewCellStyle();
                // Rebuilds GridTheme from ThemeColor and overwrites the object's previous value;
                // the styles below read from it.
                _themeInfo.GridTheme = new GridTheme(_themeInfo.ThemeColor);
                rowsStyle.BackColor = _themeInfo.GridTheme.BackColorRow;
                rowsStyle.ForeColor = _themeInfo.GridTheme.ForeColorRow;
                rowsStyle.SelectionBackColor = _themeInfo.GridTheme.BackColorSelectedRow;
                rowsStyle.SelectionForeColor = _themeInfo.GridTheme.ForeColorSelectedRow;
                dataGridView1.RowsDefaultCellStyle = rowsStyle;

                var headerStyle = new DataGridViewCellStyle();
                // Headers take the odd-row background rather than a color of their own.
                headerStyle.BackColor = _themeInfo.GridTheme.BackColorOddRow;
                headerStyle.ForeColor = _themeInfo.GridTheme.ForeColorTitle;
                headerStyle.SelectionBackColor = _themeInfo.GridTheme.BackColorSelectedRow;
                headerStyle.SelectionForeColor = _themeInfo.GridTheme.ForeColorSelectedRow;
                dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;

                var alternatingRowDefaultCellStyle = new DataGridViewCellStyle();
                alternatingRowDefaultCellStyle.BackColor = _themeInfo.GridTheme.BackColorOddRow;
                alternatingRowDefaultCellStyle.ForeColor = _themeInfo.GridTheme.ForeColorRow;
                alternatingRowDefaultCellStyle.SelectionBackColor = _themeInfo.GridTheme.BackColorSelectedRow;
                alternatingRowDefaultCellStyle.SelectionForeColor = _themeInfo.GridTheme.ForeColorSelectedRow;
                dataGridView1.AlternatingRowsDefaultCellStyle = alternatingRowDefaultCellStyle;
            }
        }
        #endregion 设置主题

        #region Form事件
        private void FrmNewMemberSelection_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, this.Handle, Owner == null ? "NULL" : Owner.GetType().ToString());
            dataGridView1.InvokeAndClose((MethodInvoker)(() =>
            {
                foreach (var item in _listVipInformation)
                {
                    // Values are positional and must follow the Columns.AddRange order; the first
                    // one fills the hidden "id" column that btnOK_Click reads back.
                    dataGridView1.Rows.Add(new Object[] { item.id, item.vipName, item.typeName, item.vipCode, PosFuncPub.GetVipEncryptPhone(item.phone), item.vipStore, item.remainingScore });
                }
            }));
        }
        #endregion

        #region 确定
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty, so confirming with no rows leaves the
            // dialog open.
            var idx = dataGridView1.CurrentRow;
            if (idx != null && dataGridView1.Rows.Count > 0)
            {
                // Looks up the cell by the column name "id", so renaming that column in the
                // designer breaks this line.
                this.Tag = dataGridView1.Rows[idx.Index].Cells["id"].Value.ToString();
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmNewMemberPutIn_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled in the designer, so Enter and Escape arrive here even while
            // the grid has focus.
            if (e.KeyCode == Keys.Enter)
            {
                btnOK_Click(this, EventArgs.Empty);
            }


            // Closing a modal form this way without setting DialogResult makes ShowDialog return
            // Cancel, and Tag is not set.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
        #endregion

        /// <summary>
        /// 会员筛选界面显示
        /// </summary>
        private void FrmNewMemberSelection_Shown(object sender, EventArgs e)
        {
            // Gives the grid focus as soon as the form shows, so arrow keys and Enter work without
            // a click first.
            if (dataGridView1.CanFocus) dataGridView1.Focus();
        }
        #region GDI回收
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion GDI回收

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private NewBackGroundPanel newBackGroundPanel1;
        public MetroLabel lbltitile;
        private MoveFormLabel moveFormLabel1;
        private NewBackGroundPanel newBackGroundPanel3;
        public ImageButton btnOK;
        public MetroGrid dataGridView1;
        public ImageButton btnCancel;
        /// <summary>
        /// Hidden key column; its values come from item.id and are copied into Tag on confirmation.
        /// </summary>
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn timerName;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn goodsNameAndNum;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;

        /// <summary>
        /// The colors set here act as the default theme; SetTheme replaces only the grid row,
        /// header and alternating styles, the backgrounds and the OK image.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle timerNameStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle goodsNameAndNumStyle = new DataGridViewCellStyle();
            this.newBackGroundPanel1 = new NewBackGroundPanel();
            this.lbltitile = new MetroLabel();
            this.moveFormLabel1 = new MoveFormLabel();
            this.newBackGroundPanel3 = new NewBackGroundPanel();
            this.btnCancel = new ImageButton();
            this.btnOK = new ImageButton();
            this.dataGridView1 = new MetroGrid();
            this.id = new DataGridViewTextBoxColumn();
            this.timerName = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.goodsNameAndNum = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.newBackGroundPanel1.SuspendLayout();
            this.newBackGroundPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = DockStyle.Top;
            this.newBackGroundPanel1.Location = new Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new Size(1024, 53);
            this.newBackGroundPanel1.TabIndex = 91;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = Color.Transparent;
            this.lbltitile.BorderColor = Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = LabelFontShape.Regular;
            this.lbltitile.ForeColor = Color.White;
            this.lbltitile.Location = new Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new Size(82, 24);
            this.lbltitile.TabIndex = 4;
            this.lbltitile.Text = "选择会员";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            this.moveFormLabel1.BackColor = Color.Transparent;
            this.moveFormLabel1.Dock = DockStyle.Fill;
            this.moveFormLabel1.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.moveFormLabel1.ForeColor = Color.White;
            this.moveFormLabel1.Location = new Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new Size(1024, 53);
            this.moveFormLabel1.TabIndex = 5;
            this.moveFormLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.btnOK);
            this.newBackGroundPanel3.Dock = DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new Point(0, 609);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new Size(1024, 71);
            this.newBackGroundPanel3.TabIndex = 92;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.BackgroundImage = Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = Color.FromArgb(204, 204, 204);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FontWeight = ButtonFontShape.Regular;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new Point(317, -3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(138, 62);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Left;
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.BackgroundImage = Properties.Resources.新版确定按钮默认;
            this.btnOK.BackgroundImageDown = null;
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.BackgroundImageUp = null;
            this.btnOK.BottomLineColor = Color.FromArgb(204, 204, 204);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.IsChecked = false;
            this.btnOK.IsShowBorderColor = Color.Transparent;
            this.btnOK.IsShowBottomLine = false;
            this.btnOK.Location = new Point(558, -3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(134, 62);
            this.btnOK.TabIndex = 6;
            this.btnOK.Tag = " ";
            this.btnOK.Text = "确定";
            this.btnOK.UseCustomBackColor = true;
            this.btnOK.UseCustomForeColor = true;
            this.btnOK.UseSelectable = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = Color.FromArgb(29, 33, 38);
            alternatingStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            alternatingStyle.ForeColor = Color.LightGray;
            alternatingStyle.SelectionBackColor = Color.FromArgb(0, 135, 132);
            alternatingStyle.SelectionForeColor = Color.LightGray;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.FromArgb(36, 41, 48);
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.BackColor = Color.FromArgb(24, 31, 36);
            columnHeadersStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            columnHeadersStyle.ForeColor = Color.White;
            columnHeadersStyle.SelectionBackColor = Color.White;
            columnHeadersStyle.SelectionForeColor = Color.FromArgb(17, 17, 17);
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dataGridView1.ColumnHeadersHeight = 40;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.id,
            this.timerName,
            this.Column4,
            this.goodsNameAndNum,
            this.Column1,
            this.Column2,
            this.Column3});
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defaultStyle.BackColor = Color.FromArgb(36, 41, 48);
            defaultStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            defaultStyle.ForeColor = Color.LightGray;
            defaultStyle.SelectionBackColor = Color.FromArgb(0, 135, 132);
            defaultStyle.SelectionForeColor = Color.LightGray;
            defaultStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = defaultStyle;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dataGridView1.GridColor = Color.FromArgb(255, 255, 255);
            this.dataGridView1.Location = new Point(25, 53);
            this.dataGridView1.Margin = new Padding(0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = Color.White;
            rowHeadersStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            rowHeadersStyle.ForeColor = Color.Black;
            rowHeadersStyle.SelectionBackColor = Color.FromArgb(42, 111, 107);
            rowHeadersStyle.SelectionForeColor = Color.White;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 4;
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsStyle.BackColor = Color.FromArgb(32, 39, 44);
            rowsStyle.ForeColor = Color.White;
            rowsStyle.SelectionBackColor = Color.FromArgb(42, 111, 107);
            rowsStyle.SelectionForeColor = Color.White;
            this.dataGridView1.RowsDefaultCellStyle = rowsStyle;
            this.dataGridView1.RowTemplate.Height = 45;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.Size = new Size(978, 547);
            this.dataGridView1.TabIndex = 93;
            this.dataGridView1.UseCustomBackColor = true;
            this.dataGridView1.UseCustomForeColor = true;
            // 
            // id
            // 
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // timerName
            // 
            this.timerName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            timerNameStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.timerName.DefaultCellStyle = timerNameStyle;
            this.timerName.FillWeight = 16F;
            this.timerName.HeaderText = "会员姓名";
            this.timerName.Name = "timerName";
            this.timerName.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.FillWeight = 16F;
            this.Column4.HeaderText = "会员类型";
            this.Column4.Name = "Column4";
            // 
            // goodsNameAndNum
            // 
            this.goodsNameAndNum.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            goodsNameAndNumStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.goodsNameAndNum.DefaultCellStyle = goodsNameAndNumStyle;
            this.goodsNameAndNum.FillWeight = 16F;
            this.goodsNameAndNum.HeaderText = "会员编码";
            this.goodsNameAndNum.Name = "goodsNameAndNum";
            this.goodsNameAndNum.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.FillWeight = 16F;
            this.Column1.HeaderText = "手机号";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.FillWeight = 16F;
            this.Column2.HeaderText = "余额";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.FillWeight = 20F;
            this.Column3.HeaderText = "积分";
            this.Column3.Name = "Column3";
            // 
            // FrmNewMemberSelection
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(1024, 680);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.newBackGroundPanel3);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewMemberSelection";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmNewMemberSelection";
            this.Load += new EventHandler(this.FrmNewMemberSelection_Load);
            this.KeyDown += new KeyEventHandler(this.FrmNewMemberPutIn_KeyDown);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.newBackGroundPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
