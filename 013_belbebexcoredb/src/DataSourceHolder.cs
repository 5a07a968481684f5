/*
 * Keeps a per-thread data source name, which RoutingDataSource reads to pick its target. Each
 * thread starts with null, and the setter rejects null, empty or whitespace names.
 */
using System;
using System.Threading;

namespace belbebex.core.db
{
    public static class DataSourceHolder
    {
        private static readonly ThreadLocal<string> _name = new ThreadLocal<string>(()=> null);
        public static string Name
        {
            get { return _name.Value; }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentNullException("value", "The property 'Name' cannot be set to empty!");
                }

                _name.Value = value;
            }
        }
    }
}
