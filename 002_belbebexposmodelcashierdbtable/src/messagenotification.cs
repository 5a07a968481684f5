/*
 * Maps rows of main.message_notification onto a LINQ to SQL entity with a long id key, a required
 * title and content, a signed-byte status and an optional send time. Each of the five setters
 * writes only when the value differs. It raises PropertyChanging before the write and
 * PropertyChanged after it, so a DataContext can track the edit.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace belbebex.pos.model.cashierdb.table
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name=@"main.message_notification")]
	public class messagenotification : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private string _content;

		private long _id;

		private System.Nullable<System.DateTime> _sendtime;

		private sbyte _status;

		private string _title;

		public messagenotification()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_content", Name=@"content", DbType=@"varchar(200)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string content {
			get {
				return this._content;
			}
			set {
				if ((this._content != value)) {
					this.SendPropertyChanging();
					this._content = value;
					this.SendPropertyChanged("content");
				}
			}
		}

		/// <summary>
		/// This primary key is not marked IsDbGenerated, so the value in the object is what gets
		/// inserted. A new object holds 0 until the caller assigns an id.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_id", Name=@"id", DbType=@"bigint(20)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public long id {
			get {
				return this._id;
			}
			set {
				if ((this._id != value)) {
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}

		/// <summary>
		/// Nullable; assigning null over an existing send time counts as a change and raises both
		/// events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_sendtime", Name=@"send_time", DbType=@"datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> sendtime {
			get {
				return this._sendtime;
			}
			set {
				if ((this._sendtime != value)) {
					this.SendPropertyChanging();
					this._sendtime = value;
					this.SendPropertyChanged("sendtime");
				}
			}
		}

		/// <summary>
		/// An sbyte limits status to the range -128 through 127 in C#. A new object starts at 0,
		/// and because the column is non-nullable, that 0 is written when status is never set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_status", Name=@"status", DbType=@"tinyint(3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public sbyte status {
			get {
				return this._status;
			}
			set {
				if ((this._status != value)) {
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("status");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_title", Name=@"title", DbType=@"varchar(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string title {
			get {
				return this._title;
			}
			set {
				if ((this._title != value)) {
					this.SendPropertyChanging();
					this._title = value;
					this.SendPropertyChanged("title");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Passes the property name, e.g. "sendtime", not the column name send_time.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
