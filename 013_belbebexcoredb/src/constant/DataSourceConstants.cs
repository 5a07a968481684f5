/*
 * Shared defaults for the fallback data source name and the SQLite command timeout.
 */
namespace belbebex.core.db.constant
{
    public static class DataSourceConstants
    {
        public const string DEFAULT_DATASOURCE_NAME = "_default";

        public const int DEFAULT_COMMAND_TIMEOUT = 30;
    }
}
