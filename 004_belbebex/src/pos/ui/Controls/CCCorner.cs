using System.ComponentModel;
using System.Drawing;

namespace belbebex.pos.ui.Controls
{
    /// <summary>
    /// 圆角卡片：按 IsShowArc、RadiusWidth 画以 BtnBackColor 填充的(圆角)矩形，卡片内容由子类自绘；
    /// 控件本身背景透明，圆角外露出父容器
    /// </summary>
    public class CCCorner : CCBase
    {
        public CCCorner()
        {
            this.BackColor = Color.Transparent;
        }

        [Description("卡片背景色")]
        [Category("自定义")]
        public Color BtnBackColor
        {
            get { return BackColorDefault; }
            set { BackColorDefault = value; }
        }
    }
}
