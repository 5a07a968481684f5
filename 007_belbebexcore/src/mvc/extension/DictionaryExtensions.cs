/*
 * Adds every entry of one dictionary to another through IDictionary.Add, one pair at a time.
 */
using System.Collections.Generic;

namespace belbebex.core.mvc.extension
{
    /// <summary>
    /// 字典的扩展方法
    /// </summary>
    public static class DictionaryExtensions
    {
        /// <summary>
        /// 把另一个字典的全部项加入本字典；键已存在时抛出 ArgumentException（同 Dictionary.Add）
        /// </summary>
        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IDictionary<TKey, TValue> items)
        {
            foreach (KeyValuePair<TKey, TValue> item in items)
            {
                // A duplicate key throws partway through, leaving the earlier pairs in place; a
                // null items argument throws when it is enumerated.
                dictionary.Add(item.Key, item.Value);
            }
        }
    }
}
