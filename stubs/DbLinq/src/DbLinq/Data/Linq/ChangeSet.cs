// DbLinq 替身（DbLinq 无包可取）：GetChangeSet 返回的待提交变更。
using System.Collections.Generic;

namespace DbLinq.Data.Linq
{
    /// <summary>
    /// 待提交的插入、修改、删除。
    /// </summary>
    public sealed class ChangeSet
    {
        internal ChangeSet(IList<object> inserts, IList<object> updates, IList<object> deletes)
        {
            Inserts = inserts;
            Updates = updates;
            Deletes = deletes;
        }

        public IList<object> Inserts { get; private set; }

        public IList<object> Updates { get; private set; }

        public IList<object> Deletes { get; private set; }
    }
}
