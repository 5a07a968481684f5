/*
 * Shows a borderless, themed confirmation dialog for clearing tables. The caller passes the
 * message, title, button captions and a list of table controls, and the dialog lays out at most
 * six labeled buttons for those tables above the confirm and cancel row. OnLoad resolves the theme
 * for the form and applies its colors and rounded window region, then base.OnLoad raises Load,
 * whose handler builds the table buttons so they pick up the themed button color. Each button's
 * click handler sets DialogResult before closing: OK for confirm, Yes for cancel, Cancel for the
 * close button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.core.extension;
using belbebex.ui.metro;
using Properties;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;

namespace belbebex.wpos.App.POS.POSMain
{
    public class FrmClearTableDialog : Form
    {
        #region 成员变量

        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmClearTableDialog)); //log4net引用
        private NormalDialogTheme _themeInfo;               //主题配置信息

        #endregion

        private System.ComponentModel.IContainer components = null;

        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel3;
        public belbebex.pos.ui.Controls.ImageButton btnCancel;
        public belbebex.pos.ui.Controls.ImageButton btnOk;
        public belbebex.ui.metro.Controls.MetroLabel lblTitile;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblText;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;

        /// <summary>
        /// 清理后的桌台列表
        /// </summary>
        private List<PosTableControl> _tableList = new List<PosTableControl>();
        /// <summary>
        /// 桌台标签颜色
        /// </summary>
        private Color _lblBtnBackColor = Color.FromArgb(93, 109, 128);

        #region 构造、窗体接口、重载

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="message">消息内容</param>
        /// <param name="title">消息标题</param>
        public FrmClearTableDialog(string message, string title = "提示", string okText = "确定", string cancelText = "取消", List<PosTableControl> tableList = null)
        {
            InitializeComponent();
            this.lblText.Text = message;
            this.lblTitile.Text = title;
            this.btnCancel.Text = cancelText;
            this.btnOk.Text = okText;
            // The list may be null, which is the default; InitBtnbody then adds no table buttons.
            // The caller's list is kept by reference.
            this._tableList = tableList;
            // This is a provisional theme; OnLoad replaces it with the one
            // Theme.NormalDialogThemeInfoOf returns for this form before anything uses it.
            _themeInfo = new NormalDialogTheme(Theme.CurrentTheme);

            //调试
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? this.Handle.ToString() : "0");
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="e">参数</param>
        protected override void OnLoad(EventArgs e)
        {
            this._themeInfo = Theme.NormalDialogThemeInfoOf(this);

            // SetTheme must run before base.OnLoad below, because it sets _lblBtnBackColor, which
            // the Load handler reads when it builds the table buttons.
            SetTheme();

            if (this._themeInfo != null && !this._themeInfo.IsDefaultTheme)
            {
                // Only a non-default theme gets rounded corners; the default theme keeps the plain
                // rectangular window.
                SetWindowRegion();
            }
            this.lblTitile.AutoSize = true;
            // This raises Load, which runs FrmAutoSizeDialog_Load and so InitBtnbody, after the
            // theme colors are in place.
            base.OnLoad(e);

            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnLoad, Handle={1}, Owner={2}, Message={3}", DateTime.Now, this.Handle, this.Owner == null ? "NULL" : this.Owner.GetType().ToString(), this.lblText.Text);
        }

        /// <summary>
        /// 重载CreateParams属性，解决窗口闪烁问题
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // 0x02000000 is the WS_EX_COMPOSITED extended style, so the window and its
                // children paint together without flicker.
                param.ExStyle |= 0x02000000; //双缓冲
                return param;
            }
        }

        #endregion

        /// <summary>
        /// 鼠标移动到OK按钮上
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">参数</param>
        private void btnOk_MouseMove(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (btn == null) return;
            // The hover images come from the resolved theme; InitializeComponent wires this
            // handler to MouseEnter, not MouseMove.
            btn.BackgroundImage = this._themeInfo.ImgOk_Move;
        }

        /// <summary>
        /// 鼠标离开OK按钮
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">参数</param>
        private void btnOk_MouseLeave(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (btn == null) return;
            btn.BackgroundImage = this._themeInfo.ImgOk;
        }

        /// <summary>
        /// 鼠标移动到No按钮上
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">参数</param>
        private void btnCancel_MouseMove(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (btn == null) return;
            btn.BackgroundImage = this._themeInfo.ImgCancel_Move;
        }

        /// <summary>
        /// 鼠标离开No按钮
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">参数</param>
        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (btn == null) return;
            btn.BackgroundImage = this._themeInfo.ImgCancel;
        }

        /// <summary>
        /// 设置主题样式
        /// </summary>
        private void SetTheme()
        {
            // With no theme or the default theme, the designer's colors and images stay as they
            // are.
            if (this._themeInfo == null || this._themeInfo.IsDefaultTheme)
            {
                return;
            }

            this.BackColor = this._themeInfo.AroundColor;
            this.BackgroundImage = _themeInfo.BackImg;
            this.lblTitile.ForeColor = _themeInfo.TxtTitleColor;
            this.newBackGroundPanel1.ForeColor = this.lblText.ForeColor = Color.FromArgb(255,255,255);
            this.newBackGroundPanel1.BackColor = this.lblText.BackColor =Color.FromArgb(80,83,93);
            // This darker color applies only under a custom theme; InitBtnbody uses it for every
            // table button.
            this._lblBtnBackColor = Color.FromArgb(53, 57, 64);
            this.btnCancel.BackgroundImage = this._themeInfo.ImgCancel;
            this.btnOk.BackgroundImage = this._themeInfo.ImgOk;
        }

        /// <summary>
        ///设置窗体区域 
        /// </summary>
        private void SetWindowRegion()
        {
            // The form is borderless, so Width and Height match the 547x370 client size set in
            // InitializeComponent.
            var rect = new Rectangle(0, 0, Width, Height);

            var path = this.GetRoundedRectPath(rect, 10);
            Region = new Region(path);
        }

        /// <summary>
        /// 获取圆角矩形图形路径
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <param name="radius">圆角半径</param>
        /// <returns></returns>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The radius is used directly as the arc box size, so each corner arc sits in a 10x10
            // square.
            var diameter = radius;
            var arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            var path = new GraphicsPath();

            // 左上角
            path.AddArc(arcRect, 180, 90);

            // 右上角
            arcRect.X = rect.Right - diameter;
            // For a 547x370 form, the right arcs start at X=537 and the bottom arcs at Y=360.
            path.AddArc(arcRect, 270, 90);

            // 右下角
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // 左下角
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            // GraphicsPath joins consecutive arcs with straight edges, and closing the figure adds
            // the left edge back to the first arc.
            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">参数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes with Yes, so the caller can tell it apart from the close button, which
            // sets Cancel.
            DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">参数</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">参数</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // This sets Cancel before closing; the designer also gives this button a DialogResult
            // of Abort.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FrmAutoSizeDialog_Load(object sender, EventArgs e)
        {
            // This is wired to Load in InitializeComponent, so it runs from base.OnLoad after
            // theming.
            InitBtnbody();
        }

        /// <summary>
        /// 加载弹窗桌子
        /// </summary>
        private void InitBtnbody()
        {
            try
            {
                //手工释放之前所有控件，重新生成
                foreach (var c in this.newBackGroundPanel1.Controls)
                {
                    ((Control)c).Dispose();
                }
                // Clear alone only detaches controls, so the loop above disposes them first to
                // release their handles.
                this.newBackGroundPanel1.Controls.Clear();
                if (_tableList != null && _tableList.Count > 0)
                {
                    for (int i = 0; i < _tableList.Count; i++)
                    {
                        ImageButton btn = new ImageButton();
                        var btntext = string.Empty;
                        // When there are more than six tables, the sixth slot (index 5) becomes an
                        // ellipsis button instead of a name.
                        if (this._tableList.Count > 6 && i == 5)
                        {
                            btntext = "... ...";
                        }
                        else
                        {
                            btntext = this._tableList[i].Name;
                            //名称超长时截取
                            var nameByteCount = btntext.Trim().ToCharArray().Sum(x => { return x >= 0x4e00 && x <= 0x9fa5 ? 2 : 1; });
                            // Names scoring over 10 go through PosMemberBC.GetVipName with 8. The
                            // score uses the trimmed text, but the untrimmed text is passed.
                            btntext = nameByteCount > 10 ? PosMemberBC.GetVipName(btntext, 8) : btntext;
                            // The table code is prefixed after any shortening, so the code itself
                            // is never cut.
                            btntext = _tableList[i].Code + "-" + btntext;
                        }

                        btn.Text = btntext;
                        btn.Size = new Size(149, 50);
                        // The buttons form three columns with rows 60 apart and columns 159 apart.
                        // For example, i=4 gives Top 4/3*60+10=70 and Left 4%3*159+20=179.
                        btn.Top = i / 3 * 60 + 10;
                        btn.Left = i % 3 * 159 + 20;
                        btn.BackColor = this._lblBtnBackColor;
                        btn.ForeColor = Color.White;
                        // Name carries the table name and Tag carries the PosTableControl itself,
                        // so code holding a button can reach its table.
                        btn.Name = this._tableList[i].Name;
                        btn.UseCustomBackColor = true;
                        btn.IsShowBorder = false;
                        btn.IsNewButton = true;
                        btn.FontSize = ButtonFontSize.Medium;
                        btn.FontWeight = ButtonFontShape.Normal;
                        btn.Margin = new Padding(1);
                        btn.Tag = _tableList[i];
                        btn.UseCustomForeColor = true;
                        btn.UseCustomMouseDownForeColor = true;
                        btn.TabStop = false;
                        this.newBackGroundPanel1.InvokeAndClose(new MethodInvoker(() =>
                        {
                            this.newBackGroundPanel1.SuspendLayout();
                            this.newBackGroundPanel1.Controls.Add(btn);
                            this.newBackGroundPanel1.ResumeLayout();
                        }));

                        // The loop stops after the ellipsis button, so at most six buttons appear;
                        // a list of exactly six shows all six names.
                        if (_tableList.Count > 6 && i == 5)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception msg)
            {
                // Any exception is logged and swallowed, and the dialog still opens with whatever
                // buttons were added before the failure.
                _log.Error("加载桌台信息异常", msg);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch finds it null; the
            // child controls are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.btnOk = new belbebex.pos.ui.Controls.ImageButton();
            this.lblTitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lblText = new System.Windows.Forms.Label();
            this.newBackGroundPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.btnOk);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 284);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(547, 86);
            this.newBackGroundPanel3.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Normal;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(137, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(131, 62);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "自定义";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseMove);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOk.AutoSize = true;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImage = global::Properties.Resources.新版确定按钮默认;
            this.btnOk.BackgroundImageDown = null;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.BackgroundImageUp = null;
            this.btnOk.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOk.FontWeight = belbebex.ui.metro.ButtonFontShape.Normal;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsChecked = false;
            this.btnOk.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOk.IsShowBottomLine = false;
            this.btnOk.Location = new System.Drawing.Point(278, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(131, 62);
            this.btnOk.TabIndex = 27;
            this.btnOk.Tag = " ";
            this.btnOk.Text = "自定义";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.MouseEnter += new System.EventHandler(this.btnOk_MouseMove);
            this.btnOk.MouseLeave += new System.EventHandler(this.btnOk_MouseLeave);
            // 
            // lblTitile
            // 
            this.lblTitile.BackColor = System.Drawing.Color.Transparent;
            this.lblTitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTitile.FontShape = belbebex.ui.metro.LabelFontShape.Normal;
            this.lblTitile.ForeColor = System.Drawing.Color.White;
            this.lblTitile.Location = new System.Drawing.Point(20, 20);
            this.lblTitile.Name = "lblTitile";
            this.lblTitile.Size = new System.Drawing.Size(50, 26);
            this.lblTitile.TabIndex = 5;
            this.lblTitile.Text = "提示";
            this.lblTitile.UseCustomBackColor = true;
            this.lblTitile.UseCustomForeColor = true;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::Properties.Resources.中餐窗体关闭;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(503, 21);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 24);
            this.btnClose.TabIndex = 125;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.newBackGroundPanel1);
            this.panel1.Controls.Add(this.lblText);
            this.panel1.Location = new System.Drawing.Point(20, 66);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(507, 212);
            this.panel1.TabIndex = 126;
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 72);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(507, 140);
            this.newBackGroundPanel1.TabIndex = 133;
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.lblText.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblText.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblText.ForeColor = System.Drawing.Color.White;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Margin = new System.Windows.Forms.Padding(22, 0, 22, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(507, 72);
            this.lblText.TabIndex = 132;
            this.lblText.Text = "确定所选桌台完成清理吗？点击【确认】立即清空\r\n已选择：【6】个桌台";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmClearTableDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(41)))), ((int)(((byte)(57)))));
            this.BackgroundImage = global::Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(547, 370);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitile);
            this.Controls.Add(this.newBackGroundPanel3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmAutoSizeDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmHandOver";
            this.Load += new System.EventHandler(this.FrmAutoSizeDialog_Load);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.newBackGroundPanel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
