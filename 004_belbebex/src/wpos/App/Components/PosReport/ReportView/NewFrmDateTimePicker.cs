/*
 * Modal dialog for picking a report query date and time. The caller sets PickTime to a parsable
 * date string and then calls SetInit, which loads it into the picker. OK and the day, week and
 * month buttons write the picker value back to PickTime and set DialogResult to OK, which closes
 * the dialog when it is shown with ShowDialog. The three quick buttons also set From so the caller
 * can tell which one was pressed, and SetVisible shows or hides them.
 */
using belbebex.pos.ui.DateSVN;
using System;
using System.Windows.Forms;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;

namespace belbebex.wpos.App.Components.PosReport.ReportView
{
    //时间选择窗口
	public partial class NewFrmDateTimePicker : Form
	{
		/// <summary>
		/// 构造函数实现对窗体的初始化（设置窗体属性）
		/// </summary>
		public NewFrmDateTimePicker()
		{
            this.InitializeComponent();
            // This static switch makes control access from a non-UI thread raise an exception.
            CheckForIllegalCrossThreadCalls = true;

            // The form has no border, so dragging this label is how the window is moved.
            moveFormLabel1.MoveLoactionEvent += x => Location = x;
        }
        #region 变量
        /// <summary>
        /// 创建一个用于存储选定后的日期的字符类型变量
        /// </summary>
        public string PickTime;
        /// <summary>
        /// 创建一个用于区分此窗体由哪张窗体反射生成的变量
        /// </summary>
        public string From;
        /// <summary>
        /// 声明一个代表日期的字段
        /// </summary>
        private DateTime _pickTime;
        /// <summary>
        /// 用于区分此窗体的作用（完成不同的功能）
        /// </summary>
        private int _sign;
        #endregion

        /// <summary>
        /// 初始化选中日期与用途标记
        /// </summary>
        /// <param name="sign"></param>
        public void SetInit(int sign)
        {
            // PickTime must be set first: an unparsable string throws FormatException, and null
            // yields DateTime.MinValue.
            _pickTime = Convert.ToDateTime(PickTime);
            dateTimePicker.Value = _pickTime;
            // _sign is read only by CheckDateRange.
            _sign = sign;
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // This still runs, because a modal form closes only after the handler returns.
            PickTime = ReturnPickTime();
        }

        /// <summary>
        /// 查询时间合法性验证
        /// </summary>
        /// <returns></returns>
        private bool CheckDateRange()
        {
            if (this._sign == 0)
            {
                // For sign 0, dates more than 90 whole days back fail: 91 days and 2 hours back
                // gives Days 91 and false, while future dates give negative Days and pass.
                if ((DateTime.Now - this.dateTimePicker.Value).Days > 90)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 解决键盘不能全选文本问题
        /// </summary>
        private void txtHour_Click(object sender, EventArgs e)
        {
            // This is the same handler as the OK path, but From records which range button was
            // pressed.
            if (sender is MetroTextBox)
            {
                (sender as MetroTextBox).SelectAll();
            }
        }

        /// <summary>
        /// 本日
        /// </summary>
        private void btnDay_Click(object sender, EventArgs e)
        {
            // From is read by the caller together with PickTime after the dialog closes.
            this.From = "day";
            PickTime = ReturnPickTime();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 本周
        /// </summary>
        private void btnWeek_Click(object sender, EventArgs e)
        {
            this.From = "week";
            PickTime = ReturnPickTime();
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 本月
        /// </summary>
        private void btnMonth_Click(object sender, EventArgs e)
        {
            this.From = "month";
            PickTime = ReturnPickTime();
            this.DialogResult = DialogResult.OK;
        }

        private string ReturnPickTime()
        {
            // The format matches the picker's DateFormat, so SetInit can parse this string on the
            // next use.
            return dateTimePicker.Value.ToString("yyyy-MM-dd HH:mm:ss");
        }
        public void SetVisible(bool v)
        {
            // The three quick-range buttons are always shown or hidden together.
            btnDay.Visible = v;
            btnWeek.Visible = v;
            btnMonth.Visible = v;
        }
    }
}
