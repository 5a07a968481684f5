/*
 * Opens the report time picker with a preset time and picks another date in its calendar from the
 * Shown event. It then checks that the OK button hands that date back through PickTime in the same
 * text form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.pos.ui.DateSVN;
using belbebex.wpos.App.Components.PosReport.ReportView;
using Xunit;

namespace belbebex.tests.PosUi
{
    /// <summary>
    /// 报表的时间选择窗：SetInit 的时间显示在选择框里，点选择框弹出日历，
    /// 日历点“确定”后的日期时间经“确定”按钮交回调用方(PickTime，与 SetInit 同一格式)
    /// </summary>
    public class NewFrmDateTimePickerTests
    {
        [Fact]
        public void PickedDateInTheCalendar_IsReturnedAsPickTime()
        {
            using (NewFrmDateTimePicker form = new NewFrmDateTimePicker())
            {
                // PickTime is set before SetInit, and the box's text is asserted to equal it.
                form.PickTime = "2024-05-06 07:08:09";
                form.SetInit(1);
                string shownText = null;
                form.Shown += (s, e) =>
                {
                    DTPicker picker = AllControls(form).OfType<DTPicker>().Single();
                    TextBox text = AllControls(picker).OfType<TextBox>().Single();
                    shownText = text.Text;

                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(text, new object[] { EventArgs.Empty });
                    // The calendar opened by the click is found among the picker's siblings, in
                    // its parent's controls, and must be the only one there.
                    CalenderTime calendar = picker.Parent.Controls.OfType<CalenderTime>().Single();
                    Assert.True(calendar.Visible);
                    // The date is in the previous month, so keeping the preset 6 May time would
                    // fail. It must come back as 2024-04-30 23:59:58.
                    calendar.SelectedDateTime = new DateTime(2024, 4, 30, 23, 59, 58);
                    // 日历的“确定”就是把自己隐藏
                    calendar.Visible = false;

                    form.btnOk.PerformClick();
                };
                DialogResult result = form.ShowDialog();

                Assert.Equal("2024-05-06 07:08:09", shownText);
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal("2024-04-30 23:59:58", form.PickTime);
            }
        }

        /// <summary>
        /// Depth-first: each control is yielded before its own children.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c))
                {
                    yield return child;
                }
            }
        }
    }
}
