/*
 * Declares the size and shape options controls pass to MetroFonts. The values carry no numbers
 * themselves: every point size and weight comes from the switches and tests in MetroFonts. A size
 * with no case there gets 12pt, and a shape that is not tested gets Regular.
 */
namespace belbebex.ui.metro
{
    // 各控件的字号与字形。字号的磅值与字形的粗细由 Drawing.MetroFonts 换算：
    // 名字带数字的取该磅值（Font3/Font4/FontSize4 按中文字号：三号 16 磅、四号 14 磅），
    // 其余按名字的大小排序取值。

    /// <summary>标签字号</summary>
    public enum LabelFontSize
    {
        Default,
        Micro,
        Smaller,
        Small,
        P1,
        Medium,
        /// <summary>
        /// Differs from Medium only by letter case; both give 12pt.
        /// </summary>
        medium,
        Middle,
        /// <summary>
        /// The only size that makes a label Bold whatever its shape.
        /// </summary>
        MediumBold,
        Tall,
        Large,
        Larger,
        ExtraLarge,
        Huge,
        Tallest,
        Size12,
        Size16,
        Size18,
        Size20,
        Size24,
        Font3,
        Font4,
        LabelTitle,
        小标题,
        中标题,
        助记码
    }

    /// <summary>标签字形</summary>
    public enum LabelFontShape
    {
        Default,
        DefaultFont,
        Regular,
        Normal,
        Standard,
        Metro,
        Quick,
        Fixed,
        Transparent,
        TextShadow,
        MultiLine,
        Square,
        Value2,
        Mini,
        Small,
        Medium,
        MediumMedium,
        Sizeup,
        Font13,
        Size11,
        /// <summary>
        /// Bold, Heavy, Thick and Maximum are the only label shapes drawn Bold; every other shape,
        /// whatever its name, is Regular at its size's points.
        /// </summary>
        Bold,
        Heavy,
        Thick,
        Maximum,
        大15号文字,
        头中尾固定,
        头尾固定,
        字体大小_大
    }

    /// <summary>按钮字号</summary>
    public enum ButtonFontSize
    {
        Default,
        /// <summary>
        /// Shot and Size9 both give 9pt.
        /// </summary>
        Shot,
        Size9,
        Small,
        Regular,
        Medium,
        Middle,
        Size12,
        Tall,
        Large,
        FontSize4,
        Big,
        Size15,
        MediumTooBig,
        Larger,
        Bigger,
        Size16,
        小标题
    }

    /// <summary>按钮字形</summary>
    public enum ButtonFontShape
    {
        Regular,
        Normal,
        Standard,
        Light,
        Medium,
        Metro,
        Quick,
        Size11,
        /// <summary>
        /// Bold and Heavy are the only bold button shapes.
        /// </summary>
        Bold,
        Heavy,
        头中尾固定,
        字体大小_小
    }

    /// <summary>复选框字号</summary>
    public enum CheckBoxFontSize
    {
        /// <summary>
        /// 9pt; Small gives 10.5pt, Medium 12pt and Large 14pt.
        /// </summary>
        Sufsmall,
        Small,
        Medium,
        Large
    }

    /// <summary>下拉框字号</summary>
    public enum ComboBoxFontSize
    {
        Medium
    }

    /// <summary>文本框字号</summary>
    public enum TextBoxFontSize
    {
        Small,
        Medium
    }

    /// <summary>文本框字形</summary>
    public enum TextBoxFontShape
    {
        Default
    }

    /// <summary>链接字形</summary>
    public enum LinkFontShape
    {
        Regular,
        Bold
    }
}
