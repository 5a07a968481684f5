/*
 * Describes one shortcut button for sorting: its button name and text, the name of its shortcut
 * control, a sort value and whether it is shown.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    /// <summary>
    /// 快捷设置排序的数据结构
    /// </summary>
    public class ShortCutSort
    {
        private string btnName;

        public string BtnName
        {
            get { return btnName; }
            set { btnName = value; }
        }
        private string shortCutControlName;

        public string ShortCutControlName
        {
            get { return shortCutControlName; }
            set { shortCutControlName = value; }
        }
        private int sort;

        /// <summary>
        /// A plain int with no range check, so equal or negative sort values are accepted as given.
        /// </summary>
        public int Sort
        {
            get { return sort; }
            set { sort = value; }
        }
        private bool isShow;

        public bool IsShow
        {
            get { return isShow; }
            set { isShow = value; }
        }
        private string btnText;

        public string BtnText
        {
            get { return btnText; }
            set { btnText = value; }
        }
    }
}
