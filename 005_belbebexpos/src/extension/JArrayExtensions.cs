using Newtonsoft.Json.Linq;

namespace belbebex.pos.extension
{
    /// <summary>
    /// JArray 扩展：分页拉取时把每页数据并入总数组
    /// </summary>
    public static class JArrayExtensions
    {
        /// <summary>
        /// 把 items 的每个元素依次加到 jArray 末尾
        /// </summary>
        public static void AddRange(this JArray jArray, JArray items)
        {
            foreach (JToken item in items)
            {
                jArray.Add(item);
            }
        }
    }
}
