/*
 * Maps each row of main.GoodsSpecGroupR to a LINQ to SQL entity. Each row pairs an integer goodsId
 * with an integer groupId under a string key, localid. No association attributes are declared, so
 * any link to other tables has to be made with explicit joins in queries. Every setter compares
 * first, then raises PropertyChanging, writes the field and raises PropertyChanged.
 */
namespace belbebex.pos.model.cashierdb.table
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.GoodsSpecGroupR")]
	public class GoodsSpecGroupR : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private int _goodsID;
		
		private int _groupID;
		
		private string _localid;

		public GoodsSpecGroupR()
		{
		}
		
		/// <summary>
		/// Both ID columns are non-null ints, so an object built without setting them carries 0 for
		/// each.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsID", Name="goodsId", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int goodsId
		{
			get
			{
				return this._goodsID;
			}
			set
			{
				// The check skips the events for equal values, so re-reading a row and copying the
				// same goodsId back does not mark the entity modified.
				if ((this._goodsID != value))
				{
					this.SendPropertyChanging();
					this._goodsID = value;
					this.SendPropertyChanged("goodsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_groupID", Name="groupId", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int groupId
		{
			get
			{
				return this._groupID;
			}
			set
			{
				if ((this._groupID != value))
				{
					this.SendPropertyChanging();
					this._groupID = value;
					this.SendPropertyChanged("groupId");
				}
			}
		}
		
		/// <summary>
		/// Only localid is declared as the key. Two objects with the same goodsId and groupId but
		/// different localid therefore count as different rows to the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string localid
		{
			get
			{
				return this._localid;
			}
			set
			{
				// String != compares text, not references, so assigning an equal string built
				// elsewhere raises no events.
				if ((this._localid != value))
				{
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
