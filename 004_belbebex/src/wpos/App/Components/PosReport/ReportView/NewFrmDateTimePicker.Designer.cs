namespace belbebex.wpos.App.Components.PosReport.ReportView
{
	public partial class NewFrmDateTimePicker : global::System.Windows.Forms.Form
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::belbebex.wpos.App.Components.PosReport.ReportView.NewFrmDateTimePicker));
            this.newBackGroundPanel1 = new global::belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new global::belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new global::belbebex.pos.ui.Controls.MoveFormLabel();
            this.btnCancel = new global::belbebex.pos.ui.Controls.ImageButton();
            this.btnOk = new global::belbebex.pos.ui.Controls.ImageButton();
            this.metroPanel1 = new global::belbebex.ui.metro.Controls.MetroPanel();
            this.dateTimePicker = new global::belbebex.pos.ui.DateSVN.DTPicker();
            this.btnWeek = new global::belbebex.pos.ui.Controls.ImageButton();
            this.btnMonth = new global::belbebex.pos.ui.Controls.ImageButton();
            this.btnDay = new global::belbebex.pos.ui.Controls.ImageButton();
            this.newBackGroundPanel1.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            base.SuspendLayout();
            this.newBackGroundPanel1.BackColor = global::System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new global::System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new global::System.Drawing.Size(316, 52);
            this.newBackGroundPanel1.TabIndex = 31;
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = global::System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = global::System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = global::belbebex.ui.metro.LabelFontShape.MediumMedium;
            this.lbltitile.ForeColor = global::System.Drawing.Color.White;
            this.lbltitile.Location = new global::System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new global::System.Drawing.Size(82, 24);
            this.lbltitile.TabIndex = 3;
            this.lbltitile.Text = "温馨提示";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            this.moveFormLabel1.BackColor = global::System.Drawing.Color.Transparent;
            this.moveFormLabel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.moveFormLabel1.Font = new global::System.Drawing.Font("微软雅黑", 18f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            this.moveFormLabel1.ForeColor = global::System.Drawing.Color.White;
            this.moveFormLabel1.Location = new global::System.Drawing.Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new global::System.Drawing.Size(316, 52);
            this.moveFormLabel1.TabIndex = 10;
            this.moveFormLabel1.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.BackColor = global::System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = global::System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontWeight = global::belbebex.ui.metro.ButtonFontShape.Medium;
            this.btnCancel.ForeColor = global::System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = global::System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new global::System.Drawing.Point(23, 304);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new global::System.Drawing.Size(119, 62);
            this.btnCancel.TabIndex = 30;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
            this.btnOk.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.btnOk.BackColor = global::System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版确定按钮默认;
            this.btnOk.BackgroundImageDown = null;
            this.btnOk.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
            this.btnOk.BackgroundImageUp = null;
            this.btnOk.BottomLineColor = global::System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnOk.FontWeight = global::belbebex.ui.metro.ButtonFontShape.Medium;
            this.btnOk.ForeColor = global::System.Drawing.Color.White;
            this.btnOk.IsChecked = false;
            this.btnOk.IsShowBorderColor = global::System.Drawing.Color.Transparent;
            this.btnOk.IsShowBottomLine = false;
            this.btnOk.Location = new global::System.Drawing.Point(162, 304);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new global::System.Drawing.Size(117, 62);
            this.btnOk.TabIndex = 29;
            this.btnOk.Tag = " ";
            this.btnOk.Text = "确定";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.UseSelectable = true;
            this.btnOk.Click += new global::System.EventHandler(this.btnOK_Click);
            this.metroPanel1.BackColor = global::System.Drawing.Color.FromArgb(47, 57, 70);
            this.metroPanel1.Controls.Add(this.dateTimePicker);
            this.metroPanel1.Controls.Add(this.btnWeek);
            this.metroPanel1.Controls.Add(this.btnMonth);
            this.metroPanel1.Controls.Add(this.btnDay);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new global::System.Drawing.Point(32, 60);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new global::System.Drawing.Size(249, 228);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            this.dateTimePicker.BackColor = global::System.Drawing.Color.White;
            this.dateTimePicker.BorderThickness = 2;
            this.dateTimePicker.DateFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker.Location = new global::System.Drawing.Point(9, 7);
            this.dateTimePicker.Margin = new global::System.Windows.Forms.Padding(0);
            this.dateTimePicker.MinimumSize = new global::System.Drawing.Size(0, 30);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.CalendarTimeIcon = (global::System.Drawing.Image)componentResourceManager.GetObject("metroDateTime1.PictrueBoxImage");
            this.dateTimePicker.Size = new global::System.Drawing.Size(224, 30);
            this.dateTimePicker.StartDatePosition = 1;
            this.dateTimePicker.TabIndex = 5;
            this.dateTimePicker.TextFont = new global::System.Drawing.Font("微软雅黑", 10.5f);
            this.dateTimePicker.TextForeColor = global::System.Drawing.Color.FromArgb(103, 103, 103);
            this.dateTimePicker.Value = new global::System.DateTime(2019, 4, 10, 16, 0, 59, 114);
            this.dateTimePicker.PlaceholderText = "";
            this.btnWeek.BackColor = global::System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnWeek.BackgroundImageDown = null;
            this.btnWeek.BackgroundImageUp = null;
            this.btnWeek.BottomLineColor = global::System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnWeek.ForeColor = global::System.Drawing.Color.White;
            this.btnWeek.IsChecked = false;
            this.btnWeek.IsNewButton = true;
            this.btnWeek.IsShowBorderColor = global::System.Drawing.Color.Transparent;
            this.btnWeek.IsShowBottomLine = false;
            this.btnWeek.Location = new global::System.Drawing.Point(178, 85);
            this.btnWeek.Name = "btnWeek";
            this.btnWeek.Size = new global::System.Drawing.Size(55, 32);
            this.btnWeek.TabIndex = 4;
            this.btnWeek.Text = "本周";
            this.btnWeek.UseCustomBackColor = true;
            this.btnWeek.UseCustomForeColor = true;
            this.btnWeek.Click += new global::System.EventHandler(this.btnWeek_Click);
            this.btnMonth.BackColor = global::System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnMonth.BackgroundImageDown = null;
            this.btnMonth.BackgroundImageUp = null;
            this.btnMonth.BottomLineColor = global::System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnMonth.ForeColor = global::System.Drawing.Color.White;
            this.btnMonth.IsChecked = false;
            this.btnMonth.IsNewButton = true;
            this.btnMonth.IsShowBorderColor = global::System.Drawing.Color.Transparent;
            this.btnMonth.IsShowBottomLine = false;
            this.btnMonth.Location = new global::System.Drawing.Point(178, 123);
            this.btnMonth.Name = "btnMonth";
            this.btnMonth.Size = new global::System.Drawing.Size(55, 32);
            this.btnMonth.TabIndex = 3;
            this.btnMonth.Text = "本月";
            this.btnMonth.UseCustomBackColor = true;
            this.btnMonth.UseCustomForeColor = true;
            this.btnMonth.Click += new global::System.EventHandler(this.btnMonth_Click);
            this.btnDay.BackColor = global::System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnDay.BackgroundImageDown = null;
            this.btnDay.BackgroundImageUp = null;
            this.btnDay.BottomLineColor = global::System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnDay.ForeColor = global::System.Drawing.Color.White;
            this.btnDay.IsChecked = false;
            this.btnDay.IsNewButton = true;
            this.btnDay.IsShowBorderColor = global::System.Drawing.Color.Transparent;
            this.btnDay.IsShowBottomLine = false;
            this.btnDay.Location = new global::System.Drawing.Point(178, 45);
            this.btnDay.Name = "btnDay";
            this.btnDay.Size = new global::System.Drawing.Size(55, 32);
            this.btnDay.TabIndex = 2;
            this.btnDay.Text = "本日";
            this.btnDay.UseCustomBackColor = true;
            this.btnDay.UseCustomForeColor = true;
            this.btnDay.UseSelectable = true;
            this.btnDay.Click += new global::System.EventHandler(this.btnDay_Click);
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.FromArgb(35, 41, 57);
            this.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new global::System.Drawing.Size(316, 380);
            this.ControlBox = false;
            base.Controls.Add(this.newBackGroundPanel1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.metroPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
            base.Name = "NewFrmDateTimePicker";
            base.ShowInTaskbar = false;
            base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "时间选择";
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.metroPanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

		private global::System.ComponentModel.IContainer components;

		private global::belbebex.ui.metro.Controls.MetroPanel metroPanel1;

		private global::belbebex.pos.ui.Controls.ImageButton btnDay;

		private global::belbebex.pos.ui.Controls.ImageButton btnWeek;

		private global::belbebex.pos.ui.Controls.ImageButton btnMonth;

		private global::belbebex.pos.ui.DateSVN.DTPicker dateTimePicker;

        public global::belbebex.pos.ui.Controls.ImageButton btnCancel;

        public global::belbebex.pos.ui.Controls.ImageButton btnOk;

        private global::belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;

        public global::belbebex.ui.metro.Controls.MetroLabel lbltitile;

        private global::belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
    }
}
