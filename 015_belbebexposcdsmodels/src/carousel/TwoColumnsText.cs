/*
 * Holds one row of two-column text: a left and a right string, a key and a delete flag. It is the
 * item type that CarouselSlide's IEnumerable<TwoColumnsText> constructor wraps, tagging the slide
 * as TwoColumnsTextArray. Each accessor simply reads or writes its backing field, with no checks.
 */
namespace belbebex.pos.cds.models.carousel
{
    /// <summary>
    /// 双列文本
    /// </summary>
    public class TwoColumnsText
    {
        /// <summary>
        /// 默认构造
        /// </summary>
        public TwoColumnsText()
        {
        }
        /// <summary>
        /// 带参构造函数
        /// </summary>
        public TwoColumnsText(string text1, string text2,string key,bool isDelete)
        {
            // The constructor assigns through the property setters, so a null argument replaces
            // the empty-string default with null.
            this.Text1 = text1;
            this.Text2 = text2;
            this.Key = key;
            this.IsDelete = isDelete;
        }
        /// <summary>
        /// 左侧显示文字
        /// </summary>
        string _text1 = string.Empty;

        /// <summary>
        /// 左侧显示文字
        /// </summary>
        public string Text1
        {
            get { return _text1; }
            set { _text1 = value; }
        }
        /// <summary>
        /// 右侧显示文字
        /// </summary>
        string _text2 = string.Empty;

        /// <summary>
        /// 右侧显示文字
        /// </summary>
        public string Text2
        {
            get { return _text2; }
            set { _text2 = value; }
        }

        string _key = "";

        /// <summary>
        /// 键
        /// </summary>
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// IsDelete starts false, so a row built with the default constructor is not marked for
        /// deletion.
        /// </summary>
        bool _isDelete=false;
        /// <summary>
        /// 是否删除这条数据
        /// </summary>
        public bool IsDelete
        {
            get { return _isDelete; }
            set { _isDelete = value; }
        }
    }
}
