using System;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.pos.ui.DateSVN {
    public partial class CalenderTime : UserControl {
        private readonly Color _selectedTimeBackColor = Color.FromArgb(0x34, 0x93, 0xff);
        public CalenderTime() {
            InitializeComponent();
        }

        int _hour = 0;
        int _minute = 0;
        int _second = 0;

        /// <summary>
        /// 选择的日期时间值
        /// </summary>
        [System.ComponentModel.Description("选择的日期时间值"), System.ComponentModel.Category("行为(扩展)"), System.ComponentModel.Browsable(false), System.ComponentModel.DefaultValue((string)null)]
        public DateTime SelectedDateTime {
            get {
                var date = monthCalendar.SelectionStart;
                return new DateTime(date.Year, date.Month, date.Day, this._hour, this._minute, this._second);
            }
            set {
                monthCalendar.SetDate(value);

                this._hour = value.Hour;
                this._minute = value.Minute;
                this._second = value.Second;
                textHour.Text = this._hour.ToString().PadLeft(2, '0');
                textMinute.Text = this._minute.ToString().PadLeft(2, '0');
                textSecond.Text = this._second.ToString().PadLeft(2, '0');
            }
        }

        private void buttonOk_Click(object sender, EventArgs e) {
            this.Visible = false;
        }

        private void textHour_MouseClick(object sender, MouseEventArgs e) {
            panelHours.Visible = true;
            foreach (var ctrl in panelHours.Controls) {
                var lb = ctrl as Label;
                if (lb != null) {
                    if (!string.IsNullOrEmpty(textHour.Text.Trim()) && this._hour == int.Parse(lb.Text)) {
                        lb.BackColor = _selectedTimeBackColor;
                    } else {
                        lb.BackColor = Color.Transparent;
                    }
                }
            }
            textHour.SelectAll();
        }

        private void textHour_TextChanged(object sender, EventArgs e) {
            this._hour = 0;
            int.TryParse(textHour.Text, out _hour);
            if (this._hour < 0 || this._hour > 23) {
                this._hour = 0;
                textHour.Text = this._hour.ToString().PadLeft(2, '0');
            }
        }

        private void textHour_LostFocus(object sender, EventArgs e) {
            panelHours.Visible = false;
        }

        private void textMinute_MouseClick(object sender, MouseEventArgs e) {
            panelMinutes.Visible = true;
            foreach (var ctrl in panelMinutes.Controls) {
                var lb = ctrl as Label;
                if (lb != null) {
                    if (!string.IsNullOrEmpty(textMinute.Text.Trim()) && this._minute == int.Parse(lb.Text)) {
                        lb.BackColor = _selectedTimeBackColor;
                    } else {
                        lb.BackColor = Color.Transparent;
                    }
                }
            }
            textMinute.SelectAll();
        }

        private void textMinute_TextChanged(object sender, EventArgs e) {
            this._minute = 0;
            int.TryParse(textMinute.Text, out _minute);
            if (this._minute < 0 || this._minute > 59) {
                this._minute = 0;
                textMinute.Text = this._minute.ToString().PadLeft(2, '0');
            }
        }

        private void textMinute_LostFocus(object sender, EventArgs e) {
            panelMinutes.Visible = false;
        }

        private void textSecond_MouseClick(object sender, MouseEventArgs e) {
            panelSeconds.Visible = true;
            foreach (var ctrl in panelSeconds.Controls) {
                var lb = ctrl as Label;
                if (lb != null) {
                    if (!string.IsNullOrEmpty(textSecond.Text.Trim()) && this._second == int.Parse(lb.Text)) {
                        lb.BackColor = _selectedTimeBackColor;
                    } else {
                        lb.BackColor = Color.Transparent;
                    }
                }
            }
            textSecond.SelectAll();
        }

        private void textSecond_TextChanged(object sender, EventArgs e) {
            this._second = 0;
            int.TryParse(textSecond.Text, out _second);
            if (this._second < 0 || this._second > 59) {
                this._second = 0;
                textSecond.Text = this._second.ToString().PadLeft(2, '0');
            }
        }

        private void textSecond_LostFocus(object sender, EventArgs e) {
            panelSeconds.Visible = false;
        }

        private void labelHours_MouseDown(object sender, MouseEventArgs e) {
            //加载所有控件都设为透明色
            foreach (var ctrl in panelHours.Controls) {
                var lb = ctrl as Label;
                if (lb != null) {
                    lb.BackColor = Color.Transparent;
                }
            }
            //当前选中的点击控件
            var currentLabel = sender as Label;
            if(currentLabel == null) {
                return;
            }
            currentLabel.BackColor = _selectedTimeBackColor;

            this._hour = int.Parse(currentLabel.Text);
            textHour.Text = this._hour.ToString().PadLeft(2, '0');
            panelHours.Visible = false;
            textHour.SelectAll();
        }

        private void labelMinutes_MouseDown(object sender, MouseEventArgs e) {
            //加载所有控件都设为透明色
            foreach (var ctrl in panelMinutes.Controls) {
                var lb = ctrl as Label;
                if (lb != null) {
                    lb.BackColor = Color.Transparent;
                }
            }
            //当前选中的点击控件
            var currentLabel = sender as Label;
            if (currentLabel == null) {
                return;
            }
            currentLabel.BackColor = _selectedTimeBackColor;

            this._minute = int.Parse(currentLabel.Text);
            textMinute.Text = this._minute.ToString().PadLeft(2, '0');
            panelMinutes.Visible = false;
            textMinute.SelectAll();
        }

        private void labelSeconds_MouseDown(object sender, MouseEventArgs e) {
            foreach (var ctrl in panelSeconds.Controls) {
                var lb = ctrl as Label;
                if (lb != null) {
                    lb.BackColor = Color.Transparent;
                }
            }

            var currentLabel = sender as Label;
            if (currentLabel == null) {
                return;
            }
            currentLabel.BackColor = _selectedTimeBackColor;

            this._second = int.Parse(currentLabel.Text);
            textSecond.Text = this._second.ToString().PadLeft(2, '0');
            panelSeconds.Visible = false;
            textSecond.SelectAll();
        }
    }
}
