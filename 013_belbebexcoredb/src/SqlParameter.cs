/*
 * Holds a SQL parameter's name and value and can be serialized. Clone makes a shallow copy, so the
 * copy shares its Value object with the original.
 */
using System;

namespace belbebex.core.db
{
    [Serializable]
    public class SqlParameter : ICloneable
    {
        public SqlParameter() { }
        public SqlParameter(string paraName, object value)
        {
            this.ParameterName = paraName;
            this.Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
