/*
 * Maps one row of the main.Operator table onto an object that LINQ to SQL can load, track and
 * write back. Each column property names its private field as Storage, so the mapper fills fields
 * directly when reading rows and no change events fire during loading. Every setter follows the
 * same steps: compare the new value with the field, and only if they differ raise
 * PropertyChanging, assign the field, then raise PropertyChanged with the property's name. The id
 * column is the primary key. AutoSync.Never on every column means no value is read back from the
 * database after an insert or update.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name = "main.Operator")]
	public class Operator : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private string _code;

		private DateTime? _createat;

		private string _createby;

		private long _id;

		private bool? _isdefaultplatformoperator;

		private bool? _isdeleted;

		private bool _isoem;

		private DateTime? _lastupdateat;

		private string _lastupdateby;

		private string _linkman;

		private string _mobile;

		private string _name;

		private string _oemlogourl;

		private string _oemmemo;

		private string _oemMobile;

		private string _oemname;

		private sbyte _operatortype;

		private sbyte _status;

		private long _userid;

		/// <summary>
		/// Declared as a fixed-width char(8) column that may not be null; the setter itself neither
		/// checks length nor rejects null.
		/// </summary>
		[Column(Storage = "_code", Name = "code", DbType = "char(8)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public string code
		{
			get
			{
				return _code;
			}
			set
			{
				// String == is ordinal value equality, so assigning an equal string raises no
				// events, and null is equal only to null.
				if (!(_code == value))
				{
					// PropertyChanging must fire before the field is assigned, so listeners still
					// see the old value while it is raised.
					SendPropertyChanging();
					_code = value;
					SendPropertyChanged("code");
				}
			}
		}

		[Column(Storage = "_createat", Name = "create_at", DbType = "datetime", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public DateTime? createat
		{
			get
			{
				return _createat;
			}
			set
			{
				// Copies both values into locals so the nullable comparison below reads each value
				// only once.
				DateTime? createat = _createat;
				DateTime? dateTime = value;
				// A change means one side is null and the other is not, or both hold dates that
				// differ: null to null raises nothing, and null to a date raises both events.
				if (!(createat.HasValue == dateTime.HasValue) || (createat.HasValue && createat.GetValueOrDefault() != dateTime.GetValueOrDefault()))
				{
					SendPropertyChanging();
					_createat = value;
					SendPropertyChanged("createat");
				}
			}
		}

		[Column(Storage = "_createby", Name = "create_by", DbType = "varchar(50)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public string createby
		{
			get
			{
				return _createby;
			}
			set
			{
				if (!(_createby == value))
				{
					SendPropertyChanging();
					_createby = value;
					SendPropertyChanged("createby");
				}
			}
		}

		/// <summary>
		/// The primary key is the identity the mapper uses to match this object to its row;
		/// changing it on a loaded object still raises the events like any other column.
		/// </summary>
		[Column(Storage = "_id", Name = "id", DbType = "bigint(20)", IsPrimaryKey = true, AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public long id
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

		[Column(Storage = "_isdefaultplatformoperator", Name = "is_default_platform_operator", DbType = "tinyint(1)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public bool? isdefaultplatformoperator
		{
			get
			{
				return _isdefaultplatformoperator;
			}
			set
			{
				bool? isdefaultplatformoperator = _isdefaultplatformoperator;
				bool? flag = value;
				// GetValueOrDefault turns null into false, so the HasValue test is what catches
				// null against false. For example, null to false gives false == false on the first
				// test but different HasValue on the second, so the events fire; true to true
				// fails both tests and nothing fires.
				if (!(isdefaultplatformoperator.GetValueOrDefault() == flag.GetValueOrDefault()) || !(isdefaultplatformoperator.HasValue == flag.HasValue))
				{
					SendPropertyChanging();
					_isdefaultplatformoperator = value;
					SendPropertyChanged("isdefaultplatformoperator");
				}
			}
		}

		[Column(Storage = "_isdeleted", Name = "is_deleted", DbType = "tinyint(1)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public bool? isdeleted
		{
			get
			{
				return _isdeleted;
			}
			set
			{
				bool? isdeleted = _isdeleted;
				bool? flag = value;
				if (!(isdeleted.GetValueOrDefault() == flag.GetValueOrDefault()) || !(isdeleted.HasValue == flag.HasValue))
				{
					SendPropertyChanging();
					_isdeleted = value;
					SendPropertyChanged("isdeleted");
				}
			}
		}

		/// <summary>
		/// Unlike the other flags, this one is a plain bool bound to a non-null column, so a new
		/// object holds false until it is set.
		/// </summary>
		[Column(Storage = "_isoem", Name = "is_oem", DbType = "tinyint(1)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public bool isoem
		{
			get
			{
				return _isoem;
			}
			set
			{
				if (_isoem != value)
				{
					SendPropertyChanging();
					_isoem = value;
					SendPropertyChanged("isoem");
				}
			}
		}

		[Column(Storage = "_lastupdateat", Name = "last_update_at", DbType = "datetime", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public DateTime? lastupdateat
		{
			get
			{
				return _lastupdateat;
			}
			set
			{
				DateTime? lastupdateat = _lastupdateat;
				DateTime? dateTime = value;
				if (!(lastupdateat.HasValue == dateTime.HasValue) || (lastupdateat.HasValue && lastupdateat.GetValueOrDefault() != dateTime.GetValueOrDefault()))
				{
					SendPropertyChanging();
					_lastupdateat = value;
					SendPropertyChanged("lastupdateat");
				}
			}
		}

		[Column(Storage = "_lastupdateby", Name = "last_update_by", DbType = "varchar(50)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public string lastupdateby
		{
			get
			{
				return _lastupdateby;
			}
			set
			{
				if (!(_lastupdateby == value))
				{
					SendPropertyChanging();
					_lastupdateby = value;
					SendPropertyChanged("lastupdateby");
				}
			}
		}

		[Column(Storage = "_linkman", Name = "linkman", DbType = "varchar(20)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public string linkman
		{
			get
			{
				return _linkman;
			}
			set
			{
				if (!(_linkman == value))
				{
					SendPropertyChanging();
					_linkman = value;
					SendPropertyChanged("linkman");
				}
			}
		}

		[Column(Storage = "_mobile", Name = "mobile", DbType = "varchar(20)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public string mobile
		{
			get
			{
				return _mobile;
			}
			set
			{
				if (!(_mobile == value))
				{
					SendPropertyChanging();
					_mobile = value;
					SendPropertyChanged("mobile");
				}
			}
		}

		[Column(Storage = "_name", Name = "name", DbType = "varchar(50)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public string name
		{
			get
			{
				return _name;
			}
			set
			{
				if (!(_name == value))
				{
					SendPropertyChanging();
					_name = value;
					SendPropertyChanged("name");
				}
			}
		}

		[Column(Storage = "_oemlogourl", Name = "oem_logo_url", DbType = "varchar(255)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public string oemlogourl
		{
			get
			{
				return _oemlogourl;
			}
			set
			{
				if (!(_oemlogourl == value))
				{
					SendPropertyChanging();
					_oemlogourl = value;
					SendPropertyChanged("oemlogourl");
				}
			}
		}

		[Column(Storage = "_oemmemo", Name = "oem_memo", DbType = "varchar(255)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public string oemmemo
		{
			get
			{
				return _oemmemo;
			}
			set
			{
				if (!(_oemmemo == value))
				{
					SendPropertyChanging();
					_oemmemo = value;
					SendPropertyChanged("oemmemo");
				}
			}
		}

		[Column(Storage = "_oemMobile", Name = "oem_Mobile", DbType = "varchar(20)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public string oemMobile
		{
			get
			{
				return _oemMobile;
			}
			set
			{
				if (!(_oemMobile == value))
				{
					SendPropertyChanging();
					_oemMobile = value;
					SendPropertyChanged("oemMobile");
				}
			}
		}

		[Column(Storage = "_oemname", Name = "oem_name", DbType = "varchar(20)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public string oemname
		{
			get
			{
				return _oemname;
			}
			set
			{
				if (!(_oemname == value))
				{
					SendPropertyChanging();
					_oemname = value;
					SendPropertyChanged("oemname");
				}
			}
		}

		/// <summary>
		/// Stored as sbyte, so only values from -128 to 127 fit in the field whatever the
		/// tinyint(3) column could hold.
		/// </summary>
		[Column(Storage = "_operatortype", Name = "operator_type", DbType = "tinyint(3)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public sbyte operatortype
		{
			get
			{
				return _operatortype;
			}
			set
			{
				if (_operatortype != value)
				{
					SendPropertyChanging();
					_operatortype = value;
					SendPropertyChanged("operatortype");
				}
			}
		}

		[Column(Storage = "_status", Name = "status", DbType = "tinyint(3)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public sbyte status
		{
			get
			{
				return _status;
			}
			set
			{
				if (_status != value)
				{
					SendPropertyChanging();
					_status = value;
					SendPropertyChanged("status");
				}
			}
		}

		[Column(Storage = "_userid", Name = "user_id", DbType = "bigint(20)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public long userid
		{
			get
			{
				return _userid;
			}
			set
			{
				if (_userid != value)
				{
					SendPropertyChanging();
					_userid = value;
					SendPropertyChanged("userid");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised before every assignment; virtual so a subclass can add work or suppress the
		/// event.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The null-conditional reads the delegate once, so a handler removed between the check
			// and the call cannot cause a null reference.
			this.PropertyChanging?.Invoke(this, _emptyChangingEventArgs);
		}

		/// <summary>
		/// Builds a new args object on each call because each one carries the name of the property
		/// that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// One static instance with an empty property name is shared by every Operator and every
		/// change, so a PropertyChanging handler cannot tell from the args which property is about
		/// to change.
		/// </summary>
		private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs("");
	}
}
