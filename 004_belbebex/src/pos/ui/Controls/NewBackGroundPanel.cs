using System.ComponentModel;
using System.Windows.Forms;

namespace belbebex.pos.ui.Controls
{
    /// <summary>
    /// 新版界面的背景面板：双缓冲、支持透明背景，铺背景图时不闪烁
    /// </summary>
    public class NewBackGroundPanel : Panel
    {
        public NewBackGroundPanel()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
            this.UpdateStyles();
        }
    }

    /// <summary>
    /// 扩展面板：双缓冲、支持透明背景
    /// </summary>
    public class PanelEx : NewBackGroundPanel
    {
        public PanelEx()
        {
        }

        public PanelEx(IContainer container)
            : this()
        {
            container.Add(this);
        }
    }
}
