/*
 * Maps each row of the main.User_ShortCut table onto one object for LINQ to SQL, with one nullable
 * or string property per column and id as the primary key. Each property setter follows the same
 * steps: it compares the new value with the stored field and returns early if they are equal,
 * raises PropertyChanging, writes the field, and then raises PropertyChanged with the property
 * name. Because the Column attributes name a Storage field, LINQ to SQL fills those fields
 * directly when it loads rows, so loading raises no events. AutoSync.Never means no column is read
 * back from the database after an insert or update.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name = "main.User_ShortCut")]
	public class UserShortCut : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance with an empty property name is shared by every setter, so raising
		/// PropertyChanging allocates nothing and does not say which property is about to change.
		/// </summary>
		private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private string _baseKey;

		private DateTime? _createat;

		private string _cutName;

		private string _id;

		private bool? _isBaseKey;

		private string _keyCode;

		private string _keyString;

		private int? _keyValue;

		private string _name;

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every mapped property in this class follows this pattern, and only the event name passed
		/// to SendPropertyChanged differs between them.
		/// </summary>
		[DebuggerNonUserCode]
		[Column(Storage = "_baseKey", Name = "baseKey", DbType = "VARCHAR(10)", AutoSync = AutoSync.Never)]
		public string baseKey
		{
			get
			{
				return _baseKey;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string raises no
				// events, while null and "" count as different values.
				if (_baseKey != value)
				{
					SendPropertyChanging();
					_baseKey = value;
					SendPropertyChanged("baseKey");
				}
			}
		}

		[Column(Name = "create_at", Storage = "_createat", DbType = "datetime", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public DateTime? createat
		{
			get
			{
				return _createat;
			}
			set
			{
				DateTime? createat = _createat;
				DateTime? dateTime = value;
				// The equality test checks HasValue first and compares the dates only when both
				// values are present. Null to null returns early, while null to any date, or one
				// date to a different date, falls through and raises both events.
				if ((createat.HasValue == dateTime.HasValue) && (!createat.HasValue || (createat.GetValueOrDefault() == dateTime.GetValueOrDefault())))
				{
					return;
				}
				// PropertyChanging has to fire before the field is overwritten, so that any
				// listener sees the entity while it still holds its old value.
				SendPropertyChanging();
				_createat = value;
				SendPropertyChanged("createat");
			}
		}

		[DebuggerNonUserCode]
		[Column(Storage = "_cutName", Name = "cutName", DbType = "varchar(50)", AutoSync = AutoSync.Never)]
		public string cutName
		{
			get
			{
				return _cutName;
			}
			set
			{
				if (_cutName != value)
				{
					SendPropertyChanging();
					_cutName = value;
					SendPropertyChanged("cutName");
				}
			}
		}

		/// <summary>
		/// id is the only column marked as the primary key, so it identifies the row when changes
		/// are written back.
		/// </summary>
		[Column(Storage = "_id", Name = "id", DbType = "varchar(36)", IsPrimaryKey = true, AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public string id
		{
			get
			{
				return _id;
			}
			set
			{
				if (_id != value)
				{
					SendPropertyChanging();
					_id = value;
					SendPropertyChanged("id");
				}
			}
		}

		[Column(Storage = "_isBaseKey", Name = "isBaseKey", DbType = "BOOL", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public bool? isBaseKey
		{
			get
			{
				return _isBaseKey;
			}
			set
			{
				bool? isBaseKey = _isBaseKey;
				bool? flag = value;
				// Comparing only GetValueOrDefault is not enough here: null and false both give
				// false. The HasValue check is what makes a change from null to false, or from
				// false to null, raise the events.
				if ((isBaseKey.GetValueOrDefault() == flag.GetValueOrDefault()) && (isBaseKey.HasValue == flag.HasValue))
				{
					return;
				}
				SendPropertyChanging();
				_isBaseKey = value;
				SendPropertyChanged("isBaseKey");
			}
		}

		[Column(Storage = "_keyCode", Name = "keyCode", DbType = "VARCHAR(10)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public string keyCode
		{
			get
			{
				return _keyCode;
			}
			set
			{
				if (_keyCode != value)
				{
					SendPropertyChanging();
					_keyCode = value;
					SendPropertyChanged("keyCode");
				}
			}
		}

		[Column(Storage = "_keyString", Name = "keyString", DbType = "VARCHAR(50)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public string keyString
		{
			get
			{
				return _keyString;
			}
			set
			{
				if (_keyString != value)
				{
					SendPropertyChanging();
					_keyString = value;
					SendPropertyChanged("keyString");
				}
			}
		}

		[DebuggerNonUserCode]
		[Column(Storage = "_keyValue", Name = "keyValue", DbType = "INT", AutoSync = AutoSync.Never)]
		public int? keyValue
		{
			get
			{
				return _keyValue;
			}
			set
			{
				int? keyValue = _keyValue;
				int? num = value;
				if ((keyValue.GetValueOrDefault() == num.GetValueOrDefault()) && (keyValue.HasValue == num.HasValue))
				{
					return;
				}
				SendPropertyChanging();
				_keyValue = value;
				SendPropertyChanged("keyValue");
			}
		}

		[Column(Storage = "_name", Name = "name", DbType = "VARCHAR(50)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public string name
		{
			get
			{
				return _name;
			}
			set
			{
				if (_name != value)
				{
					SendPropertyChanging();
					_name = value;
					SendPropertyChanged("name");
				}
			}
		}

		public UserShortCut()
		{
		}

		/// <summary>
		/// Callers that override this method in a subclass must still raise the event before the
		/// field is assigned, because every setter relies on that order.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, _emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
