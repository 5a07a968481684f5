using System;
using System.Runtime.Serialization;

namespace belbebex.core.db
{
    /// <summary>
    /// 数据访问异常：数据源无连接串或连接打开失败时抛出，原始异常作为内部异常保留
    /// </summary>
    [Serializable]
    public class DataAccessException : ApplicationException
    {
        public DataAccessException(string message) : base(message) { }

        public DataAccessException(string message, Exception inner) : base(message, inner) { }

        protected DataAccessException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
