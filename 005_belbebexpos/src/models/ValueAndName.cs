/*
 * Pairs a stored code with its display label; ToString returns the label, so a list of these shows
 * Text wherever an item is turned into a string.
 */
using System;

namespace belbebex.pos.models
{
    /// <summary>
    /// 编码/名称
    /// </summary>
    [Serializable]
    public class ValueAndName
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Text { get; set; }
        public ValueAndName() { }
        public ValueAndName(string value, string text)
        {
            this.Value = value;
            this.Text = text;
        }
        public override string ToString()
        {
            return this.Text;
        }
    }
}
