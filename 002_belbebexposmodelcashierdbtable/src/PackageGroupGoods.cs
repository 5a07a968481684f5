/*
 * Maps one row of the main.Package_Group_Goods table to a LINQ to SQL entity whose identity is the
 * string localid rather than the integer id. When LINQ to SQL loads a row, it writes each column
 * straight into the private field named by Storage. Application code instead goes through the
 * public setters. Each setter raises PropertyChanging before it stores a new value and
 * PropertyChanged after it, so a DataContext change tracker and any bound UI both see the edit.
 * Assigning a value equal to the current one raises nothing.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table
{
    /// <summary>
    /// Binds the class to the Package_Group_Goods table in the main schema; each property below is
    /// bound to a column by its ColumnAttribute, not by its C# name.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.Package_Group_Goods")]
    public class PackageGroupGoods : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared instance with an empty property name is reused for every PropertyChanging
        /// event, so listeners are told that the row is about to change but not which column.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// These fields are the Storage targets of the column attributes, so values read from the
        /// database land here without passing through the setters or raising events.
        /// </summary>
        private decimal _addprice;
        
        private int _goodsid;
        
        private int _groupid;
        
        private int _id;
        
        private bool _isdeleted;
        
        private string _localid;
        
        private string _parentlocalid;
        
        private int _quantity;
        
        private decimal _quantitynew;
        
        public PackageGroupGoods()
        {
        }
        
        /// <summary>
        /// DECIMAL(11, 3) leaves 8 digits before the point and 3 after, so a value such as
        /// 12345678.125 fits and a fourth decimal place does not.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_addprice", Name="add_price", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public decimal addprice
        {
            get
            {
                return this._addprice;
            }
            set
            {
                // Decimal equality ignores scale: if 1.5 is stored and 1.500 is assigned, the
                // values compare equal, no events fire, and the stored scale stays as it was.
                if ((this._addprice != value))
                {
                    // Raising the changing event before the assignment lets a change tracker
                    // record the row while it still holds the old value.
                    this.SendPropertyChanging();
                    this._addprice = value;
                    this.SendPropertyChanged("addprice");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", Name="goods_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public int goodsid
        {
            get
            {
                return this._goodsid;
            }
            set
            {
                if ((this._goodsid != value))
                {
                    this.SendPropertyChanging();
                    this._goodsid = value;
                    this.SendPropertyChanged("goodsid");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_groupid", Name="group_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public int groupid
        {
            get
            {
                return this._groupid;
            }
            set
            {
                if ((this._groupid != value))
                {
                    this.SendPropertyChanging();
                    this._groupid = value;
                    this.SendPropertyChanged("groupid");
                }
            }
        }
        
        /// <summary>
        /// The id column is a plain non-null integer here, not the key, so two rows may share an id
        /// without breaking entity identity.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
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
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public bool isdeleted
        {
            get
            {
                return this._isdeleted;
            }
            set
            {
                if ((this._isdeleted != value))
                {
                    this.SendPropertyChanging();
                    this._isdeleted = value;
                    this.SendPropertyChanged("isdeleted");
                }
            }
        }
        
        /// <summary>
        /// The entity key is this 36-character string; LINQ to SQL uses it to match loaded rows to
        /// tracked objects and to build the WHERE clause of updates and deletes.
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
                    this.SendPropertyChanging();
                    this._localid = value;
                    this.SendPropertyChanged("localid");
                }
            }
        }
        
        /// <summary>
        /// Of all the columns in this class, only this one does not declare CanBeNull=false, so a
        /// null parentlocalid can be stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentlocalid", Name="parent_local_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string parentlocalid
        {
            get
            {
                return this._parentlocalid;
            }
            set
            {
                if ((this._parentlocalid != value))
                {
                    this.SendPropertyChanging();
                    this._parentlocalid = value;
                    this.SendPropertyChanged("parentlocalid");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_quantity", Name="quantity", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public int quantity
        {
            get
            {
                return this._quantity;
            }
            set
            {
                if ((this._quantity != value))
                {
                    this.SendPropertyChanging();
                    this._quantity = value;
                    this.SendPropertyChanged("quantity");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_quantitynew", Name="quantitynew", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public decimal quantitynew
        {
            get
            {
                return this._quantitynew;
            }
            set
            {
                if ((this._quantitynew != value))
                {
                    this.SendPropertyChanging();
                    this._quantitynew = value;
                    this.SendPropertyChanged("quantitynew");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Called by every setter before it writes a field; if no handler is attached, it does
        /// nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Builds a new event argument that carries the property name, unlike the shared empty one
        /// used for the changing event.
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
