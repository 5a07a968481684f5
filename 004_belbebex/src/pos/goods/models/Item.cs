/*
 * Maps rows of the main.Goods table onto a LINQ to SQL entity. Each public property is bound
 * through its Column attribute to a private backing field, a column name and a column type. An
 * Item is built in one of three ways: empty for the query provider, copied member by member from a
 * Goods entity, or partly filled from a GoodTemp, which leaves the members it lacks at their
 * defaults. ToEntity writes the same members that the Goods constructor reads back into a new
 * Goods. The class holds no logic beyond these mappings and copies.
 */
using System;
using System.Data.Linq.Mapping;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.pos.goods.models
{
    /// <summary>
    /// Every Column in this class uses AutoSync.Never, so LINQ to SQL never reads a column back
    /// after an insert or update. Values the database fills in itself, such as defaults, reach an
    /// Item only when it is queried again. No member is flagged IsPrimaryKey, and under attribute
    /// mapping a table without a key can be queried but cannot be inserted, updated or deleted
    /// through a DataContext.
    /// </summary>
    [Table(Name = "main.Goods")]
    public class Item
    {
        /// <summary>
        /// Each field is named by the Storage setting of its Column, and LINQ to SQL writes it
        /// directly when it materializes a row. Logic added to a property setter therefore does not
        /// run on load. Renaming a field without updating the matching Storage string, including
        /// its exact case such as _goodTare or _memPrice3, breaks the mapping.
        /// </summary>
        private string _barcode;
        private int _catid;
        private string _comeFrom;
        private DateTime? _createat;
        private string _createby;
        private int _expirationdate;
        private string _goodscode;
        private string _goodsname;
        private int _goodsstatus;
        private int _goodstype;
        private int _goodsunitid;
        private string _goodsunitname;
        /// <summary>
        /// This is nullable, unlike the other decimal fields, so "no value" stays distinct from a
        /// zero weight.
        /// </summary>
        private decimal? _goodTare;
        private int _id;
        private string _imagename;
        /// <summary>
        /// These two are strings, kept apart from the bool _ischangeprice. The GoodTemp constructor
        /// fills them by calling ToString on its source values.
        /// </summary>
        private string _isAllowChangePrice;
        private string _isAllowVipDiscount;
        private bool _ischangeprice;
        private bool _isdeleted;
        private bool _isdirty;
        /// <summary>
        /// The four bool? fields (_isdsc, _ispricetag, _isshow, _isstore) are the only flags whose
        /// columns allow null. Every other flag is a plain bool with CanBeNull = false.
        /// </summary>
        private bool? _isdsc;
        private bool _isforpoints;
        private bool _ishotgood;
        private bool _isnewgood;
        private bool? _ispricetag;
        private bool? _isshow;
        private bool? _isstore;
        private bool _istakeout;
        private bool _istemp;
        /// <summary>
        /// _lastsyncat is a non-nullable DateTime, so an Item that is never assigned one, such as
        /// one built from a GoodTemp, holds DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _lastsyncat;
        private DateTime? _lastupdateat;
        private string _lastupdateby;
        private string _localid;
        private string _memo;
        private decimal _memprice;
        private decimal _memprice2;
        private decimal _memPrice3;
        private decimal _memPrice4;
        private decimal _memPrice5;
        private string _mnemonic;
        /// <summary>
        /// _neworderid is a decimal while _orderid is an int. The GoodTemp constructor fills only
        /// _neworderid, from temp.Orderid.
        /// </summary>
        private decimal _neworderid;
        private int _orderid;
        private int _packingunitid;
        private string _packingunitname;
        private int _parentid;
        private decimal _pointsvalue;
        private int _pricetype;
        private decimal _purchaseprice;
        private decimal _saleprice;
        private decimal _shippingprice;
        private string _standardname;
        private int _standardorlevel;
        private decimal _takeoutprice;
        private int _toweigh;
        private decimal _unitrelation;
        private string _webimagename;
        private string _weighplu;
        private int _supplierId;
        private int _brandId;
        /// <summary>
        /// Neither constructor and not ToEntity touch _saleTaxRate and _boxPrice, so they hold 0
        /// unless they are set directly or loaded from the table.
        /// </summary>
        private decimal _saleTaxRate;
        private decimal _boxPrice;

        /// <summary>
        /// CHAR(13) is a fixed width of 13 characters, narrower than the CHAR(20) used for
        /// goods_code.
        /// </summary>
        [Column(Storage = "_barcode", Name = "bar_code", DbType = "CHAR(13)",
            AutoSync = AutoSync.Never)]
        public string barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }

        /// <summary>
        /// CanBeNull = false declares the column non-nullable, which matches the int member that
        /// cannot hold null.
        /// </summary>
        [Column(Storage = "_catid", Name = "cat_id", DbType = "INT", AutoSync = AutoSync.Never, CanBeNull = false)]
        public int catid
        {
            get { return _catid; }
            set { _catid = value; }
        }

        [Column(Storage = "_comeFrom", Name = "comeFrom", DbType = "varchar(255)",
            AutoSync = AutoSync.Never)]
        public string comeFrom
        {
            get { return _comeFrom; }
            set { _comeFrom = value; }
        }

        /// <summary>
        /// create_at may be null, so the member is DateTime?, unlike last_sync_at.
        /// </summary>
        [Column(Storage = "_createat", Name = "create_at", DbType = "DATETIME", AutoSync = AutoSync.Never)]
        public DateTime? createat
        {
            get { return _createat; }
            set { _createat = value; }
        }

        [Column(Storage = "_createby", Name = "create_by", DbType = "VARCHAR(20)",
            AutoSync = AutoSync.Never)]
        public string createby
        {
            get { return _createby; }
            set { _createby = value; }
        }

        [Column(Storage = "_expirationdate", Name = "expiration_date", DbType = "int",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public int expirationdate
        {
            get { return _expirationdate; }
            set { _expirationdate = value; }
        }

        /// <summary>
        /// Fixed-width CHAR(20), which is wider than bar_code.
        /// </summary>
        [Column(Storage = "_goodscode", Name = "goods_code", DbType = "CHAR(20)",
            AutoSync = AutoSync.Never)]
        public string goodscode
        {
            get { return _goodscode; }
            set { _goodscode = value; }
        }

        [Column(Storage = "_goodsname", Name = "goods_name", DbType = "VARCHAR(50)",
            AutoSync = AutoSync.Never)]
        public string goodsname
        {
            get { return _goodsname; }
            set { _goodsname = value; }
        }

        [Column(Storage = "_goodsstatus", Name = "goods_status", DbType = "INT",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public int goodsstatus
        {
            get { return _goodsstatus; }
            set { _goodsstatus = value; }
        }

        [Column(Storage = "_goodstype", Name = "goods_type", DbType = "int",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public int goodstype
        {
            get { return _goodstype; }
            set { _goodstype = value; }
        }

        [Column(Storage = "_goodsunitid", Name = "goods_unit_id", DbType = "INT",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public int goodsunitid
        {
            get { return _goodsunitid; }
            set { _goodsunitid = value; }
        }

        [Column(Storage = "_goodsunitname", Name = "goods_unit_name", DbType = "VARCHAR(50)",
            AutoSync = AutoSync.Never)]
        public string goodsunitname
        {
            get { return _goodsunitname; }
            set { _goodsunitname = value; }
        }


        /// <summary>
        /// Column and property share the name GoodTare. DECIMAL(11,3) allows 8 digits before the
        /// point and 3 after, so the largest value is 99999999.999.
        /// </summary>
        [Column(Storage = "_goodTare", Name = "GoodTare", DbType = "DECIMAL(11,3)",
            AutoSync = AutoSync.Never)]
        public decimal? GoodTare
        {
            get { return _goodTare; }
            set { _goodTare = value; }
        }

        /// <summary>
        /// The DbType is INTEGER here, while most other int columns say INT or int. The column is
        /// not flagged IsPrimaryKey.
        /// </summary>
        [Column(Storage = "_id", Name = "id", DbType = "INTEGER", AutoSync = AutoSync.Never, CanBeNull = false)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [Column(Storage = "_imagename", Name = "imagename", DbType = "VARCHAR(20)",
            AutoSync = AutoSync.Never)]
        public string imagename
        {
            get { return _imagename; }
            set { _imagename = value; }
        }

        /// <summary>
        /// A VARCHAR(50) text column rather than a bool. Its meaning depends on how callers parse
        /// the string.
        /// </summary>
        [Column(Storage = "_isAllowChangePrice", Name = "isAllowChangePrice", DbType = "VARCHAR(50)",
            AutoSync = AutoSync.Never)]
        public string isAllowChangePrice
        {
            get { return _isAllowChangePrice; }
            set { _isAllowChangePrice = value; }
        }

        [Column(Storage = "_isAllowVipDiscount", Name = "isAllowVipDiscount", DbType = "VARCHAR(50)",
            AutoSync = AutoSync.Never)]
        public string isAllowVipDiscount
        {
            get { return _isAllowVipDiscount; }
            set { _isAllowVipDiscount = value; }
        }

        /// <summary>
        /// The column type is TINYINT(1) while the member is a bool. The other plain-bool flags
        /// below follow the same pattern.
        /// </summary>
        [Column(Storage = "_ischangeprice", Name = "is_change_price", DbType = "TINYINT(1)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public bool ischangeprice
        {
            get { return _ischangeprice; }
            set { _ischangeprice = value; }
        }

        [Column(Storage = "_isdeleted", Name = "is_deleted", DbType = "TINYINT(1)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public bool isdeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }

        [Column(Storage = "_isdirty", Name = "is_dirty", DbType = "TINYINT(1)", AutoSync = AutoSync.Never, CanBeNull = false)]
        public bool isdirty
        {
            get { return _isdirty; }
            set { _isdirty = value; }
        }

        /// <summary>
        /// is_dsc has no CanBeNull = false, so a null column arrives as a null bool? instead of
        /// false.
        /// </summary>
        [Column(Storage = "_isdsc", Name = "is_dsc", DbType = "TINYINT(1)", AutoSync = AutoSync.Never)]
        public bool? isdsc
        {
            get { return _isdsc; }
            set { _isdsc = value; }
        }

        [Column(Storage = "_isforpoints", Name = "is_for_points", DbType = "TINYINT(1)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public bool isforpoints
        {
            get { return _isforpoints; }
            set { _isforpoints = value; }
        }

        [Column(Storage = "_ishotgood", Name = "is_hot_good", DbType = "TINYINT(1)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public bool ishotgood
        {
            get { return _ishotgood; }
            set { _ishotgood = value; }
        }

        [Column(Storage = "_isnewgood", Name = "is_new_good", DbType = "TINYINT(1)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public bool isnewgood
        {
            get { return _isnewgood; }
            set { _isnewgood = value; }
        }

        [Column(Storage = "_ispricetag", Name = "is_pricetag", DbType = "tinyint(1)",
            AutoSync = AutoSync.Never)]
        public bool? ispricetag
        {
            get { return _ispricetag; }
            set { _ispricetag = value; }
        }

        /// <summary>
        /// This is the only flag declared with DbType BOOL rather than TINYINT(1). Like is_store,
        /// it allows null.
        /// </summary>
        [Column(Storage = "_isshow", Name = "is_show", DbType = "BOOL", AutoSync = AutoSync.Never)]
        public bool? isshow
        {
            get { return _isshow; }
            set { _isshow = value; }
        }

        [Column(Storage = "_isstore", Name = "is_store", DbType = "TINYINT(1)", AutoSync = AutoSync.Never)]
        public bool? isstore
        {
            get { return _isstore; }
            set { _isstore = value; }
        }

        [Column(Storage = "_istakeout", Name = "is_take_out", DbType = "TINYINT(1)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public bool istakeout
        {
            get { return _istakeout; }
            set { _istakeout = value; }
        }

        [Column(Storage = "_istemp", Name = "is_temp", DbType = "TINYINT(1)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public bool istemp
        {
            get { return _istemp; }
            set { _istemp = value; }
        }

        /// <summary>
        /// The column is declared non-nullable. The Goods constructor copies it, while the GoodTemp
        /// constructor leaves it at DateTime.MinValue.
        /// </summary>
        [Column(Storage = "_lastsyncat", Name = "last_sync_at", DbType = "DATETIME", AutoSync = AutoSync.Never, CanBeNull = false)]
        public DateTime lastsyncat
        {
            get { return _lastsyncat; }
            set { _lastsyncat = value; }
        }

        [Column(Storage = "_lastupdateat", Name = "last_update_at", DbType = "DATETIME", AutoSync = AutoSync.Never)]
        public DateTime? lastupdateat
        {
            get { return _lastupdateat; }
            set { _lastupdateat = value; }
        }

        [Column(Storage = "_lastupdateby", Name = "last_update_by", DbType = "VARCHAR(20)",
            AutoSync = AutoSync.Never)]
        public string lastupdateby
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }

        /// <summary>
        /// varchar(36) declared non-nullable. The Goods constructor copies it, but after the
        /// GoodTemp constructor it stays null.
        /// </summary>
        [Column(Storage = "_localid", Name = "local_id", DbType = "varchar(36)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public string localid
        {
            get { return _localid; }
            set { _localid = value; }
        }

        [Column(Storage = "_memo", Name = "memo", DbType = "varchar(255)", AutoSync = AutoSync.Never)]
        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }

        /// <summary>
        /// DECIMAL(11,3) keeps three places after the point. For example, 12.5 is stored as 12.500.
        /// </summary>
        [Column(Storage = "_memprice", Name = "mem_price", DbType = "DECIMAL(11,3)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public decimal memprice
        {
            get { return _memprice; }
            set { _memprice = value; }
        }

        [Column(Storage = "_memprice2", Name = "mem_price2", DbType = "DECIMAL(11,3)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public decimal memprice2
        {
            get { return _memprice2; }
            set { _memprice2 = value; }
        }

        /// <summary>
        /// memPrice3 to memPrice5 declare a bare DECIMAL with no precision or scale. The column
        /// names keep the capital P, as in mem_Price3.
        /// </summary>
        [Column(Storage = "_memPrice3", Name = "mem_Price3", DbType = "DECIMAL",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public decimal memPrice3
        {
            get { return _memPrice3; }
            set { _memPrice3 = value; }
        }

        [Column(Storage = "_memPrice4", Name = "mem_Price4", DbType = "DECIMAL",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public decimal memPrice4
        {
            get { return _memPrice4; }
            set { _memPrice4 = value; }
        }

        [Column(Storage = "_memPrice5", Name = "mem_Price5", DbType = "DECIMAL",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public decimal memPrice5
        {
            get { return _memPrice5; }
            set { _memPrice5 = value; }
        }

        /// <summary>
        /// CHAR(10) declared non-nullable. Both constructors copy it from their source.
        /// </summary>
        [Column(Storage = "_mnemonic", Name = "mnemonic", DbType = "CHAR(10)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public string mnemonic
        {
            get { return _mnemonic; }
            set { _mnemonic = value; }
        }

        /// <summary>
        /// A bare DECIMAL column, unlike the int order_id. GoodTemp's Orderid is written here, not
        /// to orderid.
        /// </summary>
        [Column(Storage = "_neworderid", Name = "new_order_id", DbType = "DECIMAL",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public decimal neworderid
        {
            get { return _neworderid; }
            set { _neworderid = value; }
        }

        /// <summary>
        /// An int order column. The Goods constructor copies it, while the GoodTemp constructor
        /// leaves it at 0.
        /// </summary>
        [Column(Storage = "_orderid", Name = "order_id", DbType = "int", AutoSync = AutoSync.Never, CanBeNull = false)]
        public int orderid
        {
            get { return _orderid; }
            set { _orderid = value; }
        }

        [Column(Storage = "_packingunitid", Name = "packing_unit_id", DbType = "int",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public int packingunitid
        {
            get { return _packingunitid; }
            set { _packingunitid = value; }
        }

        /// <summary>
        /// Uses nvarchar(100), while goods_unit_name uses VARCHAR(50).
        /// </summary>
        [Column(Storage = "_packingunitname", Name = "packing_unit_name", DbType = "nvarchar(100)",
            AutoSync = AutoSync.Never)]
        public string packingunitname
        {
            get { return _packingunitname; }
            set { _packingunitname = value; }
        }

        [Column(Storage = "_parentid", Name = "parent_id", DbType = "int", AutoSync = AutoSync.Never, CanBeNull = false)]
        public int parentid
        {
            get { return _parentid; }
            set { _parentid = value; }
        }

        /// <summary>
        /// DECIMAL(11,3), copied by both constructors. In GoodTemp it sits beside Isforpoints.
        /// </summary>
        [Column(Storage = "_pointsvalue", Name = "points_value", DbType = "DECIMAL(11,3)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public decimal pointsvalue
        {
            get { return _pointsvalue; }
            set { _pointsvalue = value; }
        }

        [Column(Storage = "_pricetype", Name = "price_type", DbType = "int",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public int pricetype
        {
            get { return _pricetype; }
            set { _pricetype = value; }
        }

        [Column(Storage = "_purchaseprice", Name = "purchase_price", DbType = "decimal(11,3)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public decimal purchaseprice
        {
            get { return _purchaseprice; }
            set { _purchaseprice = value; }
        }

        [Column(Storage = "_saleprice", Name = "sale_price", DbType = "DECIMAL(11,3)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public decimal saleprice
        {
            get { return _saleprice; }
            set { _saleprice = value; }
        }


        /// <summary>
        /// DECIMAL(11,3). GoodTemp supplies it as ShipingPrice.
        /// </summary>
        [Column(Storage = "_shippingprice", Name = "shipping_price", DbType = "decimal(11,3)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public decimal shippingprice
        {
            get { return _shippingprice; }
            set { _shippingprice = value; }
        }
        [Column(Storage = "_standardname", Name = "standard_name", DbType = "varchar(255)",
            AutoSync = AutoSync.Never)]
        public string standardname
        {
            get { return _standardname; }
            set { _standardname = value; }
        }

        [Column(Storage = "_standardorlevel", Name = "standard_or_level", DbType = "int",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public int standardorlevel
        {
            get { return _standardorlevel; }
            set { _standardorlevel = value; }
        }

        [Column(Storage = "_takeoutprice", Name = "takeout_price", DbType = "DECIMAL(11,3)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public decimal takeoutprice
        {
            get { return _takeoutprice; }
            set { _takeoutprice = value; }
        }

        /// <summary>
        /// The member is an int, not a bool, although it comes from the same GoodTemp source family
        /// as the flags.
        /// </summary>
        [Column(Storage = "_toweigh", Name = "to_weigh", DbType = "INT", AutoSync = AutoSync.Never, CanBeNull = false)]
        public int toweigh
        {
            get { return _toweigh; }
            set { _toweigh = value; }
        }

        /// <summary>
        /// DECIMAL(11,3). It is only copied from Goods; after the GoodTemp constructor it is 0.
        /// </summary>
        [Column(Storage = "_unitrelation", Name = "unit_relation", DbType = "decimal(11,3)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public decimal unitrelation
        {
            get { return _unitrelation; }
            set { _unitrelation = value; }
        }

        /// <summary>
        /// varchar(225), as declared. The GoodTemp constructor does not set this column.
        /// </summary>
        [Column(Storage = "_webimagename", Name = "webimagename", DbType = "varchar(225)",
            AutoSync = AutoSync.Never)]
        public string webimagename
        {
            get { return _webimagename; }
            set { _webimagename = value; }
        }

        /// <summary>
        /// A VARCHAR with no length given. GoodTemp supplies it as weightPlu.
        /// </summary>
        [Column(Storage = "_weighplu", Name = "weigh_plu", DbType = "VARCHAR", AutoSync = AutoSync.Never)]
        public string weighplu
        {
            get { return _weighplu; }
            set { _weighplu = value; }
        }


        /// <summary>
        /// A non-nullable int. It is copied from and to Goods, and left at 0 by the GoodTemp
        /// constructor.
        /// </summary>
        [Column(Storage = "_supplierId", Name = "supplierId", DbType = "INT", AutoSync = AutoSync.Never,
            CanBeNull = false)]
        public int supplierId
        {
            get { return _supplierId; }
            set { _supplierId = value; }
        }

        [Column(Storage = "_brandId", Name = "brandId", DbType = "INT", AutoSync = AutoSync.Never,
            CanBeNull = false)]
        public int brandId
        {
            get { return _brandId; }
            set { _brandId = value; }
        }


        /// <summary>
        /// DECIMAL(11,3), so a rate such as 0.13 keeps all three places. No constructor or ToEntity
        /// carries it.
        /// </summary>
        [Column(Storage = "_saleTaxRate", Name = "saleTaxRate", DbType = "DECIMAL(11,3)",
        AutoSync = AutoSync.Never, CanBeNull = false)]
        public decimal saleTaxRate
        {
            get { return _saleTaxRate; }
            set { _saleTaxRate = value; }
        }

        /// <summary>
        /// DECIMAL(11,3). Like saleTaxRate, it is outside every copy in this class.
        /// </summary>
        [Column(Storage = "_boxPrice", Name = "box_price", DbType = "DECIMAL(11,3)",
            AutoSync = AutoSync.Never, CanBeNull = false)]
        public decimal boxPrice
        {
            get { return _boxPrice; }
            set { _boxPrice = value; }
        }
        /// <summary>
        /// An explicit parameterless constructor is needed because the two copying constructors
        /// remove the implicit one. LINQ to SQL needs it to create instances before it writes the
        /// backing fields.
        /// </summary>
        public Item()
        {
        }

        /// <summary>
        /// Copies every mapped member except saleTaxRate and boxPrice from a Goods entity, using
        /// plain assignment through the setters. Passing null fails on the first read of entity.id.
        /// </summary>
        public Item(Goods entity)
        {
            // Identity and classification members come first. Their order carries no meaning,
            // because each assignment is independent.
            id = entity.id;
            catid = entity.catid;
            goodscode = entity.goodscode;
            barcode = entity.barcode;
            goodsname = entity.goodsname;
            mnemonic = entity.mnemonic;
            weighplu = entity.weighplu;
            goodstype = entity.goodstype;
            pricetype = entity.pricetype;
            goodsunitid = entity.goodsunitid;
            goodsunitname = entity.goodsunitname;
            packingunitid = entity.packingunitid;
            packingunitname = entity.packingunitname;
            unitrelation = entity.unitrelation;
            standardname = entity.standardname;
            standardorlevel = entity.standardorlevel;
            GoodTare = entity.GoodTare;
            comeFrom = entity.comeFrom;
            expirationdate = entity.expirationdate;
            // Price members are copied as they are, with no rounding to the three-place column
            // scale.
            saleprice = entity.saleprice;
            memprice = entity.memprice;
            memprice2 = entity.memprice2;
            memPrice3 = entity.memPrice3;
            memPrice4 = entity.memPrice4;
            memPrice5 = entity.memPrice5;
            takeoutprice = entity.takeoutprice;
            purchaseprice = entity.purchaseprice;
            shippingprice = entity.shippingprice;
            pointsvalue = entity.pointsvalue;
            goodsstatus = entity.goodsstatus;
            toweigh = entity.toweigh;
            isnewgood = entity.isnewgood;
            ishotgood = entity.ishotgood;
            // The state flags are copied unchanged, including the nullable ones, so a null isdsc,
            // isshow, isstore or ispricetag stays null.
            isdirty = entity.isdirty;
            isdeleted = entity.isdeleted;
            ischangeprice = entity.ischangeprice;
            istemp = entity.istemp;
            isdsc = entity.isdsc;
            isforpoints = entity.isforpoints;
            isAllowChangePrice = entity.isAllowChangePrice;
            isAllowVipDiscount = entity.isAllowVipDiscount;
            isshow = entity.isshow;
            isstore = entity.isstore;
            istakeout = entity.istakeout;
            ispricetag = entity.ispricetag;
            memo = entity.memo;
            imagename = entity.imagename;
            webimagename = entity.webimagename;
            parentid = entity.parentid;
            brandId = entity.brandId;
            supplierId = entity.supplierId;
            // The sync and audit stamps are copied as well, so an Item made from Goods keeps its
            // original timestamps and authors.
            lastsyncat = entity.lastsyncat;
            lastupdateat = entity.lastupdateat;
            lastupdateby = entity.lastupdateby;
            createat = entity.createat;
            createby = entity.createby;
            localid = entity.localid;
            orderid = entity.orderid;
            neworderid = entity.neworderid;
        }

        /// <summary>
        /// Builds an Item from a GoodTemp, whose property names differ in spelling and case from
        /// the columns. Only the members assigned below are set; the rest keep default values such
        /// as 0, null or DateTime.MinValue. Passing null fails on the first read of temp.Id.
        /// </summary>
        public Item(GoodTemp temp)
        {
            id = temp.Id;
            catid = temp.Catid;
            goodscode = temp.GoodScode;
            barcode = temp.BarCode;
            // GoodTemp's ProdName fills goodsname.
            goodsname = temp.ProdName;
            mnemonic = temp.Mnemonic;
            goodsunitid = temp.GoodsUnitid;
            saleprice = temp.SalePrice;
            memprice = temp.Memprice;
            memprice2 = temp.Memprice2;
            // Memprice3 to Memprice5 map onto the memPrice3 to memPrice5 members.
            memPrice3 = temp.Memprice3;
            memPrice4 = temp.Memprice4;
            memPrice5 = temp.Memprice5;
            takeoutprice = temp.Takeoutprice;
            toweigh = temp.Toweigh;
            isforpoints = temp.Isforpoints;
            pointsvalue = temp.Pointsvalue;
            isnewgood = temp.IsNewGoods;
            ishotgood = temp.IsHotGoods;
            goodsstatus = temp.Status;
            isdirty = temp.Isdirty;
            isdeleted = temp.Isdeleted;
            imagename = temp.ImageName;
            ischangeprice = temp.IsChangePrice;
            goodsunitname = temp.UnitName;
            istemp = temp.IsTemp;
            // IsDscOpen feeds the nullable isdsc, and isPricetag feeds ispricetag.
            isdsc = temp.IsDscOpen;
            ispricetag = temp.isPricetag;
            // GoodTemp's Orderid goes to neworderid, so orderid itself stays 0 for items built
            // this way.
            neworderid = temp.Orderid;
            GoodTare = temp.GoodTare;
            pricetype = temp.PriceType;
            standardname = temp.StandardName;
            // These two members are strings, so the GoodTemp values are turned into text with
            // ToString before assignment. A value that is not already a string is stored in its
            // default text form.
            isAllowChangePrice = temp.isAllowChangePrice.ToString();
            isAllowVipDiscount = temp.isAllowVipDiscount.ToString();
            weighplu = temp.weightPlu;
            purchaseprice = temp.PurchasePrice;
            // After this line, members such as goodstype, packingunitid, unitrelation, localid,
            // lastsyncat, brandId and supplierId remain unset.
            shippingprice = temp.ShipingPrice;
        }

        /// <summary>
        /// Produces a new Goods holding the same members the Goods constructor reads. Item(Goods)
        /// followed by ToEntity therefore returns those members as they were read, while
        /// saleTaxRate and boxPrice are not passed on.
        /// </summary>
        public Goods ToEntity()
        {
            // An object initializer runs the Goods setters in the order listed, after the Goods
            // constructor. The shippingprice and purchaseprice lines are swapped relative to the
            // constructor, which has no effect on the result.
            return new Goods
            {
                id = id,
                catid = catid,
                goodscode = goodscode,
                barcode = barcode,
                goodsname = goodsname,
                mnemonic = mnemonic,
                weighplu = weighplu,
                goodstype = goodstype,
                pricetype = pricetype,
                goodsunitid = goodsunitid,
                goodsunitname = goodsunitname,
                packingunitid = packingunitid,
                packingunitname = packingunitname,
                unitrelation = unitrelation,
                standardname = standardname,
                standardorlevel = standardorlevel,
                GoodTare = GoodTare,
                comeFrom = comeFrom,
                expirationdate = expirationdate,
                saleprice = saleprice,
                memprice = memprice,
                memprice2 = memprice2,
                memPrice3 = memPrice3,
                memPrice4 = memPrice4,
                memPrice5 = memPrice5,
                takeoutprice = takeoutprice,
                shippingprice = shippingprice,
                purchaseprice = purchaseprice,
                pointsvalue = pointsvalue,
                goodsstatus = goodsstatus,
                toweigh = toweigh,
                isnewgood = isnewgood,
                ishotgood = ishotgood,
                isdirty = isdirty,
                isdeleted = isdeleted,
                ischangeprice = ischangeprice,
                istemp = istemp,
                isdsc = isdsc,
                isforpoints = isforpoints,
                isAllowChangePrice = isAllowChangePrice,
                isAllowVipDiscount = isAllowVipDiscount,
                isshow = isshow,
                isstore = isstore,
                istakeout = istakeout,
                ispricetag = ispricetag,
                memo = memo,
                imagename = imagename,
                webimagename = webimagename,
                parentid = parentid,
                brandId = brandId,
                supplierId = supplierId,
                lastsyncat = lastsyncat,
                lastupdateat = lastupdateat,
                lastupdateby = lastupdateby,
                createat = createat,
                createby = createby,
                localid = localid,
                orderid = orderid,
                neworderid = neworderid
            };
        }
    }
}
