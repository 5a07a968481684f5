/*
 * A Label that takes its fore and back colors from a TxtTheme and mirrors LabelFont into Font.
 * Setting LabelFont, FontSize, IsBold or IsThemeTxt ends in ResetTheme, which applies the theme
 * colors when theming is on and always reapplies the font. The ThemeColor setter ignores the value
 * it is given and picks a color from design mode or the logged-in user's options. Only when
 * theming is on does it rebuild the TxtTheme with the current LabelType, so a LabelType change
 * shows only after ThemeColor is set again.
 */
using belbebex.pos.ui.themes;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.pos.ui.Controls
{
    /// <summary>
    /// (标签组件Label扩展)
    /// </summary>
    public class LabelEx : Label
    {
        #region 定义变量
        #region 定义内部变量
        private LabelType _labelType = LabelType.Label_1;
        private Font _labelFont = new Font("微软雅黑", 12f, FontStyle.Regular);
        private bool _isThemeTxt = true;
        private TxtTheme _themeInfo;
        private ThemeColorEnum _themeColor;
        #endregion

        // 必需的设计器变量。
        private System.ComponentModel.IContainer components = null;
        #endregion


        /// <summary>
        /// 构造器
        /// </summary>
        public LabelEx()
        {
            InitializeComponent();
            //检查跨线程调用
            CheckForIllegalCrossThreadCalls = true;
            // Gives _themeInfo a value before any ThemeColor assignment, so a ResetTheme triggered
            // by an early LabelFont or IsThemeTxt set has a theme to read. ThemeColor here is
            // still the enum's default value.
            _themeInfo = new TxtTheme(ThemeColor, LabelType.Label_1);
        }

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="container">Container</param>
        public LabelEx(System.ComponentModel.IContainer container)
             : this()
        {
            // Registers the label with the designer container, so the label is disposed along with
            // it.
            container.Add(this);
        }


        #region 序列化数据

        #region 样式

        /// <summary>
        /// 类型
        /// </summary>
        [Description("类型")]
        [Category("自定义")]
        public LabelType LabelType
        {
            get { return _labelType; }
            // Only stored here; the theme built from it is rebuilt the next time ThemeColor is
            // set.
            set { _labelType = value; }
        }
        /// <summary>
        /// 字体
        /// </summary>
        [Description("字体")]
        [Category("自定义")]
        public Font LabelFont
        {
            get { return _labelFont; }
            set
            {
                _labelFont = value;
                ResetTheme();
            }
        }
        /// <summary>
        /// 字体大小
        /// </summary>
        [Description("字体大小")]
        [Category("自定义")]
        public int FontSize
        {
            // Truncates fractional sizes: a 12.5 pt font reports 12.
            get { return (int)LabelFont.Size; }
            set { LabelFont = new Font(LabelFont.FontFamily, value, LabelFont.Style); }
        }
        /// <summary>
        /// 粗体
        /// </summary>
        [Description("是否加粗")]
        [Category("自定义")]
        public bool IsBold
        {
            get { return LabelFont.Bold; }
            set
            {
                if (value)
                {
                    // The new font is built at the whole-number FontSize with only Bold or
                    // Regular. Fractional sizes and any other style flags are not carried over.
                    LabelFont = new Font(LabelFont.FontFamily, FontSize, FontStyle.Bold);
                }
                else
                {
                    LabelFont = new Font(LabelFont.FontFamily, FontSize, FontStyle.Regular);
                }
            }
        }
        /// <summary>
        /// 标题是否使用主题
        /// </summary>
        [Description("是否使用主题")]
        [Category("自定义")]
        public bool IsThemeTxt
        {
            get { return _isThemeTxt; }
            set
            {
                _isThemeTxt = value;
                ResetTheme();
            }
        }
        /// <summary>
        /// 已设置主题颜色
        /// </summary>
        [Description("主题")]
        [Category("自定义")]
        public ThemeColorEnum ThemeColor
        {
            get { return _themeColor; }
            set
            {
                // The incoming value is always overwritten: the designer gets Orange, and at
                // runtime the logged-in user's options decide.
                if (Theme.IsDesignMode(this))
                {
                    value = ThemeColorEnum.Orange;
                }
                else
                {
                    if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDefaultTheme)
                    {
                        value = ThemeColorEnum.Orange;
                    }
                    else
                    {
                        value = ThemeHelper.Str2ThemeColorEnum(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
                    }
                }
                // With theming off, the chosen color is neither stored nor applied, and _themeInfo
                // keeps its earlier value.
                if (_isThemeTxt)
                {
                    _themeInfo = new TxtTheme(value, _labelType);
                    _themeColor = value;
                    ResetTheme();
                }
            }
        }
        #endregion

        #endregion

        private void ResetTheme()
        {
            // Colors are pushed only when theming is on, so turning IsThemeTxt off leaves the
            // colors that were last applied.
            if (_isThemeTxt)
            {
                ForeColor = _themeInfo.ForeColorLabel;
                BackColor = _themeInfo.BackColorLabel;
            }
            Font = LabelFont;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
