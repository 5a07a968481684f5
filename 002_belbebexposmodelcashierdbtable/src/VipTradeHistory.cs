/*
 * Maps each row of the main.Vip_Trade_History table onto one object for LINQ to SQL. The class
 * tracks changes to its columns (card, VIP code and name, trade number, type and date, pay and
 * gift amounts, audit stamps) through INotifyPropertyChanging and INotifyPropertyChanged. Each
 * setter leaves unchanged values alone. For a real change it raises PropertyChanging with a shared
 * empty argument, assigns the backing field, and then raises PropertyChanged with the property's
 * name. Reference and nullable comparisons decide what counts as a change. localid is the primary
 * key, and the numeric id is an ordinary column. Rows loaded by LINQ to SQL fill the Storage
 * fields directly and raise no events.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name = "main.Vip_Trade_History")]
	public class VipTradeHistory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// This single static instance is reused for every PropertyChanging raise on every
		/// VipTradeHistory, so listeners cannot learn the property name from it.
		/// </summary>
		private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private string _cardno;

		private DateTime? _createat;

		private string _createby;

		private decimal? _giftamount;

		private long? _id;

		private DateTime? _lastupdateat;

		private string _lastupdateby;

		private string _localid;

		private int? _makeid;

		private decimal? _payamount;

		private long? _payvipid;

		private string _paywaycode;

		private string _storetype;

		private DateTime? _tradedate;

		private string _tradeno;

		private int? _tradetype;

		private string _vipcode;

		private string _vipname;

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// CanBeNull = false marks the mapped column as not nullable, but the setter still accepts
		/// null; only the equality check runs before the value is assigned.
		/// </summary>
		[DebuggerNonUserCode]
		[Column(Storage = "_cardno", Name = "cardno", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never, CanBeNull = false)]
		public string cardno
		{
			get
			{
				return _cardno;
			}
			set
			{
				// String inequality compares text, so setting the same card number again raises no
				// events.
				if (_cardno != value)
				{
					SendPropertyChanging();
					_cardno = value;
					SendPropertyChanged("cardno");
				}
			}
		}

		[Column(Storage = "_createat", Name = "create_at", DbType = "DATETIME", AutoSync = AutoSync.Never)]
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
				// HasValue is compared first, and the dates are compared only when both values are
				// set. Null to null is skipped, while null to a date raises both events.
				if ((createat.HasValue == dateTime.HasValue) && (!createat.HasValue || (createat.GetValueOrDefault() == dateTime.GetValueOrDefault())))
				{
					return;
				}
				SendPropertyChanging();
				_createat = value;
				SendPropertyChanged("createat");
			}
		}

		[DebuggerNonUserCode]
		[Column(Storage = "_createby", Name = "create_by", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
		public string createby
		{
			get
			{
				return _createby;
			}
			set
			{
				if (_createby != value)
				{
					SendPropertyChanging();
					_createby = value;
					SendPropertyChanged("createby");
				}
			}
		}

		/// <summary>
		/// Decimal == ignores trailing zeros, so changing 1.50 to 1.5 counts as no change and
		/// raises no events. Changing null to 0 does raise the events, because HasValue differs
		/// even though GetValueOrDefault gives 0 for both.
		/// </summary>
		[Column(Storage = "_giftamount", Name = "gift_amount", DbType = "decimal(11,3)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public decimal? giftamount
		{
			get
			{
				return _giftamount;
			}
			set
			{
				decimal? giftamount = _giftamount;
				decimal? num = value;
				if ((giftamount.GetValueOrDefault() == num.GetValueOrDefault()) && (giftamount.HasValue == num.HasValue))
				{
					return;
				}
				SendPropertyChanging();
				_giftamount = value;
				SendPropertyChanged("giftamount");
			}
		}

		/// <summary>
		/// id is a long? in this class, and its column is not part of the key, so changing it does
		/// not change the row's identity.
		/// </summary>
		[Column(Storage = "_id", Name = "id", DbType = "int", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public long? id
		{
			get
			{
				return _id;
			}
			set
			{
				long? id = _id;
				long? num = value;
				// With the current value null and the new value 0, both GetValueOrDefault calls
				// give 0 but HasValue differs. The condition is therefore false, and the change is
				// reported.
				if ((id.GetValueOrDefault() == num.GetValueOrDefault()) && (id.HasValue == num.HasValue))
				{
					return;
				}
				SendPropertyChanging();
				_id = value;
				SendPropertyChanged("id");
			}
		}

		[DebuggerNonUserCode]
		[Column(Storage = "_lastupdateat", Name = "last_update_at", DbType = "DATETIME", AutoSync = AutoSync.Never)]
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
				if ((lastupdateat.HasValue == dateTime.HasValue) && (!lastupdateat.HasValue || (lastupdateat.GetValueOrDefault() == dateTime.GetValueOrDefault())))
				{
					return;
				}
				SendPropertyChanging();
				_lastupdateat = value;
				SendPropertyChanged("lastupdateat");
			}
		}

		[DebuggerNonUserCode]
		[Column(Storage = "_lastupdateby", Name = "last_update_by", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
		public string lastupdateby
		{
			get
			{
				return _lastupdateby;
			}
			set
			{
				if (_lastupdateby != value)
				{
					SendPropertyChanging();
					_lastupdateby = value;
					SendPropertyChanged("lastupdateby");
				}
			}
		}

		/// <summary>
		/// localid is the only primary-key column, so it identifies which row an update or delete
		/// targets. It is also declared as not nullable.
		/// </summary>
		[Column(Storage = "_localid", Name = "local_id", DbType = "VARCHAR(36)", IsPrimaryKey = true, AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public string localid
		{
			get
			{
				return _localid;
			}
			set
			{
				if (_localid != value)
				{
					SendPropertyChanging();
					_localid = value;
					SendPropertyChanged("localid");
				}
			}
		}

		[Column(Storage = "_makeid", Name = "make_id", DbType = "int", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public int? makeid
		{
			get
			{
				return _makeid;
			}
			set
			{
				int? makeid = _makeid;
				int? num = value;
				// This is the same two-part test used for every nullable number here: the values
				// must match and both must be either null or set before the setter skips the
				// change.
				if ((makeid.GetValueOrDefault() == num.GetValueOrDefault()) && (makeid.HasValue == num.HasValue))
				{
					return;
				}
				SendPropertyChanging();
				_makeid = value;
				SendPropertyChanged("makeid");
			}
		}

		[Column(Storage = "_payamount", Name = "pay_amount", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public decimal? payamount
		{
			get
			{
				return _payamount;
			}
			set
			{
				decimal? payamount = _payamount;
				decimal? num = value;
				if ((payamount.GetValueOrDefault() == num.GetValueOrDefault()) && (payamount.HasValue == num.HasValue))
				{
					return;
				}
				SendPropertyChanging();
				_payamount = value;
				SendPropertyChanged("payamount");
			}
		}

		[Column(Storage = "_payvipid", Name = "pay_vip_id", DbType = "int", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public long? payvipid
		{
			get
			{
				return _payvipid;
			}
			set
			{
				long? payvipid = _payvipid;
				long? num = value;
				if ((payvipid.GetValueOrDefault() == num.GetValueOrDefault()) && (payvipid.HasValue == num.HasValue))
				{
					return;
				}
				SendPropertyChanging();
				_payvipid = value;
				SendPropertyChanged("payvipid");
			}
		}

		[DebuggerNonUserCode]
		[Column(Storage = "_paywaycode", Name = "pay_waycode", DbType = "varchar(20)", AutoSync = AutoSync.Never)]
		public string paywaycode
		{
			get
			{
				return _paywaycode;
			}
			set
			{
				if (_paywaycode != value)
				{
					SendPropertyChanging();
					_paywaycode = value;
					SendPropertyChanged("paywaycode");
				}
			}
		}

		/// <summary>
		/// The column is one character wide, but the setter does not check the length of the string
		/// it is given.
		/// </summary>
		[DebuggerNonUserCode]
		[Column(Storage = "_storetype", Name = "store_type", DbType = "varchar(1)", AutoSync = AutoSync.Never)]
		public string storetype
		{
			get
			{
				return _storetype;
			}
			set
			{
				if (_storetype != value)
				{
					SendPropertyChanging();
					_storetype = value;
					SendPropertyChanged("storetype");
				}
			}
		}

		[Column(Storage = "_tradedate", Name = "trade_date", DbType = "DATETIME", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public DateTime? tradedate
		{
			get
			{
				return _tradedate;
			}
			set
			{
				DateTime? tradedate = _tradedate;
				DateTime? dateTime = value;
				if ((tradedate.HasValue == dateTime.HasValue) && (!tradedate.HasValue || (tradedate.GetValueOrDefault() == dateTime.GetValueOrDefault())))
				{
					return;
				}
				SendPropertyChanging();
				_tradedate = value;
				SendPropertyChanged("tradedate");
			}
		}

		[Column(Storage = "_tradeno", Name = "trade_no", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public string tradeno
		{
			get
			{
				return _tradeno;
			}
			set
			{
				if (_tradeno != value)
				{
					SendPropertyChanging();
					_tradeno = value;
					SendPropertyChanged("tradeno");
				}
			}
		}

		[DebuggerNonUserCode]
		[Column(Storage = "_tradetype", Name = "trade_type", DbType = "int", AutoSync = AutoSync.Never)]
		public int? tradetype
		{
			get
			{
				return _tradetype;
			}
			set
			{
				int? tradetype = _tradetype;
				int? num = value;
				if ((tradetype.GetValueOrDefault() == num.GetValueOrDefault()) && (tradetype.HasValue == num.HasValue))
				{
					return;
				}
				SendPropertyChanging();
				_tradetype = value;
				SendPropertyChanged("tradetype");
			}
		}

		[Column(Storage = "_vipcode", Name = "vip_code", DbType = "VARCHAR(36)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public string vipcode
		{
			get
			{
				return _vipcode;
			}
			set
			{
				if (_vipcode != value)
				{
					SendPropertyChanging();
					_vipcode = value;
					SendPropertyChanged("vipcode");
				}
			}
		}

		[Column(Storage = "_vipname", Name = "vip_name", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public string vipname
		{
			get
			{
				return _vipname;
			}
			set
			{
				if (_vipname != value)
				{
					SendPropertyChanging();
					_vipname = value;
					SendPropertyChanged("vipname");
				}
			}
		}

		/// <summary>
		/// The constructor leaves every field at its default: strings null and nullable values
		/// without a value, until they are assigned or the fields are filled from a row.
		/// </summary>
		public VipTradeHistory()
		{
		}

		/// <summary>
		/// Raised with the shared empty argument before each field assignment, so any listener sees
		/// the entity in its old state.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, _emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new PropertyChangedEventArgs carrying the property name is created for each raise,
		/// after the field has already been updated.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
