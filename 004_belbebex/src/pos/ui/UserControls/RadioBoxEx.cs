/*
 * Draws a toggle indicator as a small rounded shape inside a larger one, with a text label beside
 * it. Clicking the label, either shape or the control itself flips IsChecked and then raises
 * RadioBoxClick. SetCheck repaints both shapes with the checked colours or the base colours.
 * Nothing in this class unchecks other instances, so grouping has to be done by the handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.themes;

namespace belbebex.pos.ui.UserControls
{
    [DefaultEvent("RadioBoxClick")]
    public class RadioBoxEx : UserControl
    {
         #region 构造函数
        public RadioBoxEx()
        {
            InitializeComponent();
            // This is a static, process-wide switch: after any RadioBoxEx is constructed, touching
            // any control from a thread other than its creator throws InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = true;
        }
        #endregion

        #region 自定义事件
        /// <summary>
        /// 选项框被点击
        /// </summary>
        public event EventHandler RadioBoxClick;
        #endregion

        #region 私有属性
        private bool _isChecked = false;
        private Color colorBigRound = Color.FromArgb(114, 117, 120);
        private Color colorSmallRound = Color.FromArgb(213, 214, 215);
        /// <summary>
        /// Teal checked colour by default; setting ThemeColor to Black replaces it with blue.
        /// </summary>
        private Color _colorBigRoundMove = Color.FromArgb(0, 192, 188);
        private Color _colorSmallRoundMove = Color.White;
        private string _lblTips = "提示文字";
        #endregion

        #region 对外属性
        /// <summary>
        /// 选项框是否选中
        /// </summary>
        [Description("是否选中"), Category("自定义")]
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                // Only a real change repaints, so assigning the current value leaves the colours
                // as they are.
                if (_isChecked != value)
                {
                    _isChecked = value;
                    this.SetCheck(value);
                }
            }
        }

        private belbebex.pos.ui.ThemeColorEnum _themeColor;
        /// <summary>
        /// 主题颜色
        /// </summary>
        [Description("主题颜色"), Category("自定义")]
        public belbebex.pos.ui.ThemeColorEnum ThemeColor
        {
            get { return _themeColor; }
            set
            {
                _themeColor = value;
                // Only Black changes the checked colour, and it repaints at once; switching back
                // to another theme keeps the blue.
                if(_themeColor == pos.ui.ThemeColorEnum.Black)
                {
                    _colorBigRoundMove = Color.FromArgb(55, 154, 255);
                    this.SetCheck(_isChecked);
                }
            }
        }

        /// <summary>
        /// 大圆背景色
        /// </summary>
        [Description("大圆背景色"), Category("自定义")]
        public Color ColorBigRound
        {
            get { return colorBigRound; }
            set
            {
                // Writes the fill straight away even if the box is checked, so the unchecked
                // colour can show until the next SetCheck.
                if (colorBigRound != value)
                {
                    colorBigRound = value;
                    this.bigAround.FillColor = value;
                }
            }
        }

        /// <summary>
        /// 小圆背景色
        /// </summary>
        [Description("小圆背景色"), Category("自定义")]
        public Color ColorSmallRound
        {
            get { return colorSmallRound; }
            set
            {
                if (colorSmallRound != value)
                {
                    colorSmallRound = value;
                    this.smallAround.FillColor = value;
                }
            }
        }

        /// <summary>
        /// 大圆焦点背景色
        /// </summary>
        [Description("大圆焦点背景色"), Category("自定义")]
        public Color ColorBigRound_Move
        {
            get { return _colorBigRoundMove; }
            set
            {
                // Stored only; it shows after the next change of IsChecked or a Black ThemeColor
                // set.
                _colorBigRoundMove = value;
            }
        }

        /// <summary>
        /// 小圆焦点背景色
        /// </summary>
        [Description("小圆焦点背景色"), Category("自定义")]
        public Color ColorSmallRound_Move
        {
            get { return _colorSmallRoundMove; }
            set
            {
                _colorSmallRoundMove = value;
            }
        }

        /// <summary>
        /// 提示文字
        /// </summary>
        [Description("提示文字"), Category("自定义")]
        public string LblTips
        {
            get { return _lblTips; }
            set
            {
                _lblTips = value;
                this.lblTips.Text = value;
            }
        }
        #endregion

        #region 事件驱动
        /// <summary>
        /// 选项框被点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioBoxEx_Click(object sender, EventArgs e)
        {
            // Toggles rather than sets, so clicking a checked box unchecks it; the event fires
            // after the new state is painted. The sender passed on is whichever part was clicked,
            // not necessarily this control.
            this.IsChecked = !_isChecked;
            if (RadioBoxClick != null) { RadioBoxClick(sender, e); }
        }

        /// <summary>
        /// 设置选项框选中状态
        /// </summary>
        /// <param name="isCheck"></param>
        private void SetCheck(bool isCheck)
        {
            if (isCheck)
            {
                this.bigAround.FillColor = _colorBigRoundMove;
                this.smallAround.FillColor = _colorSmallRoundMove;
            }
            else
            {
                this.bigAround.FillColor = colorBigRound;
                this.smallAround.FillColor = colorSmallRound;
            }
        }
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private ControlBase bigAround;
        private BtnEx smallAround;
        private System.Windows.Forms.Label lblTips;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 10 x 10 inner shape sits at (5, 5) inside the 20 x 20 outer one, which centres it.
        /// All four click sources are wired to RadioBoxEx_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTips = new System.Windows.Forms.Label();
            this.bigAround = new ControlBase();
            this.smallAround = new BtnEx();
            this.bigAround.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTips.Location = new System.Drawing.Point(27, 3);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(65, 20);
            this.lblTips.TabIndex = 1;
            this.lblTips.Text = "提示文字";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Click += new System.EventHandler(this.RadioBoxEx_Click);
            // 
            // bigAround
            // 
            this.bigAround.BackColor = System.Drawing.Color.Transparent;
            this.bigAround.ConerRadius = 18;
            this.bigAround.Controls.Add(this.smallAround);
            this.bigAround.FillColor = System.Drawing.Color.FromArgb(114, 117, 120);
            this.bigAround.IsAllowShowRect = true;
            this.bigAround.IsRadius = true;
            this.bigAround.IsShowRect = false;
            this.bigAround.Location = new System.Drawing.Point(3, 3);
            this.bigAround.Name = "bigAround";
            this.bigAround.RectColor = System.Drawing.Color.FromArgb(158, 234, 106);
            this.bigAround.RectWidth = 1;
            this.bigAround.Size = new System.Drawing.Size(20, 20);
            this.bigAround.TabIndex = 0;
            this.bigAround.Click += new System.EventHandler(this.RadioBoxEx_Click);
            // 
            // smallAround
            // 
            this.smallAround.BackColor = System.Drawing.Color.Transparent;
            this.smallAround.BtnBackColor = System.Drawing.Color.Transparent;
            this.smallAround.BtnFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.smallAround.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.smallAround.BtnImgType = BtnImgType.Default;
            this.smallAround.BtnText = "";
            this.smallAround.BtnType = BtnType.Normal;
            this.smallAround.ConerRadius = 7;
            this.smallAround.Cursor = System.Windows.Forms.Cursors.Hand;
            this.smallAround.Enabled = false;
            this.smallAround.FillColor = System.Drawing.Color.FromArgb(25, 255, 255, 255);
            this.smallAround.ImgBtn_TransFillColor = true;
            this.smallAround.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.smallAround.IsAllowCheckd = false;
            this.smallAround.IsAllowShowRect = true;
            this.smallAround.IsChecked = false;
            this.smallAround.IsChecked_Tips = false;
            this.smallAround.IsClickCancel = true;
            this.smallAround.IsRadius = true;
            this.smallAround.IsShowRect = false;
            this.smallAround.IsShowTips = false;
            this.smallAround.IsThemeButton = false;
            this.smallAround.Location = new System.Drawing.Point(5, 5);
            this.smallAround.Name = "smallAround";
            this.smallAround.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.smallAround.RectWidth = 1;
            this.smallAround.Size = new System.Drawing.Size(10, 10);
            this.smallAround.TabIndex = 0;
            this.smallAround.TabStop = false;
            this.smallAround.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.smallAround.TipsBackColor = System.Drawing.Color.Transparent;
            this.smallAround.TipsForeColor = System.Drawing.Color.White;
            this.smallAround.TipsText = "";
            this.smallAround.BtnClick += new System.EventHandler(this.RadioBoxEx_Click);
            // 
            // RadioBoxEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.bigAround);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "RadioBoxEx";
            this.Size = new System.Drawing.Size(105, 28);
            this.Click += new System.EventHandler(this.RadioBoxEx_Click);
            this.bigAround.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
