/*
 * Holds the state attached to one table: a page number, a table name, a timestamp kept as text and
 * a pending flag. The properties only read and write their backing fields.
 */
namespace belbebex.wpos.App.Components.PosWeb.Models
{
    public class TableInfoAddition
    {
        /// <summary>
        /// Page starts at 1 on a new object. The setter accepts any int, including zero or negative
        /// values, without checking.
        /// </summary>
        private int _page = 1;
        public int Page
        {
            get { return _page; }
            set { _page = value; }
        }
        private string _tableName;
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }
        private string _timeStamp;
        public string TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }
        private bool _isPending;
        public bool IsPending
        {
            get { return _isPending; }
            set { _isPending = value; }
        }
    }
}
