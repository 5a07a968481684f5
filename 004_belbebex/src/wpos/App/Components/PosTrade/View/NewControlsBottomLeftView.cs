/*
 * A point-of-sale panel control that shows the trade's original total, the discount total and the
 * item count, with a whole-order note button and up/down paging image buttons. The constructor
 * builds the layout and then applies the theme. The theme step can replace the image fields that
 * the hover handlers read, so the swapped images always match the active theme. Callers push
 * values in through the two string properties and SetCount.
 */
using belbebex.pos.ui.UserControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace belbebex.wpos.App.Components.PosTrade.View
{
    public class NewControlsBottomLeftView : UserControl
    {
        public NewControlsBottomLeftView()
        {
            InitializeComponent();
            // This is a static Control property, so it applies to the whole process: touching a
            // control from a thread other than the one that created it raises
            // InvalidOperationException.
            CheckForIllegalCrossThreadCalls = true;
            // Must run after InitializeComponent, because it assigns to the labels and buttons
            // that method creates.
            ThemeColor();
        }
        /// <summary>
        /// Field initializers run before the constructor body, so these default-theme images are in
        /// place unless ThemeColor replaces them.
        /// </summary>
        Image Default_Up_Image = Properties.Resources.新版翻页上_默认状态;
        Image Selected_Up_Image = Properties.Resources.新版翻页上_点击状态;
        Image Default_down_Image = Properties.Resources.新版翻页下_默认状态;
        Image Delected_down_Image = Properties.Resources.新版翻页下_点击状态;
        Image Default_Button_Image = Properties.Resources.新版按钮背景_默认状态;
        Image Selected_Button_Image = Properties.Resources.新版按钮背景_点击状态;
        Color Selected_Button_FontColor = Color.FromArgb(0, 192, 188);
        Color Default_Button_FontColor = Color.FromArgb(0, 192, 188);

        /// <summary>
        /// Wired to btnUp's MouseEnter rather than MouseMove. It reads the field when the event
        /// fires, so it picks up whichever image ThemeColor left there.
        /// </summary>
        private void Btn_UpMouseMove(object sender, EventArgs e)
        {
            (sender as belbebex.pos.ui.Controls.ImageButton).BackgroundImage = Selected_Up_Image;
        }

        private void Btn_UpMouseLeave(object sender, EventArgs e)
        {
            (sender as belbebex.pos.ui.Controls.ImageButton).BackgroundImage = Default_Up_Image;
        }

        private void Btn_DownMouseMove(object sender, EventArgs e)
        {
            (sender as belbebex.pos.ui.Controls.ImageButton).BackgroundImage = Delected_down_Image;
        }

        private void Btn_DownMouseLeave(object sender, EventArgs e)
        {
            (sender as belbebex.pos.ui.Controls.ImageButton).BackgroundImage = Default_down_Image;
        }

        private void ThemeColor()
        {
            try
            {
                // Only the exact value "WhiteTheme" switches the theme; any other value, or no
                // loaded options, keeps the designer defaults. Any exception is swallowed, so
                // assignments that already ran stay in effect.
                if (CurrUserLogin.CurrReadAllOpt != null && CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
                {
                    Default_Up_Image = Properties.Resources.新版翻页上_默认状态白主题;
                    Selected_Up_Image = Properties.Resources.新版翻页上_点击状态白主题;
                    this.BackgroundImageLayout = ImageLayout.Center;

                    this.BackgroundImage = Properties.Resources.新版整单备注背景白主题;

                    Default_down_Image = Properties.Resources.新版翻页下_默认状态白主题;
                    Delected_down_Image = Properties.Resources.新版翻页下_点击状态白主题;
                    Default_Button_Image = Properties.Resources.新版按钮背景_默认状态白主题;
                    Selected_Button_Image = Properties.Resources.新版按钮背景_点击状态白主题;
                    Selected_Button_FontColor = Color.White;
                    Default_Button_FontColor = Color.FromArgb(36, 116, 255);

                    labBranchandPos.ForeColor = Color.FromArgb(51, 51, 51);
                    // The designer gave both paging buttons their images straight from resources,
                    // not from the fields, so they must be reassigned here to show the white-theme
                    // images before any hover.
                    btnUp.BackgroundImage = Default_Up_Image;
                    btnWholeNote.ForeColor = Color.FromArgb(36, 116, 255);
                    btnDown.BackgroundImage = Default_down_Image;
                    metroLabel6.ForeColor = Color.FromArgb(51, 51, 51);
                    metroLabel8.ForeColor = Color.FromArgb(51, 51, 51);
                    metroLabel5.ForeColor = Color.FromArgb(51, 51, 51);
                    lalpreferential.ForeColor = Color.FromArgb(51, 51, 51);
                    metroLabel2.ForeColor = Color.FromArgb(51, 51, 51);
                    lblCount.ForeColor = Color.FromArgb(51, 51, 51);
                    metroLabel3.ForeColor = Color.FromArgb(51, 51, 51);

                }
            }
            catch { }
        }
        /// <summary>
        /// 优惠总金额
        /// </summary>
        public string LblDescAmount
        {
            get
            {
                // The text is passed through as given, with no formatting; the designer starts it
                // at "0.00".
                return lalpreferential.Text;
            }
            set
            {
                lalpreferential.Text = value;
            }
        }
        /// <summary>
        /// 交易原始总金额
        /// </summary>
        public string LblOriginalAmount
        {
            get
            {
                return lalAllMoney.Text;
            }
            set
            {
                lalAllMoney.Text = value;
            }
        }

        /// <summary>
        /// Formatting uses the current culture and keeps the decimal's scale, so 2.50m shows "2.50"
        /// and 3m shows "3".
        /// </summary>
        public void SetCount(decimal count)
        {
            lblCount.Text = String.Format("{0}", count);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes only the designer's component container; the child controls are disposed
        /// through the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewControlsBottomLeftView));
            this.btnDown = new belbebex.pos.ui.Controls.ImageButton();
            this.btnUp = new belbebex.pos.ui.Controls.ImageButton();
            this.lalpreferential = new belbebex.ui.metro.Controls.MetroLabel();
            this.lalAllMoney = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel8 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel6 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel5 = new belbebex.ui.metro.Controls.MetroLabel();
            this.labBranchandPos = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnWholeNote = new belbebex.pos.ui.UserControls.BtnEx();
            this.lblCount = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.BackgroundImage = Properties.Resources.新版翻页下_默认状态;
            this.btnDown.BackgroundImageDown = null;
            this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDown.BackgroundImageUp = null;
            this.btnDown.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnDown.FontSize = belbebex.ui.metro.ButtonFontSize.Size12;
            this.btnDown.FontWeight = belbebex.ui.metro.ButtonFontShape.Size11;
            this.btnDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.btnDown.IsChecked = false;
            this.btnDown.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnDown.IsShowBottomLine = false;
            this.btnDown.Location = new System.Drawing.Point(320, 24);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(52, 42);
            this.btnDown.TabIndex = 36;
            this.btnDown.TabStop = false;
            this.btnDown.UseCustomBackColor = true;
            this.btnDown.UseCustomForeColor = true;
            this.btnDown.UseSelectable = true;
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.MouseEnter += new System.EventHandler(this.Btn_DownMouseMove);
            this.btnDown.MouseLeave += new System.EventHandler(this.Btn_DownMouseLeave);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.BackgroundImage = Properties.Resources.新版翻页上_默认状态;
            this.btnUp.BackgroundImageDown = null;
            this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUp.BackgroundImageUp = null;
            this.btnUp.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnUp.FontSize = belbebex.ui.metro.ButtonFontSize.Size12;
            this.btnUp.FontWeight = belbebex.ui.metro.ButtonFontShape.Size11;
            this.btnUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.btnUp.IsChecked = false;
            this.btnUp.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnUp.IsShowBottomLine = false;
            this.btnUp.Location = new System.Drawing.Point(263, 24);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(52, 42);
            this.btnUp.TabIndex = 35;
            this.btnUp.TabStop = false;
            this.btnUp.UseCustomBackColor = true;
            this.btnUp.UseCustomForeColor = true;
            this.btnUp.UseSelectable = true;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.MouseEnter += new System.EventHandler(this.Btn_UpMouseMove);
            this.btnUp.MouseLeave += new System.EventHandler(this.Btn_UpMouseLeave);
            // 
            // lalpreferential
            // 
            this.lalpreferential.BorderColor = System.Drawing.Color.Transparent;
            this.lalpreferential.FontShape = belbebex.ui.metro.LabelFontShape.Size11;
            this.lalpreferential.FontSize = belbebex.ui.metro.LabelFontSize.Size12;
            this.lalpreferential.ForeColor = System.Drawing.Color.Lime;
            this.lalpreferential.Location = new System.Drawing.Point(145, 37);
            this.lalpreferential.Name = "lalpreferential";
            this.lalpreferential.Size = new System.Drawing.Size(91, 21);
            this.lalpreferential.TabIndex = 34;
            this.lalpreferential.Text = "0.00";
            this.lalpreferential.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lalpreferential.UseCustomBackColor = true;
            this.lalpreferential.UseCustomForeColor = true;
            // 
            // lalAllMoney
            // 
            this.lalAllMoney.BorderColor = System.Drawing.Color.Transparent;
            this.lalAllMoney.FontShape = belbebex.ui.metro.LabelFontShape.Size11;
            this.lalAllMoney.FontSize = belbebex.ui.metro.LabelFontSize.Size20;
            this.lalAllMoney.ForeColor = System.Drawing.Color.Red;
            this.lalAllMoney.Location = new System.Drawing.Point(132, -1);
            this.lalAllMoney.Name = "lalAllMoney";
            this.lalAllMoney.Size = new System.Drawing.Size(105, 24);
            this.lalAllMoney.TabIndex = 33;
            this.lalAllMoney.Text = "0.00";
            this.lalAllMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lalAllMoney.UseCustomBackColor = true;
            this.lalAllMoney.UseCustomForeColor = true;
            // 
            // metroLabel8
            // 
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel8.FontShape = belbebex.ui.metro.LabelFontShape.Size11;
            this.metroLabel8.FontSize = belbebex.ui.metro.LabelFontSize.Size12;
            this.metroLabel8.ForeColor = System.Drawing.Color.White;
            this.metroLabel8.Location = new System.Drawing.Point(108, 37);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(42, 21);
            this.metroLabel8.TabIndex = 29;
            this.metroLabel8.Text = "优惠";
            this.metroLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel8.UseCustomBackColor = true;
            this.metroLabel8.UseCustomForeColor = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel6.FontShape = belbebex.ui.metro.LabelFontShape.Size11;
            this.metroLabel6.FontSize = belbebex.ui.metro.LabelFontSize.Size12;
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.Location = new System.Drawing.Point(108, 2);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(26, 21);
            this.metroLabel6.TabIndex = 30;
            this.metroLabel6.Text = "共";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel6.UseCustomBackColor = true;
            this.metroLabel6.UseCustomForeColor = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel5.FontShape = belbebex.ui.metro.LabelFontShape.Size11;
            this.metroLabel5.FontSize = belbebex.ui.metro.LabelFontSize.Size12;
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.Location = new System.Drawing.Point(235, 37);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(26, 21);
            this.metroLabel5.TabIndex = 32;
            this.metroLabel5.Text = "元";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            // 
            // labBranchandPos
            // 
            this.labBranchandPos.AutoSize = true;
            this.labBranchandPos.BorderColor = System.Drawing.Color.Transparent;
            this.labBranchandPos.FontShape = belbebex.ui.metro.LabelFontShape.Size11;
            this.labBranchandPos.FontSize = belbebex.ui.metro.LabelFontSize.Size12;
            this.labBranchandPos.ForeColor = System.Drawing.Color.White;
            this.labBranchandPos.Location = new System.Drawing.Point(235, 2);
            this.labBranchandPos.Name = "labBranchandPos";
            this.labBranchandPos.Size = new System.Drawing.Size(26, 21);
            this.labBranchandPos.TabIndex = 28;
            this.labBranchandPos.Text = "元";
            this.labBranchandPos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labBranchandPos.UseCustomBackColor = true;
            this.labBranchandPos.UseCustomForeColor = true;
            // 
            // btnWholeNote
            // 
            this.btnWholeNote.BackColor = System.Drawing.Color.Transparent;
            this.btnWholeNote.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWholeNote.BackgroundImage")));
            this.btnWholeNote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWholeNote.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnWholeNote.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWholeNote.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnWholeNote.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnWholeNote.BtnText = "整单备注";
            this.btnWholeNote.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnWholeNote.ConerRadius = 10;
            this.btnWholeNote.CtlName = "zhengdanbeizhu";
            this.btnWholeNote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWholeNote.FillColor = System.Drawing.Color.Transparent;
            this.btnWholeNote.ImgBtn_TransFillColor = true;
            this.btnWholeNote.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWholeNote.IsAllowCheckd = false;
            this.btnWholeNote.IsAllowShowRect = true;
            this.btnWholeNote.IsChecked = false;
            this.btnWholeNote.IsChecked_Tips = false;
            this.btnWholeNote.IsClickCancel = true;
            this.btnWholeNote.IsRadioButton = false;
            this.btnWholeNote.IsRadius = true;
            this.btnWholeNote.IsShowRect = false;
            this.btnWholeNote.IsShowTips = false;
            this.btnWholeNote.IsThemeButton = true;
            this.btnWholeNote.Location = new System.Drawing.Point(5, 6);
            this.btnWholeNote.Name = "btnWholeNote";
            this.btnWholeNote.RadioButtonGroup = "";
            this.btnWholeNote.RectColor = System.Drawing.Color.Transparent;
            this.btnWholeNote.RectWidth = 1;
            this.btnWholeNote.Size = new System.Drawing.Size(102, 55);
            this.btnWholeNote.TabIndex = 31;
            this.btnWholeNote.TabStop = false;
            this.btnWholeNote.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnWholeNote.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnWholeNote.TipsForeColor = System.Drawing.Color.White;
            this.btnWholeNote.TipsText = "";
            // 
            // lblCount
            // 
            this.lblCount.BorderColor = System.Drawing.Color.Transparent;
            this.lblCount.FontShape = belbebex.ui.metro.LabelFontShape.Size11;
            this.lblCount.FontSize = belbebex.ui.metro.LabelFontSize.Size20;
            this.lblCount.ForeColor = System.Drawing.Color.White;
            this.lblCount.Location = new System.Drawing.Point(281, 0);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(71, 24);
            this.lblCount.TabIndex = 39;
            this.lblCount.Text = "0";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCount.UseCustomBackColor = true;
            this.lblCount.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Size11;
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Size12;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(260, 2);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(26, 21);
            this.metroLabel2.TabIndex = 38;
            this.metroLabel2.Text = "共";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.Size11;
            this.metroLabel3.FontSize = belbebex.ui.metro.LabelFontSize.Size12;
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(346, 2);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(26, 21);
            this.metroLabel3.TabIndex = 37;
            this.metroLabel3.Text = "件";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // NewControlsBottomLeftView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.lalpreferential);
            this.Controls.Add(this.lalAllMoney);
            this.Controls.Add(this.metroLabel8);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.labBranchandPos);
            this.Controls.Add(this.btnWholeNote);
            this.Name = "NewControlsBottomLeftView";
            this.Size = new System.Drawing.Size(375, 76);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private belbebex.ui.metro.Controls.MetroLabel metroLabel8;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel6;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel5;
        private belbebex.ui.metro.Controls.MetroLabel labBranchandPos;
        /// <summary>
        ///整单备注
        /// </summary>
        public BtnEx btnWholeNote;
        /// <summary>
        /// Public, so code outside this control can reach the paging buttons directly.
        /// </summary>
        public belbebex.pos.ui.Controls.ImageButton btnDown;
        public belbebex.pos.ui.Controls.ImageButton btnUp;
        private belbebex.ui.metro.Controls.MetroLabel lalpreferential;
        private belbebex.ui.metro.Controls.MetroLabel lalAllMoney;
        private belbebex.ui.metro.Controls.MetroLabel lblCount;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel2;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel3;
    }
}
