/*
 * Maps the main.Pos_Employee table to a LINQ to SQL entity whose column values live in private
 * fields and are exposed through properties that raise change notifications. Each setter runs the
 * same sequence. It skips an unchanged value, calls the matching on...Changing hook with the new
 * value and raises PropertyChanging. It then stores the field, raises PropertyChanged with the
 * property's name and calls the on...Changed hook. Rows are identified by local_id rather than id.
 * Every column is marked AutoSync.Never, so values generated by the database are not read back
 * after an insert or update.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Employee")]
	public partial class PosEmployee : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed for every PropertyChanging
		/// event, so a subscriber cannot tell from this event which property is about to change;
		/// only PropertyChanged carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// These are the backing fields named in each column's Storage setting; when LINQ to SQL
		/// loads a row it writes these fields directly, so loading a row does not run the setters,
		/// hooks or events.
		/// </summary>
		private System.Nullable<System.DateTime> _birthday;
		
		private int _branchid;
		
		private string _code;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		private System.Nullable<decimal> _discountamount;
		
		private System.Nullable<decimal> _discountrate;
		
		/// <summary>
		/// Holds 0 on a new instance until assigned; it is an ordinary column here, not the key.
		/// </summary>
		private int _id;
		
		private System.Nullable<bool> _isdeleted;
		
		private bool _ispurchasepriceright;
		
		private System.Nullable<bool> _updatevipphoneprivilege;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		/// <summary>
		/// Key field; null on a new instance until assigned, even though the column is declared
		/// non-null.
		/// </summary>
		private string _localid;
		
		private string _loginname;
		
		private string _memo;
		
		private string _name;
		
		private string _orgLoginType;
		
		private string _passwordforlocal;
		
		private string _phone;
		
		private System.Nullable<int> _roleid;
		
		private string _rolename;
		
		private System.Nullable<bool> _sex;
		
		private System.Nullable<bool> _state;
		
		private System.Nullable<int> _userid;
		
		/// <summary>
		/// OnCreated runs once while every field still holds its default (null, 0 or false), so the
		/// hook sees an empty entity and never the values of a loaded row.
		/// </summary>
		public PosEmployee()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The != test on two nullable DateTimes is false when both are null or both hold the same
		/// instant, so assigning null over null, or an equal time, runs no hook and raises no
		/// event; every property below follows this rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_birthday", Name="birthday", DbType="datetime", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> birthday
		{
			get
			{
				return this._birthday;
			}
			set
			{
				if ((this._birthday != value))
				{
					// The Changing hook runs before any event or assignment, with the old value
					// still in the field, so it can compare old and new.
					this.onbirthdayChanging(value);
					// PropertyChanging must come before the assignment: LINQ to SQL's change
					// tracker listens to it to record the entity's original state, and raising it
					// after the store would let the new value pass as original.
					this.SendPropertyChanging();
					this._birthday = value;
					// The literal must match the property name exactly, because listeners such as
					// data binding match on it; renaming the property without changing this string
					// leaves them unnotified.
					this.SendPropertyChanged("birthday");
					this.onbirthdayChanged();
				}
			}
		}
		
		/// <summary>
		/// Non-nullable with CanBeNull=false, so a new instance holds branch id 0 until one is
		/// assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchid", Name="branch_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int branchid
		{
			get
			{
				return this._branchid;
			}
			set
			{
				if ((this._branchid != value))
				{
					this.onbranchidChanging(value);
					this.SendPropertyChanging();
					this._branchid = value;
					this.SendPropertyChanged("branchid");
					this.onbranchidChanged();
				}
			}
		}
		
		/// <summary>
		/// The varchar(20) length is only part of the mapping; nothing in the setter checks how
		/// long the string is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", Name="code", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string code
		{
			get
			{
				return this._code;
			}
			set
			{
				// For strings != compares contents, so a different string object with the same
				// characters fires nothing, while null and an empty string count as different
				// values.
				if ((this._code != value))
				{
					this.oncodeChanging(value);
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
					this.oncodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				if ((this._createat != value))
				{
					this.oncreateatChanging(value);
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
					this.oncreateatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string createby
		{
			get
			{
				return this._createby;
			}
			set
			{
				if ((this._createby != value))
				{
					this.oncreatebyChanging(value);
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
					this.oncreatebyChanged();
				}
			}
		}
		
		/// <summary>
		/// decimal(11,3) describes 11 digits with 3 after the point, so the largest value it can
		/// hold is 99999999.999; the setter applies no rounding or range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountamount", Name="discount_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> discountamount
		{
			get
			{
				return this._discountamount;
			}
			set
			{
				if ((this._discountamount != value))
				{
					this.ondiscountamountChanging(value);
					this.SendPropertyChanging();
					this._discountamount = value;
					this.SendPropertyChanged("discountamount");
					this.ondiscountamountChanged();
				}
			}
		}
		
		/// <summary>
		/// Shares the decimal(11,3) shape with discountamount; both are nullable, and nothing here
		/// ties one value to the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountrate", Name="discount_rate", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> discountrate
		{
			get
			{
				return this._discountrate;
			}
			set
			{
				if ((this._discountrate != value))
				{
					this.ondiscountrateChanging(value);
					this.SendPropertyChanging();
					this._discountrate = value;
					this.SendPropertyChanged("discountrate");
					this.ondiscountrateChanged();
				}
			}
		}
		
		/// <summary>
		/// Despite its name this is not the key: IsPrimaryKey is set on localid, so LINQ to SQL
		/// identifies rows by local_id and treats id as an ordinary updatable column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="Integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.onidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.onidChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable flag on tinyint(1); null, false and true are three distinct values to the !=
		/// test, so moving from null to false still raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> isdeleted
		{
			get
			{
				return this._isdeleted;
			}
			set
			{
				if ((this._isdeleted != value))
				{
					this.onisdeletedChanging(value);
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
					this.onisdeletedChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike the other flags this is a plain bool, so a new instance holds false and never
		/// carries null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispurchasepriceright", Name="is_purchase_price_right", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool ispurchasepriceright
		{
			get
			{
				return this._ispurchasepriceright;
			}
			set
			{
				if ((this._ispurchasepriceright != value))
				{
					this.onispurchasepricerightChanging(value);
					this.SendPropertyChanging();
					this._ispurchasepriceright = value;
					this.SendPropertyChanged("ispurchasepriceright");
					this.onispurchasepricerightChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updatevipphoneprivilege", Name="update_vipPhone_privilege", DbType="BOOL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> updatevipphoneprivilege
		{
			get
			{
				return this._updatevipphoneprivilege;
			}
			set
			{
				if ((this._updatevipphoneprivilege != value))
				{
					this.onupdatevipphoneprivilegeChanging(value);
					this.SendPropertyChanging();
					this._updatevipphoneprivilege = value;
					this.SendPropertyChanged("updatevipphoneprivilege");
					this.onupdatevipphoneprivilegeChanged();
				}
			}
		}
		
		/// <summary>
		/// Nothing in this class stamps create_at, create_by, last_update_at or last_update_by;
		/// they change only when a caller assigns them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> lastupdateat
		{
			get
			{
				return this._lastupdateat;
			}
			set
			{
				if ((this._lastupdateat != value))
				{
					this.onlastupdateatChanging(value);
					this.SendPropertyChanging();
					this._lastupdateat = value;
					this.SendPropertyChanged("lastupdateat");
					this.onlastupdateatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string lastupdateby
		{
			get
			{
				return this._lastupdateby;
			}
			set
			{
				if ((this._lastupdateby != value))
				{
					this.onlastupdatebyChanging(value);
					this.SendPropertyChanging();
					this._lastupdateby = value;
					this.SendPropertyChanged("lastupdateby");
					this.onlastupdatebyChanged();
				}
			}
		}
		
		/// <summary>
		/// Primary key stored as a varchar(36) string; LINQ to SQL does not allow the key of an
		/// entity it is tracking to change, so set it before the entity is attached or inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string localid
		{
			get
			{
				return this._localid;
			}
			set
			{
				if ((this._localid != value))
				{
					this.onlocalidChanging(value);
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
					this.onlocalidChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter accepts null like any string; the non-null rule expressed by CanBeNull=false
		/// is not checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_loginname", Name="login_name", DbType="varchar(30)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string loginname
		{
			get
			{
				return this._loginname;
			}
			set
			{
				if ((this._loginname != value))
				{
					this.onloginnameChanging(value);
					this.SendPropertyChanging();
					this._loginname = value;
					this.SendPropertyChanged("loginname");
					this.onloginnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="varchar(255)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string memo
		{
			get
			{
				return this._memo;
			}
			set
			{
				if ((this._memo != value))
				{
					this.onmemoChanging(value);
					this.SendPropertyChanging();
					this._memo = value;
					this.SendPropertyChanged("memo");
					this.onmemoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", Name="name", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.onnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.onnameChanged();
				}
			}
		}
		
		/// <summary>
		/// The only property whose name keeps the column's capitalisation; CHAR(1) holds one
		/// character, but the string setter accepts any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orgLoginType", Name="OrgLoginType", DbType="CHAR(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string OrgLoginType
		{
			get
			{
				return this._orgLoginType;
			}
			set
			{
				if ((this._orgLoginType != value))
				{
					this.onOrgLoginTypeChanging(value);
					this.SendPropertyChanging();
					this._orgLoginType = value;
					this.SendPropertyChanged("OrgLoginType");
					this.onOrgLoginTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_passwordforlocal", Name="password_for_local", DbType="varchar(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string passwordforlocal
		{
			get
			{
				return this._passwordforlocal;
			}
			set
			{
				if ((this._passwordforlocal != value))
				{
					this.onpasswordforlocalChanging(value);
					this.SendPropertyChanging();
					this._passwordforlocal = value;
					this.SendPropertyChanged("passwordforlocal");
					this.onpasswordforlocalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phone", Name="phone", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string phone
		{
			get
			{
				return this._phone;
			}
			set
			{
				if ((this._phone != value))
				{
					this.onphoneChanging(value);
					this.SendPropertyChanging();
					this._phone = value;
					this.SendPropertyChanged("phone");
					this.onphoneChanged();
				}
			}
		}
		
		/// <summary>
		/// role_id and role_name are set independently, and no code here keeps the name in step
		/// with the id.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roleid", Name="role_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> roleid
		{
			get
			{
				return this._roleid;
			}
			set
			{
				if ((this._roleid != value))
				{
					this.onroleidChanging(value);
					this.SendPropertyChanging();
					this._roleid = value;
					this.SendPropertyChanged("roleid");
					this.onroleidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rolename", Name="role_name", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string rolename
		{
			get
			{
				return this._rolename;
			}
			set
			{
				if ((this._rolename != value))
				{
					this.onrolenameChanging(value);
					this.SendPropertyChanging();
					this._rolename = value;
					this.SendPropertyChanged("rolename");
					this.onrolenameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sex", Name="sex", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> sex
		{
			get
			{
				return this._sex;
			}
			set
			{
				if ((this._sex != value))
				{
					this.onsexChanging(value);
					this.SendPropertyChanging();
					this._sex = value;
					this.SendPropertyChanged("sex");
					this.onsexChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable tinyint(1) flag; as with sex and isdeleted, null is a third state distinct from
		/// false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_state", Name="state", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> state
		{
			get
			{
				return this._state;
			}
			set
			{
				if ((this._state != value))
				{
					this.onstateChanging(value);
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
					this.onstateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userid", Name="user_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> userid
		{
			get
			{
				return this._userid;
			}
			set
			{
				if ((this._userid != value))
				{
					this.onuseridChanging(value);
					this.SendPropertyChanging();
					this._userid = value;
					this.SendPropertyChanged("userid");
					this.onuseridChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised by SendPropertyChanging before each real change; LINQ to SQL subscribes to it
		/// once it starts tracking the entity.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each stored change with the property's name; neither event fires when the
		/// assigned value equals the current one.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

        #region Partial Methods
        /// <summary>
        /// When a partial method has no body anywhere in the class, calls to it do nothing and
        /// their arguments are not evaluated, so the setters run unchanged without these hooks.
        /// </summary>
        partial void OnCreated();

        /// <summary>
        /// Each ...Changing hook receives the incoming value while the field still holds the old
        /// one.
        /// </summary>
        partial void onbirthdayChanging(System.Nullable<System.DateTime> value);

        partial void onbranchidChanging(int value);

        partial void oncodeChanging(string value);

        partial void oncreateatChanging(System.Nullable<System.DateTime> value);

        partial void oncreatebyChanging(string value);

        partial void ondiscountamountChanging(System.Nullable<decimal> value);

        partial void ondiscountrateChanging(System.Nullable<decimal> value);

        partial void onidChanging(int value);

        partial void onisdeletedChanging(System.Nullable<bool> value);

        partial void onispurchasepricerightChanging(bool value);

        partial void onupdatevipphoneprivilegeChanging(System.Nullable<bool> value);

        partial void onlastupdateatChanging(System.Nullable<System.DateTime> value);

        partial void onlastupdatebyChanging(string value);

        partial void onlocalidChanging(string value);

        partial void onloginnameChanging(string value);

        partial void onmemoChanging(string value);

        partial void onnameChanging(string value);

        partial void onOrgLoginTypeChanging(string value);

        partial void onpasswordforlocalChanging(string value);

        partial void onphoneChanging(string value);

        partial void onroleidChanging(System.Nullable<int> value);

        partial void onrolenameChanging(string value);

        partial void onsexChanging(System.Nullable<bool> value);

        partial void onstateChanging(System.Nullable<bool> value);

        partial void onuseridChanging(System.Nullable<int> value);

        /// <summary>
        /// Each ...Changed hook takes no argument and runs after PropertyChanged, so it reads the
        /// new value from the field or property.
        /// </summary>
        partial void onbirthdayChanged();

        partial void onbranchidChanged();

        partial void oncodeChanged();

        partial void oncreateatChanged();

        partial void oncreatebyChanged();

        partial void ondiscountamountChanged();

        partial void ondiscountrateChanged();

        partial void onidChanged();

        partial void onisdeletedChanged();

        partial void onispurchasepricerightChanged();

        partial void onupdatevipphoneprivilegeChanged();

        partial void onlastupdateatChanged();

        partial void onlastupdatebyChanged();

        partial void onlocalidChanged();

        partial void onloginnameChanged();

        partial void onmemoChanged();

        partial void onnameChanged();

        partial void onOrgLoginTypeChanged();

        partial void onpasswordforlocalChanged();

        partial void onphoneChanged();

        partial void onroleidChanged();

        partial void onrolenameChanged();

        partial void onsexChanged();

        partial void onstateChanged();

        partial void onuseridChanged();
        #endregion
		
		/// <summary>
		/// Virtual so a derived type can change how the event is raised; the null check skips the
		/// call when nobody has subscribed, and the cached empty-name args are passed each time.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh args per call from the name the setter passes, which is how PropertyChanged
		/// tells listeners which property changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
