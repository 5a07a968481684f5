/*
 * Builds the full visual state of a themed button: background, border and foreground colors, plus
 * background images, each with a normal and a pressed ("_Move") variant. Initializers set a dark
 * default look. A constructor then passes a theme and a button type to SetTheme, which calls one
 * Set…ButtonTheme method; the Img type also dispatches on an image type. Each of those methods
 * overwrites only some properties, and anything it leaves alone keeps its initializer value. Two
 * public helpers apply further white-theme values to another instance that is passed in.
 */
using System.Drawing;
using belbebex.pos.ui.Properties;
namespace belbebex.pos.ui.themes
{
    /// <summary>
    /// 具有需求样式的按钮
    /// </summary>
    public class ButtonTheme
    {
        /// <summary>
        /// 透明程度100%-210%
        /// </summary>
        private const int Trans_Move = 210;

        /// <summary>
        /// 按钮背景颜色
        /// </summary>
        public Color BackColorBtn { get; set; } = Color.FromArgb(68, 77, 88);

        /// <summary>
        /// 按钮背景颜色_点击状态
        /// </summary>
        public Color BackColorBtn_Move { get; set; } = Color.FromArgb(210, 68, 77, 88);

        /// <summary>
        /// 按钮边框颜色
        /// </summary>
        public Color BorderColorBtn { get; set; } = Color.FromArgb(56, 206, 203);

        /// <summary>
        /// The setter is private, so only the theme methods of this class can move this value away
        /// from its translucent black default.
        /// </summary>
        public Color BorderColorBtn_Move { get; private set; } = Color.FromArgb(80, 0, 0, 0);

        /// <summary>
        /// 按钮前景颜色
        /// </summary>
        public Color ForeColorBtn { get; set; } = Color.FromArgb(0, 192, 188);

        /// <summary>
        /// 按钮前景颜色_点击状态
        /// </summary>
        public Color ForeColorBtn_Move { get; set; } = Color.FromArgb(0, 192, 188);

        /// <summary>
        /// 默认样式按钮的图片
        /// </summary>
        public Image BackImgBtn { get; set; } = Resources.新版按钮背景_默认状态;

        /// <summary>
        /// 按下样式按钮的图片
        /// </summary>
        public Image BackImgBtn_Move { get; set; } = Resources.新版按钮背景_点击状态;

        /// <summary>
        /// No Set…ButtonTheme method changes the long-button images. Only GetImgButtonOfTheme does,
        /// and only on the instance it is given.
        /// </summary>
        public Image BackImgLongBtn { get; set; } = Resources.新版点击录入会员;

        public Image BackImgLongBtn_Move { get; set; } = Resources.新版点击录入会员悬浮;

        /// <summary>
        /// 按钮选中状态提示按钮的图片
        /// </summary>
        public Image BackImgTips { get; private set; }



        /// <summary>
        /// 按钮选中状态提示按钮的图片
        /// </summary>
        public Image BackImgTips_Checked { get; private set; }

        /// <summary>
        /// The disabled image is assigned only by the PagePre_Big and PageNext_Big image types
        /// under the default or white theme; every other combination leaves it null. Likewise,
        /// BackImgTips and BackImgTips_Checked stay null unless the Category button type is used.
        /// </summary>
        public Image BackImgBtn_NotEnable { get; private set; }

        /// <summary>
        /// imgType only matters when btnType is Img: SetTheme forwards it to SetImgButtonTheme, and
        /// no other branch reads it.
        /// </summary>
        public ButtonTheme(ThemeColorEnum themeColor, BtnType btnType = BtnType.Normal, BtnImgType imgType = BtnImgType.Default)
        {
            SetTheme(themeColor, btnType, imgType);
        }



        public ButtonTheme(string themeColor = "DefaultTheme", BtnType btnType = BtnType.Normal)
        {
            // Any themeColor other than the exact, case-sensitive "WhiteTheme", including null,
            // leaves e at enum value 0.
            ThemeColorEnum e = 0;
            if (themeColor == "WhiteTheme")
            {
                e = ThemeColorEnum.WhiteTheme;
            }
            // No image type is passed here, so an Img button built through this constructor always
            // falls into the BtnImgType.Default branch.
            SetTheme(e, btnType);
        }

        /// <summary>
        /// 设置主题
        /// </summary>
        /// <param name="themeColor"></param>
        /// <param name="btnType"></param>
        /// <param name="imgType"></param>
        private void SetTheme(ThemeColorEnum themeColor, BtnType btnType = BtnType.Normal, BtnImgType imgType = BtnImgType.Default)
        {
            // Calls exactly one styling method based on the button type. A type with no case hits
            // default and changes nothing, so every property keeps its initializer value.
            switch (btnType)
            {
                case BtnType.Normal:
                    SetNormalButtonTheme(themeColor);
                    break;
                case BtnType.Label:
                    SetLblButtonTheme(themeColor);
                    break;
                case BtnType.Category:
                    SetCategoryButtonTheme(themeColor);
                    break;
                case BtnType.Confirm:
                    SetConfirmButtonTheme(themeColor);
                    break;
                case BtnType.Keyboard:
                    SetKeyboardButtonTheme(themeColor);
                    break;
                case BtnType.Keyboard_2:
                    SetKeyboard_2ButtonTheme(themeColor);
                    break;
                case BtnType.Menu_1:
                    SetMenu_1ButtonTheme(themeColor);
                    break;
                case BtnType.Img:
                    SetImgButtonTheme(themeColor, imgType);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Menu_1 buttons take the shared translucent colors from SetImgBtn_1. Nothing here
        /// replaces the background images, so the initializer images remain.
        /// </summary>
        private void SetMenu_1ButtonTheme(ThemeColorEnum themeColor)
        {
            SetImgBtn_1(themeColor);

        }

        /// <summary>
        /// The radio-style tip images are set for every theme; only the colors depend on the theme.
        /// Under the white theme both background colors are white, so the pressed state shows only
        /// through the foreground and border colors.
        /// </summary>
        private void SetCategoryButtonTheme(ThemeColorEnum themeColor)
        {
            BackImgTips = Resources.新版单选未选中;
            BackImgTips_Checked = Resources.新版单选选中;


            if (themeColor == ThemeColorEnum.WhiteTheme)
            {
                ForeColorBtn = Color.FromArgb(51, 51, 51);
                ForeColorBtn_Move = Color.FromArgb(36, 116, 255);

                BackColorBtn = Color.White;
                BackColorBtn_Move = Color.White;

                BorderColorBtn = Color.White;
                BorderColorBtn_Move = Color.FromArgb(36, 116, 255);
            }
            else
            {
                // Any theme other than white, not just the default one, takes this dark branch,
                // with the same translucent black background in both states.
                ForeColorBtn = Color.White;
                ForeColorBtn_Move = Color.White;
                BackColorBtn = Color.FromArgb(220, 0, 0, 0);
                BackColorBtn_Move = Color.FromArgb(220, 0, 0, 0);

                BorderColorBtn = Color.FromArgb(80, 0, 0, 0);
                BorderColorBtn_Move = Color.FromArgb(200, 56, 206, 203);
            }
        }

        /// <summary>
        /// Chooses images for each image type. Most branches test the default and white themes
        /// explicitly, so any other theme value leaves those images at their initializer values.
        /// Only some branches also set colors; where none are set, the initializer colors remain.
        /// </summary>
        private void SetImgButtonTheme(ThemeColorEnum themeColor, BtnImgType imgType)
        {

            switch (imgType)
            {
                case BtnImgType.Keyboard:
                    // The Keyboard image type changes only the two background images; the colors,
                    // including the border, keep their initializer values.
                    if (themeColor == ThemeColorEnum.DefaultTheme)
                    {
                        BackImgBtn = Resources.新版小键盘按钮;
                        BackImgBtn_Move = Resources.新版小键盘按钮点击;
                    }
                    else if (themeColor == ThemeColorEnum.WhiteTheme)
                    {
                        BackImgBtn = Resources.新版小键盘默认状态_白色主题;
                        BackImgBtn_Move = Resources.新版小键盘点击状态_白色主题;
                    }

                    break;
                case BtnImgType.Cancel:
                    // Cancel and Ok set white text for both states before the theme check, so the
                    // text is white under any theme.
                    ForeColorBtn = ForeColorBtn_Move = Color.White;

                    if (themeColor == ThemeColorEnum.DefaultTheme)
                    {
                        BackImgBtn = Resources.新版取消按钮默认;
                        BackImgBtn_Move = Resources.新版取消按钮点击;
                    }
                    else if (themeColor == ThemeColorEnum.WhiteTheme)
                    {
                        BackImgBtn = Resources.新版取消按钮_默认状态白主题;
                        BackImgBtn_Move = Resources.新版取消按钮_点击状态白主题;

                    }
                    break;
                case BtnImgType.Ok:
                    ForeColorBtn = ForeColorBtn_Move = Color.White;

                    if (themeColor == ThemeColorEnum.DefaultTheme)
                    {
                        BackImgBtn = Resources.新版结账按钮_默认状态;
                        BackImgBtn_Move = Resources.新版结账按钮_点击状态;
                    }
                    else if (themeColor == ThemeColorEnum.WhiteTheme)
                    {
                        BackImgBtn = Resources.新版结账按钮_默认状态白主题;
                        BackImgBtn_Move = Resources.新版结账按钮_点击状态白主题;
                    }
                    break;
                case BtnImgType.ShortPay:
                    // ShortPay removes the border for every theme; its text color and images then
                    // depend on the theme.
                    BorderColorBtn = Color.Transparent;

                    if (themeColor == ThemeColorEnum.DefaultTheme)
                    {
                        ForeColorBtn = ForeColorBtn_Move = Color.FromArgb(224, 196, 39);
                        BackImgBtn = Resources.新版按钮背景_默认状态;
                        BackImgBtn_Move = Resources.新版按钮背景_点击状态;
                    }
                    else if (themeColor == ThemeColorEnum.WhiteTheme)
                    {
                        ForeColorBtn = ForeColorBtn_Move = Color.White;
                        BackImgBtn = Resources.新版快捷支付按钮背景默认白主题;
                        BackImgBtn_Move = Resources.新版快捷支付按钮背景悬浮白主题;
                    }
                    break;
                // The two paging types are the only ones that also fill BackImgBtn_NotEnable.
                case BtnImgType.PagePre_Big:
                    if (themeColor == ThemeColorEnum.DefaultTheme)
                    {
                        BackImgBtn = Resources.新版分类左;
                        BackImgBtn_Move = Resources.新版分类左悬浮;
                        BackImgBtn_NotEnable = Resources.新版分类左_禁用;
                    }
                    else if (themeColor == ThemeColorEnum.WhiteTheme)
                    {
                        BackImgBtn = Resources.新版分类左白主题;
                        BackImgBtn_Move = Resources.新版分类左悬浮白主题;
                        BackImgBtn_NotEnable = Resources.新版分类左_禁用白主题;
                    }
                    break;
                case BtnImgType.PageNext_Big:
                    if (themeColor == ThemeColorEnum.DefaultTheme)
                    {
                        BackImgBtn = Resources.新版分类右;
                        BackImgBtn_Move = Resources.新版分类右悬浮;
                        BackImgBtn_NotEnable = Resources.新版分类右_禁用;
                    }
                    else if (themeColor == ThemeColorEnum.WhiteTheme)
                    {
                        BackImgBtn = Resources.新版分类右白主题;
                        BackImgBtn_Move = Resources.新版分类右悬浮白主题;
                        BackImgBtn_NotEnable = Resources.新版分类右_禁用白主题;
                    }
                    break;
                case BtnImgType.VipInfo:
                    // The icon-style cases use one image for both the normal and the pressed
                    // state. For these buttons the pressed look differs only by the background
                    // colors that SetImgBtn_1 assigns.
                    BackImgBtn = BackImgBtn_Move = Resources.新版会员档案;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.VipType:
                    BackImgBtn = BackImgBtn_Move = Resources.新版会员类型;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.VipSetting:
                    BackImgBtn = BackImgBtn_Move = Resources.会员信息;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Report_Best_Selling:
                    BackImgBtn = BackImgBtn_Move = Resources.新版畅销报表;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Report_Card_Logoff:
                    BackImgBtn = BackImgBtn_Move = Resources.新版卡注销统计;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Report_Cashier_Shift:
                    BackImgBtn = BackImgBtn_Move = Resources.新版收款员班次报表;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Report_Day_Shift:
                    BackImgBtn = BackImgBtn_Move = Resources.新版日班次汇总;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Report_Payment:
                    BackImgBtn = BackImgBtn_Move = Resources.新版支付方式统计;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Report_Present:
                    BackImgBtn = BackImgBtn_Move = Resources.新版赠送统计;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Report_Refund:
                    BackImgBtn = BackImgBtn_Move = Resources.新版退货统计;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Report_Vip_Store:
                    BackImgBtn = BackImgBtn_Move = Resources.新版会员储值统计;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Promotion_Buy_Present:
                    BackImgBtn = BackImgBtn_Move = Resources.新版买赠设置;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Promotion_Full_Order:
                    BackImgBtn = BackImgBtn_Move = Resources.新版整单优惠;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Promotion_Cash_Back:
                    BackImgBtn = BackImgBtn_Move = Resources.新版满减设置;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Promotion_Special_Product:
                    BackImgBtn = BackImgBtn_Move = Resources.新版单品促销;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Promotion_Buy_Next:
                    BackImgBtn = BackImgBtn_Move = Resources.新版再买优惠;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Set_About:
                    BackImgBtn = BackImgBtn_Move = Resources.新版关于;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Set_Business_Param:
                    BackImgBtn = BackImgBtn_Move = Resources.新版营业参数设置;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Set_Card_Manage:
                    BackImgBtn = BackImgBtn_Move = Resources.新版卡片管理;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Set_MeiTuan_Grouping_Buy:
                    BackImgBtn = BackImgBtn_Move = Resources.新版第三方外卖团购设置;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Set_Per_Device:
                    BackImgBtn = BackImgBtn_Move = Resources.新版外设设置;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Set_Print:
                    BackImgBtn = BackImgBtn_Move = Resources.新版打印设置;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Set_Short_Func:
                    BackImgBtn = BackImgBtn_Move = Resources.快捷功能;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Customize:
                    // Customize clears both images, so this type gets only the SetImgBtn_1 colors.
                    BackImgBtn_Move = BackImgBtn = null;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Icon_Switch:
                    // Icon_Switch ignores the theme. It uses transparent background and border
                    // colors, shows the "off" image as the normal state and the "on" image as the
                    // pressed state, and keeps the initializer text colors.
                    BackColorBtn = BackColorBtn_Move = Color.Transparent;
                    BackImgBtn = Resources.新版关;
                    BackImgBtn_Move = Resources.新版开;
                    BorderColorBtn = BorderColorBtn_Move = Color.Transparent;
                    break;
                case BtnImgType.Set_ShortKey_Help:
                    BackImgBtn = BackImgBtn_Move = Resources.快捷键帮助;
                    SetImgBtn_1(themeColor);
                    break;
                case BtnImgType.Report_Daily_settlement:
                    BackImgBtn = BackImgBtn_Move = Resources.新版日结报表;
                    SetImgBtn_1(themeColor);
                    break;
                // This branch also catches any image type not listed above. It restores the
                // standard background images, sets the same text color for both states and removes
                // the border.
                case BtnImgType.Default:
                default:
                    BackImgBtn = Resources.新版按钮背景_默认状态;
                    BackImgBtn_Move = Resources.新版按钮背景_点击状态;
                    ForeColorBtn = ForeColorBtn_Move = Color.FromArgb(2, 190, 187);
                    BorderColorBtn = Color.Transparent;
                    break;
            }
        }

        /// <summary>
        /// Shared color scheme for image and menu buttons. Under the white theme it sets the
        /// backgrounds and the text, but the border colors are left as they were. Other themes get
        /// a translucent black normal background, a translucent darker pressed background, the same
        /// translucent border for both states, and white text. defColor only passes one value to
        /// two properties within a chain.
        /// </summary>
        private void SetImgBtn_1(ThemeColorEnum themeColor)
        {
            Color defColor;

            if (themeColor == ThemeColorEnum.WhiteTheme)
            {
                BackColorBtn = Color.FromArgb(233, 240, 246);

                // The pressed background keeps the same RGB with alpha Trans_Move (210 of 255):
                // (233, 240, 246) becomes (210, 233, 240, 246).
                BackColorBtn_Move = Color.FromArgb(Trans_Move, BackColorBtn);
                ForeColorBtn = ForeColorBtn_Move = defColor = Color.FromArgb(102, 102, 102);
            }
            else
            {
                BackColorBtn = Color.FromArgb(100, 0, 0, 0);
                BackColorBtn_Move = Color.FromArgb(100, 0, 63, 62);
                BorderColorBtn_Move = defColor = Color.FromArgb(100, 56, 206, 203);
                BorderColorBtn = defColor;
                ForeColorBtn_Move = defColor = Color.White;
                ForeColorBtn = defColor;


            }
        }

        /// <summary>
        /// Only the white theme changes anything here; other themes keep the initializer colors and
        /// images. The white branch leaves both images null, so only the colors tell the states
        /// apart.
        /// </summary>
        private void SetKeyboardButtonTheme(ThemeColorEnum themeColor)
        {
            if (themeColor == ThemeColorEnum.WhiteTheme)
            {
                ForeColorBtn = Color.FromArgb(36, 116, 255);
                ForeColorBtn_Move = Color.White;

                BackColorBtn = Color.White;
                BackColorBtn_Move = Color.FromArgb(76, 195, 255);

                BorderColorBtn = Color.Transparent;

                BackImgBtn = null;
                BackImgBtn_Move = null;
            }
        }

        /// <summary>
        /// The white branch matches SetKeyboardButtonTheme. Other themes get a solid dark
        /// background with a darker pressed shade and white normal text, while ForeColorBtn_Move,
        /// the border and the images keep their initializer values.
        /// </summary>
        private void SetKeyboard_2ButtonTheme(ThemeColorEnum themeColor)
        {
            if (themeColor == ThemeColorEnum.WhiteTheme)
            {
                ForeColorBtn = Color.FromArgb(36, 116, 255);
                ForeColorBtn_Move = Color.White;

                BackColorBtn = Color.White;
                BackColorBtn_Move = Color.FromArgb(76, 195, 255);

                BorderColorBtn = Color.Transparent;

                BackImgBtn = null;
                BackImgBtn_Move = null;
            }
            else
            {
                ForeColorBtn = Color.White;

                BackColorBtn = Color.FromArgb(49, 58, 69);
                BackColorBtn_Move = Color.FromArgb(30, 36, 44);
            }
        }

        /// <summary>
        /// Gives a solid accent background whose pressed color is derived at alpha 210; for
        /// example, the default (56, 206, 203) becomes (210, 56, 206, 203) when pressed. Text is
        /// white and the border transparent. Images are not cleared, so the initializer images stay
        /// set, and a theme that is neither default nor white changes nothing.
        /// </summary>
        private void SetConfirmButtonTheme(ThemeColorEnum themeColor = ThemeColorEnum.DefaultTheme)
        {
            if (themeColor == ThemeColorEnum.DefaultTheme)
            {
                BackColorBtn = Color.FromArgb(56, 206, 203);
                BackColorBtn_Move = Color.FromArgb(Trans_Move, BackColorBtn);

                ForeColorBtn = Color.White;
                ForeColorBtn_Move = Color.White;

                BorderColorBtn = Color.Transparent;
            }
            else if (themeColor == ThemeColorEnum.WhiteTheme)
            {
                BackColorBtn = Color.FromArgb(55, 154, 255);
                BackColorBtn_Move = Color.FromArgb(Trans_Move, BackColorBtn);

                ForeColorBtn = Color.White;
                ForeColorBtn_Move = Color.White;

                BorderColorBtn = Color.Transparent;
            }
        }

        /// <summary>
        /// 默认的按钮样式
        /// </summary>
        /// <param name="themeColor"></param>
        private void SetNormalButtonTheme(ThemeColorEnum themeColor = ThemeColorEnum.DefaultTheme)
        {
            // Only the white theme is handled, so a Normal button under the default theme is
            // entirely defined by the property initializers.
            if (themeColor == ThemeColorEnum.WhiteTheme)
            {
                ForeColorBtn = Color.FromArgb(36, 116, 255);
                ForeColorBtn_Move = Color.White;

                BackColorBtn = Color.White;
                BackColorBtn_Move = Color.FromArgb(36, 116, 255);

                BorderColorBtn = Color.Transparent;

                BackImgBtn = null;
                BackImgBtn_Move = null;
            }
        }

        /// <summary>
        /// Label状态的按钮
        /// </summary>
        /// <param name="themeColor"></param>
        private void SetLblButtonTheme(ThemeColorEnum themeColor = ThemeColorEnum.DefaultTheme)
        {
            // The default branch derives the pressed background at alpha 210 but leaves
            // ForeColorBtn_Move and the images at their initializer values. The white branch sets
            // explicit pressed colors and clears both images.
            if (themeColor == ThemeColorEnum.DefaultTheme)
            {
                BackColorBtn = Color.FromArgb(59, 68, 83);
                BackColorBtn_Move = Color.FromArgb(Trans_Move, BackColorBtn);

                ForeColorBtn = Color.FromArgb(175, 185, 199);

                ForeColorBtn = Color.FromArgb(175, 185, 199);
                BorderColorBtn = Color.FromArgb(56, 206, 203);
            }
            else if (themeColor == ThemeColorEnum.WhiteTheme)
            {
                ForeColorBtn = Color.FromArgb(51, 51, 51);
                ForeColorBtn_Move = Color.FromArgb(36, 116, 255);

                BackColorBtn = Color.FromArgb(234, 238, 246);
                BackColorBtn_Move = Color.FromArgb(218, 232, 254);

                BorderColorBtn = Color.FromArgb(56, 155, 255);

                BackImgBtn = null;
                BackImgBtn_Move = null;
            }
        }

        /// <summary>
        /// 设置套餐购买界面中分组按钮的主题样式
        /// </summary>
        /// <param name="buttonTheme"></param>
        /// <param name="themeColor"></param>
        public void GetButtonPackageGroupTheme(ButtonTheme buttonTheme, string themeColor)
        {
            // Changes the buttonTheme argument, not this instance, and only for the exact
            // "WhiteTheme"; in that case buttonTheme must be non-null or a NullReferenceException
            // is thrown. Any other theme leaves the argument unchanged.
            if (themeColor == "WhiteTheme")
            {
                buttonTheme.BackColorBtn = Color.FromArgb(57, 61, 68);
                buttonTheme.ForeColorBtn = Color.FromArgb(196, 198, 206);
            }
        }

        /// <summary>
        /// For "WhiteTheme" only, writes the white background images, the long-button images and
        /// both text colors onto the given instance. It simply overwrites, so whatever its
        /// constructor's type-specific method set for these properties is replaced.
        /// </summary>
        public void GetImgButtonOfTheme(ButtonTheme buttonTheme, string themeColor)
        {
            if (themeColor == "WhiteTheme")
            {
                buttonTheme.BackImgBtn_Move = Resources.新版按钮背景_点击状态白主题;
                buttonTheme.BackImgBtn = Resources.新版按钮背景_默认状态白主题;
                buttonTheme.ForeColorBtn = Color.FromArgb(36, 116, 255);
                buttonTheme.ForeColorBtn_Move = Color.White;

                buttonTheme.BackImgLongBtn = Resources.新版点击录入会员白主题;
                buttonTheme.BackImgLongBtn_Move = Resources.新版点击录入会员悬浮白主题;

            }
        }
    }
}
