using System;
using System.Windows.Forms;
using belbebex.pos.ui.themes;

namespace belbebex.pos.ui.Forms
{
    /// <summary>
    /// 普通界面窗体的基类：无边框，加载时按收银员的主题取 UCNormalTheme 并调用 SetTheme
    /// </summary>
    public class BaseForm : Form
    {
        protected UCNormalTheme themeInfo;

        public BaseForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.DoubleBuffered = true;
            this.StartPosition = FormStartPosition.Manual;
            // 先用当前主题，OnLoad 时再按控件所在位置取一次
            themeInfo = new UCNormalTheme(belbebex.pos.ui.Theme.CurrentTheme);
        }

        protected override void OnLoad(EventArgs e)
        {
            themeInfo = belbebex.pos.ui.Theme.UcNormalThemeInfoOf(this);
            SetTheme();
            base.OnLoad(e);
        }

        /// <summary>
        /// 设置主题：默认主题保持设计器的颜色，其它主题换成主题的背景色
        /// </summary>
        protected virtual void SetTheme()
        {
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                this.BackColor = themeInfo.BackColor;
            }
        }
    }
}
