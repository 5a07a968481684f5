/*
 * Builds the calendar-time picker: a MonthCalendar on top, a time strip with three two-character
 * text boxes and an OK button, and three hidden pick panels of clickable number labels, hours 0 to
 * 23 and minutes and seconds in steps of five. All labels in one panel share a single MouseDown
 * handler, and each text box wires MouseClick, TextChanged and LostFocus to the handlers in the
 * other part of the class. Layout is suspended for every container while children are added, then
 * resumed.
 */
using System.Windows.Forms;

namespace belbebex.pos.ui.DateSVN {
    public partial class CalenderTime : UserControl {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the Dispose check
        /// below skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // Only managed disposal with an existing container releases it; finalizer calls pass
            // false.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base call disposes the control itself and its child controls.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.monthCalendar = new System.Windows.Forms.MonthCalendar();
            this.panelTime = new belbebex.pos.ui.DateSVN.ExPanel();
            this.labelTime = new System.Windows.Forms.Label();
            this.panelHourMinuteSecond = new belbebex.pos.ui.DateSVN.ExPanel();
            this.textHour = new System.Windows.Forms.TextBox();
            this.labelColon1 = new System.Windows.Forms.Label();
            this.textMinute = new System.Windows.Forms.TextBox();
            this.labelColon2 = new System.Windows.Forms.Label();
            this.textSecond = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelHours = new belbebex.pos.ui.DateSVN.ExPanel();
            this.labelHours23 = new System.Windows.Forms.Label();
            this.labelHours22 = new System.Windows.Forms.Label();
            this.labelHours21 = new System.Windows.Forms.Label();
            this.labelHours20 = new System.Windows.Forms.Label();
            this.labelHours19 = new System.Windows.Forms.Label();
            this.labelHours18 = new System.Windows.Forms.Label();
            this.labelHours17 = new System.Windows.Forms.Label();
            this.labelHours16 = new System.Windows.Forms.Label();
            this.labelHours15 = new System.Windows.Forms.Label();
            this.labelHours14 = new System.Windows.Forms.Label();
            this.labelHours13 = new System.Windows.Forms.Label();
            this.labelHours12 = new System.Windows.Forms.Label();
            this.labelHours11 = new System.Windows.Forms.Label();
            this.labelHours10 = new System.Windows.Forms.Label();
            this.labelHours9 = new System.Windows.Forms.Label();
            this.labelHours8 = new System.Windows.Forms.Label();
            this.labelHours7 = new System.Windows.Forms.Label();
            this.labelHours6 = new System.Windows.Forms.Label();
            this.labelHours5 = new System.Windows.Forms.Label();
            this.labelHours4 = new System.Windows.Forms.Label();
            this.labelHours3 = new System.Windows.Forms.Label();
            this.labelHours2 = new System.Windows.Forms.Label();
            this.labelHours1 = new System.Windows.Forms.Label();
            this.labelHours0 = new System.Windows.Forms.Label();
            this.panelMinutes = new belbebex.pos.ui.DateSVN.ExPanel();
            this.lableMinutes55 = new System.Windows.Forms.Label();
            this.lableMinutes50 = new System.Windows.Forms.Label();
            this.lableMinutes45 = new System.Windows.Forms.Label();
            this.lableMinutes40 = new System.Windows.Forms.Label();
            this.lableMinutes35 = new System.Windows.Forms.Label();
            this.lableMinutes30 = new System.Windows.Forms.Label();
            this.lableMinutes25 = new System.Windows.Forms.Label();
            this.lableMinutes20 = new System.Windows.Forms.Label();
            this.lableMinutes15 = new System.Windows.Forms.Label();
            this.lableMinutes10 = new System.Windows.Forms.Label();
            this.lableMinutes5 = new System.Windows.Forms.Label();
            this.lableMinutes0 = new System.Windows.Forms.Label();
            this.panelSeconds = new belbebex.pos.ui.DateSVN.ExPanel();
            this.labelSeconds55 = new System.Windows.Forms.Label();
            this.labelSeconds50 = new System.Windows.Forms.Label();
            this.labelSeconds45 = new System.Windows.Forms.Label();
            this.labelSeconds40 = new System.Windows.Forms.Label();
            this.labelSeconds35 = new System.Windows.Forms.Label();
            this.labelSeconds30 = new System.Windows.Forms.Label();
            this.labelSeconds25 = new System.Windows.Forms.Label();
            this.labelSeconds20 = new System.Windows.Forms.Label();
            this.labelSeconds15 = new System.Windows.Forms.Label();
            this.labelSeconds10 = new System.Windows.Forms.Label();
            this.labelSeconds5 = new System.Windows.Forms.Label();
            this.labelSeconds0 = new System.Windows.Forms.Label();
            this.panelTime.SuspendLayout();
            this.panelHourMinuteSecond.SuspendLayout();
            this.panelHours.SuspendLayout();
            this.panelMinutes.SuspendLayout();
            this.panelSeconds.SuspendLayout();
            this.SuspendLayout();
            // 
            // monthCalendar
            // 
            this.monthCalendar.Location = new System.Drawing.Point(-1, -13);
            this.monthCalendar.MaxSelectionCount = 1;
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.ShowToday = false;
            this.monthCalendar.TabIndex = 1;
            // 
            // panelTime
            // 
            this.panelTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panelTime.BorderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(196)))), ((int)(((byte)(127)))));
            this.panelTime.BorderLineWidth = 0;
            this.panelTime.Controls.Add(this.labelTime);
            this.panelTime.Controls.Add(this.panelHourMinuteSecond);
            this.panelTime.Controls.Add(this.buttonOk);
            this.panelTime.Location = new System.Drawing.Point(0, 159);
            this.panelTime.Margin = new System.Windows.Forms.Padding(0);
            this.panelTime.Name = "panelTime";
            this.panelTime.Padding = new System.Windows.Forms.Padding(1);
            this.panelTime.Size = new System.Drawing.Size(220, 26);
            this.panelTime.TabIndex = 2;
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelTime.ForeColor = System.Drawing.Color.Black;
            this.labelTime.Location = new System.Drawing.Point(1, 1);
            this.labelTime.Margin = new System.Windows.Forms.Padding(0);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(37, 20);
            this.labelTime.TabIndex = 3;
            this.labelTime.Text = "时间";
            // 
            // panelHourMinuteSecond
            // 
            this.panelHourMinuteSecond.BackColor = System.Drawing.Color.White;
            this.panelHourMinuteSecond.BorderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(196)))), ((int)(((byte)(127)))));
            this.panelHourMinuteSecond.BorderLineWidth = 0;
            this.panelHourMinuteSecond.Controls.Add(this.textHour);
            this.panelHourMinuteSecond.Controls.Add(this.labelColon1);
            this.panelHourMinuteSecond.Controls.Add(this.textMinute);
            this.panelHourMinuteSecond.Controls.Add(this.labelColon2);
            this.panelHourMinuteSecond.Controls.Add(this.textSecond);
            this.panelHourMinuteSecond.Location = new System.Drawing.Point(38, 1);
            this.panelHourMinuteSecond.Margin = new System.Windows.Forms.Padding(0);
            this.panelHourMinuteSecond.Name = "panelHourMinuteSecond";
            this.panelHourMinuteSecond.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panelHourMinuteSecond.Size = new System.Drawing.Size(116, 22);
            this.panelHourMinuteSecond.TabIndex = 4;
            // 
            // textHour
            // 
            this.textHour.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textHour.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textHour.Location = new System.Drawing.Point(8, 2);
            this.textHour.Margin = new System.Windows.Forms.Padding(0);
            this.textHour.MaxLength = 2;
            this.textHour.Name = "textHour";
            this.textHour.Size = new System.Drawing.Size(16, 19);
            this.textHour.TabIndex = 5;
            this.textHour.Text = "00";
            this.textHour.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textHour_MouseClick);
            this.textHour.TextChanged += new System.EventHandler(this.textHour_TextChanged);
            this.textHour.LostFocus += new System.EventHandler(this.textHour_LostFocus);
            // 
            // labelColon1
            // 
            this.labelColon1.AutoSize = true;
            this.labelColon1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelColon1.ForeColor = System.Drawing.Color.Black;
            this.labelColon1.Location = new System.Drawing.Point(28, 1);
            this.labelColon1.Margin = new System.Windows.Forms.Padding(0);
            this.labelColon1.Name = "labelColon1";
            this.labelColon1.Size = new System.Drawing.Size(12, 20);
            this.labelColon1.TabIndex = 6;
            this.labelColon1.Text = ":";
            // 
            // textMinute
            // 
            this.textMinute.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textMinute.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textMinute.Location = new System.Drawing.Point(44, 2);
            this.textMinute.Margin = new System.Windows.Forms.Padding(0);
            this.textMinute.MaxLength = 2;
            this.textMinute.Name = "textMinute";
            this.textMinute.Size = new System.Drawing.Size(16, 19);
            this.textMinute.TabIndex = 7;
            this.textMinute.Text = "00";
            this.textMinute.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textMinute_MouseClick);
            this.textMinute.TextChanged += new System.EventHandler(this.textMinute_TextChanged);
            this.textMinute.LostFocus += new System.EventHandler(this.textMinute_LostFocus);
            // 
            // labelColon2
            // 
            this.labelColon2.AutoSize = true;
            this.labelColon2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelColon2.ForeColor = System.Drawing.Color.Black;
            this.labelColon2.Location = new System.Drawing.Point(63, 1);
            this.labelColon2.Margin = new System.Windows.Forms.Padding(0);
            this.labelColon2.Name = "labelColon2";
            this.labelColon2.Size = new System.Drawing.Size(12, 20);
            this.labelColon2.TabIndex = 8;
            this.labelColon2.Text = ":";
            // 
            // textSecond
            // 
            this.textSecond.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textSecond.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textSecond.Location = new System.Drawing.Point(79, 2);
            this.textSecond.Margin = new System.Windows.Forms.Padding(0);
            this.textSecond.MaxLength = 2;
            this.textSecond.Name = "textSecond";
            this.textSecond.Size = new System.Drawing.Size(16, 19);
            this.textSecond.TabIndex = 9;
            this.textSecond.Text = "00";
            this.textSecond.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textSecond_MouseClick);
            this.textSecond.TextChanged += new System.EventHandler(this.textSecond_TextChanged);
            this.textSecond.LostFocus += new System.EventHandler(this.textSecond_LostFocus);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonOk.Location = new System.Drawing.Point(154, -1);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(65, 27);
            this.buttonOk.TabIndex = 10;
            this.buttonOk.Text = "确定";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // panelHours
            // 
            this.panelHours.BackColor = System.Drawing.Color.Transparent;
            this.panelHours.BorderLineColor = System.Drawing.Color.LightGray;
            this.panelHours.Controls.Add(this.labelHours23);
            this.panelHours.Controls.Add(this.labelHours22);
            this.panelHours.Controls.Add(this.labelHours21);
            this.panelHours.Controls.Add(this.labelHours20);
            this.panelHours.Controls.Add(this.labelHours19);
            this.panelHours.Controls.Add(this.labelHours18);
            this.panelHours.Controls.Add(this.labelHours17);
            this.panelHours.Controls.Add(this.labelHours16);
            this.panelHours.Controls.Add(this.labelHours15);
            this.panelHours.Controls.Add(this.labelHours14);
            this.panelHours.Controls.Add(this.labelHours13);
            this.panelHours.Controls.Add(this.labelHours12);
            this.panelHours.Controls.Add(this.labelHours11);
            this.panelHours.Controls.Add(this.labelHours10);
            this.panelHours.Controls.Add(this.labelHours9);
            this.panelHours.Controls.Add(this.labelHours8);
            this.panelHours.Controls.Add(this.labelHours7);
            this.panelHours.Controls.Add(this.labelHours6);
            this.panelHours.Controls.Add(this.labelHours5);
            this.panelHours.Controls.Add(this.labelHours4);
            this.panelHours.Controls.Add(this.labelHours3);
            this.panelHours.Controls.Add(this.labelHours2);
            this.panelHours.Controls.Add(this.labelHours1);
            this.panelHours.Controls.Add(this.labelHours0);
            this.panelHours.Location = new System.Drawing.Point(53, 74);
            this.panelHours.Margin = new System.Windows.Forms.Padding(0);
            this.panelHours.Name = "panelHours";
            this.panelHours.Padding = new System.Windows.Forms.Padding(1);
            this.panelHours.Size = new System.Drawing.Size(153, 83);
            this.panelHours.TabIndex = 11;
            this.panelHours.Visible = false;
            // 
            // labelHours23
            // 
            this.labelHours23.AutoSize = true;
            this.labelHours23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours23.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours23.ForeColor = System.Drawing.Color.Black;
            this.labelHours23.Location = new System.Drawing.Point(126, 61);
            this.labelHours23.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours23.Name = "labelHours23";
            this.labelHours23.Size = new System.Drawing.Size(25, 20);
            this.labelHours23.TabIndex = 12;
            this.labelHours23.Text = "23";
            this.labelHours23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours22
            // 
            this.labelHours22.AutoSize = true;
            this.labelHours22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours22.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours22.ForeColor = System.Drawing.Color.Black;
            this.labelHours22.Location = new System.Drawing.Point(101, 61);
            this.labelHours22.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours22.Name = "labelHours22";
            this.labelHours22.Size = new System.Drawing.Size(25, 20);
            this.labelHours22.TabIndex = 13;
            this.labelHours22.Text = "22";
            this.labelHours22.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours21
            // 
            this.labelHours21.AutoSize = true;
            this.labelHours21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours21.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours21.ForeColor = System.Drawing.Color.Black;
            this.labelHours21.Location = new System.Drawing.Point(76, 61);
            this.labelHours21.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours21.Name = "labelHours21";
            this.labelHours21.Size = new System.Drawing.Size(25, 20);
            this.labelHours21.TabIndex = 14;
            this.labelHours21.Text = "21";
            this.labelHours21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours20
            // 
            this.labelHours20.AutoSize = true;
            this.labelHours20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours20.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours20.ForeColor = System.Drawing.Color.Black;
            this.labelHours20.Location = new System.Drawing.Point(51, 61);
            this.labelHours20.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours20.Name = "labelHours20";
            this.labelHours20.Size = new System.Drawing.Size(25, 20);
            this.labelHours20.TabIndex = 15;
            this.labelHours20.Text = "20";
            this.labelHours20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours19
            // 
            this.labelHours19.AutoSize = true;
            this.labelHours19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours19.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours19.ForeColor = System.Drawing.Color.Black;
            this.labelHours19.Location = new System.Drawing.Point(26, 61);
            this.labelHours19.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours19.Name = "labelHours19";
            this.labelHours19.Size = new System.Drawing.Size(25, 20);
            this.labelHours19.TabIndex = 16;
            this.labelHours19.Text = "19";
            this.labelHours19.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours18
            // 
            this.labelHours18.AutoSize = true;
            this.labelHours18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours18.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours18.ForeColor = System.Drawing.Color.Black;
            this.labelHours18.Location = new System.Drawing.Point(1, 61);
            this.labelHours18.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours18.Name = "labelHours18";
            this.labelHours18.Size = new System.Drawing.Size(25, 20);
            this.labelHours18.TabIndex = 17;
            this.labelHours18.Text = "18";
            this.labelHours18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours17
            // 
            this.labelHours17.AutoSize = true;
            this.labelHours17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours17.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours17.ForeColor = System.Drawing.Color.Black;
            this.labelHours17.Location = new System.Drawing.Point(126, 41);
            this.labelHours17.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours17.Name = "labelHours17";
            this.labelHours17.Size = new System.Drawing.Size(25, 20);
            this.labelHours17.TabIndex = 17;
            this.labelHours17.Text = "17";
            this.labelHours17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours16
            // 
            this.labelHours16.AutoSize = true;
            this.labelHours16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours16.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours16.ForeColor = System.Drawing.Color.Black;
            this.labelHours16.Location = new System.Drawing.Point(101, 41);
            this.labelHours16.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours16.Name = "labelHours16";
            this.labelHours16.Size = new System.Drawing.Size(25, 20);
            this.labelHours16.TabIndex = 18;
            this.labelHours16.Text = "16";
            this.labelHours16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours15
            // 
            this.labelHours15.AutoSize = true;
            this.labelHours15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours15.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours15.ForeColor = System.Drawing.Color.Black;
            this.labelHours15.Location = new System.Drawing.Point(77, 41);
            this.labelHours15.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours15.Name = "labelHours15";
            this.labelHours15.Size = new System.Drawing.Size(25, 20);
            this.labelHours15.TabIndex = 19;
            this.labelHours15.Text = "15";
            this.labelHours15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours14
            // 
            this.labelHours14.AutoSize = true;
            this.labelHours14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours14.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours14.ForeColor = System.Drawing.Color.Black;
            this.labelHours14.Location = new System.Drawing.Point(51, 41);
            this.labelHours14.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours14.Name = "labelHours14";
            this.labelHours14.Size = new System.Drawing.Size(25, 20);
            this.labelHours14.TabIndex = 20;
            this.labelHours14.Text = "14";
            this.labelHours14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours13
            // 
            this.labelHours13.AutoSize = true;
            this.labelHours13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours13.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours13.ForeColor = System.Drawing.Color.Black;
            this.labelHours13.Location = new System.Drawing.Point(26, 41);
            this.labelHours13.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours13.Name = "labelHours13";
            this.labelHours13.Size = new System.Drawing.Size(25, 20);
            this.labelHours13.TabIndex = 21;
            this.labelHours13.Text = "13";
            this.labelHours13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours12
            // 
            this.labelHours12.AutoSize = true;
            this.labelHours12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours12.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours12.ForeColor = System.Drawing.Color.Black;
            this.labelHours12.Location = new System.Drawing.Point(1, 41);
            this.labelHours12.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours12.Name = "labelHours12";
            this.labelHours12.Size = new System.Drawing.Size(25, 20);
            this.labelHours12.TabIndex = 22;
            this.labelHours12.Text = "12";
            this.labelHours12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours11
            // 
            this.labelHours11.AutoSize = true;
            this.labelHours11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours11.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours11.ForeColor = System.Drawing.Color.Black;
            this.labelHours11.Location = new System.Drawing.Point(126, 21);
            this.labelHours11.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours11.Name = "labelHours11";
            this.labelHours11.Size = new System.Drawing.Size(25, 20);
            this.labelHours11.TabIndex = 23;
            this.labelHours11.Text = "11";
            this.labelHours11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours10
            // 
            this.labelHours10.AutoSize = true;
            this.labelHours10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours10.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours10.ForeColor = System.Drawing.Color.Black;
            this.labelHours10.Location = new System.Drawing.Point(101, 21);
            this.labelHours10.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours10.Name = "labelHours10";
            this.labelHours10.Size = new System.Drawing.Size(25, 20);
            this.labelHours10.TabIndex = 24;
            this.labelHours10.Text = "10";
            this.labelHours10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours9
            // 
            this.labelHours9.AutoSize = true;
            this.labelHours9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours9.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours9.ForeColor = System.Drawing.Color.Black;
            this.labelHours9.Location = new System.Drawing.Point(84, 21);
            this.labelHours9.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours9.Name = "labelHours9";
            this.labelHours9.Size = new System.Drawing.Size(17, 20);
            this.labelHours9.TabIndex = 25;
            this.labelHours9.Text = "9";
            this.labelHours9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours8
            // 
            this.labelHours8.AutoSize = true;
            this.labelHours8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours8.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours8.ForeColor = System.Drawing.Color.Black;
            this.labelHours8.Location = new System.Drawing.Point(59, 21);
            this.labelHours8.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours8.Name = "labelHours8";
            this.labelHours8.Size = new System.Drawing.Size(17, 20);
            this.labelHours8.TabIndex = 26;
            this.labelHours8.Text = "8";
            this.labelHours8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours7
            // 
            this.labelHours7.AutoSize = true;
            this.labelHours7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours7.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours7.ForeColor = System.Drawing.Color.Black;
            this.labelHours7.Location = new System.Drawing.Point(34, 21);
            this.labelHours7.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours7.Name = "labelHours7";
            this.labelHours7.Size = new System.Drawing.Size(17, 20);
            this.labelHours7.TabIndex = 27;
            this.labelHours7.Text = "7";
            this.labelHours7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours6
            // 
            this.labelHours6.AutoSize = true;
            this.labelHours6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours6.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours6.ForeColor = System.Drawing.Color.Black;
            this.labelHours6.Location = new System.Drawing.Point(9, 21);
            this.labelHours6.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours6.Name = "labelHours6";
            this.labelHours6.Size = new System.Drawing.Size(17, 20);
            this.labelHours6.TabIndex = 5;
            this.labelHours6.Text = "6";
            this.labelHours6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours5
            // 
            this.labelHours5.AutoSize = true;
            this.labelHours5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours5.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours5.ForeColor = System.Drawing.Color.Black;
            this.labelHours5.Location = new System.Drawing.Point(134, 1);
            this.labelHours5.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours5.Name = "labelHours5";
            this.labelHours5.Size = new System.Drawing.Size(17, 20);
            this.labelHours5.TabIndex = 29;
            this.labelHours5.Text = "5";
            this.labelHours5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours4
            // 
            this.labelHours4.AutoSize = true;
            this.labelHours4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours4.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours4.ForeColor = System.Drawing.Color.Black;
            this.labelHours4.Location = new System.Drawing.Point(109, 1);
            this.labelHours4.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours4.Name = "labelHours4";
            this.labelHours4.Size = new System.Drawing.Size(17, 20);
            this.labelHours4.TabIndex = 30;
            this.labelHours4.Text = "4";
            this.labelHours4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours3
            // 
            this.labelHours3.AutoSize = true;
            this.labelHours3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours3.ForeColor = System.Drawing.Color.Black;
            this.labelHours3.Location = new System.Drawing.Point(84, 1);
            this.labelHours3.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours3.Name = "labelHours3";
            this.labelHours3.Size = new System.Drawing.Size(17, 20);
            this.labelHours3.TabIndex = 31;
            this.labelHours3.Text = "3";
            this.labelHours3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours2
            // 
            this.labelHours2.AutoSize = true;
            this.labelHours2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours2.ForeColor = System.Drawing.Color.Black;
            this.labelHours2.Location = new System.Drawing.Point(59, 1);
            this.labelHours2.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours2.Name = "labelHours2";
            this.labelHours2.Size = new System.Drawing.Size(17, 20);
            this.labelHours2.TabIndex = 32;
            this.labelHours2.Text = "2";
            this.labelHours2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours1
            // 
            this.labelHours1.AutoSize = true;
            this.labelHours1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours1.ForeColor = System.Drawing.Color.Black;
            this.labelHours1.Location = new System.Drawing.Point(34, 1);
            this.labelHours1.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours1.Name = "labelHours1";
            this.labelHours1.Size = new System.Drawing.Size(17, 20);
            this.labelHours1.TabIndex = 33;
            this.labelHours1.Text = "1";
            this.labelHours1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // labelHours0
            // 
            this.labelHours0.AutoSize = true;
            this.labelHours0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHours0.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelHours0.ForeColor = System.Drawing.Color.Black;
            this.labelHours0.Location = new System.Drawing.Point(9, 1);
            this.labelHours0.Margin = new System.Windows.Forms.Padding(0);
            this.labelHours0.Name = "labelHours0";
            this.labelHours0.Size = new System.Drawing.Size(17, 20);
            this.labelHours0.TabIndex = 34;
            this.labelHours0.Text = "0";
            this.labelHours0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHours_MouseDown);
            // 
            // panelMinutes
            // 
            this.panelMinutes.BackColor = System.Drawing.Color.Transparent;
            this.panelMinutes.BorderLineColor = System.Drawing.Color.LightGray;
            this.panelMinutes.Controls.Add(this.lableMinutes55);
            this.panelMinutes.Controls.Add(this.lableMinutes50);
            this.panelMinutes.Controls.Add(this.lableMinutes45);
            this.panelMinutes.Controls.Add(this.lableMinutes40);
            this.panelMinutes.Controls.Add(this.lableMinutes35);
            this.panelMinutes.Controls.Add(this.lableMinutes30);
            this.panelMinutes.Controls.Add(this.lableMinutes25);
            this.panelMinutes.Controls.Add(this.lableMinutes20);
            this.panelMinutes.Controls.Add(this.lableMinutes15);
            this.panelMinutes.Controls.Add(this.lableMinutes10);
            this.panelMinutes.Controls.Add(this.lableMinutes5);
            this.panelMinutes.Controls.Add(this.lableMinutes0);
            this.panelMinutes.Location = new System.Drawing.Point(40, 111);
            this.panelMinutes.Margin = new System.Windows.Forms.Padding(0);
            this.panelMinutes.Name = "panelMinutes";
            this.panelMinutes.Padding = new System.Windows.Forms.Padding(1);
            this.panelMinutes.Size = new System.Drawing.Size(153, 47);
            this.panelMinutes.TabIndex = 35;
            this.panelMinutes.Visible = false;
            // 
            // lableMinutes55
            // 
            this.lableMinutes55.AutoSize = true;
            this.lableMinutes55.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lableMinutes55.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lableMinutes55.ForeColor = System.Drawing.Color.Black;
            this.lableMinutes55.Location = new System.Drawing.Point(126, 23);
            this.lableMinutes55.Margin = new System.Windows.Forms.Padding(0);
            this.lableMinutes55.Name = "lableMinutes55";
            this.lableMinutes55.Size = new System.Drawing.Size(25, 20);
            this.lableMinutes55.TabIndex = 24;
            this.lableMinutes55.Text = "55";
            this.lableMinutes55.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelMinutes_MouseDown);
            // 
            // lableMinutes50
            // 
            this.lableMinutes50.AutoSize = true;
            this.lableMinutes50.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lableMinutes50.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lableMinutes50.ForeColor = System.Drawing.Color.Black;
            this.lableMinutes50.Location = new System.Drawing.Point(101, 23);
            this.lableMinutes50.Margin = new System.Windows.Forms.Padding(0);
            this.lableMinutes50.Name = "lableMinutes50";
            this.lableMinutes50.Size = new System.Drawing.Size(25, 20);
            this.lableMinutes50.TabIndex = 25;
            this.lableMinutes50.Text = "50";
            this.lableMinutes50.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelMinutes_MouseDown);
            // 
            // lableMinutes45
            // 
            this.lableMinutes45.AutoSize = true;
            this.lableMinutes45.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lableMinutes45.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lableMinutes45.ForeColor = System.Drawing.Color.Black;
            this.lableMinutes45.Location = new System.Drawing.Point(76, 23);
            this.lableMinutes45.Margin = new System.Windows.Forms.Padding(0);
            this.lableMinutes45.Name = "lableMinutes45";
            this.lableMinutes45.Size = new System.Drawing.Size(25, 20);
            this.lableMinutes45.TabIndex = 26;
            this.lableMinutes45.Text = "45";
            this.lableMinutes45.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelMinutes_MouseDown);
            // 
            // lableMinutes40
            // 
            this.lableMinutes40.AutoSize = true;
            this.lableMinutes40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lableMinutes40.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lableMinutes40.ForeColor = System.Drawing.Color.Black;
            this.lableMinutes40.Location = new System.Drawing.Point(51, 23);
            this.lableMinutes40.Margin = new System.Windows.Forms.Padding(0);
            this.lableMinutes40.Name = "lableMinutes40";
            this.lableMinutes40.Size = new System.Drawing.Size(25, 20);
            this.lableMinutes40.TabIndex = 21;
            this.lableMinutes40.Text = "40";
            this.lableMinutes40.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelMinutes_MouseDown);
            // 
            // lableMinutes35
            // 
            this.lableMinutes35.AutoSize = true;
            this.lableMinutes35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lableMinutes35.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lableMinutes35.ForeColor = System.Drawing.Color.Black;
            this.lableMinutes35.Location = new System.Drawing.Point(26, 23);
            this.lableMinutes35.Margin = new System.Windows.Forms.Padding(0);
            this.lableMinutes35.Name = "lableMinutes35";
            this.lableMinutes35.Size = new System.Drawing.Size(25, 20);
            this.lableMinutes35.TabIndex = 22;
            this.lableMinutes35.Text = "35";
            this.lableMinutes35.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelMinutes_MouseDown);
            // 
            // lableMinutes30
            // 
            this.lableMinutes30.AutoSize = true;
            this.lableMinutes30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lableMinutes30.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lableMinutes30.ForeColor = System.Drawing.Color.Black;
            this.lableMinutes30.Location = new System.Drawing.Point(1, 23);
            this.lableMinutes30.Margin = new System.Windows.Forms.Padding(0);
            this.lableMinutes30.Name = "lableMinutes30";
            this.lableMinutes30.Size = new System.Drawing.Size(25, 20);
            this.lableMinutes30.TabIndex = 23;
            this.lableMinutes30.Text = "30";
            this.lableMinutes30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelMinutes_MouseDown);
            // 
            // lableMinutes25
            // 
            this.lableMinutes25.AutoSize = true;
            this.lableMinutes25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lableMinutes25.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lableMinutes25.ForeColor = System.Drawing.Color.Black;
            this.lableMinutes25.Location = new System.Drawing.Point(126, 3);
            this.lableMinutes25.Margin = new System.Windows.Forms.Padding(0);
            this.lableMinutes25.Name = "lableMinutes25";
            this.lableMinutes25.Size = new System.Drawing.Size(25, 20);
            this.lableMinutes25.TabIndex = 12;
            this.lableMinutes25.Text = "25";
            this.lableMinutes25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelMinutes_MouseDown);
            // 
            // lableMinutes20
            // 
            this.lableMinutes20.AutoSize = true;
            this.lableMinutes20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lableMinutes20.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lableMinutes20.ForeColor = System.Drawing.Color.Black;
            this.lableMinutes20.Location = new System.Drawing.Point(101, 3);
            this.lableMinutes20.Margin = new System.Windows.Forms.Padding(0);
            this.lableMinutes20.Name = "lableMinutes20";
            this.lableMinutes20.Size = new System.Drawing.Size(25, 20);
            this.lableMinutes20.TabIndex = 13;
            this.lableMinutes20.Text = "20";
            this.lableMinutes20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelMinutes_MouseDown);
            // 
            // lableMinutes15
            // 
            this.lableMinutes15.AutoSize = true;
            this.lableMinutes15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lableMinutes15.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lableMinutes15.ForeColor = System.Drawing.Color.Black;
            this.lableMinutes15.Location = new System.Drawing.Point(77, 3);
            this.lableMinutes15.Margin = new System.Windows.Forms.Padding(0);
            this.lableMinutes15.Name = "lableMinutes15";
            this.lableMinutes15.Size = new System.Drawing.Size(25, 20);
            this.lableMinutes15.TabIndex = 14;
            this.lableMinutes15.Text = "15";
            this.lableMinutes15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelMinutes_MouseDown);
            // 
            // lableMinutes10
            // 
            this.lableMinutes10.AutoSize = true;
            this.lableMinutes10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lableMinutes10.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lableMinutes10.ForeColor = System.Drawing.Color.Black;
            this.lableMinutes10.Location = new System.Drawing.Point(51, 3);
            this.lableMinutes10.Margin = new System.Windows.Forms.Padding(0);
            this.lableMinutes10.Name = "lableMinutes10";
            this.lableMinutes10.Size = new System.Drawing.Size(25, 20);
            this.lableMinutes10.TabIndex = 9;
            this.lableMinutes10.Text = "10";
            this.lableMinutes10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelMinutes_MouseDown);
            // 
            // lableMinutes5
            // 
            this.lableMinutes5.AutoSize = true;
            this.lableMinutes5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lableMinutes5.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lableMinutes5.ForeColor = System.Drawing.Color.Black;
            this.lableMinutes5.Location = new System.Drawing.Point(34, 3);
            this.lableMinutes5.Margin = new System.Windows.Forms.Padding(0);
            this.lableMinutes5.Name = "lableMinutes5";
            this.lableMinutes5.Size = new System.Drawing.Size(17, 20);
            this.lableMinutes5.TabIndex = 10;
            this.lableMinutes5.Text = "5";
            this.lableMinutes5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelMinutes_MouseDown);
            // 
            // lableMinutes0
            // 
            this.lableMinutes0.AutoSize = true;
            this.lableMinutes0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lableMinutes0.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lableMinutes0.ForeColor = System.Drawing.Color.Black;
            this.lableMinutes0.Location = new System.Drawing.Point(9, 3);
            this.lableMinutes0.Margin = new System.Windows.Forms.Padding(0);
            this.lableMinutes0.Name = "lableMinutes0";
            this.lableMinutes0.Size = new System.Drawing.Size(17, 20);
            this.lableMinutes0.TabIndex = 11;
            this.lableMinutes0.Text = "0";
            this.lableMinutes0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelMinutes_MouseDown);
            // 
            // panelSeconds
            // 
            this.panelSeconds.BackColor = System.Drawing.Color.Transparent;
            this.panelSeconds.BorderLineColor = System.Drawing.Color.LightGray;
            this.panelSeconds.Controls.Add(this.labelSeconds55);
            this.panelSeconds.Controls.Add(this.labelSeconds50);
            this.panelSeconds.Controls.Add(this.labelSeconds45);
            this.panelSeconds.Controls.Add(this.labelSeconds40);
            this.panelSeconds.Controls.Add(this.labelSeconds35);
            this.panelSeconds.Controls.Add(this.labelSeconds30);
            this.panelSeconds.Controls.Add(this.labelSeconds25);
            this.panelSeconds.Controls.Add(this.labelSeconds20);
            this.panelSeconds.Controls.Add(this.labelSeconds15);
            this.panelSeconds.Controls.Add(this.labelSeconds10);
            this.panelSeconds.Controls.Add(this.labelSeconds5);
            this.panelSeconds.Controls.Add(this.labelSeconds0);
            this.panelSeconds.Location = new System.Drawing.Point(59, 107);
            this.panelSeconds.Margin = new System.Windows.Forms.Padding(0);
            this.panelSeconds.Name = "panelSeconds";
            this.panelSeconds.Padding = new System.Windows.Forms.Padding(1);
            this.panelSeconds.Size = new System.Drawing.Size(153, 47);
            this.panelSeconds.TabIndex = 27;
            this.panelSeconds.Visible = false;
            // 
            // labelSeconds55
            // 
            this.labelSeconds55.AutoSize = true;
            this.labelSeconds55.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSeconds55.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelSeconds55.ForeColor = System.Drawing.Color.Black;
            this.labelSeconds55.Location = new System.Drawing.Point(126, 23);
            this.labelSeconds55.Margin = new System.Windows.Forms.Padding(0);
            this.labelSeconds55.Name = "labelSeconds55";
            this.labelSeconds55.Size = new System.Drawing.Size(25, 20);
            this.labelSeconds55.TabIndex = 24;
            this.labelSeconds55.Text = "55";
            this.labelSeconds55.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelSeconds_MouseDown);
            // 
            // labelSeconds50
            // 
            this.labelSeconds50.AutoSize = true;
            this.labelSeconds50.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSeconds50.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelSeconds50.ForeColor = System.Drawing.Color.Black;
            this.labelSeconds50.Location = new System.Drawing.Point(101, 23);
            this.labelSeconds50.Margin = new System.Windows.Forms.Padding(0);
            this.labelSeconds50.Name = "labelSeconds50";
            this.labelSeconds50.Size = new System.Drawing.Size(25, 20);
            this.labelSeconds50.TabIndex = 25;
            this.labelSeconds50.Text = "50";
            this.labelSeconds50.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelSeconds_MouseDown);
            // 
            // labelSeconds45
            // 
            this.labelSeconds45.AutoSize = true;
            this.labelSeconds45.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSeconds45.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelSeconds45.ForeColor = System.Drawing.Color.Black;
            this.labelSeconds45.Location = new System.Drawing.Point(76, 23);
            this.labelSeconds45.Margin = new System.Windows.Forms.Padding(0);
            this.labelSeconds45.Name = "labelSeconds45";
            this.labelSeconds45.Size = new System.Drawing.Size(25, 20);
            this.labelSeconds45.TabIndex = 26;
            this.labelSeconds45.Text = "45";
            this.labelSeconds45.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelSeconds_MouseDown);
            // 
            // labelSeconds40
            // 
            this.labelSeconds40.AutoSize = true;
            this.labelSeconds40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSeconds40.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelSeconds40.ForeColor = System.Drawing.Color.Black;
            this.labelSeconds40.Location = new System.Drawing.Point(51, 23);
            this.labelSeconds40.Margin = new System.Windows.Forms.Padding(0);
            this.labelSeconds40.Name = "labelSeconds40";
            this.labelSeconds40.Size = new System.Drawing.Size(25, 20);
            this.labelSeconds40.TabIndex = 21;
            this.labelSeconds40.Text = "40";
            this.labelSeconds40.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelSeconds_MouseDown);
            // 
            // labelSeconds35
            // 
            this.labelSeconds35.AutoSize = true;
            this.labelSeconds35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSeconds35.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelSeconds35.ForeColor = System.Drawing.Color.Black;
            this.labelSeconds35.Location = new System.Drawing.Point(26, 23);
            this.labelSeconds35.Margin = new System.Windows.Forms.Padding(0);
            this.labelSeconds35.Name = "labelSeconds35";
            this.labelSeconds35.Size = new System.Drawing.Size(25, 20);
            this.labelSeconds35.TabIndex = 22;
            this.labelSeconds35.Text = "35";
            this.labelSeconds35.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelSeconds_MouseDown);
            // 
            // labelSeconds30
            // 
            this.labelSeconds30.AutoSize = true;
            this.labelSeconds30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSeconds30.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelSeconds30.ForeColor = System.Drawing.Color.Black;
            this.labelSeconds30.Location = new System.Drawing.Point(1, 23);
            this.labelSeconds30.Margin = new System.Windows.Forms.Padding(0);
            this.labelSeconds30.Name = "labelSeconds30";
            this.labelSeconds30.Size = new System.Drawing.Size(25, 20);
            this.labelSeconds30.TabIndex = 23;
            this.labelSeconds30.Text = "30";
            this.labelSeconds30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelSeconds_MouseDown);
            // 
            // labelSeconds25
            // 
            this.labelSeconds25.AutoSize = true;
            this.labelSeconds25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSeconds25.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelSeconds25.ForeColor = System.Drawing.Color.Black;
            this.labelSeconds25.Location = new System.Drawing.Point(126, 3);
            this.labelSeconds25.Margin = new System.Windows.Forms.Padding(0);
            this.labelSeconds25.Name = "labelSeconds25";
            this.labelSeconds25.Size = new System.Drawing.Size(25, 20);
            this.labelSeconds25.TabIndex = 12;
            this.labelSeconds25.Text = "25";
            this.labelSeconds25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelSeconds_MouseDown);
            // 
            // labelSeconds20
            // 
            this.labelSeconds20.AutoSize = true;
            this.labelSeconds20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSeconds20.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelSeconds20.ForeColor = System.Drawing.Color.Black;
            this.labelSeconds20.Location = new System.Drawing.Point(101, 3);
            this.labelSeconds20.Margin = new System.Windows.Forms.Padding(0);
            this.labelSeconds20.Name = "labelSeconds20";
            this.labelSeconds20.Size = new System.Drawing.Size(25, 20);
            this.labelSeconds20.TabIndex = 13;
            this.labelSeconds20.Text = "20";
            this.labelSeconds20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelSeconds_MouseDown);
            // 
            // labelSeconds15
            // 
            this.labelSeconds15.AutoSize = true;
            this.labelSeconds15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSeconds15.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelSeconds15.ForeColor = System.Drawing.Color.Black;
            this.labelSeconds15.Location = new System.Drawing.Point(77, 3);
            this.labelSeconds15.Margin = new System.Windows.Forms.Padding(0);
            this.labelSeconds15.Name = "labelSeconds15";
            this.labelSeconds15.Size = new System.Drawing.Size(25, 20);
            this.labelSeconds15.TabIndex = 14;
            this.labelSeconds15.Text = "15";
            this.labelSeconds15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelSeconds_MouseDown);
            // 
            // labelSeconds10
            // 
            this.labelSeconds10.AutoSize = true;
            this.labelSeconds10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSeconds10.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelSeconds10.ForeColor = System.Drawing.Color.Black;
            this.labelSeconds10.Location = new System.Drawing.Point(51, 3);
            this.labelSeconds10.Margin = new System.Windows.Forms.Padding(0);
            this.labelSeconds10.Name = "labelSeconds10";
            this.labelSeconds10.Size = new System.Drawing.Size(25, 20);
            this.labelSeconds10.TabIndex = 9;
            this.labelSeconds10.Text = "10";
            this.labelSeconds10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelSeconds_MouseDown);
            // 
            // labelSeconds5
            // 
            this.labelSeconds5.AutoSize = true;
            this.labelSeconds5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSeconds5.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelSeconds5.ForeColor = System.Drawing.Color.Black;
            this.labelSeconds5.Location = new System.Drawing.Point(34, 3);
            this.labelSeconds5.Margin = new System.Windows.Forms.Padding(0);
            this.labelSeconds5.Name = "labelSeconds5";
            this.labelSeconds5.Size = new System.Drawing.Size(17, 20);
            this.labelSeconds5.TabIndex = 10;
            this.labelSeconds5.Text = "5";
            this.labelSeconds5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelSeconds_MouseDown);
            // 
            // labelSeconds0
            // 
            this.labelSeconds0.AutoSize = true;
            this.labelSeconds0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSeconds0.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelSeconds0.ForeColor = System.Drawing.Color.Black;
            this.labelSeconds0.Location = new System.Drawing.Point(9, 3);
            this.labelSeconds0.Margin = new System.Windows.Forms.Padding(0);
            this.labelSeconds0.Name = "labelSeconds0";
            this.labelSeconds0.Size = new System.Drawing.Size(17, 20);
            this.labelSeconds0.TabIndex = 11;
            this.labelSeconds0.Text = "0";
            this.labelSeconds0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelSeconds_MouseDown);
            // 
            // CalenderTime
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelSeconds);
            this.Controls.Add(this.panelTime);
            this.Controls.Add(this.panelHours);
            this.Controls.Add(this.panelMinutes);
            this.Controls.Add(this.monthCalendar);
            this.Name = "CalenderTime";
            this.Size = new System.Drawing.Size(220, 186);
            this.panelTime.ResumeLayout(false);
            this.panelTime.PerformLayout();
            this.panelHourMinuteSecond.ResumeLayout(false);
            this.panelHourMinuteSecond.PerformLayout();
            this.panelHours.ResumeLayout(false);
            this.panelHours.PerformLayout();
            this.panelMinutes.ResumeLayout(false);
            this.panelMinutes.PerformLayout();
            this.panelSeconds.ResumeLayout(false);
            this.panelSeconds.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The MouseDown and MouseClick handlers run int.Parse on each label's Text, so every Text
        /// here must stay a plain integer. Minutes and seconds offer only multiples of five; other
        /// values must be typed.
        /// </summary>
        private System.Windows.Forms.Label labelSeconds55;
        private System.Windows.Forms.Label labelSeconds50;
        private System.Windows.Forms.Label labelSeconds45;
        private System.Windows.Forms.Label labelSeconds40;
        private System.Windows.Forms.Label labelSeconds35;
        private System.Windows.Forms.Label labelSeconds30;
        private System.Windows.Forms.Label labelSeconds25;
        private System.Windows.Forms.Label labelSeconds20;
        private System.Windows.Forms.Label labelSeconds15;
        private System.Windows.Forms.Label labelSeconds10;
        private System.Windows.Forms.Label labelSeconds5;
        private System.Windows.Forms.Label labelSeconds0;
        private System.Windows.Forms.Label lableMinutes55;
        private System.Windows.Forms.Label lableMinutes50;
        private System.Windows.Forms.Label lableMinutes45;
        private System.Windows.Forms.Label lableMinutes40;
        private System.Windows.Forms.Label lableMinutes35;
        private System.Windows.Forms.Label lableMinutes30;
        private System.Windows.Forms.Label lableMinutes25;
        private System.Windows.Forms.Label lableMinutes20;
        private System.Windows.Forms.Label lableMinutes15;
        private System.Windows.Forms.Label lableMinutes10;
        private System.Windows.Forms.Label lableMinutes5;
        private System.Windows.Forms.Label lableMinutes0;
        private System.Windows.Forms.Label labelHours23;
        private System.Windows.Forms.Label labelHours22;
        private System.Windows.Forms.Label labelHours21;
        private System.Windows.Forms.Label labelHours20;
        private System.Windows.Forms.Label labelHours19;
        private System.Windows.Forms.Label labelHours18;
        private System.Windows.Forms.Label labelHours17;
        private System.Windows.Forms.Label labelHours16;
        private System.Windows.Forms.Label labelHours15;
        private System.Windows.Forms.Label labelHours14;
        private System.Windows.Forms.Label labelHours13;
        private System.Windows.Forms.Label labelHours12;
        private System.Windows.Forms.Label labelHours11;
        private System.Windows.Forms.Label labelHours10;
        private System.Windows.Forms.Label labelHours9;
        private System.Windows.Forms.Label labelHours8;
        private System.Windows.Forms.Label labelHours7;
        private System.Windows.Forms.Label labelHours6;
        private System.Windows.Forms.Label labelHours5;
        private System.Windows.Forms.Label labelHours4;
        private System.Windows.Forms.Label labelHours3;
        private System.Windows.Forms.Label labelHours2;
        private System.Windows.Forms.Label labelHours1;
        private System.Windows.Forms.Label labelHours0;
        /// <summary>
        /// Each box has MaxLength 2, and its TextChanged handler resets an out-of-range value such
        /// as 75 to 00.
        /// </summary>
        private System.Windows.Forms.TextBox textSecond;
        private System.Windows.Forms.Label labelColon2;
        private System.Windows.Forms.TextBox textMinute;
        private System.Windows.Forms.Label labelColon1;
        private System.Windows.Forms.TextBox textHour;
        private System.Windows.Forms.Button buttonOk;
        private ExPanel panelHourMinuteSecond;
        private System.Windows.Forms.Label labelTime;
        /// <summary>
        /// These panels start hidden and are shown by a text-box click. They are added to Controls
        /// before monthCalendar, so they draw above it.
        /// </summary>
        private ExPanel panelSeconds;
        private ExPanel panelMinutes;
        private ExPanel panelHours;
        private ExPanel panelTime;
        /// <summary>
        /// MaxSelectionCount is 1, and SelectionStart gives the date part of SelectedDateTime.
        /// </summary>
        private MonthCalendar monthCalendar;
    }
}
