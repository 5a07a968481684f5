/*
 * Gives the cashier code a typed way into its local database through DbLinq. Each property returns
 * the Table<T> for one entity type from the cashierdb.table namespace. LINQ queries written
 * against that table are turned into SQL by the context's vendor. A caller first builds a context
 * with one of the constructors, which only pass their connection, mapping and dialect arguments on
 * to the DataContext base; the overload that takes just a connection fixes the dialect to SQLite.
 * Every table taken from one instance shares that instance's connection and change tracking.
 */
using DbLinq.Data.Linq;
using belbebex.pos.model.cashierdb.table;
using System.Data;
using System.Data.Linq.Mapping;
using DbLinq.Vendor;
using DbLinq.Sqlite;
using System;
using System.Reflection.Emit;
using System.ComponentModel;
using System.Data.Common;

namespace belbebex.pos.model.cashierdb
{
    /// <summary>
    /// Adds nothing but constructors and table getters; querying, tracking and submitting are all
    /// inherited. A change in how SQL is produced therefore belongs in the IVendor or MappingSource
    /// handed to a constructor, not in this class.
    /// </summary>
    public class CashierDataContext : DataContext
    {
        #region 构造函数
        /// <summary>
        /// Passes the string straight to the base class and chooses no dialect or mapping, so both
        /// are whatever DataContext settles on for a bare connection string. To be sure of SQLite
        /// SQL, use the IDbConnection overload further down.
        /// </summary>
        public CashierDataContext(String connectionString)
            : base(connectionString)
        { }

        /// <summary>
        /// Same as the string overload, but the caller's MappingSource decides how entity classes
        /// and their members map to tables and columns. Entity types that the given mapping does
        /// not describe can't be queried through the getters below.
        /// </summary>
        public CashierDataContext(String fileOrServerOrConnection, MappingSource mapping)
            : base(fileOrServerOrConnection, mapping)
        { }

        /// <summary>
        /// Reuses a connection object the caller has already built, together with an explicit
        /// mapping. Unlike the overloads near the end of the class, no IVendor is passed, so the
        /// base class picks the SQL dialect.
        /// </summary>
        public CashierDataContext(IDbConnection connection, MappingSource mapping)
            : base(connection, mapping)
        { }



        /// <summary>
        /// Every getter here has the same shape: it is named after its entity type and returns
        /// GetTable for that type. Adding a table means adding the entity class to the table
        /// namespace and a matching getter, so queries can be written as context.Name.
        /// </summary>
        public Table<Branch> Branch
        {
            // Inside the class, the type argument Branch still names the entity type and not this
            // property. C# resolves type arguments by looking only at types, so a property and its
            // type can share a name.
            get { return GetTable<Branch>(); }
        }

        public Table<BranchMenuR3> BranchMenuR3
        {
            get { return GetTable<BranchMenuR3>(); }
        }

        public Table<Category> Category
        {
            get { return GetTable<Category>(); }
        }

        public Table<ClsItem> ClsItem
        {
            get { return GetTable<ClsItem>(); }
        }

        public Table<ColorSizeGT> ColorSizeGT
        {
            get { return GetTable<ColorSizeGT>(); }
        }

        public Table<ColorSizeItem> ColorSizeItem
        {
            get { return GetTable<ColorSizeItem>(); }
        }

        /// <summary>
        /// Reading the property builds no SQL and touches no rows. A Where or Select chained onto
        /// the returned table runs only when the result is enumerated, for example by ToList or
        /// First. Enumerating the same query twice runs it twice.
        /// </summary>
        public Table<CurrentTransactionInfo> CurrentTransactionInfo
        {
            get { return GetTable<CurrentTransactionInfo>(); }
        }

        public Table<CustomizeBillPrint> CustomizeBillPrint
        {
            get { return GetTable<CustomizeBillPrint>(); }
        }

        public Table<Device> Device
        {
            get { return GetTable<Device>(); }
        }

        public Table<GiveBackReason> GiveBackReason
        {
            get { return GetTable<GiveBackReason>(); }
        }

        public Table<Goods> Goods
        {
            get { return GetTable<Goods>(); }
        }

        public Table<GoodsBarCodeR> GoodsBarCodeR
        {
            get { return GetTable<GoodsBarCodeR>(); }
        }

        public Table<GoodsFrequentlySold> GoodsFrequentlySold
        {
            get { return GetTable<GoodsFrequentlySold>(); }
        }

        public Table<GoodsGoodsSpecr> GoodsGoodsSpecr
        {
            get { return GetTable<GoodsGoodsSpecr>(); }
        }

        public Table<GoodsSpec> GoodsSpec
        {
            get { return GetTable<GoodsSpec>(); }
        }

        public Table<GoodsSpecGroupR> GoodsSpecGroupR
        {
            get { return GetTable<GoodsSpecGroupR>(); }
        }

        public Table<GoodsUnit> GoodsUnit
        {
            get { return GetTable<GoodsUnit>(); }
        }

        /// <summary>
        /// Because all these tables come from one context and one connection, a LINQ join between
        /// two of them, for example HistLsOrder and HistLsDetail, can be turned into a single SQL
        /// statement instead of two round trips.
        /// </summary>
        public Table<HistLsDetail> HistLsDetail
        {
            get { return GetTable<HistLsDetail>(); }
        }

        public Table<HistLsOrder> HistLsOrder
        {
            get { return GetTable<HistLsOrder>(); }
        }

        public Table<HistLsPayDetail> HistLsPayDetail
        {
            get { return GetTable<HistLsPayDetail>(); }
        }

        public Table<HistLSPosLog> HistLSPosLog
        {
            get { return GetTable<HistLSPosLog>(); }
        }

        public Table<HistLsSum> HistLsSum
        {
            get { return GetTable<HistLsSum>(); }
        }

        public Table<HistOtherLs> HistOtherLs
        {
            get { return GetTable<HistOtherLs>(); }
        }

        /// <summary>
        /// Getter names copy the entity type names exactly, including odd prefixes and casing.
        /// Renaming a getter alone leaves the type argument unchanged, so the queried table stays
        /// the same while every caller must follow the new name.
        /// </summary>
        public Table<HZFRefundUponCancellation> HZFRefundUponCancellation
        {
            get { return GetTable<HZFRefundUponCancellation>(); }
        }

        public Table<HZFAbnormalPaymentRecords> HZFAbnormalPaymentRecords
        {
            get { return GetTable<HZFAbnormalPaymentRecords>(); }
        }


        public Table<LogoutCardHistory> LogoutCardHistory
        {
            get { return GetTable<LogoutCardHistory>(); }
        }

        /// <summary>
        /// Lower-case types such as messagenotification, tracegoodsindetail, tracestallinfo and
        /// tsysfunc keep that casing in their getter names. Which SQL table each one reads comes
        /// from the mapping, not from the C# name.
        /// </summary>
        public Table<messagenotification> messagenotification
        {
            get { return GetTable<messagenotification>(); }
        }

        public Table<Operator> Operator
        {
            get { return GetTable<Operator>(); }
        }

        public Table<OrganSet> OrganSet
        {
            get { return GetTable<OrganSet>(); }
        }

        public Table<Package> Package
        {
            get { return GetTable<Package>(); }
        }

        public Table<PackageGroup> PackageGroup
        {
            get { return GetTable<PackageGroup>(); }
        }

        public Table<PackageGroupGoods> PackageGroupGoods
        {
            get { return GetTable<PackageGroupGoods>(); }
        }

        public Table<PayInfo> PayInfo
        {
            get { return GetTable<PayInfo>(); }
        }

        public Table<PosArea> PosArea
        {
            get { return GetTable<PosArea>(); }
        }

        public Table<PosAuthority> PosAuthority
        {
            get { return GetTable<PosAuthority>(); }
        }

        /// <summary>
        /// Rows added with InsertOnSubmit or removed with DeleteOnSubmit on a table from this
        /// context are only written when SubmitChanges is called on the same instance. Discarding
        /// the context before that drops the pending changes.
        /// </summary>
        public Table<PosCashierWork> PosCashierWork
        {
            get { return GetTable<PosCashierWork>(); }
        }

        public Table<PosConfig> PosConfig
        {
            get { return GetTable<PosConfig>(); }
        }

        public Table<PosDietPromotionBranchr> PosDietPromotionBranchr
        {
            get { return GetTable<PosDietPromotionBranchr>(); }
        }

        public Table<PosDietPromotionBuyGive> PosDietPromotionBuyGive
        {
            get { return GetTable<PosDietPromotionBuyGive>(); }
        }

        public Table<PosDietPromotionCategory> PosDietPromotionCategory
        {
            get { return GetTable<PosDietPromotionCategory>(); }
        }

        public Table<PosDietPromotionDiscount> PosDietPromotionDiscount
        {
            get { return GetTable<PosDietPromotionDiscount>(); }
        }

        public Table<PosDietPromotionGoodsr> PosDietPromotionGoodsr
        {
            get { return GetTable<PosDietPromotionGoodsr>(); }
        }

        public Table<PosDietPromotionQuantity> PosDietPromotionQuantity
        {
            get { return GetTable<PosDietPromotionQuantity>(); }
        }

        public Table<PosDietPromotionSatisfyReduce> PosDietPromotionSatisfyReduce
        {
            get { return GetTable<PosDietPromotionSatisfyReduce>(); }
        }

        public Table<PosDietPromotionSpecial> PosDietPromotionSpecial
        {
            get { return GetTable<PosDietPromotionSpecial>(); }
        }

        public Table<PosDietPromotionTotalReduce> PosDietPromotionTotalReduce
        {
            get { return GetTable<PosDietPromotionTotalReduce>(); }
        }

        /// <summary>
        /// The getter compiles for any class, whether or not the mapping knows it. An entity type
        /// that is missing from the mapping or mapped wrongly only shows up as an error at run
        /// time, when the getter or a query built on it is used.
        /// </summary>
        public Table<PosDownload> PosDownload
        {
            get { return GetTable<PosDownload>(); }
        }

        public Table<PosEmployee> PosEmployee
        {
            get { return GetTable<PosEmployee>(); }
        }

        public Table<PosEmployeer> PosEmployeer
        {
            get { return GetTable<PosEmployeer>(); }
        }

        public Table<PosMember> PosMember
        {
            get { return GetTable<PosMember>(); }
        }

        public Table<PosMemberGrade> PosMemberGrade
        {
            get { return GetTable<PosMemberGrade>(); }
        }

        public Table<PosMenu> PosMenu
        {
            get { return GetTable<PosMenu>(); }
        }

        public Table<PosMenuGoods> PosMenuGoods
        {
            get { return GetTable<PosMenuGoods>(); }
        }

        public Table<PosOpt> PosOpt
        {
            get { return GetTable<PosOpt>(); }
        }

        public Table<QrFoodOrderSet> QrFoodOrderSet
        {
            get { return GetTable<QrFoodOrderSet>(); }
        }

        public Table<PosOrderDetail> PosOrderDetail
        {
            get { return GetTable<PosOrderDetail>(); }
        }

        public Table<PosOrderInfo> PosOrderInfo
        {
            get { return GetTable<PosOrderInfo>(); }
        }

        public Table<PosPayment> PosPayment
        {
            get { return GetTable<PosPayment>(); }
        }

        public Table<PosPrintPlan> PosPrintPlan
        {
            get { return GetTable<PosPrintPlan>(); }
        }

        public Table<PosPrintPlanGoodr> PosPrintPlanGoodr
        {
            get { return GetTable<PosPrintPlanGoodr>(); }
        }

        public Table<PosPrintTagConfig> PosPrintTagConfig
        {
            get { return GetTable<PosPrintTagConfig>(); }
        }

        public Table<PosProdAlloc> PosProdAlloc
        {
            get { return GetTable<PosProdAlloc>(); }
        }

        public Table<PosProdDetail> PosProdDetail
        {
            get { return GetTable<PosProdDetail>(); }
        }

        public Table<PosProdInfo> PosProdInfo
        {
            get { return GetTable<PosProdInfo>(); }
        }

        public Table<PosPromotion> PosPromotion
        {
            get { return GetTable<PosPromotion>(); }
        }

        public Table<PosPromotionCatr> PosPromotionCatr
        {
            get { return GetTable<PosPromotionCatr>(); }
        }

        public Table<PosPromotionGoods> PosPromotionGoods
        {
            get { return GetTable<PosPromotionGoods>(); }
        }

        public Table<PosRoutConfig> PosRoutConfig
        {
            get { return GetTable<PosRoutConfig>(); }
        }

        /// <summary>
        /// Entities loaded through one context are tracked by that context alone. An object read
        /// here and then changed must be saved through this same instance; a second context opened
        /// on the same file will not see the change as pending.
        /// </summary>
        public Table<PosSale> PosSale
        {
            get { return GetTable<PosSale>(); }
        }

        public Table<PosSaleDetail> PosSaleDetail
        {
            get { return GetTable<PosSaleDetail>(); }
        }

        public Table<PosSaleGoodsSpec> PosSaleGoodsSpec
        {
            get { return GetTable<PosSaleGoodsSpec>(); }
        }

        public Table<PosSaleOrder> PosSaleOrder
        {
            get { return GetTable<PosSaleOrder>(); }
        }

        public Table<PosSaleOrderDetail> PosSaleOrderDetail
        {
            get { return GetTable<PosSaleOrderDetail>(); }
        }

        public Table<PosSalePayment> PosSalePayment
        {
            get { return GetTable<PosSalePayment>(); }
        }

        public Table<PosScaledata> PosScaledata
        {
            get { return GetTable<PosScaledata>(); }
        }

        public Table<PosStackSell> PosStackSell
        {
            get { return GetTable<PosStackSell>(); }
        }

        public Table<PosStockBill> PosStockBill
        {
            get { return GetTable<PosStockBill>(); }
        }

        public Table<PosStockBillDetail> PosStockBillDetail
        {
            get { return GetTable<PosStockBillDetail>(); }
        }

        public Table<PosTable> PosTable
        {
            get { return GetTable<PosTable>(); }
        }

        public Table<Product> Product
        {
            get { return GetTable<Product>(); }
        }

        public Table<PosTableOrder> PosTableOrder
        {
            get { return GetTable<PosTableOrder>(); }
        }

        public Table<RDDetailGoodsSpecsr> RDDetailGoodsSpecsr
        {
            get { return GetTable<RDDetailGoodsSpecsr>(); }
        }

        public Table<RDetail> RDetail
        {
            get { return GetTable<RDetail>(); }
        }

        public Table<RoleRight> RoleRight
        {
            get { return GetTable<RoleRight>(); }
        }

        public Table<RSum> RSum
        {
            get { return GetTable<RSum>(); }
        }

        public Table<SaleDetailAbnormal> SaleDetailAbnormal
        {
            get { return GetTable<SaleDetailAbnormal>(); }
        }

        public Table<SaleAbnormal> SaleAbnormal
        {
            get { return GetTable<SaleAbnormal>(); }
        }

        public Table<ShortcutKey> ShortcutKey
        {
            get { return GetTable<ShortcutKey>(); }
        }

        public Table<SpecGroup> SpecGroup
        {
            get { return GetTable<SpecGroup>(); }
        }

        public Table<StoreItem> StoreItem
        {
            get { return GetTable<StoreItem>(); }
        }

        public Table<SubPos> SubPos
        {
            get { return GetTable<SubPos>(); }
        }

        public Table<SysPosPlugins> SysPosPlugins
        {
            get { return GetTable<SysPosPlugins>(); }
        }

        public Table<TenantConfig> TenantConfig
        {
            get { return GetTable<TenantConfig>(); }
        }

        /// <summary>
        /// As with the other getters, nothing is loaded or cached by the property itself. Holding
        /// on to the returned table keeps no rows in memory until a query over it is enumerated.
        /// </summary>
        public Table<tracegoodsindetail> tracegoodsindetail
        {
            get { return GetTable<tracegoodsindetail>(); }
        }

        public Table<TraceOutGoodsInfo> TraceOutGoodsInfo
        {
            get { return GetTable<TraceOutGoodsInfo>(); }
        }

        public Table<tracestallinfo> tracestallinfo
        {
            get { return GetTable<tracestallinfo>(); }
        }

        public Table<tsysfunc> tsysfunc
        {
            get { return GetTable<tsysfunc>(); }
        }

        public Table<UserOrgan> UserOrgan
        {
            get { return GetTable<UserOrgan>(); }
        }

        public Table<UserRole> UserRole
        {
            get { return GetTable<UserRole>(); }
        }

        public Table<UserRole2> UserRole2
        {
            get { return GetTable<UserRole2>(); }
        }

        public Table<UserShortCut> UserShortCut
        {
            get { return GetTable<UserShortCut>(); }
        }

        public Table<VipPointsGoods> VipPointsGoods
        {
            get { return GetTable<VipPointsGoods>(); }
        }

        public Table<VipTradeHistory> VipTradeHistory
        {
            get { return GetTable<VipTradeHistory>(); }
        }

        public Table<BrandV4> BrandV4
        {
            get { return GetTable<BrandV4>(); }
        }

        public Table<PromotionBrandV4> PromotionBrandV4
        {
            get { return GetTable<PromotionBrandV4>(); }
        }

        public Table<PromotionCategoryV4> PromotionCategoryV4
        {
            get { return GetTable<PromotionCategoryV4>(); }
        }

        public Table<PromotionCustomerV4> PromotionCustomerV4
        {
            get { return GetTable<PromotionCustomerV4>(); }
        }

        public Table<PromotionPlanV4> PromotionPlanV4
        {
            get { return GetTable<PromotionPlanV4>(); }
        }

        public Table<PromotionSupplierV4> PromotionSupplierV4
        {
            get { return GetTable<PromotionSupplierV4>(); }
        }

        public Table<ScaleInfo> ScaleInfo
        {
            get { return GetTable<ScaleInfo>(); }
        }

        public Table<ScaleRangeCategory> ScaleRangeCategory
        {
            get { return GetTable<ScaleRangeCategory>(); }
        }

        public Table<ScaleRangeGoods> ScaleRangeGoods
        {
            get { return GetTable<ScaleRangeGoods>(); }
        }

        public Table<ScaleRangeSupplier> ScaleRangeSupplier
        {
            get { return GetTable<ScaleRangeSupplier>(); }
        }

        public Table<ScaleHotkeys> ScaleHotkeys
        {
            get { return GetTable<ScaleHotkeys>(); }
        }

        /// <summary>
        /// Filtering with Where before calling ToList lets the vendor put the condition into the
        /// SQL. Calling ToList first pulls the whole table into memory and filters there.
        /// </summary>
        public Table<PromotionList> PromotionList
        {
            get { return GetTable<PromotionList>(); }
        }

        public Table<OrderingGoods> OrderingGoods
        {
            get { return GetTable<OrderingGoods>(); }
        }

        public Table<SelfWeighingGoods> SelfWeighingGoods
        {
            get { return GetTable<SelfWeighingGoods>(); }
        }

        public Table<SelfWeighingOption> SelfWeighingOption
        {
            get { return GetTable<SelfWeighingOption>(); }
        }

        public Table<SelfWeighingRequire> SelfWeighingRequire
        {
            get { return GetTable<SelfWeighingRequire>(); }
        }
        /// <summary>
        /// The Printer-prefixed getters each expose a separate entity type. Rows that belong
        /// together across them are only linked by whatever keys their entity classes carry, which
        /// a join or a second query has to match up.
        /// </summary>
        public Table<Printer> Printer
        {
            get { return GetTable<Printer>(); }
        }
        public Table<PrinterBluetooth> PrinterBluetooth
        {
            get { return GetTable<PrinterBluetooth>(); }
        }
        public Table<PrinterDriver> PrinterDriver
        {
            get { return GetTable<PrinterDriver>(); }
        }
        public Table<PrinterNet> PrinterNet
        {
            get { return GetTable<PrinterNet>(); }
        }
        public Table<PrinterParallel> PrinterParallel
        {
            get { return GetTable<PrinterParallel>(); }
        }
        public Table<PrinterTypeTable> PrinterTypeTable
        {
            get { return GetTable<PrinterTypeTable>(); }
        }
        public Table<PrinterUsb> PrinterUsb
        {
            get { return GetTable<PrinterUsb>(); }
        }
        public Table<PrinterSerial> PrinterSerial
        {
            get { return GetTable<PrinterSerial>(); }
        }

        /// <summary>
        /// The BillScheme-prefixed tables follow the same pattern. Writes spread across several of
        /// them reach the database together only when they are all queued on this one context
        /// before a single SubmitChanges.
        /// </summary>
        public Table<BillSchemeType> BillSchemeType
        {
            get { return GetTable<BillSchemeType>(); }
        }

        public Table<BillScheme> BillScheme
        {
            get { return GetTable<BillScheme>(); }
        }

        public Table<BillSchemeAdvanceStatement> BillSchemeAdvanceStatement
        {
            get { return GetTable<BillSchemeAdvanceStatement>(); }
        }

        public Table<BillSchemeClearGoods> BillSchemeClearGoods
        {
            get { return GetTable<BillSchemeClearGoods>(); }
        }

        public Table<BillSchemeDistribution> BillSchemeDistribution
        {
            get { return GetTable<BillSchemeDistribution>(); }
        }

        public Table<BillSchemeExchangCheck> BillSchemeExchangCheck
        {
            get { return GetTable<BillSchemeExchangCheck>(); }
        }

        public Table<BillSchemeProduce> BillSchemeProduce
        {
            get { return GetTable<BillSchemeProduce>(); }
        }

        public Table<BillSchemeProduceArea> BillSchemeProduceArea
        {
            get { return GetTable<BillSchemeProduceArea>(); }
        }
        
        public Table<BillSchemeProduceCategory> BillSchemeProduceCategory
        {
            get { return GetTable<BillSchemeProduceCategory>(); }
        }
        
        public Table<BillSchemeProduceGoods> BillSchemeProduceGoods
        {
            get { return GetTable<BillSchemeProduceGoods>(); }
        }
        
        public Table<BillSchemeRefund> BillSchemeRefund
        {
            get { return GetTable<BillSchemeRefund>(); }
        }
        
        public Table<BillSchemeSettlement> BillSchemeSettlement
        {
            get { return GetTable<BillSchemeSettlement>(); }
        }

        public Table<PosOrderAlertPrint> PosOrderAlertPrint
        {
            get { return GetTable<PosOrderAlertPrint>(); }
        }

        /// <summary>
        /// Last getter in the list. A new table added after it needs nothing more than the matching
        /// entity class and a getter of the same shape; the constructors need no change.
        /// </summary>
        public Table<PosOrderWaitPeiSong> PosOrderWaitPeiSong
        {
            get { return GetTable<PosOrderWaitPeiSong>(); }
        }



        #endregion

        /// <summary>
        /// Builds a new SqliteVendor for every context created this way, so the SQL produced is
        /// SQLite SQL whatever kind of connection is passed in. To reach another database engine,
        /// use the overload below that takes an IVendor.
        /// </summary>
        public CashierDataContext(IDbConnection connection)
            : base(connection, new SqliteVendor())
        { }

        /// <summary>
        /// Lets the caller choose the SQL dialect for the given connection while leaving the
        /// mapping to the base class. The IDbConnection-only constructor above is the same call
        /// with a SqliteVendor.
        /// </summary>
        public CashierDataContext(IDbConnection connection, IVendor sqlDialect)
            : base(connection, sqlDialect)
        { }

        /// <summary>
        /// Most explicit form: connection, mapping and dialect all come from the caller, and the
        /// context adds nothing of its own. Use it when both the mapping and the vendor must differ
        /// from the base class's choices.
        /// </summary>
        public CashierDataContext(IDbConnection connection, MappingSource mapping, IVendor sqlDialect)
            : base(connection, mapping, sqlDialect)
        { }
    }
}
