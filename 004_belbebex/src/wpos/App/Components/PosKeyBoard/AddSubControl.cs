/*
 * A counter widget whose label text is the only store of its integer value. The minus and plus
 * buttons step that number by one, clamp it to MinValue and MaxValue, and raise ValueChanged only
 * when the number actually changes. Value parses the label and writes it back. On Load,
 * DefaultValue is shown only if Value was not set earlier and the default is non-zero, so a value
 * assigned before loading always wins.
 */
using belbebex.pos.extension;
using belbebex.pos.ui.themes;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosKeyBoard
{
    public partial class AddSubControl : UserControl
    {
        /// <summary>
        /// A public delegate field rather than an event. It is invoked only by the two button
        /// handlers, never by the Value setter.
        /// </summary>
        [Description("内容改变事件"), Category("自定义")]
        public Action ValueChanged;
        private int defaultValue = 1;
        /// <summary>
        /// Set by the Value setter so that the Load handler does not overwrite an explicitly
        /// assigned value with DefaultValue.
        /// </summary>
        private bool valueAssigned = false;
        [Description("默认值"), Category("自定义")]
        public int DefaultValue
        {
            get { return this.defaultValue; }
            set
            {
                // Values outside the current range are silently ignored, so the range should be
                // set first: with MinValue already 5, assigning DefaultValue 3 leaves it at 1.
                if (value >= minValue && value <= maxValue)
                {
                    this.defaultValue = value;
                }
            }
        }

        private int maxValue = int.MaxValue;
        [Description("最大值"), Category("自定义")]
        public int MaxValue
        {
            get { return this.maxValue; }
            set { this.maxValue = value; }
        }

        private int minValue = int.MinValue;
        [Description("最小值"), Category("自定义")]
        public int MinValue
        {
            get { return this.minValue; }
            set { this.minValue = value; }
        }

        public AddSubControl()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = true;

            SetEvent();
        }

        private void SetEvent()
        {
            this.btnAdd.BtnClick += new System.EventHandler(this.btnAdd_BtnClick);
            this.btnSub.BtnClick += new System.EventHandler(this.btnSub_BtnClick);
            this.Load += new EventHandler(AddSubControl_Load);
        }

        private void AddSubControl_Load(object sender, EventArgs e)
        {
            // When DefaultValue is 0, the label keeps the text placed by InitializeComponent.
            if (!this.valueAssigned && this.DefaultValue != 0)
            {
                this.lblNumber.Text = this.DefaultValue.ToString();
            }
        }

        private void btnSub_BtnClick(object sender, System.EventArgs e)
        {
            int currNum = this.lblNumber.Text.Trim().Obj2Int();
            int newNum = currNum - 1;
            // Clamp at the lower bound. With MinValue 0 and the label showing "0", newNum is -1,
            // becomes 0 and equals currNum, so nothing changes and no event fires.
            if (newNum < minValue)
            {
                newNum = minValue;
            }
            if (newNum != currNum)
            {
                this.lblNumber.Text = newNum.ToString();
                if (this.ValueChanged != null)
                {
                    this.ValueChanged();
                }
            }
        }

        private void btnAdd_BtnClick(object sender, System.EventArgs e)
        {
            int currNum = this.lblNumber.Text.Trim().Obj2Int();
            int newNum = currNum + 1;
            // Clamp at the upper bound. With MaxValue 5 and the label showing "5", the result
            // stays 5 and ValueChanged is not raised.
            if (newNum > this.MaxValue)
            {
                newNum = maxValue;
            }
            if (newNum != currNum)
            {
                this.lblNumber.Text = newNum.ToString();
                if (this.ValueChanged != null)
                {
                    this.ValueChanged();
                }
            }
        }

        public int Value
        {
            get
            {
                return this.lblNumber.Text.Trim().Obj2Int();
            }
            set
            {
                // Writes the number as given, with no range check and no ValueChanged call.
                this.lblNumber.Text = value.ToString();
                this.valueAssigned = true;
            }
        }
    }
}
