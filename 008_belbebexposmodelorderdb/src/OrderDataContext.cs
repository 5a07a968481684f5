/*
 * Exposes the order database as four typed tables on a DbLinq DataContext subclass. Each table
 * property calls GetTable on every access, so callers query and add rows through those handles and
 * save through the inherited context. The constructors only forward connection, mapping and SQL
 * dialect arguments to the base class.
 */
using System.Data;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;

using DbLinq.Data.Linq;
using DbLinq.Vendor;

using belbebex.pos.model.orderdb.table;

namespace belbebex.pos.model.orderdb
{
	public class OrderDataContext : DataContext
	{

		public OrderDataContext(string connectionString) : base (connectionString)
		{
		}

		public OrderDataContext(string fileOrServerOrConnection, MappingSource mapping) : base(fileOrServerOrConnection, mapping)
		{
			
		}

		public OrderDataContext(IDbConnection connection, MappingSource mapping) : base (connection, mapping)
		{
		}

		public Table<PosOpt> PosOpt
		{
			get
			{
				return this.GetTable<PosOpt>();
			}
		}
		
		public Table<PosOrderDetail> PosOrderDetail
		{
			get
			{
				return this.GetTable<PosOrderDetail>();
			}
		}
		
		public Table<PosOrderInfo> PosOrderInfo
		{
			get
			{
				return this.GetTable<PosOrderInfo>();
			}
		}
		
		public Table<PosSequence> PosSequence
		{
			get
			{
				return this.GetTable<PosSequence>();
			}
		}

		/// <summary>
		/// With only a connection given, the dialect is fixed to the SQLite vendor; use the
		/// overload below to supply another IVendor.
		/// </summary>
		public OrderDataContext (IDbConnection connection) : 
			base(connection, new DbLinq.Sqlite.SqliteVendor())
		{
		}

		public OrderDataContext (IDbConnection connection, IVendor sqlDialect) : 
			base(connection, sqlDialect)
		{
		}

		public OrderDataContext (IDbConnection connection, MappingSource mapping, IVendor sqlDialect) :
			base(connection, mapping, sqlDialect)
		{
		}
	
	}
}
