/*
 * A payment-method settings card, drawn entirely by hand on a WinForms Button, whose clicks are
 * routed by where in the card the press started. Assigning WebEmployee copies the record's status
 * and points flag into the toggles and decides which corner icons and click regions exist. Each
 * paint runs the background, then the CustomPaint hook, then OnPaintForeground, which lays out
 * text and images in fractions of the client size. OnMouseDown stores the press point, and
 * OnMouseUp tests it against the same fractional bands. It then flips _isInUse, _isScore or
 * _isChecked, raises the matching event and calls Invalidate so the next paint shows the new
 * state.
 */
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.ui.metro;
using belbebex.ui.metro.Components;
using belbebex.ui.metro.Drawing;
using belbebex.ui.metro.Interfaces;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    /// <summary>
    /// The click regions in OnMouseUp mirror the layout drawn in OnPaintForeground, so a change to
    /// one of them has to be made in the other as well, or clicks will land on the wrong feature.
    /// </summary>
    [ToolboxBitmap(typeof(Button))]
    [DefaultEvent("Click")]
    public class PayInfoConfigButton : Button, IMetroControl
    {

        #region Fields

        #region public


        #region closeButton付款方式按钮

        [Category("外观(扩展)")]
        public event EventHandler<MetroPaintEventArgs> CustomPaintBackground;

        /// <summary>
        /// Subscribers get the computed background colour, and they only get it on the path where
        /// the base background was painted first (a partly transparent colour or a background
        /// image).
        /// </summary>
        protected virtual void OnCustomPaintBackground(MetroPaintEventArgs e)
        {
            if (GetStyle(ControlStyles.UserPaint) && CustomPaintBackground != null)
                CustomPaintBackground(this, e);
        }

        [Category("外观(扩展)")]
        public event EventHandler<MetroPaintEventArgs> CustomPaint;

        /// <summary>
        /// Raised between the background and the foreground, so anything drawn here sits under the
        /// text, icons and toggles.
        /// </summary>
        protected virtual void OnCustomPaint(MetroPaintEventArgs e)
        {
            if (GetStyle(ControlStyles.UserPaint) && CustomPaint != null)
                CustomPaint(this, e);
        }

        [Category("外观(扩展)")]
        public event EventHandler<MetroPaintEventArgs> CustomPaintForeground;

        /// <summary>
        /// Nothing in this class raises this event; OnPaintForeground draws directly without
        /// calling it.
        /// </summary>
        protected virtual void OnCustomPaintForeground(MetroPaintEventArgs e)
        {
            if (GetStyle(ControlStyles.UserPaint) && CustomPaintForeground != null)
                CustomPaintForeground(this, e);
        }

        #endregion

        #region IMetroControl

        private MetroColorStyle metroStyle = MetroColorStyle.White;

        [Category("外观(扩展)")]
        [DefaultValue(MetroColorStyle.White)]
        public MetroColorStyle Style { get { return (belbebex.pos.ui.Theme.IsDesignMode(this) || metroStyle != MetroColorStyle.White) ? metroStyle : (StyleManager != null && metroStyle == MetroColorStyle.White) ? StyleManager.Style : (StyleManager == null && metroStyle == MetroColorStyle.White) ? MetroDefaults.Style : metroStyle; } set { metroStyle = value; } }

        private MetroThemeStyle metroTheme = MetroThemeStyle.White;

        [Category("外观(扩展)")]
        [DefaultValue(MetroThemeStyle.White)]
        public MetroThemeStyle Theme { get { return (belbebex.pos.ui.Theme.IsDesignMode(this) || metroTheme != MetroThemeStyle.White) ? metroTheme : (StyleManager != null && metroTheme == MetroThemeStyle.White) ? StyleManager.Theme : (StyleManager == null && metroTheme == MetroThemeStyle.White) ? MetroDefaults.Theme : metroTheme; } set { metroTheme = value; } }

        private MetroStyleManager metroStyleManager = null;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MetroStyleManager StyleManager { get { return metroStyleManager; } set { metroStyleManager = value; } }

        private bool useCustomBackColor = false;

        [Category("外观(扩展)")]
        [DefaultValue(false)]
        public bool UseCustomBackColor { get { return useCustomBackColor; } set { useCustomBackColor = value; } }

        private bool useCustomForeColor = false;

        [Category("外观(扩展)")]
        [DefaultValue(false)]
        public bool UseCustomForeColor { get { return useCustomForeColor; } set { useCustomForeColor = value; } }

        private bool useStyleColors = false;

        [Category("外观(扩展)")]
        [DefaultValue(false)]
        public bool UseStyleColors { get { return useStyleColors; } set { useStyleColors = value; } }

        [Browsable(false)]
        [Category("行为(扩展)")]
        [DefaultValue(false)]
        public bool UseSelectable { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, false); } }

        #endregion

        #region PaymentConfigButton





        /// <summary>
        /// Raised after _isChecked has already been flipped, so handlers reading IsChecked see the
        /// new value. The argument is this control.
        /// </summary>
        [Description("选中事件.")]
        [Browsable(true)]
        public event Action<object> SelectedClick;


        /// <summary>
        /// Only notifies; the control is neither removed nor hidden here, so the handler must do
        /// that itself.
        /// </summary>
        [Description("删除事件.")]
        [Browsable(true)]
        public event Action<object> DeletedClick;


        [Description("显示帮助事件.")]
        [Browsable(true)]
        public event Action<object> ShowHelpClick;

        [Description("编辑事件.")]
        [Browsable(true)]
        public event Action<object> EditedClick;


        /// <summary>
        /// The fallback event for a press that falls in no enabled special region, including a
        /// region whose permission flag or display flag is off.
        /// </summary>
        [Description("普通点击事件.")]
        [Browsable(true)]
        public event Action<object> NormalClick;



        /// <summary>
        /// Raised after _isInUse has been flipped, so IsInUse already holds the new state when
        /// handlers run.
        /// </summary>
        [Description("状态改变事件.")]
        [Browsable(true)]
        public event Action<object> StateChangeClick;

        /// <summary>
        /// Raised after _isScore has been flipped, so IsScore already holds the new state when
        /// handlers run.
        /// </summary>
        [Description("是否积分改变事件.")]
        [Browsable(true)]
        public event Action<object> ScoreChangeClick;

        /// <summary>
        /// 是否可以修改状态
        /// </summary>
        public bool IsCanChangeState = true;

        /// <summary>
        /// 是否可以修改积分
        /// </summary>
        public bool IsCanChangeScore = true;

        /// <summary>
        /// 是否可以删除
        /// </summary>
        public bool IsCanDelete = true;

        /// <summary>
        /// 右上角显示 关闭 或 帮助  1：帮助    2：关闭 0：无
        /// </summary>
        private int _leftTop;

        /// <summary>
        /// 是否点击
        /// </summary>
        private bool _isChecked;


        /// <summary>
        /// 是否启用 
        /// </summary>
        private bool _isInUse = true;
        /// <summary>
        /// 是否积分 
        /// </summary>
        private bool _isScore = true;

        /// <summary>
        /// 是否显示多选框
        /// </summary>
        private bool _isShowCheck;
        /// <summary>
        /// 是否显示编辑按钮
        /// </summary>
        private bool _isShowEdit;

        /// <summary>
        /// 付款方式
        /// </summary>
        private PosPayment _payment;
        #endregion

        #region My



        /// <summary>
        /// A dotted focus rectangle is drawn only when this is true and the control currently has
        /// focus.
        /// </summary>
        private bool displayFocusRectangle = false;

        [Category("外观(扩展)")]
        [DefaultValue(false)]
        public bool DisplayFocus
        {
            get { return displayFocusRectangle; }
            set { displayFocusRectangle = value; }
        }

        /// <summary>
        /// When true, a two-pixel border in the style colour is drawn, but only while the control
        /// is enabled and neither hovered nor pressed.
        /// </summary>
        private bool highlight = false;

        [Category("外观(扩展)")]
        [DefaultValue(false)]
        public bool Highlight
        {
            get { return highlight; }
            set { highlight = value; }
        }

        /// <summary>
        /// Together with FontWeight, this picks the font for every text row on the card.
        /// </summary>
        private ButtonFontSize metroButtonSize = ButtonFontSize.Size16;

        [Category("外观(扩展)")]
        [DefaultValue(ButtonFontSize.Size16)]
        public ButtonFontSize FontSize { get { return metroButtonSize; } set { metroButtonSize = value; } }

        /// <summary>
        /// The light gray border appears only in the idle enabled state; the other states paint the
        /// outline transparent.
        /// </summary>
        public bool IsShowBorder = false;


        /// <summary>
        /// The setter does not repaint, so a new value appears only on the next paint, for example
        /// after the caller invalidates the control.
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; }
        }
        /// <summary>
        /// These setters do not repaint either. Clicks in the matching bands also flip the same
        /// fields.
        /// </summary>
        public bool IsInUse { get { return _isInUse; } set { _isInUse = value; } }
        public bool IsScore { get { return _isScore; } set { _isScore = value; } }
        /// <summary>
        /// Setting a non-null record derives the toggles and the corner layout from it. Setting
        /// null keeps the previously derived flags and only blanks the name text. No repaint is
        /// requested here.
        /// </summary>
        public PosPayment WebEmployee
        {
            get { return _payment; }
            set
            {
                _payment = value;
                if (_payment != null)
                {
                    #region HandleDataLogic

                    // A paymentstatus of 0 means in use; any other value shows the enabled toggle
                    // as off.
                    if (_payment.paymentstatus == 0)
                    {
                        _isInUse = true;
                    }
                    else
                    {
                        _isInUse = false;
                    }
                    _isScore = Convert.ToBoolean(_payment.isscore);

                    // For codes ZFB and WX the card shows the help icon at the top right and no
                    // edit icon or check box. This turns the top-right click region into
                    // ShowHelpClick and adds the detail text row.
                    if (_payment.paymentcode == "ZFB" || _payment.paymentcode == "WX")
                    {
                        _leftTop = 1;
                        _isShowEdit = false;
                        _isShowCheck = false;
                    }
                    else if (_payment.paymentcode == "CSH" || _payment.paymentcode == "CRD" || _payment.paymentcode == "DJQ" ||
                             _payment.paymentcode == "JF" || _payment.paymentcode == "HYQB")
                    {
                        // For this fixed set of codes there is no corner icon, edit icon or check
                        // box, so clicks in those corners fall through to NormalClick.
                        _leftTop = 0;
                        _isShowEdit = false;
                        _isShowCheck = false;
                    }
                    else
                    {
                        // Every other code gets the close icon, the edit icon and the check box,
                        // which enables the delete, edit and select click regions.
                        _leftTop = 2;
                        _isShowEdit = true;
                        _isShowCheck = true;
                    }

                    #endregion
                }
            }
        }

        private ButtonFontShape metroButtonWeight = ButtonFontShape.Light;

        [Category("外观(扩展)")]
        [DefaultValue(ButtonFontShape.Light)]
        public ButtonFontShape FontWeight { get { return metroButtonWeight; } set { metroButtonWeight = value; } }

        #endregion
        #endregion

        #region private

        /// <summary>
        /// isHovered and isPressed together choose the background and foreground colours; isFocused
        /// is only used for the focus rectangle.
        /// </summary>
        private bool isHovered;
        private bool isPressed;
        private bool isFocused;

        #endregion
        #endregion

        #region Constructors

        public PayInfoConfigButton()
        {
            // UserPaint makes this class draw everything itself and is the condition the custom
            // paint events check. ResizeRedraw is needed because every position is a fraction of
            // the size. OptimizedDoubleBuffer avoids flicker.
            SetStyle((ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer), true);
        }

        #endregion
        /// <summary>
        /// Recorded on a left-button press and read on mouse up, so regions are chosen by where the
        /// press started, not where it was released.
        /// </summary>
        int clickX, clickY;

        #region Methods

        /// <summary>
        /// Colour precedence: hover without press, then hover with press, then disabled, then the
        /// theme normal colour unless UseCustomBackColor is set. A press counts only while the
        /// control is also hovered.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

            try
            {
                Color color = BackColor;
                if (isHovered && !isPressed && Enabled)
                {
                    color = MetroPaint.BackColor.Button.Hover(Theme);
                }
                else if (isHovered && isPressed && Enabled)
                {
                    color = MetroPaint.BackColor.Button.Press(Theme);
                }
                else if (!Enabled)
                {
                    color = MetroPaint.BackColor.Button.Disabled(Theme);
                }
                else if (!useCustomBackColor)
                {
                    color = MetroPaint.BackColor.Button.Normal(Theme);
                }

                // An opaque colour with no image can clear the whole surface in one call.
                // Otherwise the base paints the parent and image first and subscribers receive the
                // colour to blend themselves.
                if (color.A == 255 && BackgroundImage == null)
                    e.Graphics.Clear(color);
                else
                {
                    base.OnPaintBackground(e);
                    OnCustomPaintBackground(new MetroPaintEventArgs(color, Color.Empty, e.Graphics));
                }
            }
            catch
            {
                // Any exception during painting is swallowed, and another paint is requested
                // instead.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // The constructor does not set AllPaintingInWmPaint. When it is set, the
                // erase-background step is skipped, so the background must be painted here.
                if (GetStyle(ControlStyles.AllPaintingInWmPaint))
                    OnPaintBackground(e);

                OnCustomPaint(new MetroPaintEventArgs(Color.Empty, Color.Empty, e.Graphics));
                OnPaintForeground(e);
            }
            catch
            {
                Invalidate();
            }
        }

        #region Paint

        /// <summary>
        /// The rows are laid out in fifths of the height: name at 0–1/5, points at 1/5–2/5, enabled
        /// at 2/5–3/5 and detail at 3/5–4/5. Text starts at 1/5 of the width and the toggles sit at
        /// 1/2.
        /// </summary>
        protected virtual void OnPaintForeground(PaintEventArgs e)
        {
            Color borderColor, foreColor;

            // Hover, press and disabled all use a transparent border and the plain ForeColor.
            // Theme or style colours apply only in the idle enabled branch.
            if (isHovered && !isPressed && Enabled)
            {
                borderColor = Color.Transparent;
                foreColor = ForeColor;
            }
            else if (isHovered && isPressed && Enabled)
            {
                borderColor = Color.Transparent;
                foreColor = ForeColor;
            }
            else if (!Enabled)
            {
                borderColor = Color.Transparent;
                foreColor = ForeColor;
            }
            else
            {
                if (IsShowBorder)
                {
                    borderColor = Color.FromArgb(211, 211, 211);
                }
                else
                {
                    borderColor = Color.Transparent;

                }
                if (useCustomForeColor)
                    foreColor = ForeColor;
                else if (useStyleColors)
                    foreColor = MetroPaint.GetStyleColor(Style);
                else
                    foreColor = MetroPaint.ForeColor.Button.Normal(Theme);
            }

            //画外围框
            using (Pen bPen = new Pen(borderColor))
            {
                // The size is reduced by one so that the right and bottom edges of a one-pixel pen
                // stay inside the client area.
                var borderRect = new Rectangle(0, 0, Width - 1, Height - 1);
                e.Graphics.DrawRectangle(bPen, borderRect);
            }


            // Two nested rectangles, one pixel apart, give a two-pixel border.
            if (Highlight && !(isHovered || isPressed) && Enabled)
            {
                using (var pen = MetroPaint.GetStylePen(Style))
                {
                    var highlightRect = new Rectangle(0, 0, Width - 1, Height - 1);
                    e.Graphics.DrawRectangle(pen, highlightRect);
                    highlightRect = new Rectangle(1, 1, Width - 3, Height - 3);
                    e.Graphics.DrawRectangle(pen, highlightRect);
                }
            }

            #region 绘制左上复选框

            //绘制左上复选框
            if (_isShowCheck)
            {
                // The checked or unchecked image is drawn at the top-left at its native size. Its
                // clickable area is x < Width/5 and y < Height/3, not the image bounds.
                if (_isChecked)
                {
                    Image checkImage = Properties.Resources.选择框_2;
                    var size = new Size(checkImage.Width, checkImage.Height);
                    var positionRec = new Rectangle(new Point(0, 0), size);
                    e.Graphics.DrawImage(checkImage, positionRec,
                                    new Rectangle(0, 0, checkImage.Width, checkImage.Height),
                                    GraphicsUnit.Pixel);
                }
                else
                {
                    Image checkImage = Properties.Resources.选择框;
                    var size = new Size(checkImage.Width, checkImage.Height);
                    var positionRec = new Rectangle(new Point(0, 0), size);
                    e.Graphics.DrawImage(checkImage, positionRec,
                                    new Rectangle(0, 0, checkImage.Width, checkImage.Height),
                                    GraphicsUnit.Pixel);
                }

            }


            #endregion

            #region 绘制右上角按钮

            // A _leftTop of 2 draws the close image and 1 draws the help image, each inset 3
            // pixels from the top-right corner. A value of 0 draws nothing there.
            if (_leftTop == 2)
            {
                Image closeImage = Properties.Resources.关闭;
                e.Graphics.DrawImage(closeImage, new Rectangle(this.Width - closeImage.Width - 3, 3, closeImage.Width, closeImage.Height),
                                     new Rectangle(0, 0, closeImage.Width, closeImage.Height), GraphicsUnit.Pixel);
            }
            else if (_leftTop == 1)
            {
                Image img = Properties.Resources.帮助图标按钮;
                e.Graphics.DrawImage(img, new Rectangle(this.Width - img.Width - 3, 3, img.Width, img.Height), new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);

            }

            #endregion

            #region 绘制右下角编辑按钮
            //绘制右下角编辑按钮
            if (_isShowEdit)
            {
                // The edit image is inset 3 pixels from the bottom-right corner, matching the
                // click region x > 4/5 width and y > 2/3 height.
                Image img = Properties.Resources.编辑;
                e.Graphics.DrawImage(img, new Rectangle(this.Width - img.Width - 3, this.Height - img.Height - 3, img.Width, img.Height),
                                     new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
            }
            #endregion

            #region 绘制文本

            // Example with a 200×100 client: x 40, width 120, height 20, giving the first row.
            Rectangle rect1 = new Rectangle(this.ClientRectangle.Width / 5, 0, this.ClientRectangle.Width * 3 / 5, this.ClientRectangle.Height / 5);
            TextRenderer.DrawText(
                e.Graphics,
                _payment != null ? "支付名称：" + _payment.paymentname : "支付名称：",
                MetroFonts.ButtonFont(metroButtonSize, metroButtonWeight),
                rect1,
                foreColor,
                MetroPaint.GetTextFormatFlags(ContentAlignment.MiddleLeft, false));

            // The width of 3/10 makes the label end exactly where the toggle begins. For a width
            // of 200, 40 + 60 = 100 = 200/2.
            Rectangle rect2 = new Rectangle(this.ClientRectangle.Width / 5, this.ClientRectangle.Height / 5, this.ClientRectangle.Width * 3 / 10, this.ClientRectangle.Height / 5);
            TextRenderer.DrawText(
                e.Graphics,
                "是否积分：",
                MetroFonts.ButtonFont(metroButtonSize, metroButtonWeight),
                rect2,
                foreColor,
                MetroPaint.GetTextFormatFlags(ContentAlignment.MiddleLeft, false));
            Image scoreImage = Properties.Resources.开;
            if (!_isScore)
            {
                scoreImage = Properties.Resources.关;
            }
            // The image is centred on 3/10 of the height, the middle of the points row. For a
            // height of 100 and an image 20 tall, y = 30 − 10 = 20.
            Rectangle rec = new Rectangle(this.ClientRectangle.Width / 2, this.ClientRectangle.Height * 3 / 10 - scoreImage.Height / 2, scoreImage.Width, scoreImage.Height);
            Rectangle rec2 = new Rectangle(0, 0, scoreImage.Width, scoreImage.Height);
            e.Graphics.DrawImage(scoreImage, rec, rec2, GraphicsUnit.Pixel);

            Rectangle rect3 = new Rectangle(this.ClientRectangle.Width / 5, this.ClientRectangle.Height * 2 / 5, this.ClientRectangle.Width * 3 / 10, this.ClientRectangle.Height / 5);
            TextRenderer.DrawText(
                e.Graphics,
                "是否启用：",
                MetroFonts.ButtonFont(metroButtonSize, metroButtonWeight),
                rect3,
                foreColor,
                MetroPaint.GetTextFormatFlags(ContentAlignment.MiddleLeft, false));

            // The defaults are the opposite of the points row, since here the "on" image replaces
            // the "off" one only when _isInUse is true.
            Image inUseImage = Properties.Resources.关;
            if (_isInUse)
            {
                inUseImage = Properties.Resources.开;
            }
            // The image is centred on half the height, the middle of the 2/5–3/5 band that
            // OnMouseUp treats as the enabled toggle.
            Rectangle rec3 = new Rectangle(this.ClientRectangle.Width / 2, this.ClientRectangle.Height / 2 - inUseImage.Height / 2, inUseImage.Width, inUseImage.Height);
            Rectangle rec4 = new Rectangle(0, 0, inUseImage.Width, inUseImage.Height);
            e.Graphics.DrawImage(inUseImage, rec3, rec4, GraphicsUnit.Pixel);

            // The detail row is drawn only for payments that show the help icon.
            if (_leftTop == 1)
            {
                Rectangle rect4 = new Rectangle(this.ClientRectangle.Width / 5, this.ClientRectangle.Height * 3 / 5, this.ClientRectangle.Width * 3 / 5, this.ClientRectangle.Height / 5);
                TextRenderer.DrawText(
                    e.Graphics,
                    "详情：        未开通",
                    MetroFonts.ButtonFont(metroButtonSize, metroButtonWeight),
                    rect4,
                    foreColor,
                    MetroPaint.GetTextFormatFlags(ContentAlignment.MiddleLeft, false));
            }

            if (displayFocusRectangle && isFocused)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
            }


            #endregion
        }
        #endregion

        #region Events

        /// <summary>
        /// Keyboard focus is shown with the same hover colours as the mouse.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            isFocused = true;
            isHovered = true;
            Invalidate();
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Pressed is cleared as well, so the card does not stay drawn as pressed after focus moves
        /// away.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            isFocused = false;
            isHovered = false;
            isPressed = false;
            Invalidate();
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Behaves like OnGotFocus, so focus entering through the container also shows the hover
        /// look.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            isFocused = true;
            isHovered = true;
            Invalidate();
            base.OnEnter(e);
        }

        /// <summary>
        /// Behaves like OnLostFocus, clearing hover and pressed when focus leaves through the
        /// container.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            isFocused = false;
            isHovered = false;
            isPressed = false;
            Invalidate();
            base.OnLeave(e);
        }

        /// <summary>
        /// Space only changes the look to pressed; no toggle or custom event is raised from the
        /// keyboard.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                isHovered = true;
                isPressed = true;
                Invalidate();
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// OnKeyUp only repaints and leaves isHovered and isPressed as they were.
        /// </summary>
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

        /// <summary>
        /// Only a left press records a point. A press with another button leaves the previous
        /// coordinates in place for the next mouse up.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isPressed = true;
                clickX = e.X;
                clickY = e.Y;
                Invalidate();
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// The first matching branch wins, and the bands overlap. For a 200×100 card, a press at
        /// (180, 25) lies in the points band (20–40) before the delete test is reached, so it
        /// toggles points instead of deleting. Integer division truncates, so a height of 99 gives
        /// a state band of 39–59.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            //修改状态事件
            if (clickY > this.Height * 2 / 5 && clickY < this.Height * 3 / 5 && IsCanChangeState)
            {
                // The flag is flipped before the event so handlers see the new state. When
                // IsCanChangeState is false, a press in this band matches no later region and
                // becomes NormalClick.
                if (_isInUse)
                {
                    _isInUse = false;
                }
                else
                {
                    _isInUse = true;
                }
                if (StateChangeClick != null)
                {
                    StateChangeClick(this);
                }

            }
            //修改积分事件
            else if (clickY > this.Height / 5 && clickY < this.Height * 2 / 5 && IsCanChangeScore)
            {
                // The flag is flipped before ScoreChangeClick is raised, and IsCanChangeScore
                // gates this branch in the same way.
                if (_isScore)
                {
                    _isScore = false;
                }
                else
                {
                    _isScore = true;
                }
                if (ScoreChangeClick != null)
                {
                    ScoreChangeClick(this);
                }

            }
            //选中/取消选中
            else if (clickX < this.Width / 5 && clickY < this.Height / 3 && _isShowCheck)
            {
                // Reached only in the top-left corner above Height/3 that lies outside the points
                // band, and only when the check box is shown.
                if (_isChecked)
                {
                    _isChecked = false;
                }
                else
                {
                    _isChecked = true;
                }
                if (SelectedClick != null)
                {
                    SelectedClick(this);
                }
            }
            //删除功能发法
            else if (clickX > this.Width * 4 / 5 && clickY < this.Height / 3 && _leftTop == 2 && IsCanDelete)
            {
                // Requires the close icon (_leftTop 2) and IsCanDelete. The same region with the
                // help icon goes to the next branch instead.
                if (DeletedClick != null)
                {
                    DeletedClick(this);
                }

            }
            //帮助功能发法
            else if (clickX > this.Width * 4 / 5 && clickY < this.Height / 3 && _leftTop == 1)
            {
                if (ShowHelpClick != null)
                {
                    ShowHelpClick(this);
                }
            }
            //编辑功能发法
            else if (clickX > this.Width * 4 / 5 && clickY > this.Height * 2 / 3 && _isShowEdit)
            {
                if (EditedClick != null)
                {
                    EditedClick(this);
                }
            }
            else
            {
                // Also catches presses in a region whose feature is hidden or disallowed.
                if (NormalClick != null)
                {
                    NormalClick(this);
                }
            }


            // The repaint makes any toggled flag visible. Base handling runs after the custom
            // events, so it sees the updated flags.
            Invalidate();
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Only hover is cleared here; isPressed keeps its value.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            isHovered = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// A repaint is needed because OnPaintBackground and OnPaintForeground pick different
        /// colours when the control is disabled.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        #endregion

        #endregion

    }
}
