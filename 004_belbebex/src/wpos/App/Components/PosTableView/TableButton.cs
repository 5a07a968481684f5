/*
 * Owner-drawn WinForms button for the table view. Mouse, keyboard and focus handlers set hover,
 * press and focus flags and call Invalidate after each change. OnPaint then redraws the
 * background, runs the custom paint hook and draws the foreground, choosing colors from the flags.
 * The Style and Theme colors come from the control's own value, else the style manager, else
 * library defaults. The foreground shows either the plain Text or, in multi-color mode, stacked
 * quarter-height rows from MutilColors with images and an elapsed-time readout. Exceptions during
 * painting are swallowed and answered with another Invalidate.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Drawing;
using System.Drawing.Drawing2D;
using belbebex.ui.metro.Components;
using belbebex.ui.metro;
using belbebex.ui.metro.Drawing;
using belbebex.wpos.App.Properties;
using belbebex.ui.metro.Interfaces;
using System.Collections.Generic;



namespace belbebex.wpos.App.Components.PosTableView
{
    [ToolboxBitmap(typeof(Button))]
    [DefaultEvent("Click")]
    public class TableButton : Button, IMetroControl
    {
        #region Constructor
        public TableButton()
        {
            // UserPaint routes all drawing through the overrides below, and ResizeRedraw repaints
            // on every resize. SupportsTransparentBackColor allows a BackColor with alpha below
            // 255, which OnPaintBackground hands to base painting instead of clearing.
            // OptimizedDoubleBuffer keeps the frequent state-change repaints from flickering.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion
        #region Event
        /// <summary>
        /// 自定义背景绘畫
        /// </summary>
        [Category("外观(扩展)")]
        public event EventHandler<MetroPaintEventArgs> CustomPaintBackground;
        /// <summary>
        /// The event is raised only while the UserPaint style is on and someone has subscribed.
        /// OnPaintBackground calls it after base background painting, so it is skipped on the
        /// early-return path that just clears to an opaque color.
        /// </summary>
        protected virtual void OnCustomPaintBackground(MetroPaintEventArgs e)
        {
            if (this.GetStyle(ControlStyles.UserPaint))
            {
                if (CustomPaintBackground != null)
                {
                    CustomPaintBackground(this, e);
                }
            }
        }

        /// <summary>
        /// 自定义绘畫
        /// </summary>
        [Category("外观(扩展)")]
        public event EventHandler<MetroPaintEventArgs> CustomPaint;
        /// <summary>
        /// Raised from OnPaint between the background and foreground passes, with empty back and
        /// fore colors.
        /// </summary>
        protected virtual void OnCustomPaint(MetroPaintEventArgs e)
        {
            if (this.GetStyle(ControlStyles.UserPaint))
            {
                if (CustomPaint != null)
                {
                    CustomPaint(this, e);
                }
            }
        }
        /// <summary>
        /// 自定义文字绘畫
        /// </summary>
        [Category("外观(扩展)")]
        public event EventHandler<MetroPaintEventArgs> CustomPaintForeground;
        /// <summary>
        /// Raised at the end of OnPaintForeground with the resolved text color, after text and
        /// images and before the focus rectangle.
        /// </summary>
        protected virtual void OnCustomPaintForeground(MetroPaintEventArgs e)
        {
            if (this.GetStyle(ControlStyles.UserPaint))
            {
                if (CustomPaintForeground != null)
                {
                    CustomPaintForeground(this, e);
                }
            }
        }
        #endregion



        #region Property
        /// <summary>
        /// The resolution order is as follows. In design mode, or when a non-Default value is
        /// stored, the stored value is returned. Otherwise the style manager's Style is used when
        /// one is set, else MetroDefaults.Style. Example: stored Default with a manager set returns
        /// the manager's style.
        /// </summary>
        [Category("外观(扩展)"), DefaultValue(MetroColorStyle.Default)]
        public MetroColorStyle Style
        {
            get
            {
                if (belbebex.pos.ui.Theme.IsDesignMode(this) || metroStyle != MetroColorStyle.Default)
                {
                    return this.metroStyle;
                }
                if (StyleManager != null && metroStyle == MetroColorStyle.Default)
                {
                    return StyleManager.Style;
                }
                if (StyleManager == null && metroStyle == MetroColorStyle.Default)
                {
                    return MetroDefaults.Style;
                }
                return this.metroStyle;
            }
            set { this.metroStyle = value; }
        }
        /// <summary>
        /// Resolved in the same order as Style. The result feeds every MetroPaint color lookup
        /// during painting.
        /// </summary>
        [Category("外观(扩展)"), DefaultValue(MetroThemeStyle.Default)]
        public MetroThemeStyle Theme
        {
            get
            {
                if (belbebex.pos.ui.Theme.IsDesignMode(this) || metroTheme != MetroThemeStyle.Default)
                {
                    return this.metroTheme;
                }
                if (StyleManager != null && metroTheme == MetroThemeStyle.Default)
                {
                    return StyleManager.Theme;
                }
                if (StyleManager == null && metroTheme == MetroThemeStyle.Default)
                {
                    return MetroDefaults.Theme;
                }
                return this.metroTheme;
            }
            set { this.metroTheme = value; }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MetroStyleManager StyleManager
        {
            get { return this.metroStyleManager; }
            set { this.metroStyleManager = value; }
        }
        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseCustomBackColor
        {
            get { return this.useCustomBackColor; }
            set { this.useCustomBackColor = value; }
        }
        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseCustomForeColor
        {
            get { return this.useCustomForeColor; }
            set { this.useCustomForeColor = value; }
        }
        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseStyleColors
        {
            get { return this.useStyleColors; }
            set { this.useStyleColors = value; }
        }
        [Browsable(false), Category("行为(扩展)"), DefaultValue(false)]
        public bool UseSelectable
        {
            get { return this.GetStyle(ControlStyles.Selectable); }
            set { this.SetStyle(ControlStyles.Selectable, false); }
        }
        /// <summary>
        /// Transparent by default. In the normal state, with IsShowBorder and IsNewButton both on,
        /// any non-transparent value here replaces BorderColor. In the hover and disabled states it
        /// is used whenever IsNewButton and IsShowBorder are on, even when transparent.
        /// </summary>
        Color isShowBorderColor = Color.Transparent;
        [Category("外观(扩展)"), DefaultValue(false)]
        public Color IsShowBorderColor
        {
            get { return isShowBorderColor; }
            set { isShowBorderColor = value; }
        }
        /// <summary>
        /// When true, the background keeps BackColor in every state instead of the theme's button
        /// colors. It also enables the IsShowBorder border colors in the hover, pressed and
        /// disabled states.
        /// </summary>
        [Category("外观(扩展)"), DefaultValue(false)]
        public bool IsNewButton
        {
            get { return isNewButton; }
            set { isNewButton = value; }
        }
        [Category("外观(扩展)"), DefaultValue(false)]
        /// <summary>
        /// 显示按钮的焦点虚线框
        /// </summary>
        public bool DisplayFocus
        {
            get { return displayFocusRectangle; }
            set { displayFocusRectangle = value; }
        }
        [Category("外观(扩展)"), DefaultValue(false)]
        /// <summary>
        /// 高亮显示按钮
        /// </summary>
        public bool Highlight
        {
            get { return highlight; }
            set { highlight = value; }
        }
        ButtonFontSize metroButtonSize = ButtonFontSize.Large;
        [Category("外观(扩展)"), DefaultValue(ButtonFontSize.Large)]
        public ButtonFontSize FontSize
        {
            get { return metroButtonSize; }
            set { metroButtonSize = value; }
        }
        /// <summary>
        /// When this image is non-null, OnPaintBackground swaps BackgroundImage on each repaint. It
        /// uses this image only while the button is hovered and pressed, and BackgroundImageUp
        /// otherwise.
        /// </summary>
        public Image BackgroundImageDown
        {
            get
            {
                return dowmbitmap;
            }

            set
            {
                dowmbitmap = value;
            }
        }
        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; Invalidate(); }
        }
        public Image BackgroundImageUp
        {
            get
            {
                return upbitmap;
            }

            set
            {
                upbitmap = value;
            }
        }
        ButtonFontShape metroButtonWeight = ButtonFontShape.Regular;
        [Category("外观(扩展)"), DefaultValue(ButtonFontShape.Regular)]
        public ButtonFontShape FontWeight
        {
            get { return metroButtonWeight; }
            set { metroButtonWeight = value; }
        }
        #endregion
        #region Field

        MetroColorStyle metroStyle = MetroColorStyle.Default;
        MetroThemeStyle metroTheme = MetroThemeStyle.Default;
        private MetroStyleManager metroStyleManager;
        private bool useCustomBackColor;
        private bool useCustomForeColor;
        private bool useStyleColors;
        private bool isNewButton;
        private bool displayFocusRectangle;
        private bool highlight;

        /// <summary>
        /// Public backing field for BackgroundImageDown; assigning it directly skips nothing, since
        /// the property has no extra logic.
        /// </summary>
        public Image dowmbitmap;
        /// <summary>
        /// When true, OnPaintForeground ignores Text and draws the MutilColors rows instead.
        /// </summary>
        public bool IsMutilColors;
        /// <summary>
        /// Row i is drawn at vertical offset Height*i/4. A null list means nothing is drawn at all
        /// in multi-color mode.
        /// </summary>
        public List<MultiColorAndPictures> MutilColors;

        /// <summary>
        /// Enables the one-pixel border colors. Without it the border is drawn in Transparent.
        /// </summary>
        public bool IsShowBorder = false;
        /// <summary>
        /// When true, a resource icon is drawn in the top-right corner over the other content.
        /// </summary>
        public bool IsShowPinTai = false;
        /// <summary>
        /// Partly transparent default border color used in the normal state when no
        /// IsShowBorderColor override applies.
        /// </summary>
        public Color BorderColor = Color.FromArgb(100, 235, 241, 255);
        private bool _isChecked = false;
        public Image upbitmap;

        /// <summary>
        /// The state flags set by the input handlers. Painting checks them in order: hovered and
        /// not pressed, hovered and pressed, disabled, then normal. A press without hover, such as
        /// holding the mouse and leaving, falls through to the normal branches.
        /// </summary>
        private bool isHovered;
        private bool isPressed;
        private bool isFocused;

        #endregion

        #region Events processing

        #region Common

        /// <summary>
        /// Picks the back color and background image for the current state. Both hover branches
        /// require Enabled, so a disabled button always takes the disabled branch. In the normal
        /// state with useCustomBackColor set, no branch runs: BackColor is kept and the image is
        /// not swapped.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                Color backColor = this.BackColor;

                if (isHovered && !isPressed && this.Enabled)
                {
                    if (IsNewButton)
                    {
                        backColor = this.BackColor;
                    }
                    else
                    {
                        backColor = MetroPaint.BackColor.Button.Press(Theme);
                    }
                    if (this.BackgroundImageDown != null)
                    {
                        // Hovering without pressing still shows the Up image; only a press
                        // switches to the Down image.
                        this.BackgroundImage = BackgroundImageUp;
                    }
                }
                else if (isHovered && isPressed && this.Enabled)
                {
                    if (IsNewButton)
                    {
                        backColor = this.BackColor;
                    }
                    else
                    {
                        backColor = MetroPaint.BackColor.Button.Press(Theme);
                    }
                    if (this.BackgroundImageDown != null)
                    {
                        this.BackgroundImage = BackgroundImageDown;
                    }
                }

                else if (!this.Enabled)
                {
                    if (IsNewButton)
                    {
                        backColor = this.BackColor;
                    }
                    else
                    {
                        backColor = MetroPaint.BackColor.Button.Disabled(Theme);
                    }
                    if (this.BackgroundImageDown != null)
                    {
                        this.BackgroundImage = BackgroundImageUp;
                    }
                }
                else if (!useCustomBackColor)
                {
                    if (IsNewButton)
                    {
                        backColor = this.BackColor;
                    }
                    else
                    {
                        backColor = MetroPaint.BackColor.Button.Normal(Theme);
                    }
                    if (this.BackgroundImageDown != null)
                    {
                        this.BackgroundImage = BackgroundImageUp;
                    }
                }
                // Fast path for an opaque color with no image. Clearing is enough there, so base
                // painting and the CustomPaintBackground hook are both skipped. Example: BackColor
                // with alpha 255 and no image clears and returns. Alpha 100 goes through base
                // painting so the parent shows through.
                if (backColor.A == 255 && this.BackgroundImage == null)
                {
                    e.Graphics.Clear(backColor);
                    return;
                }
                base.OnPaintBackground(e);
                this.OnCustomPaintBackground(new MetroPaintEventArgs(backColor, Color.Empty, e.Graphics));
            }
            catch
            {
                // Any exception is swallowed and another repaint is requested, so drawing errors
                // never reach the message loop.
                Invalidate();
            }
        }

        /// <summary>
        /// The background is painted from here only when AllPaintingInWmPaint is set. Otherwise
        /// WinForms calls OnPaintBackground separately before this method.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                if (this.GetStyle(ControlStyles.AllPaintingInWmPaint)) OnPaintBackground(e);
                this.OnCustomPaint(new MetroPaintEventArgs(Color.Empty, Color.Empty, e.Graphics));
                this.OnPaintForeground(e);
            }
            catch
            {
                Invalidate();
            }
        }

        /// <summary>
        /// Resolves a border color and a text color from the same state order as the background,
        /// then draws the border, highlight, corner icon, text or rows, and focus cue.
        /// </summary>
        protected virtual void OnPaintForeground(PaintEventArgs e)
        {
            Color boderColor;
            Color textColor;

            if (isHovered && !isPressed && this.Enabled)
            {
                if (IsNewButton && IsShowBorder)
                {
                    boderColor = IsShowBorderColor;
                }
                else
                {
                    boderColor = Color.Transparent;
                }

                textColor = MetroPaint.ForeColor.Button.Hover(Theme);
            }
            else if (isHovered && isPressed && this.Enabled)
            {
                if (IsNewButton && IsShowBorder)
                {
                    // The pressed border uses a fixed color instead of IsShowBorderColor, so the
                    // press stays visible even when that override is Transparent.
                    boderColor = Color.FromArgb(100, 56, 206, 203);
                }
                else
                {
                    boderColor = Color.Transparent;
                }
                textColor = MetroPaint.ForeColor.Button.Press(Theme);
            }
            else if (!this.Enabled)
            {
                if (IsNewButton && IsShowBorder)
                {
                    boderColor = IsShowBorderColor;
                }
                else
                {
                    boderColor = Color.Transparent;
                }
                textColor = MetroPaint.ForeColor.Button.Disabled(Theme);
            }
            else
            {
                // In the normal state the border needs only IsShowBorder, not IsNewButton.
                // IsNewButton only decides whether IsShowBorderColor may replace BorderColor.
                if (IsShowBorder)
                {
                    if (IsShowBorderColor != Color.Transparent && IsNewButton)
                    {
                        boderColor = IsShowBorderColor;
                    }
                    else
                    {
                        boderColor = BorderColor;
                    }
                }
                else
                {
                    boderColor = Color.Transparent;
                }
                // Text color precedence in the normal state: the control's ForeColor if custom,
                // else the Style accent color, else the theme's normal button color.
                if (useCustomForeColor)
                {
                    textColor = this.ForeColor;
                }
                else if (useStyleColors)
                {
                    textColor = MetroPaint.GetStyleColor(Style);
                }
                else
                {
                    textColor = MetroPaint.ForeColor.Button.Normal(Theme);
                }
            }
            // The border is drawn in every state, just transparent when disabled. Width-1 and
            // Height-1 keep the right and bottom edges inside the control. Example: a 100x60
            // button gives a rectangle from 0,0 spanning 99 by 59.
            using (Pen p = new Pen(boderColor))
            {
                p.Width = 1;
                Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                e.Graphics.DrawRectangle(p, rect);
            }
            // Highlight strokes two nested one-pixel rectangles with the Style pen, giving a
            // two-pixel accent. It is drawn only when the button is enabled, not hovered and not
            // pressed.
            if (this.Highlight && !isHovered && !isPressed && this.Enabled)
            {
                using (Pen p = MetroPaint.GetStylePen(Style))
                {
                    Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                    e.Graphics.DrawRectangle(p, rect);
                    rect = new Rectangle(1, 1, this.Width - 3, this.Height - 3);
                    e.Graphics.DrawRectangle(p, rect);
                }
            }
            if (IsShowPinTai)
            {
                Image pintainimg = Resources.拼台图标;
                // Right-aligns the icon at its natural size: x is Width minus the image width, y
                // is 0.
                Rectangle rect = new Rectangle(this.Width - pintainimg.Width, 0, pintainimg.Width, pintainimg.Height);
                e.Graphics.DrawImage(pintainimg, rect, new Rectangle(0, 0, pintainimg.Width, pintainimg.Height), GraphicsUnit.Pixel);
            }
            if (IsMutilColors)
            {
                if (MutilColors != null)
                {
                    // Each row occupies y = Height*i/4 with height Height/4, so only rows 0 to 3
                    // fit. Example: at height 120, rows start at 0, 30, 60 and 90, each 30 pixels
                    // tall.
                    for (int i = 0; i < MutilColors.Count; i++)
                    {
                        Color multiTextColor;
                        if (isHovered && !isPressed && this.Enabled)
                        {
                            multiTextColor = MutilColors[i].HoverColor;
                        }
                        else if (isHovered && isPressed && this.Enabled)
                        {
                            multiTextColor = MutilColors[i].PressColor;
                        }
                        else if (!this.Enabled)
                        {
                            multiTextColor = MutilColors[i].DisableColor;
                        }
                        else
                        {
                            multiTextColor = MutilColors[i].DefaultColor;
                        }
                        // Images sit at x=5, and at Width/2+5 when a second one exists, offset
                        // down by Height*21/256 inside the row. Example: height 120 gives
                        // 2520/256, which is 9 in integer math, so row 2 images land at y=69.
                        if (MutilColors[i].Image != null && MutilColors[i].Image2 != null)
                        {
                            e.Graphics.DrawImage(MutilColors[i].Image, new Point(5, this.ClientRectangle.Height * i / 4 + this.ClientRectangle.Height * 21 / 256));
                            e.Graphics.DrawImage(MutilColors[i].Image2, new Point(this.ClientRectangle.Width / 2 + 5, this.ClientRectangle.Height * i / 4 + this.ClientRectangle.Height * 21 / 256));
                        }
                        else if (MutilColors[i].Image != null)
                        {
                            e.Graphics.DrawImage(MutilColors[i].Image, new Point(5, this.ClientRectangle.Height * i / 4 + this.ClientRectangle.Height * 21 / 256));
                        }
                        // Row 2 with a DateTime after the cutoff in the code splits into the row
                        // text on the left half and the time elapsed since that DateTime on the
                        // right half. Other rows, and row 2 without a valid time, use the later
                        // branches.
                        if (i == 2 && MutilColors[i].DateTime > Convert.ToDateTime("2015-01-01 00:00:00"))
                        {
                            TextRenderer.DrawText(e.Graphics, MutilColors[i].Text, MetroFonts.ButtonFont(MutilColors[i].FontSize, metroButtonWeight),
                                new Rectangle(0, this.ClientRectangle.Height * i / 4, this.ClientRectangle.Width / 2, this.ClientRectangle.Height / 4),
                                multiTextColor);
                            TimeSpan ts = DateTime.Now.Subtract(MutilColors[i].DateTime);
                            // Total hours is days times 24 plus hours. Past one day, only the last
                            // two digits are shown, so 1 day 3 h 5 min reads 27:05. With 5 days 2
                            // h the total is 122, which shows as 22:05.
                            string newhour = (ts.Days * 24 + ts.Hours).ToString();
                            if (ts.Days > 0)
                            {
                                TextRenderer.DrawText(e.Graphics, newhour.Substring(newhour.Length - 2, 2) + ":" + ts.Minutes.ToString("00"), MetroFonts.ButtonFont(MutilColors[i].FontSize, metroButtonWeight),
                                new Rectangle(this.ClientRectangle.Width / 2, this.ClientRectangle.Height * i / 4, this.ClientRectangle.Width / 2, this.ClientRectangle.Height / 4),
                                multiTextColor);
                            }
                            else
                            {
                                // Under a day the hours are zero-padded, for example 03:05. This
                                // branch indents the right half 5 pixels more than the multi-day
                                // branch.
                                TextRenderer.DrawText(e.Graphics, ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00"), MetroFonts.ButtonFont(MutilColors[i].FontSize, metroButtonWeight),
                                new Rectangle(this.ClientRectangle.Width / 2 + 5, this.ClientRectangle.Height * i / 4, this.ClientRectangle.Width / 2, this.ClientRectangle.Height / 4),
                                multiTextColor);
                            }
                        }
                        else if (i > 1)
                        {
                            TextRenderer.DrawText(e.Graphics, MutilColors[i].Text, MetroFonts.ButtonFont(MutilColors[i].FontSize, metroButtonWeight),
                                new Rectangle(5, this.ClientRectangle.Height * i / 4, this.ClientRectangle.Width / 2, this.ClientRectangle.Height / 4),
                                multiTextColor);
                        }
                        else if (i == 1 && MutilColors[0].Text == MutilColors[1].Text)
                        {
                            //合并
                            continue;
                        }
                        else
                        {
                            TextRenderer.DrawText(e.Graphics, MutilColors[i].Text, MetroFonts.ButtonFont(MutilColors[i].FontSize, metroButtonWeight),
                            new Rectangle(0, this.ClientRectangle.Height * i / 4, this.ClientRectangle.Width, this.ClientRectangle.Height / 4),
                            multiTextColor);
                        }
                    }
                }
            }
            else
            {
                // Single-text mode uses the button-wide FontSize, FontWeight and TextAlign.
                // Multi-color rows use each row's FontSize with the button's FontWeight.
                TextRenderer.DrawText(e.Graphics, this.Text, MetroFonts.ButtonFont(metroButtonSize, metroButtonWeight),
                this.ClientRectangle, textColor, MetroPaint.GetTextFormatFlags(this.TextAlign, false));
            }
            // The hook receives textColor even in multi-color mode, where the rows use their own
            // colors.
            this.OnCustomPaintForeground(new MetroPaintEventArgs(Color.Empty, textColor, e.Graphics));

            // The dotted focus cue needs both DisplayFocus and actual focus.
            if (displayFocusRectangle && isFocused)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, this.ClientRectangle);
            }
        }

        /// <summary>
        /// Focus also sets the hover flag, so a focused button paints in hover colors even with the
        /// mouse elsewhere.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            this.isFocused = true;
            this.isHovered = true;
            this.Invalidate();
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Clears all three flags so focus moving away never leaves a stale pressed or hover look.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            this.isFocused = false;
            this.isHovered = false;
            this.isPressed = false;
            this.Invalidate();
            base.OnLostFocus(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            this.isFocused = true;
            this.isHovered = true;
            this.Invalidate();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            this.isFocused = false;
            this.isHovered = false;
            this.isPressed = false;
            this.Invalidate();
            base.OnLeave(e);
        }

        /// <summary>
        /// Space mimics a mouse press so keyboard users see the pressed colors and Down image.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                this.isHovered = true;
                this.isPressed = true;
                this.Invalidate();
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Only redraws. The press flag is reset in OnMouseUp, OnLeave and OnLostFocus, not here.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            this.Invalidate();
            base.OnKeyUp(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.isHovered = true;
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button sets the pressed look. OnMouseUp clears it for any button.
            if (e.Button == MouseButtons.Left)
            {
                this.isPressed = true;
                this.Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.isPressed = false;
            this.Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaves isPressed as is. Dragging out while holding paints the normal state, because
            // press without hover matches no press branch.
            this.isHovered = false;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Redraws so the disabled colors and Up image take effect at once.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.Invalidate();
        }

        #endregion

        #endregion
    }
}
