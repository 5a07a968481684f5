/*
 * Draws a custom-painted Windows Forms button whose extra decorations are switched on by a
 * six-character code, and turns clicks on those decorations into separate events. Each character
 * of ShowCode that is '1' adds one element when painting: a checkbox image, a delete icon, one of
 * two minus/plus layouts with a count, a chosen-quantity caption, or an edit icon. Mouse-down
 * records the press position. Mouse-up then either raises NormalClick or, while IsEditing is true,
 * hit-tests that position against rectangles computed like the painted ones and raises the
 * matching event after updating IsChecked or nQuantity. Hover, press and focus flags set by the
 * input overrides pick the background, border and text colours, and most of those overrides end in
 * Invalidate so the next paint shows the new state.
 */
using belbebex.pos.ui;
using belbebex.ui.metro;
using belbebex.ui.metro.Components;
using belbebex.ui.metro.Drawing;
using belbebex.ui.metro.Interfaces;

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    [ToolboxBitmap(typeof(Button))]
    [DefaultEvent("Click")]
    public class PackageConfigButton : Button, IMetroControl
    {
        /// <summary>
        /// Stored colour style; the Style getter replaces it with an inherited value only when it
        /// is Default.
        /// </summary>
        private MetroColorStyle metroStyle;
        private MetroThemeStyle metroTheme;
        /// <summary>
        /// Consulted by Style and Theme only when their own stored value is Default.
        /// </summary>
        private MetroStyleManager metroStyleManager;

        private bool useCustomBackColor;
        private bool useCustomForeColor;
        private bool useStyleColors;

        #region Events

        [Category("外观(扩展)")]
        public event EventHandler<MetroPaintEventArgs> CustomPaintBackground;
        /// <summary>
        /// Raised only while ControlStyles.UserPaint is set, which the constructor turns on.
        /// OnPaintBackground skips it entirely when it fills the control with an opaque colour.
        /// </summary>
        protected virtual void OnCustomPaintBackground(MetroPaintEventArgs e)
        {
            if (GetStyle(ControlStyles.UserPaint))
            {
                if (CustomPaintBackground != null)
                {
                    CustomPaintBackground(this, e);
                }
            }
        }

        [Category("外观(扩展)")]
        public event EventHandler<MetroPaintEventArgs> CustomPaint;
        /// <summary>
        /// Raised by OnPaint between the background and foreground layers, with both colours empty.
        /// </summary>
        protected virtual void OnCustomPaint(MetroPaintEventArgs e)
        {
            if (GetStyle(ControlStyles.UserPaint))
            {
                if (CustomPaint != null)
                {
                    CustomPaint(this, e);
                }
            }
        }

        [Category("外观(扩展)")]
        public event EventHandler<MetroPaintEventArgs> CustomPaintForeground;
        /// <summary>
        /// Raised near the end of OnPaintForeground with the resolved text colour, after the
        /// built-in decorations and text but before the focus rectangle, so handlers draw over
        /// them.
        /// </summary>
        protected virtual void OnCustomPaintForeground(MetroPaintEventArgs e)
        {
            if (GetStyle(ControlStyles.UserPaint))
            {
                if (CustomPaintForeground != null)
                {
                    CustomPaintForeground(this, e);
                }
            }
        }
        #endregion


        [Category("外观(扩展)")]
        [DefaultValue(MetroColorStyle.Default)]

        public MetroColorStyle Style
        {
            get
            {
                // Resolution order: in design mode, or when a non-Default value was set, the
                // stored value. Otherwise the style manager's style, otherwise the library
                // default. So Default stays Default at design time instead of showing an inherited
                // style.
                if (belbebex.pos.ui.Theme.IsDesignMode(this) || metroStyle != MetroColorStyle.Default)
                {
                    return metroStyle;
                }
                if (StyleManager != null && metroStyle == MetroColorStyle.Default)
                {
                    return StyleManager.Style;
                }
                if (StyleManager == null && metroStyle == MetroColorStyle.Default)
                {
                    return MetroDefaults.Style;
                }
                return metroStyle;
            }
            set
            {
                metroStyle = value;
            }
        }

        /// <summary>
        /// Six flag characters read by position, where only '1' enables an element: 0 checkbox, 1
        /// delete icon, 2 labelled minus/plus with count, 3 chosen-quantity caption, 4 centred
        /// minus/plus with count, 5 edit icon. It must hold at least six characters, because
        /// painting and editing-mode clicks both call ToCharArray(0, 6), which throws for shorter
        /// strings. Setting it does not repaint.
        /// </summary>
        public string ShowCode
        {
            get { return _showCode; }
            set { _showCode = value; }
        }

        /// <summary>
        /// All zeros by default, so no decoration is drawn until a code is assigned.
        /// </summary>
        private string _showCode = "000000";

        [Category("外观(扩展)")]
        [DefaultValue(MetroThemeStyle.Default)]
        public MetroThemeStyle Theme
        {
            get
            {
                // Same resolution order as Style. The resulting theme feeds every MetroPaint
                // colour lookup during painting.
                if (belbebex.pos.ui.Theme.IsDesignMode(this) || metroTheme != MetroThemeStyle.Default)
                {
                    return metroTheme;
                }
                if (StyleManager != null && metroTheme == MetroThemeStyle.Default)
                {
                    return StyleManager.Theme;
                }
                if (StyleManager == null && metroTheme == MetroThemeStyle.Default)
                {
                    return MetroDefaults.Theme;
                }
                return metroTheme;
            }
            set
            {
                metroTheme = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MetroStyleManager StyleManager
        {
            get
            {
                return metroStyleManager;
            }
            set
            {
                metroStyleManager = value;
            }
        }

        [Category("外观(扩展)")]
        [DefaultValue(false)]
        public bool UseCustomBackColor
        {
            get
            {
                return useCustomBackColor;
            }
            set
            {
                useCustomBackColor = value;
            }
        }

        [Category("外观(扩展)")]
        [DefaultValue(false)]
        public bool UseCustomForeColor
        {
            get
            {
                return useCustomForeColor;
            }
            set
            {
                useCustomForeColor = value;
            }
        }

        [Category("外观(扩展)")]
        [DefaultValue(false)]
        public bool UseStyleColors
        {
            get
            {
                return useStyleColors;
            }
            set
            {
                useStyleColors = value;
            }
        }

        [Category("行为(扩展)")]
        [Browsable(false)]
        [DefaultValue(false)]
        public bool UseSelectable
        {
            get
            {
                return GetStyle(ControlStyles.Selectable);
            }
            set
            {
                SetStyle(ControlStyles.Selectable, false);
            }
        }

        private bool _isEditing = false;

        /// <summary>
        /// Switches OnMouseUp from always raising NormalClick to hit-testing the decorations.
        /// Painting does not read it, so icons appear whenever ShowCode enables them.
        /// </summary>
        public bool IsEditing
        {
            get
            {
                return _isEditing;
            }
            set
            {
                _isEditing = value;
            }
        }

        /// <summary>
        /// The editing-mode events below each pass this button as their argument and are raised
        /// only from OnMouseUp.
        /// </summary>
        [Description("选中事件."), Browsable(true)]
        public event Action<object> SelectedClick;

        [Description("删除事件."), Browsable(true)]
        public event Action<object> DeletedClick;

        [Description("编辑事件."), Browsable(true)]
        public event Action<object> EditedClick;

        [Description("普通点击事件."), Browsable(true)]
        public event Action<object> NormalClick;

        /// <summary>
        /// Raised after nQuantity has been lowered by one; never raised when the count is already
        /// zero.
        /// </summary>
        [Description("数量减少事件"), Browsable(true)]
        public event Action<object> ReducedClick;


        /// <summary>
        /// Raised after nQuantity has been raised by one.
        /// </summary>
        [Description("数量增加事件"), Browsable(true)]
        public event Action<object> AddedClick;


        /// <summary>
        /// Position of the last left-button press in client coordinates. OnMouseUp hit-tests this
        /// position rather than the release position, so pressing on a decoration and releasing
        /// elsewhere still counts as that decoration.
        /// </summary>
        private int clickX = 0;
        private int clickY = 0;

        #region Fields

        private bool displayFocusRectangle;
        private bool highlight;

        #endregion Fields

        #region Properties

        [Category("外观(扩展)")]
        [DefaultValue(false)]
        public bool DisplayFocus
        {
            get
            {
                return displayFocusRectangle;
            }
            set
            {
                displayFocusRectangle = value;
            }
        }

        /// <summary>
        /// When true, an enabled button that is neither hovered nor pressed gets a two-pixel frame
        /// in the style colour, drawn over the normal border.
        /// </summary>
        [Category("外观(扩展)")]
        [DefaultValue(false)]
        public bool Highlight
        {
            get
            {
                return highlight;
            }
            set
            {
                highlight = value;
            }
        }

        /// <summary>
        /// When true, the MutilColors items are drawn instead of Text. If the list is null, no text
        /// is drawn at all.
        /// </summary>
        public bool IsMutilColors = false;
        public System.Collections.Generic.List<MultiColor> MutilColors;
   
        /// <summary>
        /// Draws a light grey one-pixel frame, but only in the normal state; hover, press and
        /// disabled use a transparent border.
        /// </summary>
        public bool IsShowBorder = false;

        /// <summary>
        /// Size used for Text. MutilColors items use their own size but share FontWeight.
        /// </summary>
        private ButtonFontSize metroButtonSize = ButtonFontSize.Default;

        [Category("外观(扩展)")]
        [DefaultValue(ButtonFontSize.Default)]
        public ButtonFontSize FontSize
        {
            get
            {
                return metroButtonSize;
            }
            set
            {
                metroButtonSize = value;
            }
        }

        private bool _isChecked = false;     


        /// <summary>
        /// Chooses which of two checkbox images is drawn when ShowCode[0] is '1'. This setter
        /// repaints. The editing-mode click toggles the field directly and relies on the repaint at
        /// the end of OnMouseUp.
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set {
                _isChecked = value;
                this.Invalidate();
            }
        }


        /// <summary>
        /// Interaction flags set by the focus, key and mouse overrides. Both painting passes test
        /// them in this precedence: hovered without press, hovered with press, disabled, then
        /// normal.
        /// </summary>
        private bool isHovered;
        private bool isPressed;
        private bool isFocused;

        private ButtonFontShape metroButtonWeight = ButtonFontShape.Light;

        [Category("外观(扩展)")]
        [DefaultValue(ButtonFontShape.Light)]
        public ButtonFontShape FontWeight
        {
            get
            {
                return metroButtonWeight;
            }
            set
            {
                metroButtonWeight = value;
            }
        }

        private int _nQuantity = 0;

        /// <summary>
        /// Count drawn inside the minus/plus image for ShowCode[2] and [4]. Editing clicks change
        /// it by one, and the minus click stops at zero. The setter does not repaint.
        /// </summary>
        public int nQuantity
        {
            get { return _nQuantity; }
            set { _nQuantity = value; }
        }

        private int _nChoosedQuantity = 1;

        /// <summary>
        /// Shown after the label for ShowCode[3]. Only outside code changes it, and it starts at 1.
        /// </summary>
        public int nChoosedQuantity
        {
            get { return _nChoosedQuantity; }
            set { _nChoosedQuantity = value; }
        }

        #endregion Properties

        #region MetroButton Constructor

        public PackageConfigButton()
        {
            // UserPaint routes drawing through the overrides below, and ResizeRedraw repaints on
            // resize so the proportional layouts follow the new size. Transparent back colours are
            // allowed so non-opaque colours reach base background painting.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        #endregion MetroButton Constructor

        #region Paint

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                // Hover, press and disabled colours override even a custom back colour. BackColor
                // itself is used only in the normal state with UseCustomBackColor.
                Color backcolor = this.BackColor;
                if (isHovered && !isPressed && this.Enabled)
                {
                    backcolor = MetroPaint.BackColor.Button.Hover(Theme);
                }
                else if (isHovered && isPressed && this.Enabled)
                {
                    backcolor = MetroPaint.BackColor.Button.Press(Theme);
                }
                else if (!this.Enabled)
                {
                    backcolor = MetroPaint.BackColor.Button.Disabled(Theme);
                }
                else if (!this.useCustomBackColor)
                {
                    backcolor = MetroPaint.BackColor.Button.Normal(Theme);
                }
                // A fully opaque colour with no background image fills the whole surface and
                // returns, skipping base painting and CustomPaintBackground. Otherwise the base
                // class paints the background and image, and the event follows.
                if (backcolor.A == byte.MaxValue && this.BackgroundImage == null)
                {
                    e.Graphics.Clear(backcolor);
                    return;
                }
                base.OnPaintBackground(e);
                OnCustomPaintBackground(new MetroPaintEventArgs(backcolor, Color.Empty, e.Graphics));
            }
            catch
            {
                // Any exception during background painting is swallowed, and a new paint is
                // requested.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // The background is painted in this pass only when AllPaintingInWmPaint is set.
                // Each later layer (CustomPaint, then the foreground) draws over the earlier ones.
                if (GetStyle(ControlStyles.AllPaintingInWmPaint))
                {
                    OnPaintBackground(e);
                }
                OnCustomPaint(new MetroPaintEventArgs(Color.Empty, Color.Empty, e.Graphics));
                OnPaintForeground(e);
            }
            catch
            {
                // Swallowed exceptions lead to a repaint request instead of propagating; this
                // includes the one thrown for a ShowCode shorter than six characters.
                Invalidate();
            }
        }

        /// <summary>
        /// Paints the border, then the optional highlight, the ShowCode decorations in flag order,
        /// the text or MutilColors items, CustomPaintForeground and finally the focus rectangle.
        /// </summary>
        protected virtual void OnPaintForeground(PaintEventArgs e)
        {
            Color border;
            Color foreColor;
            // In hover, press or disabled states the border is transparent and ForeColor is used
            // unchanged. Only the normal state consults IsShowBorder and then chooses text colour
            // from custom ForeColor, the style colour or the theme, in that order.
            if (isHovered && !isPressed && this.Enabled)
            {
                border = Color.Transparent;
                foreColor = this.ForeColor;
            }
            else if (isHovered && isPressed && this.Enabled)
            {
                border = Color.Transparent;
                foreColor = this.ForeColor;
            }
            else if (!this.Enabled)
            {
                border = Color.Transparent;
                foreColor = this.ForeColor;
            }
            else
            {
                if (IsShowBorder)
                {
                    border = Color.FromArgb(211, 211, 211);
                }
                else
                {
                    border = Color.Transparent;
                }
                if (useCustomForeColor)
                {
                    foreColor = this.ForeColor;
                }
                else if (useStyleColors)
                {
                    foreColor = MetroPaint.GetStyleColor(Style);
                }
                else
                {
                    foreColor = MetroPaint.ForeColor.Button.Normal(Theme);
                }
            }

            //绘制边框
            using (Pen p = new Pen(border))
            {
                // Width - 1 and Height - 1 keep the right and bottom pixels of a one-pixel pen
                // inside the control: a 100x40 button frames 0,0 to 99,39.
                Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                e.Graphics.DrawRectangle(p, rect);
            }

            if (Highlight && !isHovered && !isPressed && this.Enabled)
            {
                using (Pen p = MetroPaint.GetStylePen(Style))
                {
                    Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                    e.Graphics.DrawRectangle(p, rect);
                    // A second rectangle one pixel further in turns the highlight into a two-pixel
                    // frame.
                    rect = new Rectangle(1, 1, this.Width - 3, this.Height - 3);
                    e.Graphics.DrawRectangle(p, rect);
                }
            }

            //绘制 互斥码
            char[] shows = _showCode.ToCharArray(0, 6);

            //  含选择框
            if (shows[0].Equals('1'))
            {
                // Both checkbox images are drawn at the top-left corner at their natural size,
                // without scaling.
                if (_isChecked)
                {
                    Image img = Properties.Resources.选择框_2;
                    Size size = new Size(img.Width, img.Height);
                    Rectangle rect = new Rectangle(new Point(0, 0), size);
                    e.Graphics.DrawImage(img, rect, new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
                }
                else
                {
                    Image img_2 = Properties.Resources.选择框;
                    Size size_2 = new Size(img_2.Width, img_2.Height);
                    Rectangle rect_2 = new Rectangle(new Point(0, 0), size_2);
                    e.Graphics.DrawImage(img_2, rect_2, new Rectangle(0, 0, img_2.Width, img_2.Height), GraphicsUnit.Pixel);
                }
            }


            //  含删除图标
            if (shows[1].Equals('1'))
            {
                Image deletedImg = Properties.Resources.关闭;
                // Delete icon at natural size, 3 pixels in from the top and right edges: a
                // 16-pixel icon on a 210-wide button starts at x=191. Clicks use the whole
                // top-right region instead, not this rectangle.
                e.Graphics.DrawImage(deletedImg, new Rectangle((this.Width - deletedImg.Width) - 3, 3, deletedImg.Width, deletedImg.Height), new Rectangle(0, 0, deletedImg.Width, deletedImg.Height), GraphicsUnit.Pixel);
            }

            //  含可选数量（加减按钮+数量）
            if (shows[2].Equals('1'))
            {
                // Label box for layout 2, starting left of the control. On a 210x160 button it is
                // x=-20, y=100, 120 wide and 40 high, and right alignment ends the text near
                // x=100, next to the image.
                Rectangle harfRect = new Rectangle(-20, (this.ClientRectangle.Height * 10) / 16, (this.ClientRectangle.Width * 12) / 21, this.ClientRectangle.Height / 4);
                TextRenderer.DrawText(e.Graphics,
                "可选数量：",
                MetroFonts.ButtonFont(ButtonFontSize.Small, ButtonFontShape.Regular),
                harfRect,
                foreColor,
                MetroPaint.GetTextFormatFlags(ContentAlignment.MiddleRight, false));

                Image harfImg = Properties.Resources.加减;
                // Image left edge at 10/21 of the width minus 10, top at 10/16 of the height plus
                // a fifth of the image height. A 60x20 image on 210x160 lands at (90,104).
                // OnMouseUp repeats these expressions to find minus and plus.
                Rectangle harfRectImg = new Rectangle((this.ClientRectangle.Width * 10) / 21 - 10, (this.ClientRectangle.Height * 10) / 16 + (harfImg.Height) / 5, harfImg.Width, harfImg.Height);
                Rectangle harfImgRect = new Rectangle(0, 0, harfImg.Width, harfImg.Height);
                e.Graphics.DrawImage(harfImg, harfRectImg, harfImgRect, GraphicsUnit.Pixel);

                // The count sits in the middle third of the image, whose left and right thirds are
                // minus and plus. In the example it is x=110, 20 wide and 16 high.
                Rectangle harfRectProduct = new Rectangle((this.ClientRectangle.Width * 10) / 21 + (harfImg.Width) / 3 - 10,
                                                            (this.ClientRectangle.Height * 10) / 16 + (harfImg.Height) / 5,
                                                            (harfImg.Width) / 3,
                                                            (harfImg.Height * 4) / 5);
                TextRenderer.DrawText(e.Graphics,
                                    _nQuantity.ToString(),
                                    MetroFonts.ButtonFont(ButtonFontSize.Small, ButtonFontShape.Regular),
                                    harfRectProduct,
                                    Color.Black,
                                    MetroPaint.GetTextFormatFlags(ContentAlignment.MiddleCenter, false));
            }


            //  不含选择框
            if (shows[3].Equals('1'))
            {
                // Caption box with a 1/15-width left margin, starting at 4/15 of the height. On
                // 210x160 it is (14,42,182,138), and vertical centring puts the text around y=111,
                // below the middle.
                Rectangle rect = new Rectangle((this.ClientRectangle.Width) / 15, (this.ClientRectangle.Height * 4) / 15, (this.ClientRectangle.Width * 13) / 15, (this.ClientRectangle.Height * 13) / 15);
                TextRenderer.DrawText(e.Graphics,
                "可选数量：" + _nChoosedQuantity.ToString(),
                MetroFonts.ButtonFont(ButtonFontSize.Small, ButtonFontShape.Regular),
                rect,
                foreColor,
                MetroPaint.GetTextFormatFlags(ContentAlignment.MiddleCenter, false));
            }


            //  含可选数量（加减按钮+数量）
            if (shows[4].Equals('1'))
            {
                Image harfImg = Properties.Resources.加减;
                // Horizontally centred layout: a 60x20 image on 210x160 lands at x=75,
                // y=90+12=102.
                Rectangle harfRectImg = new Rectangle((this.ClientRectangle.Width - harfImg.Width) / 2, (this.ClientRectangle.Height * 9) / 16 + (harfImg.Height * 3) / 5, harfImg.Width, harfImg.Height);
                Rectangle harfImgRect = new Rectangle(0, 0, harfImg.Width, harfImg.Height);
                e.Graphics.DrawImage(harfImg, harfRectImg, harfImgRect, GraphicsUnit.Pixel);

                // Count in the middle third of the centred image, at x=95 in that example.
                Rectangle harfRectProduct = new Rectangle(harfRectImg.X + harfImg.Width / 3,
                                                            harfRectImg.Y,
                                                            (harfImg.Width) / 3,
                                                            (harfImg.Height * 4) / 5);
                TextRenderer.DrawText(e.Graphics,
                                    _nQuantity.ToString(),
                                    MetroFonts.ButtonFont(ButtonFontSize.Small, ButtonFontShape.Regular),
                                    harfRectProduct,
                                    Color.Black,
                                    MetroPaint.GetTextFormatFlags(ContentAlignment.MiddleCenter, false));

            }



            //  含编辑图标
            if (shows[5].Equals('1'))
            {
                Image editImg = Properties.Resources.编辑;
                // Edit icon at natural size, 3 pixels in from the right and bottom edges.
                // OnMouseUp accepts clicks up to 7/5 of the icon size from those edges.
                e.Graphics.DrawImage(editImg,
                                    new Rectangle((this.Width - editImg.Width) - 3, this.Height - editImg.Height - 3, editImg.Width, editImg.Height),
                                    new Rectangle(0, 0, editImg.Width, editImg.Height),
                                    GraphicsUnit.Pixel);
            }


            // MutilColors
            if (IsMutilColors)
            {
                if (MutilColors != null)
                {
                    foreach (var item in MutilColors)
                    {
                        Color col;
                        // Each item's colour follows the same state precedence as the plain text
                        // colour.
                        if (isHovered && !isPressed && this.Enabled)
                        {
                            col = item.HoverColor;
                        }
                        else if (isHovered && isPressed && this.Enabled)
                        {
                            col = item.PressColor;
                        }
                        else if (!this.Enabled)
                        {
                            col = item.DisableColor;
                        }
                        else
                        {
                            col = item.DefaultColor;
                        }
                        // With exactly four items, each is drawn into the same inset box with 1/15
                        // margins, (14,10,182,138) on 210x160. Any other count uses the whole
                        // client area. In both cases only each item's alignment keeps the texts
                        // apart.
                        if (MutilColors.Count == 4)
                        {
                            Rectangle rect = new Rectangle(this.ClientRectangle.X + (this.ClientRectangle.Width) / 15,
                                                            this.ClientRectangle.Y + (this.ClientRectangle.Height) / 15,
                                                            (this.ClientRectangle.Width * 13) / 15,
                                                            (this.ClientRectangle.Height * 13) / 15);
                            TextRenderer.DrawText(e.Graphics,
                                                item.Text,
                                                MetroFonts.ButtonFont(item.FontSize, metroButtonWeight),
                                                rect,
                                                col,
                                                MetroPaint.GetTextFormatFlags(item.Alignment, false));
                        }
                        else
                        {
                            TextRenderer.DrawText(e.Graphics,
                                                item.Text,
                                                MetroFonts.ButtonFont(item.FontSize, metroButtonWeight),
                                                ClientRectangle,
                                                col,
                                                MetroPaint.GetTextFormatFlags(item.Alignment, false));
                        }
                    }
                }
            }
            else
            {
                // Default text path, using FontSize, FontWeight and TextAlign.
                TextRenderer.DrawText(e.Graphics,
                                        this.Text,
                                        MetroFonts.ButtonFont(metroButtonSize, metroButtonWeight),
                                        ClientRectangle,
                                        foreColor,
                                        MetroPaint.GetTextFormatFlags(this.TextAlign, false));
            }


            // Handlers receive the resolved text colour so their drawing can match it.
            OnCustomPaintForeground(new MetroPaintEventArgs(Color.Empty, foreColor, e.Graphics));

            // Drawn last, only when DisplayFocus is on and the control has focus.
            if (displayFocusRectangle && isFocused)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
            }
        }

        #endregion Paint

        #region Mouse Events

        /// <summary>
        /// Focus counts as hover, so a focused button paints with hover colours. OnEnter does the
        /// same.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            isFocused = true;
            isHovered = true;
            Invalidate();
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Losing focus clears all three flags, including a pending press. OnLeave does the same.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            isFocused = false;
            isHovered = false;
            isPressed = false;
            Invalidate();
            base.OnLostFocus(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            isFocused = true;
            isHovered = true;
            Invalidate();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            isFocused = false;
            isHovered = false;
            isPressed = false;
            Invalidate();
            base.OnLeave(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Space shows the pressed look through the same flags a mouse press uses.
            if (e.KeyCode == Keys.Space)
            {
                isHovered = true;
                isPressed = true;
                Invalidate();
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            Invalidate();
            base.OnKeyUp(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isHovered = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only a left press records the position that OnMouseUp hit-tests.
            if (e.Button == MouseButtons.Left)
            {

                isPressed = true;
                clickX = e.X;
                clickY = e.Y;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Outside editing mode, every release raises NormalClick, whatever the position or
            // mouse button.
            if (!_isEditing)
            {
                // Copying the delegate to a local means the null check and the call use the same
                // handler list.
                var _NormalClick = NormalClick;
                if (_NormalClick != null)
                {
                    _NormalClick(this);
                }
            }
            else
            {
                char[] shows = _showCode.ToCharArray(0, 6);

                Image harfImg = Properties.Resources.加减;

                Image editImg = Properties.Resources.编辑;

                // Regions are tested in order and the first match wins. The checkbox region is the
                // left fifth of the top third, x<42 and y<53 on 210x160. Like the delete and edit
                // regions, it is tested regardless of its ShowCode flag.
                if ((clickX < (this.Width / 5)) && clickY < (this.Height / 3))
                {
                    //  点击区域为：选择框区域，切换选中状态
                    if (_isChecked)
                    {
                        // Toggled before SelectedClick is raised, so the handler reads the new
                        // IsChecked.
                        _isChecked = false;
                    }
                    else
                    {
                        _isChecked = true;
                    }

                    var _SelectedClick = SelectedClick;
                    if (_SelectedClick != null)
                    {
                        _SelectedClick(this);
                    }
                }
                else if ((clickX > (this.Width * 4) / 5) && clickY < (this.Height / 3))
                {
                    // Delete region: right fifth of the top third, x>168 and y<53 on 210x160.
                    var _DeletedClick = DeletedClick;
                    if (_DeletedClick != null)
                    {
                        _DeletedClick(this);
                    }
                }
                else if ((clickX > (this.Width - editImg.Width * 7 / 5)) && clickY > (this.Height - editImg.Height * 7 / 5))
                {
                    // Edit region: with a 20x20 icon on 210x160, x>182 and y>132.
                    var _EditedClick = EditedClick;
                    if (_EditedClick != null)
                    {
                        _EditedClick(this);
                    }
                }
                //  点击区域为：减号（左）
                else if ((clickX > (this.ClientRectangle.Width) * 10 / 21 - 10) && (clickX < ((this.ClientRectangle.Width) * 10 / 21 - 10 + (harfImg.Width) / 3)) && (clickY > (this.ClientRectangle.Height) * 10 / 16 + (harfImg.Height) / 5) && (clickY < ((this.ClientRectangle.Height) * 10 / 16 + (harfImg.Height) * 6 / 5)) && shows[2].Equals('1'))
                {
                    // Layout 2 minus covers the left third of the image, strictly 90<x<110 and
                    // 104<y<124 in the example. At zero nothing changes and no event is raised.
                    if (_nQuantity > 0)
                    {
                        _nQuantity = _nQuantity - 1;
                        var _ReducedClick = ReducedClick;
                        if (_ReducedClick != null)
                        {
                            _ReducedClick(this);
                        }
                    }
                }
                else if ((clickX > ((this.ClientRectangle.Width - harfImg.Width) / 2)) && (clickX < ((this.ClientRectangle.Width - harfImg.Width) / 2 + (harfImg.Width) / 3)) && (clickY > (this.ClientRectangle.Height) * 9 / 16 + (harfImg.Height) * 3 / 5) && (clickY < ((this.ClientRectangle.Height) * 9 / 16 + (harfImg.Height) * 8 / 5)) && shows[4].Equals('1'))
                {
                    // Layout 4 minus, on the left third of the centred image: 75<x<95 and
                    // 102<y<122 in the example, with the same zero floor.
                    if (_nQuantity > 0)
                    {
                        _nQuantity = _nQuantity - 1;
                        var _ReducedClick = ReducedClick;
                        if (_ReducedClick != null)
                        {
                            _ReducedClick(this);
                        }
                    }
                }
                //  点击区域为：加号（右）
                else if ((clickX > (this.ClientRectangle.Width) * 10 / 21 - 10 + 2 * (harfImg.Width) / 3) && (clickX < ((this.ClientRectangle.Width) * 10 / 21 - 10 + harfImg.Width)) && (clickY > (this.ClientRectangle.Height) * 10 / 16 + (harfImg.Height) / 5) && (clickY < ((this.ClientRectangle.Height) * 10 / 16 + (harfImg.Height) * 6 / 5)) && shows[2].Equals('1'))
                {

                    {
                        // Layout 2 plus covers the right third of the image, 130<x<150 in the
                        // example. The count has no upper limit here.
                        _nQuantity = _nQuantity + 1;
                        var _AddedClick = AddedClick;
                        if (_AddedClick != null)
                        {
                            _AddedClick(this);
                        }
                    }
                }
                else if ((clickX > (this.ClientRectangle.Width - harfImg.Width) / 2 + (2 * harfImg.Width) / 3) && (clickX < ((this.ClientRectangle.Width - harfImg.Width) / 2 + 4 * harfImg.Width / 3)) && (clickY > (this.ClientRectangle.Height) * 9 / 16 + (harfImg.Height) * 3 / 5) && (clickY < ((this.ClientRectangle.Height) * 9 / 16 + (harfImg.Height) * 8 / 5)) && shows[4].Equals('1'))
                {

                    // Layout 4 plus starts at two thirds across the centred image, x>115 in the
                    // example.
                    _nQuantity = _nQuantity + 1;
                    var _AddedClick = AddedClick;
                    if (_AddedClick != null)
                    {
                        _AddedClick(this);
                    }
                }
                else
                {
                    // An editing-mode click outside every region falls back to NormalClick. This
                    // includes quantity areas whose ShowCode flag is off.
                    var _NormalClick = NormalClick;
                    if (_NormalClick != null)
                    {
                        _NormalClick(this);
                    }
                }
            }

            // After any release, the press is cleared and a repaint shows the new check state or
            // count.
            isPressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving clears hover only. The press flag stays set until release or focus loss.
            isHovered = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Repaint so the disabled colours apply, or stop applying.
            base.OnEnabledChanged(e);
            Invalidate();
        }

        #endregion
    }

}
