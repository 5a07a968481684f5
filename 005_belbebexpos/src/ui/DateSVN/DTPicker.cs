using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.pos.ui.DateSVN
{
    /// <summary>
    /// 日期时间选择框：带边框的只读文本框按 DateFormat 显示 Value，右侧为日历图标；
    /// 点文本框或图标在控件下方弹出 CalenderTime，点其“确定”关闭后取所选日期时间为 Value
    /// </summary>
    [DefaultProperty("Value")]
    public class DTPicker : UserControl
    {
        private ExPanel panelBorder;
        private ExTextBox textDate;
        private PictureBox pictureIcon;
        private CalenderTime calenderTime;

        private DateTime _value = DateTime.Now;
        private string _dateFormat = "yyyy-MM-dd HH:mm:ss";

        public DTPicker()
        {
            InitializeComponent();
            ShowValue();
        }

        /// <summary>
        /// 选择的日期时间
        /// </summary>
        [Description("选择的日期时间"), Category("行为(扩展)")]
        public DateTime Value
        {
            get { return _value; }
            set
            {
                _value = value;
                ShowValue();
            }
        }

        /// <summary>
        /// 文本框显示 Value 用的格式
        /// </summary>
        [Description("日期显示格式"), Category("外观(扩展)"), DefaultValue("yyyy-MM-dd HH:mm:ss")]
        public string DateFormat
        {
            get { return _dateFormat; }
            set
            {
                _dateFormat = value;
                ShowValue();
            }
        }

        /// <summary>
        /// 边框线宽度，0 为不画边框
        /// </summary>
        [Description("边框线宽度"), Category("外观(扩展)"), DefaultValue(1)]
        public int BorderThickness
        {
            get { return panelBorder.BorderLineWidth; }
            set
            {
                panelBorder.BorderLineWidth = value;
                panelBorder.Padding = new Padding(value);
            }
        }

        /// <summary>
        /// 右侧的日历图标
        /// </summary>
        [Description("日历图标"), Category("外观(扩展)")]
        public Image CalendarTimeIcon
        {
            get { return pictureIcon.Image; }
            set { pictureIcon.Image = value; }
        }

        /// <summary>
        /// 只保存设计器设的值，本控件不读它
        /// </summary>
        [Description("起始日期位置"), Category("行为(扩展)"), DefaultValue(0)]
        public int StartDatePosition { get; set; }

        [Description("文字字体"), Category("外观(扩展)")]
        public Font TextFont
        {
            get { return textDate.Font; }
            set { textDate.Font = value; }
        }

        [Description("文字颜色"), Category("外观(扩展)")]
        public Color TextForeColor
        {
            get { return textDate.ForeColor; }
            set { textDate.ForeColor = value; }
        }

        [Description("占位文本"), Category("外观(扩展)"), DefaultValue("")]
        public string PlaceholderText
        {
            get { return textDate.PlaceholderText; }
            set { textDate.PlaceholderText = value; }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                if (textDate != null)
                {
                    textDate.BackColor = value;
                }
            }
        }

        private void ShowValue()
        {
            textDate.Text = _value.ToString(_dateFormat);
        }

        /// <summary>
        /// 在控件下方(放进同一个父容器)弹出日历，日历先选中当前 Value
        /// </summary>
        private void ShowCalenderTime(object sender, EventArgs e)
        {
            if (Parent == null || calenderTime.Visible && calenderTime.Parent != null)
            {
                return;
            }
            calenderTime.SelectedDateTime = _value;
            if (calenderTime.Parent != Parent)
            {
                Parent.Controls.Add(calenderTime);
            }
            calenderTime.Location = new Point(Left, Bottom);
            calenderTime.Visible = true;
            calenderTime.BringToFront();
        }

        /// <summary>
        /// 日历点“确定”隐藏后取所选日期时间(父容器随窗体一起隐藏时不取)
        /// </summary>
        private void CalenderTime_VisibleChanged(object sender, EventArgs e)
        {
            if (!calenderTime.Visible && calenderTime.Parent != null && calenderTime.Parent.Visible)
            {
                Value = calenderTime.SelectedDateTime;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                calenderTime.Parent?.Controls.Remove(calenderTime);
                calenderTime.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelBorder = new ExPanel();
            this.textDate = new ExTextBox();
            this.pictureIcon = new PictureBox();
            this.calenderTime = new CalenderTime();
            this.panelBorder.SuspendLayout();
            ((ISupportInitialize)this.pictureIcon).BeginInit();
            this.SuspendLayout();
            // 
            // panelBorder
            // 
            this.panelBorder.Controls.Add(this.textDate);
            this.panelBorder.Controls.Add(this.pictureIcon);
            this.panelBorder.Dock = DockStyle.Fill;
            this.panelBorder.Padding = new Padding(1);
            this.panelBorder.Name = "panelBorder";
            // 
            // textDate
            // 
            this.textDate.BackColor = Color.White;
            this.textDate.BorderStyle = BorderStyle.None;
            this.textDate.Cursor = Cursors.Hand;
            this.textDate.Dock = DockStyle.Fill;
            this.textDate.Name = "textDate";
            this.textDate.ReadOnly = true;
            this.textDate.Click += ShowCalenderTime;
            // 
            // pictureIcon
            // 
            this.pictureIcon.Cursor = Cursors.Hand;
            this.pictureIcon.Dock = DockStyle.Right;
            this.pictureIcon.Name = "pictureIcon";
            this.pictureIcon.Size = new Size(30, 28);
            this.pictureIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureIcon.Click += ShowCalenderTime;
            // 
            // calenderTime
            // 
            this.calenderTime.Name = "calenderTime";
            this.calenderTime.Visible = false;
            this.calenderTime.VisibleChanged += CalenderTime_VisibleChanged;
            // 
            // DTPicker
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.panelBorder);
            this.Name = "DTPicker";
            this.Size = new Size(224, 30);
            this.panelBorder.ResumeLayout(false);
            this.panelBorder.PerformLayout();
            ((ISupportInitialize)this.pictureIcon).EndInit();
            this.ResumeLayout(false);
        }
    }
}
