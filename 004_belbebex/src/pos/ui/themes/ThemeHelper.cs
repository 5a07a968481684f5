/*
 * Factory methods that return theme objects for text, dialogs and keypads. The getters for the
 * button, input and composite dialogs first build a NormalDialogTheme from the name. AutoCopy then
 * copies its readable and writable public properties into a newly constructed subclass, and
 * SetChildProperties runs on the result so the subclass-only colors follow the name. Each of these
 * asks Theme.IsDesignMode(null) first; when it is true, the getter returns a directly constructed
 * theme instead. GetTxtTheme takes its name from the logged-in user's options rather than from a
 * parameter. The two keypad getters construct straight from the argument with no design-mode
 * check.
 */
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.pos.ui.themes
{
    public static class ThemeHelper
    {
        #region 文字样式
        /// <summary>
        /// 获取通用文字样式的主题
        /// </summary>
        /// <param name="lblType"></param>
        /// <returns></returns>
        public static  TxtTheme GetTxtTheme(LabelType lblType = LabelType.Label_1)
        {
            // Checked first, so designer rendering never reaches the user option lookup below.
            if (Theme.IsDesignMode(null))
            {
                return new TxtTheme("DefaultTheme", lblType);
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDefaultTheme)
            {
                return new TxtTheme("DefaultTheme", lblType);
            }
            else
            {
                return new TxtTheme(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor, lblType);
            }
        }
        #endregion
        #region 普通界面图主题配置方法
        /// <summary>
        /// 普通界面图主题配置方法
        /// </summary>
        private static NormalDialogTheme GetNormalDialogTheme(string themeColor = "DefaultTheme")
        {
            return new NormalDialogTheme(themeColor);
        }

        /// <summary>
        /// 获取小键盘界面主题样式
        /// </summary>
        /// <param name="themeColor"></param>
        /// <returns></returns>
        public static DigitalKeyboardDialogTheme GetDigitalKeyboardDialogTheme(string themeColor = "DefaultTheme")
        {
            return new DigitalKeyboardDialogTheme(themeColor);
        }
        #endregion
        #region 复合界面1图片配置

        /// <summary>
        /// 获取金额类弹窗主题
        /// </summary>
        /// <param name="themeColor"></param>
        /// <returns></returns>
        public static ComplexDialogTheme2 GetComplexDialogTheme2(string themeColor = "DefaultTheme")
        {
            #region  判断是否从设计模式中避免报错   
            // Unlike the button, input and composite-1 getters, this design-mode path still honors
            // themeColor.
            if (Theme.IsDesignMode(null))
            {
                return new ComplexDialogTheme2(themeColor);
            }
            #endregion
            // AutoCopy's constraints require ComplexDialogTheme2 to derive from NormalDialogTheme
            // and to have a public parameterless constructor.
            ComplexDialogTheme2 theme = AutoCopy<NormalDialogTheme, ComplexDialogTheme2>(GetNormalDialogTheme(themeColor));
            theme.SetChildProperties(theme);
            return theme;
        }
        #endregion
        #region 输入框配置界面
        /// <summary>
        /// 获取小键盘主题
        /// </summary>
        /// <param name="themeColor"></param>
        /// <returns></returns>
        public static DigitalKeyboardTheme GetDigitalKeyboardTheme(string themeColor = "DefaultTheme")
        {
            return new DigitalKeyboardTheme(themeColor);
        }
        #endregion
        #region 按钮界面配置
        /// <summary>
        /// 获取按钮风格的主题
        /// </summary>
        /// <param name="themeColor"></param>
        /// <returns></returns>
        public static SampleBtnDialogTheme GetSampleBtnDialogTheme(string themeColor = "DefaultTheme")
        {
            #region 判断是否从设计模式中避免报错
            if (Theme.IsDesignMode(null))
            {
                // The design-mode path ignores themeColor and always gives the default scheme.
                return new SampleBtnDialogTheme();
            }
            #endregion
            // Before the copy, the child holds the state from its parameterless default-theme
            // constructor. SetChildProperties must come after the copy so that its check runs on
            // the copied values.
            SampleBtnDialogTheme theme = AutoCopy<NormalDialogTheme, SampleBtnDialogTheme>(GetNormalDialogTheme(themeColor));
            theme.SetChildProperties(theme);
            return theme;
        }

        /// <summary>
        /// 获取带有默认输入框的弹窗主题
        /// </summary>
        /// <param name="themeColor"></param>
        /// <returns></returns>
        public static SampleInputDialogTheme GetSampleInputDialogTheme(string themeColor = "DefaultTheme")
        {
            #region 判断是否从设计模式中避免报错
            if (Theme.IsDesignMode(null))
            {
                return new SampleInputDialogTheme();
            }
            #endregion
            SampleInputDialogTheme theme = AutoCopy<NormalDialogTheme, SampleInputDialogTheme>(GetNormalDialogTheme(themeColor));
            theme.SetChildProperties(theme);
            return theme;
        }

        /// <summary>
        /// 获取复合1主题
        /// </summary>
        /// <param name="themeColor"></param>
        /// <returns></returns>
        public static ComplexDialogTheme1 GetComplexDialogTheme1(string themeColor = "DefaultTheme")
        {
            #region 判断是否从设计模式中避免报错
            if (Theme.IsDesignMode(null))
            {
                return new ComplexDialogTheme1();
            }
            #endregion
            ComplexDialogTheme1 theme = AutoCopy<NormalDialogTheme, ComplexDialogTheme1>(GetNormalDialogTheme(themeColor));
            theme.SetChildProperties(theme);
            return theme;
        }
        #endregion

        #region 公共方法
        #region 自动拷贝方法
        /// <summary>
        /// 自动复制父类对象属性值给子类，父类子类必须是引用类型，且子类必须继承父类
        /// </summary>
        /// <typeparam name="TParent"></typeparam>
        /// <typeparam name="TChild"></typeparam>
        /// <param name="parent"></param>
        private static TChild AutoCopy<TParent, TChild>(TParent parent)
            where TChild : TParent, new()
        {
            TChild child = new TChild();
            // GetProperties on TParent returns its public properties, inherited ones included, but
            // none declared only on TChild, so child-only settings keep their constructor values.
            var Properties = typeof(TParent).GetProperties();
            foreach (var _Propert in Properties)
            {
                // Get-only properties such as TxtTitleColor are skipped. Reading a lazy getter
                // such as ImgKeypad here resolves and caches the image on the parent before the
                // value is set on the child.
                if (_Propert.CanRead && _Propert.CanWrite)
                {
                    _Propert.SetValue(child, _Propert.GetValue(parent, null), null);
                }
            }
            return child;
        }
        #endregion

        #region 字符串转ThemeColorEnum方法
        /// <summary>
        /// 字符串转换主题枚举类型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static ThemeColorEnum Str2ThemeColorEnum<T>(this T t)
        {
            // A null argument leaves the empty string, which matches no case and gives Default.
            string _Str = string.Empty;
            if(t!=null)
            _Str = t.ToString();
            ThemeColorEnum themeColor = ThemeColorEnum.Default;
            // Matching is exact and case-sensitive. "WhiteTheme" gives White, while "whitetheme",
            // "BlackTheme" or any unknown name gives Default.
            switch(_Str)
            {
                case "DefaultTheme":
                    themeColor = ThemeColorEnum.Default;
                    break;
                case "BlackTheme":
                    themeColor = ThemeColorEnum.Default;
                    break;
                case "WhiteTheme":
                    themeColor = ThemeColorEnum.White;
                    break;
            }
            return themeColor;
        }
        #endregion
        #endregion
    }
}
