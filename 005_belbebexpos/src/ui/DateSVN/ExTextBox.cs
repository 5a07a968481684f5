/*
 * Overlays a borderless, disabled Label on a TextBox to show hint text while the box is empty and
 * unfocused. InitializeComponent creates the label, and OnSizeChanged keeps it the size of the
 * client area. Three places set its visibility: the Text setter when code assigns text,
 * OnGotFocus, which always hides it, and OnLostFocus, which shows it again only if the box is
 * still empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace belbebex.pos.ui.DateSVN
{
    /// <summary>
    /// 带水印文本框
    /// </summary>
    public class ExTextBox : TextBox
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelPlaceholder;

        public ExTextBox()
        {
            // This must run first, because PlaceholderText, Text and the focus and size handlers
            // all use labelPlaceholder, which this call creates.
            InitializeComponent();

        }

        /// <summary>
        /// 水印文本
        /// </summary>
        [Description("占位文本"), Category("外观(扩展)"), Browsable(true), DefaultValue("")]
        public string PlaceholderText
        {
            get
            {
                // The hint text is kept only in the label's own Text, with no separate field.
                return labelPlaceholder.Text;
            }
            set
            {
                labelPlaceholder.Text = value;
            }
        }

        /// <summary>
        /// 输入文本
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // The hint shows only when the assigned text equals string.Empty and the box does
                // not have focus. Visibility is
                // set before the base text changes.
                labelPlaceholder.Visible = ((value) == string.Empty) && !this.Focused;
                // Assigning null hides the hint even though the box ends up empty, because the
                // check above compares against string.Empty.
                base.Text = value;
            }
        }

        /// <summary>
        /// 尺寸变更
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (this.Multiline
                && (base.ScrollBars == ScrollBars.Vertical || base.ScrollBars == ScrollBars.Both))
            {
                // Example: a multiline box with a 200-pixel client width and a vertical scroll bar
                // gets a 180-pixel label, leaving 20 pixels uncovered at the right.
                labelPlaceholder.Width = this.ClientSize.Width - 20;
            }
            else
            {
                labelPlaceholder.Width = this.ClientSize.Width;
            }
            labelPlaceholder.Height = this.ClientSize.Height;
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// 失去焦点
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            // Typing changes the text without going through the overridden Text setter. This check
            // on leaving the box is therefore what restores the hint after the user clears the
            // text.
            labelPlaceholder.Visible = (base.Text == string.Empty);
            base.OnLostFocus(e);
        }

        /// <summary>
        /// 获得焦点
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            labelPlaceholder.Visible = false;
            base.OnGotFocus(e);
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The label is a child in Controls, so base.Dispose disposes it as well.
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelPlaceholder = new System.Windows.Forms.Label();

            this.SuspendLayout();
            this.labelPlaceholder.BorderStyle = BorderStyle.None;
            this.labelPlaceholder.Enabled = false;
            this.labelPlaceholder.BackColor = Color.White;
            this.labelPlaceholder.AutoSize = false;
            this.labelPlaceholder.Top = this.ClientRectangle.Top;
            this.labelPlaceholder.Left = this.ClientRectangle.Left;
            this.labelPlaceholder.FlatStyle = FlatStyle.System;
            this.Controls.Add(labelPlaceholder);
            this.ResumeLayout(false);
        }
    }
}
