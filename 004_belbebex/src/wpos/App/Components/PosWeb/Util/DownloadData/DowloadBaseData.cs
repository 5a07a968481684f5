/*
 * Downloads base data tables from the server page by page and turns each table's JSON rows into
 * typed POS entities, chosen by table name. There are two paths. PagingDownloadTableData resolves
 * a timestamp, calls PosApi.PagingDownLoadZipData and, on success with new data, passes the rows
 * through SyncBaseDate into PosWebBC as sync info, which CommitData later writes with
 * Save2LocalDb. PagingDownloadTableThen2Local2Memory is the auto-update path: it sends rows to
 * Save2Local, which writes them straight to local storage, rejects batches over 2000 rows and then
 * stores the new table timestamp. Goods and package pictures are fetched off the calling thread
 * and appended to the shared image cache in CurrUserLogin.CurrReadAllOpt. The remaining helpers
 * convert member and grade JSON, refresh the tenant logo and read the Ali account setting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.diagnostics;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.extension;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using PosPublic = belbebex.wpos.App.Common.PosPublic;

namespace belbebex.wpos.App.Components.PosWeb.Util.DownloadData
{
	using PosMember = belbebex.pos.model.cashierdb.table.PosMember;

	/// <summary>
	/// Every member is static, so the PosWebBC and PosConfigBC instances below are shared by every
	/// caller, including the picture threads and tasks started from here.
	/// </summary>
	public class DowloadBaseData
	{
		private static readonly ILog _log = LogManager.GetLogger(typeof(DowloadBaseData));
		/// <summary>
		/// Shared store for sync info added by SyncBaseDate, which GetSyncInfos reads back and
		/// CommitData writes out. It also holds the per-table download timestamps read by
		/// PagingDownloadTableData and GetPosDownLoad and written by Save2Local.
		/// </summary>
		private static readonly PosWebBC _posWebBc = new PosWebBC();
		private static readonly PosConfigBC _posConfigBc = new PosConfigBC();
		/// <summary>
		/// When a download of one of these tables succeeds but the server reports no new data,
		/// PagingDownloadTableData calls deletFullTableName for it. Other tables are left untouched
		/// in that case.
		/// </summary>
		private static readonly List<string> _fullDownloadRequiredTableNames = new List<string>
		{
			"Res",//员工和收银点权限关系
			"TraceStallInfo",//追溯档口信息
			"GoodsSpecGroupR",//商品规格
			"SysPosPlugins"//插件
		};

		/// <summary>
		/// Parses a downloaded page and registers it with PosWebBC. The general parser runs first
		/// and the promotion parser is tried only when it yields no rows. AddSyncInfo runs only for
		/// a non-empty result, so a page that parses to nothing adds no sync info even when the
		/// server flagged it as new data.
		/// </summary>
		private static List<object> SyncBaseDate(string tableName, JArray dataJArray,
			string timestamp, bool isFirstDownload)
		{
			List<object> posObjs = GetObjListFromJArray(tableName, dataJArray);
			// An unmatched name such as "DietPromotion" gets an empty list here and falls through
			// to the promotion parser. A matched table whose array is simply empty also takes this
			// path, and the promotion parser returns an empty list for it.
			if (posObjs.Count == 0)
			{
				posObjs = GetSpecialObjListFromJArray(tableName, dataJArray);
			}
			if (posObjs.Count > 0)
			{
				_posWebBc.AddSyncInfo(posObjs, timestamp, tableName, isFirstDownload);
				_log.Info("数据 " + tableName + " 解析结束，新时间戳 " + timestamp);
			}
			return posObjs;
		}

		/// <summary>
		/// Returns whatever sync info PosWebBC currently holds, as added by earlier SyncBaseDate
		/// calls.
		/// </summary>
		public static List<SyncInfo> GetSyncInfos()
		{
			return _posWebBc.GetSyncInfos();
		}

		/// <summary>
		/// Parses only the Diet promotion tables, matched by exact name. Any other name, including
		/// a known non-promotion table, returns an empty list.
		/// </summary>
		private static List<object> GetSpecialObjListFromJArray(string tableName, JArray dataJArray)
		{
			var posObjs = new List<object>();
			// Promotion tables are parsed only when IsMelnolia is false. When it is true, every
			// promotion table yields an empty list and no sync info is recorded for it.
			if (!CurrUserLogin.IsMelnolia)
			{
				if (tableName.Equals("DietPromotion"))
				{
					_log.Info(tableName + "循环取数");
					var posPromotions = PosPublic.PosJsonPub.GetPromotionsFromJArray(dataJArray);
					posObjs.AddRange(posPromotions);
				}
				else if (tableName.Equals("DietPromotionGoodsR"))
				{
					_log.Info("PromotionGoodsR循环取数");
					var posDietPromotionGoodsr = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosDietPromotionGoodsr>(dataJArray);
					// Only this promotion table drops rows whose isdeleted is true before they are
					// returned. The other promotion tables keep deleted rows.
					posObjs.AddRange(posDietPromotionGoodsr.FindAll(x => false == x.isdeleted));
				}
				else if (tableName.Equals("DietPromotionBuyGive"))
				{
					_log.Info("DietPromotionBuyGive循环取数");
					var posDietPromotionBuyGive = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosDietPromotionBuyGive>(dataJArray);
					posObjs.AddRange(posDietPromotionBuyGive);
				}
				else if (tableName.Equals("DietPromotionDiscount"))
				{
					_log.Info("DietPromotionDiscount循环取数");
					var posDietPromotionDiscount = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosDietPromotionDiscount>(dataJArray);
					posObjs.AddRange(posDietPromotionDiscount);
				}
				else if (tableName.Equals("DietPromotionSatisfyReduce"))
				{
					_log.Info("DietPromotionSatisfyReduce循环取数");
					var posDietPromotionSatisfyReduce = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosDietPromotionSatisfyReduce>(dataJArray);
					posObjs.AddRange(posDietPromotionSatisfyReduce);
				}
				else if (tableName.Equals("DietPromotionSpecial"))
				{
					_log.Info("DietPromotionSpecial循环取数");
					var posDietPromotionSpecial = PosPublic.PosJsonPub.GetPromotionSpecialFromJArray(dataJArray);
					posObjs.AddRange(posDietPromotionSpecial);
				}
				else if (tableName.Equals("DietPromotionTotalReduce"))
				{
					_log.Info("DietPromotionTotalReduce循环取数");
					var posDietPromotionTotalReduce = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosDietPromotionTotalReduce>(dataJArray);
					posObjs.AddRange(posDietPromotionTotalReduce);
				}
				else if (tableName.Equals("DietPromotionQuantity"))
				{
					var posDietPromotionQuantity = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosDietPromotionQuantity>(dataJArray);
					posObjs.AddRange(posDietPromotionQuantity);
				}
			}
			return posObjs;
		}

		/// <summary>
		/// Dispatches on an exact, case-sensitive match of the table name. Some branches accept two
		/// spellings, for example GoodsUnit and Goods_Unit, GroupGoods and Pack_Goods, Res and
		/// Employee_Pos_R, KgtOpt and PosOpt. Any unlisted name returns an empty list. Besides
		/// parsing, some branches change shared state: GoodsSpecGroupR replaces an in-memory list,
		/// Branch writes tenant and weight settings into CurrUserLogin and may download a logo, and
		/// Goods and Package start picture downloads.
		/// </summary>
		private static List<object> GetObjListFromJArray(string tableName, JArray data)
		{
			List<object> posObjs = new List<object>();
			if (tableName.Equals("Employee"))
			{
				var posEmployees = PosPublic.PosJsonPub.GetEmployeesFromJArray(data);
				posObjs.AddRange(posEmployees);
				_log.InfoFormat("Employee 解析数据，得到 {0} 条", posEmployees.Count);
			}
			else if (tableName.Equals("Goods"))
			{
				var goodsList = PosPublic.PosJsonPub.GetGoodsFromJArray(data);
				posObjs.AddRange(goodsList);
				_log.InfoFormat("Goods 解析数据，得到 {0} 条", goodsList.Count);
				// Pictures are downloaded on a background thread so that parsing and saving do not
				// wait for network I/O. Only goods with a non-empty webimagename are passed on.
				new Thread(() => {
					_log.Info("Thread start: 下载商品图片数据");
					GetPhoto(goodsList.FindAll(g => !string.IsNullOrEmpty(g.webimagename)));
					_log.Info("Thread end: 下载商品图片数据");
				})
				{ IsBackground = true }.Start();
			}
			else if (tableName.Equals("GoodsSpec"))
			{
				_log.Info("GoodsSpec 解析数据");
				var posGoodsGoodsSpecs = PosPublic.PosJsonPub.GetGoodsSpecsFromJArray(data);
				posObjs.AddRange(posGoodsGoodsSpecs);
			}
			else if (tableName.Equals("GoodsUnit") || tableName.Equals("Goods_Unit"))
			{
				_log.Info("GoodsUnit 解析数据");
				var posGoodsUnits = PosPublic.PosJsonPub.GetGoodsUnitsFromJArray(data);
				posObjs.AddRange(posGoodsUnits);
			}
			else if (tableName.Equals("GoodsSpecGroupR"))
			{
				var posGoodsGoodsSpecr = PosPublic.PosJsonPub.GetEntitiesFromJArray<GoodsSpecGroupR>(data);//规格组与商品关系
				// Uses each row's position in this batch as its localid, so the third row gets
				// "2". Save2Local gives the same table fresh GUIDs instead.
				posGoodsGoodsSpecr.ForEach(x => { x.localid = posGoodsGoodsSpecr.IndexOf(x).ToString(); });
				posObjs.AddRange(posGoodsGoodsSpecr);
				// The in-memory list is replaced rather than extended, so afterwards it holds only
				// the rows of this batch.
				CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecGroupR = new List<GoodsSpecGroupR>();
				CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecGroupR.AddRange(posGoodsGoodsSpecr);
			}
			else if (tableName.Equals("SpecGroup"))
			{
				_log.Info("SpecGroup 解析数据,需处理总条数：" + data.Count);
				var posGoodsSpecs = PosPublic.PosJsonPub.GetEntitiesFromJArray<SpecGroup>(data, false);
				posObjs.AddRange(posGoodsSpecs);
			}
			else if (tableName.Equals("CategoryV2"))
			{
				_log.Info("Category 解析数据");
				var posCategories = PosPublic.PosJsonPub.GetCategoriesFromJArray(data);
				posObjs.AddRange(posCategories);
			}
			else if (tableName.Equals("Package"))
			{
				_log.Info("Package 解析数据");
				var packages = PosPublic.PosJsonPub.GetPackagesFromJArray(data);
				posObjs.AddRange(packages);
				// Same background pattern as for goods: package pictures with a non-empty
				// webimagename are handed to GetPacPhoto without holding up parsing.
				new Thread(() => {
					_log.Info("Thread start: 下载套餐商品图片数据");
					GetPacPhoto(packages.FindAll(x => !string.IsNullOrEmpty(x.webimagename)));
					_log.Info("Thread end: 下载套餐商品图片数据");
				})
				{ IsBackground = true }.Start();
			}
			else if (tableName.Equals("GroupGoods") || tableName.Equals("Pack_Goods"))
			{
				_log.Info("套餐商品 解析数据");
				var posPackageGroupGoods = PosPublic.PosJsonPub.GetPackageGroupGoodsFromJArray(data);
				posObjs.AddRange(posPackageGroupGoods);
			}
			else if (tableName.Equals("PackageGroup"))
			{
				_log.Info("PackageGroup 解析数据");
				var posPackageGroups = PosPublic.PosJsonPub.GetPackageGroupsFromJArray(data);
				posObjs.AddRange(posPackageGroups);
			}
			else if (tableName.Equals("PosConfig"))
			{
				_log.Info("PosConfig 解析数据");
				var posConfigs = PosPublic.PosJsonPub.GetEntitiesFromJArray<belbebex.pos.model.cashierdb.table.PosConfig>(data);
				posObjs.AddRange(posConfigs);
			}
			else if (tableName.Equals("Res") || tableName.Equals("Employee_Pos_R"))
			{
				_log.Info("EmployeePosR 解析数据");
				var posEmployeeRs = PosPublic.PosJsonPub.GetEmployeeRsFromJArray(data);
				posObjs.AddRange(posEmployeeRs);
			}
			else if (tableName.Equals("PosAuthority"))
			{
				_log.Info("PosAuthority 解析数据");
				var posPosAuthorities = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosAuthority>(data);
				posObjs.AddRange(posPosAuthorities);
			}
			else if (tableName.Equals("Payment"))
			{
				_log.Info("Payment 解析数据");
				var posPayments = PosPublic.PosJsonPub.GetPosPaymentsFromJArray(data);
				posObjs.AddRange(posPayments);
			}
			else if (tableName.Equals("Branch"))
			{
				_log.Info("Branch 解析数据");
				var posBranchs = PosPublic.PosJsonPub.GetBranchsFromJArray(data);
				posObjs.AddRange(posBranchs);
				PosConfigBC posConfigBc = new PosConfigBC();
				// Works on the raw JSON rows so it can read fields beyond the parsed Branch
				// entities. SavePosTenantId is called once per row. With several rows, the tenant
				// id, weight settings and Business left in CurrUserLogin come from the last row
				// that set them.
				for (int i = 0; i < data.Count; i++)
				{
					JObject tmpObj = data[i] as JObject;
					// If a row is not a JObject, the null-conditional chain skips Obj2String and
					// posTenantId is null. That null is still saved and assigned.
					var posTenantId = tmpObj?["tenantId"].Obj2String("");
					posConfigBc.SavePosTenantId(posTenantId);
					//门店配置拉取时拉取了活鲜价_异常重量公斤
					CurrUserLogin.PosTenantId = posTenantId;
					CurrUserLogin.CurrReadAllOpt.PosOptPrm.BaseAbnormalWeight = tmpObj?["baseAbnormalWeight"].Obj2String("0");
					// The "?? false" covers a row that is not a JObject, where the whole chain
					// yields null.
					CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOpenAbnormalWeight = tmpObj?["isOpenAbnormalWeight"].Obj2Bool() ?? false;
					// The logo is downloaded only for rows whose commercialType text is exactly
					// "3". The comparison is on the token's string form.
					if (tmpObj?["commercialType"] != null && tmpObj["commercialType"].ToString() == "3")
					{
						#region PosService.DownloadFile方法下载logo
						var photoPath = tmpObj["photo"] != null ? tmpObj["photo"].ToString() : string.Empty;
						if (!string.IsNullOrWhiteSpace(photoPath))
						{
							string downloadUrl;
							// A photo value containing "http" is used as the full address.
							// Otherwise it is treated as a server path: "/img/a.jpg" becomes
							// Backtracking + "/upload/img/a.jpg".
							if (!string.IsNullOrEmpty(photoPath) && photoPath.Contains("http"))
							{
								downloadUrl = photoPath;
							}
							else
							{
								downloadUrl = PosServiceConfig.Backtracking + "/upload" + photoPath;
							}
							// Runs synchronously inside parsing and writes DirData/LOGO.jpg, the
							// same file GetLogo checks and DownPic writes. The 30000 timeout
							// argument matches DownPic.
							PosService.DownloadFile(downloadUrl, Path.Combine(SystemFilePath.DirData, "LOGO.jpg"), 30000, null, null);
						}
						#endregion 
					}
					// A Business of "6" is replaced by the row's business value, and an empty
					// value becomes "1". Once it is no longer "6", later rows leave it unchanged.
					if (CurrUserLogin.Business == "6")
					{
						CurrUserLogin.Business = tmpObj?["business"].Obj2String("");
						if (string.IsNullOrEmpty(CurrUserLogin.Business))
						{
							CurrUserLogin.Business = "1";
						}
					}
				}
			}
			else if (tableName.Equals("GiveBackReason"))
			{
				_log.Info("GiveBackReason 解析数据");
				var posGiveBackReasons = PosPublic.PosJsonPub.GetEntitiesFromJArray<GiveBackReason>(data);
				posObjs.AddRange(posGiveBackReasons);
			}
			else if (tableName.Equals("Menu3"))//菜牌表
			{
				_log.Info("菜牌表 解析数据");
				var menus = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosMenu>(data);
				posObjs.AddRange(menus);
			}
			else if (tableName.Equals("MenuGoods3"))//菜牌商品关联
			{
				_log.Info("菜牌商品关联 解析数据");
				var menuGoods = PosPublic.PosJsonPub.GetMenuGoods3FromJArray(data);
				posObjs.AddRange(menuGoods);
			}
			else if (tableName.Equals("Vip"))
			{
				_log.Info("Vip 解析数据");
				var posMembers = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosMember>(data);
				posObjs.AddRange(posMembers);
				_log.Info("Vip循环结束");
			}
			else if (tableName.Equals("VipType"))
			{
				_log.Info("VipType 解析数据");
				var posMemberGrades = PosPublic.PosJsonPub.GetVipTypeEntitiesFromJArray(data);
				posObjs.AddRange(posMemberGrades);
			}
			else if (tableName.Equals("BranchArea"))
			{
				var posAreas = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosArea>(data);
				posObjs.AddRange(posAreas);
			}
			else if (tableName.Equals("BranchTable"))
			{
				var posTables = PosPublic.PosJsonPub.GetTablesFromJArray(data);
				posObjs.AddRange(posTables);
			}
			else if (tableName.Equals("BranchMenuR3"))
			{
				_log.Info("BranchMenuR3 解析数据");
				var branchMenuR3 = PosPublic.PosJsonPub.GetEntitiesFromJArray<BranchMenuR3>(data, false);
				posObjs.AddRange(branchMenuR3);
			}
			else if (tableName.Equals("TraceStallInfo"))
			{
				_log.Info("TraceStallInfo 解析数据");
				var tracestallinfo = PosPublic.PosJsonPub.GetEntitiesFromJArray<tracestallinfo>(data);
				posObjs.AddRange(tracestallinfo);
			}
			else if (tableName.Equals("TraceGoodsInDetail"))
			{
				_log.Info("TraceGoodsInDetail 解析数据");
				var tracegoodsindetail = PosPublic.PosJsonPub.GetEntitiesFromJArray<tracegoodsindetail>(data);
				posObjs.AddRange(tracegoodsindetail);
			}
			else if (tableName.Equals("TraceOutGoodsInfo"))
			{
				_log.Info("TraceOutGoodsInfo 解析数据");
				var TraceOutGoodsInfo = PosPublic.PosJsonPub.GetEntitiesFromJArray<TraceOutGoodsInfo>(data, false);
				posObjs.AddRange(TraceOutGoodsInfo);
			}
			else if (tableName.Equals("GoodsBarCodeR"))
			{
				_log.Info("GoodsBarCodeR 解析数据");
				var GoodsBarCodeR = PosPublic.PosJsonPub.GetEntitiesFromJArray<GoodsBarCodeR>(data, false);
				posObjs.AddRange(GoodsBarCodeR);
			}
			else if (tableName.Equals("CustomizeBillPrint"))
			{
				_log.Info("CustomizeBillPrint 解析数据");
				var customizeBillPrints = PosPublic.PosJsonPub.GetCustomizeBillPrintsFromJArray(data);
				posObjs.AddRange(customizeBillPrints);
			}
			else if (tableName.Equals("KgtOpt") || tableName.Equals("PosOpt"))
			{
				var posOpts = PosPublic.PosJsonPub.GetKgtOptsFromJArray(data);
				posObjs.AddRange(posOpts);
			}
			else if (tableName.Equals("TenantConfig"))
			{
				var tenantConfigs = PosPublic.PosJsonPub.GetTenantConfigsFromJArray(data);
				posObjs.AddRange(tenantConfigs);
			}
			else if (tableName.Equals("SysPosPlugins"))
			{
				var sysPosPlugins = PosPublic.PosJsonPub.GetEntitiesFromJArray<SysPosPlugins>(data, false);
				posObjs.AddRange(sysPosPlugins);
			}
			else if (tableName.Equals("BrandV4"))
			{
				var brands = PosPublic.PosJsonPub.GetEntitiesFromJArray<BrandV4>(data);
				posObjs.AddRange(brands);
			}
			else if (tableName.Equals("PromotionSupplierV4"))
			{
				var supps = PosPublic.PosJsonPub.GetEntitiesFromJArray<PromotionSupplierV4>(data);
				posObjs.AddRange(supps);
			}
			else if (tableName.Equals("PromotionBrandV4"))
			{
				var srulebs = PosPublic.PosJsonPub.GetEntitiesFromJArray<PromotionBrandV4>(data);
				posObjs.AddRange(srulebs);
			}
			else if (tableName.Equals("PromotionCategoryV4"))
			{
				var srulecs = PosPublic.PosJsonPub.GetEntitiesFromJArray<PromotionCategoryV4>(data);
				posObjs.AddRange(srulecs);
			}
			else if (tableName.Equals("PromotionCustomerV4"))
			{
				var srulecustomers = PosPublic.PosJsonPub.GetEntitiesFromJArray<PromotionCustomerV4>(data);
				posObjs.AddRange(srulecustomers);
			}
			else if (tableName.Equals("PromotionPlanV4"))
			{
				var sruleplans = PosPublic.PosJsonPub.GetEntitiesFromJArray<PromotionPlanV4>(data);
				posObjs.AddRange(sruleplans);
			}
			else if (tableName.Equals("QrFoodOrderSet"))
			{
				var posOpts = PosPublic.PosJsonPub.GetQrFoodOrderSetFromJArray(data);
				posObjs.AddRange(posOpts);
			}
			else if (tableName.Equals("ScaleInfo"))
			{
				var posOpts = PosPublic.PosJsonPub.GetEntitiesFromJArray<ScaleInfo>(data);
				posObjs.AddRange(posOpts);
			}
			else if (tableName.Equals("ScaleRangeCategory"))
			{
				var posOpts = PosPublic.PosJsonPub.GetEntitiesFromJArray<ScaleRangeCategory>(data);
				posObjs.AddRange(posOpts);
			}
			else if (tableName.Equals("ScaleRangeGoods"))
			{
				var posOpts = PosPublic.PosJsonPub.GetEntitiesFromJArray<ScaleRangeGoods>(data);
				posObjs.AddRange(posOpts);
			}
			else if (tableName.Equals("ScaleRangeSupplier"))
			{
				var posOpts = PosPublic.PosJsonPub.GetEntitiesFromJArray<ScaleRangeSupplier>(data);
				posObjs.AddRange(posOpts);
			}
			else if (tableName.Equals("ScaleHotkeys"))
			{
				var posOpts = PosPublic.PosJsonPub.GetEntitiesFromJArray<ScaleHotkeys>(data);
				posObjs.AddRange(posOpts);
			}
			else if (tableName.Equals("OrderingGoods"))
			{
				var posOrderingGoods = PosPublic.PosJsonPub.GetEntitiesFromJArray<OrderingGoods>(data);
				posObjs.AddRange(posOrderingGoods);
			}
			else if (tableName.Equals("SelfWeighingGoods"))
			{
				var posSelfWeighingGoods = PosPublic.PosJsonPub.GetEntitiesFromJArray<SelfWeighingGoods>(data);
				posObjs.AddRange(posSelfWeighingGoods);
			}
			else if (tableName.Equals("SelfWeighingOption"))
			{
				var posSelfWeighingOption = PosPublic.PosJsonPub.GetEntitiesFromJArray<SelfWeighingOption>(data);
				posObjs.AddRange(posSelfWeighingOption);
			}
			else if (tableName.Equals("SelfWeighingRequire"))
			{
				var posSelfWeighingRequire = PosPublic.PosJsonPub.GetEntitiesFromJArray<SelfWeighingRequire>(data);
				posObjs.AddRange(posSelfWeighingRequire);
			}
			return posObjs;
		}

		/// <summary>
		/// Downloads goods pictures into two folders: originals under GoodsOriginalPictures and a
		/// 200x200 reduced copy under GoodsPictures. Goods already in the in-memory image cache are
		/// skipped, as are goods whose original file already exists. A failure on one item is
		/// logged and the loop moves on. After the loop the whole list is read back through
		/// ReadAllOpt.ReadGoodsImg and appended to the shared cache. The outer catch logs failures
		/// in that final step.
		/// </summary>
		private static void GetPhoto(List<Item> goodsList)
		{
			if (!Directory.Exists(SystemFilePath.GoodsPictures))
			{
				Directory.CreateDirectory(SystemFilePath.GoodsPictures);
			}
			if (!Directory.Exists(SystemFilePath.GoodsOriginalPictures))
			{
				Directory.CreateDirectory(SystemFilePath.GoodsOriginalPictures);
			}
			_log.Info("下载图片张数：" + goodsList.Count);
			try
			{
				foreach (Item goods in goodsList)
				{
					string sourceUrl = string.Empty;
					string path = string.Empty;
					string destFile = string.Empty;
					try
					{
						// The cache is matched on imagename, the local file name, not on
						// webimagename. A goods item whose picture address changed but whose
						// imagename is already cached is therefore not fetched again.
						if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.Exists(x => x.ImgName == goods.imagename))
						{
							continue;
						}
						if (!string.IsNullOrEmpty(goods.webimagename) && goods.webimagename.Contains("http"))
						{
							sourceUrl = goods.webimagename;
						}
						else
						{
							// A relative webimagename is appended to PosPicHome as is, with no
							// separator added. "goods/1.png" becomes PosPicHome + "goods/1.png".
							sourceUrl = PosServiceConfig.PosPicHome + goods.webimagename;
						}
						path = Path.Combine(SystemFilePath.GoodsPictures, goods.imagename);
						destFile = Path.Combine(SystemFilePath.GoodsOriginalPictures, goods.imagename);
						// An existing original file skips both the download and the reduced copy,
						// so a reduced picture is not rebuilt here while its original is present.
						if (!File.Exists(destFile))
						{
							// ImageUtil.GetImage receives both the source address and the
							// original-picture path. The returned image is disposed after the
							// reduced copy is made.
							using (var origImage = ImageUtil.GetImage(sourceUrl, destFile))
							{
								// Produces the 200x200 copy at path and returns a success flag. A
								// false result is only logged as a warning and does not stop the
								// loop.
								var reImage = ImageUtil.GetReducedImage(origImage, 200, 200, path);
								if (reImage)
								{
									_log.Info("商品图片下载成功，商品ID：" + goods.id + " 商品名称：" + goods.goodsname);
								}
								else
								{
									_log.Warn("商品图片压缩失败，商品ID：" + goods.id + " 商品名称：" + goods.goodsname + "，下载地址：" + sourceUrl + "，下载到：" + path);
								}
							}
						}
					}
					catch (System.Exception ex)
					{
						_log.Error("商品图片下载失败，商品ID：" + goods.id + " 商品名称：" + goods.goodsname + "，下载地址：" + sourceUrl + "，下载到：" + path, ex);
						continue;
					}
				}
				_log.Info("重新缓存商品图片-开始");
				// ReadGoodsImg receives the full list passed in, including goods skipped above or
				// whose download failed. Its result is appended to the existing cache rather than
				// replacing it.
				CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.AddRange(ReadAllOpt.ReadGoodsImg(goodsList));
				_log.Info("重新缓存商品图片-结束");
			}
			catch (System.Exception ex)
			{
				_log.Error("下载商品图片异常", ex);
			}
		}

		/// <summary>
		/// Package counterpart of GetPhoto, following the same rules: cache skip by imagename, the
		/// "http" address rule, the existing-original skip, a 200x200 reduced copy and per-item
		/// error logging. A failed reduction is logged as an error here rather than a warning.
		/// </summary>
		private static void GetPacPhoto(List<Package> packages)
		{
			if (!Directory.Exists(SystemFilePath.GoodsPictures))
			{
				Directory.CreateDirectory(SystemFilePath.GoodsPictures);
			}
			try
			{
				foreach (Package p in packages)
				{
					string sourceUrl = string.Empty;
					string path = string.Empty;
					try
					{
						if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.Exists(x => x.ImgName == p.imagename))
						{
							continue;
						}
						if (!string.IsNullOrEmpty(p.webimagename) && p.webimagename.Contains("http"))
						{
							sourceUrl = p.webimagename;
						}
						else
						{
							sourceUrl = PosServiceConfig.PosPicHome + p.webimagename;
						}
						path = Path.Combine(SystemFilePath.GoodsPictures, p.imagename);
						//临时加载原图
						string destFile = Path.Combine(SystemFilePath.GoodsOriginalPictures, p.imagename);
						if (!File.Exists(destFile))
						{
							using (var origImage = ImageUtil.GetImage(sourceUrl, destFile))
							{
								var reImage = ImageUtil.GetReducedImage(origImage, 200, 200, path);
								if (reImage)
								{
									_log.Info("下载完成套餐ID：" + p.id + "套餐名称：" + p.packagename + "的图片");
								}
								else
								{
									_log.Error("下载地址：" + sourceUrl + "   下载到：" + path + "  商品ID：" + p.id + "商品名称：" + p.packagename + "的图片下载出错");
								}
							}
						}
					}
					catch (System.Exception ex)
					{
						_log.Error("下载地址：" + sourceUrl + "   下载到：" + path + "  套餐ID：" + p.id + "商品名称：" + p.packagename + "的图片下载出错", ex);
						continue;
					}
				}
				// As in GetPhoto, every package passed in is read back and appended to the shared
				// image cache, whatever happened to its download.
				CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.AddRange(ReadAllOpt.ReadGoodsImg(packages));
			}
			catch (System.Exception e1)
			{
				_log.Error("下载套餐图片过程中产生异常，异常信息", e1);
			}
		}

		/// <summary>
		/// 获取数据库新数据
		/// </summary>
		/// <returns></returns>
		public static List<object> GetNewData(string tableName, bool isFirst = false)
		{
			// Fetches only page 1 with up to 5000 rows. The timestamp is resolved inside
			// PagingDownloadTableData, which already catches its own exceptions and returns an
			// empty list on failure.
			List<object> result = new List<object>();
			try
			{
				result = PagingDownloadTableData(tableName, isFirst, 1, 5000);
			}
			catch (System.Exception e1)
			{
				_log.Error("获取" + tableName + "数据时发生异常", e1);
			}
			return result;
		}

		/// <summary>
		/// 分页从网络拉取表数据
		/// </summary>
		/// <param name="tablename">需要拉取的表名</param>
		/// <param name="isFirstDownload">是否是首次拉取</param>
		/// <param name="page">页码（从1开始）</param>
		/// <param name="rows">本页条数（若为 0 则一次拉取所有）</param>
		/// <returns></returns>
		public static List<object> PagingDownloadTableData(string tablename, bool isFirstDownload = false,
			int page = 1, int rows = 5000, string timestamp = null)
		{
			// Returns the parsed objects only when the server reports SUCCESS with new data. Every
			// other outcome, including exceptions, returns an empty list.
			List<object> result = new List<object>();
			try
			{
				// An explicit timestamp argument takes priority. Otherwise a first download uses
				// the fixed early default so that every row is fetched, and a later download uses
				// the synctime stored for this table.
				if (timestamp == null)
				{
					timestamp = isFirstDownload ? "1900-01-01 00:00:00" : _posWebBc.GetPosDownload(tablename).synctime;
				}
				// An empty stored synctime, or an empty explicit argument, falls back to the
				// hard-coded timestamp below.
				if (string.IsNullOrEmpty(timestamp))
				{
					timestamp = "2014-01-01 00:00:00";
				}
				// The request body is a one-entry JSON object built by concatenation, mapping
				// table name to timestamp, for example {"Goods":"<timestamp>"}.
				string postData = "{\"" + tablename + "\":\"" + timestamp + "\"}";
				JObject returnJObject = PosApi.PagingDownLoadZipData(postData, page, rows, timestamp, true);
				// The string casts yield null for missing fields. The int and bool casts throw
				// when totalCount or newData is missing, and the catch below then returns the
				// empty list.
				string state = (string)returnJObject["result"];
				string tableName = (string)returnJObject["tableName"];
				string lastTimeStamp = (string)returnJObject["timeStamp"];
				int totalRows = (int)returnJObject["totalCount"];
				JArray jArray = (JArray)returnJObject["dataList"];
				bool isNewData = (bool)returnJObject["newData"];
				// From here on the table name from the server response is used, not the requested
				// tablename. That returned name drives parsing and the full-download list check.
				if (string.IsNullOrEmpty(tableName))
				{
					_log.Warn("拉取时未获取到表名，拉取信息：" + postData);
					return result;
				}
				_log.Info("数据 " + tableName + " 下载完成，新时间戳 " + lastTimeStamp + "，总条数 " + totalRows + "，本次下载条数 " + jArray?.Count);
				// Any state other than the exact text "SUCCESS" returns the empty list without
				// logging an error.
				if ("SUCCESS".Equals(state))
				{
					if (isNewData)
					{
						// The server's lastTimeStamp, not the request timestamp, is what
						// SyncBaseDate records with the rows.
						result = SyncBaseDate(tableName, jArray, lastTimeStamp, isFirstDownload);
					}
					else if (_fullDownloadRequiredTableNames.Contains(tableName))
					{
						_posWebBc.deletFullTableName(tableName);
					}
				}
			}
			catch (System.Exception e1)
			{
				_log.Error("拉取 " + tablename + " 数据时发生异常", e1);
			}
			return result;
		}

		/// <summary>
		/// 自动更新时拉取数据保存到本地 
		/// </summary>
		/// <param name="tableName">表名</param>
		/// <param name="page">页码（从1开始）</param>
		/// <param name="rows">本页条数</param>
		/// <returns></returns>
		public static bool PagingDownloadTableThen2Local2Memory(string tableName, string timestamp,
			int page = 1, int rows = 5000)
		{
			try
			{
				// Unlike PagingDownloadTableData, there is no lookup of a stored timestamp here.
				// The caller supplies it, and only an empty value falls back to the hard-coded
				// default.
				if (string.IsNullOrEmpty(timestamp))
				{
					timestamp = "2014-01-01 00:00:00";
				}

				JObject returnJObject = PosApi.PagingDownLoadZipData("{\"" + tableName + "\":\"" + timestamp + "\"}", page, rows, timestamp, true);
				// A missing newData field makes this cast throw. The catch then logs the error and
				// the method returns false.
				bool isNewData = (bool)returnJObject["newData"];
				var tmpNewTimestamp = returnJObject["timeStamp"]?.ToString();//vip表会记录异常：数组越界-总条数满足时缺少时间戳
				// Falling back to the request timestamp means that a successful save stores the
				// same timestamp again, so the next run asks for the same range.
				if (string.IsNullOrEmpty(tmpNewTimestamp))
				{
					tmpNewTimestamp = timestamp;
				}
				//菜牌表查询如果没有数据时isNewData为false，导致未进行清理menugoods3的表，所有isNewData为false时默认进行数据的清空操作(因调整逻辑到拉取数据之前清空表失效，所以根据此处逻辑在执行方法内做特殊处理)
				int nMode = -1;								  //菜牌表MenuGoods3时nMode = 0 
				if (tableName == "MenuGoods3" && CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsSwitchMenu && !isNewData)
				{
					isNewData = true;
					nMode = 0;
				}
				// With nMode 0, dataList may be null or empty. Save2Local turns a null array into
				// an empty one in that mode. A false return can therefore mean no new data, a
				// batch too large, or a failure.
				if (isNewData)
				{
					JArray jArray = (JArray)returnJObject["dataList"];
					return Save2Local(tableName, jArray, tmpNewTimestamp, nMode);
				}
			}
			catch (System.Exception e1)
			{
				_log.Error("获取" + tableName + "数据时发生异常", e1);
			}
			return false;
		}

		/// <summary>
		/// Writes one downloaded page straight to local storage and then stores endTimestamp for
		/// the table. In the default mode a null or empty array returns false without saving
		/// anything. In mode 0 an empty array still goes through to saving. In both modes more than
		/// 2000 rows sets IsNeedManualPullData and returns false without storing the timestamp:
		/// 2001 rows are refused, 2000 are saved.
		/// </summary>
		private static bool Save2Local(string tableName, JArray jArray, string endTimestamp, int nMode = -1)
		{
			try
			{
				if (nMode == 0)
				{
					//菜牌表MenuGoods3自动更新超过2000条不提示，直接拉取，兼容BranchMenuR3，菜牌17000条数据拉不出来
					jArray = jArray ?? new JArray();
					if (jArray.Count > 2000)
					{
						CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedManualPullData = true;
						return false;
					}
				}
				else
				{
					if (jArray == null || jArray.Count == 0)
					{
						return false;
					}
					if (jArray.Count > 2000)//一次提示大于2000的所有数据
					{
						CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedManualPullData = true;
						return false;
					}
				}
				// Each case parses the rows, usually gives each one a fresh GUID localid, and
				// calls the table's own save method. A table name with no case, such as Vip or
				// TraceStallInfo, saves no rows, yet its timestamp is still stored and true is
				// returned.
				switch (tableName)
				{
					case "Employee":
						var posEmployees = PosPublic.PosJsonPub.GetEmployeesFromJArray(jArray);
						// A new GUID per row on every save, so the same server row gets a
						// different localid each time it is downloaded.
						posEmployees.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveEmp2Local(posEmployees);
						break;

					case "Res":
						var posEmployeeRs = PosPublic.PosJsonPub.GetEmployeeRsFromJArray(jArray);
						posEmployeeRs.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveEmpR2Local(posEmployeeRs);
						break;

					case "GoodsSpec":
						var posGoodsGoodsSpecs = PosPublic.PosJsonPub.GetGoodsSpecsFromJArray(jArray);
						posGoodsGoodsSpecs.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveGoodsSpec2Local(posGoodsGoodsSpecs);
						break;

					case "GoodsSpecGroupR"://规格组与商品关系
						var posGoodsGoodsSpecr = PosPublic.PosJsonPub.GetEntitiesFromJArray<GoodsSpecGroupR>(jArray);
						posGoodsGoodsSpecr.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveGoodsSpecR(posGoodsGoodsSpecr);
						break;

					case "SpecGroup":
						var posGoodsSpecs = PosPublic.PosJsonPub.GetEntitiesFromJArray<SpecGroup>(jArray, false);
						posGoodsSpecs.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveSpecGroup(posGoodsSpecs);
						break;

					case "Goods":
						var goodsList = PosPublic.PosJsonPub.GetGoodsFromJArray(jArray);
						goodsList.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveGoods(goodsList);
						// Follow-up work runs only when the page produced goods. InsertChudaGoods
						// is called with false here and with true in the Package case.
						if (goodsList.Count > 0)
						{
							_posConfigBc.InsertChudaGoods(goodsList.ConvertAll(p => p as object), false);
							// Pictures are handled on a thread-pool task wrapped by
							// TaskEx.LogExceptions. Saving and the timestamp update do not wait
							// for the pictures.
							TaskEx.LogExceptions(Task.Factory.StartNew(() => HandlePhotoAfterAutoUpdate(goodsList)));
						}
						break;

					case "GoodsUnit":
						var posGoodsUnits = PosPublic.PosJsonPub.GetGoodsUnitsFromJArray(jArray);
						posGoodsUnits.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveGoodsUnits(posGoodsUnits);
						break;

					case "CategoryV2":
						var posCategorys = PosPublic.PosJsonPub.GetCategoriesFromJArray(jArray);
						posCategorys.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveCategory2Local(posCategorys);
						break;

					case "Package":
						var pList = PosPublic.PosJsonPub.GetPackagesFromJArray(jArray);
						pList.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SavePackages(pList);
						if (pList.Count > 0)
						{
							_posConfigBc.InsertChudaGoods(pList.ConvertAll(p => p as object), true);
							TaskEx.LogExceptions(Task.Factory.StartNew(() => HandlePhotoAfterAutoUpdate(pList)));
						}
						break;

					case "GroupGoods":
						var posPackageGroupGoods = PosPublic.PosJsonPub.GetPackageGroupGoodsFromJArray(jArray);
						posPackageGroupGoods.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveGroupGoods(posPackageGroupGoods);
						break;

					case "PackageGroup":
						var posPackageGroups = PosPublic.PosJsonPub.GetPackageGroupsFromJArray(jArray);
						posPackageGroups.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SavePackageGroup(posPackageGroups);
						break;

					case "Payment"://支付方式必须按照顺序拉取
						var posPayments = PosPublic.PosJsonPub.GetPosPaymentsFromJArray(jArray);
						posPayments.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SavePayment2Local(posPayments);
						break;

					case "VipType":
						var posMemberGrades = PosPublic.PosJsonPub.GetVipTypeEntitiesFromJArray(jArray);
						posMemberGrades.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveVipType2Local(posMemberGrades);
						break;

					case "GiveBackReason":
						var posGiveBackReasons = PosPublic.PosJsonPub.GetEntitiesFromJArray<GiveBackReason>(jArray);
						posGiveBackReasons.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveGiveBackReason2Local(posGiveBackReasons);
						break;

					case "GoodsBarCodeR":
						var posGoodsBarCodeR = PosPublic.PosJsonPub.GetEntitiesFromJArray<GoodsBarCodeR>(jArray, false);
						posGoodsBarCodeR.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveGoodsBarCodeR(posGoodsBarCodeR);
						break;

					case "CustomizeBillPrint":
						var customizeBillPrints = PosPublic.PosJsonPub.GetCustomizeBillPrintsFromJArray(jArray);
						customizeBillPrints.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveCustomizeBillPrint2Local(customizeBillPrints);
						break;

					case "BranchArea":
						var posAreas = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosArea>(jArray);
						posAreas.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SavePosArea2Local(posAreas);
						break;

					case "BranchTable":
						var posTables = PosPublic.PosJsonPub.GetTablesFromJArray(jArray);
						posTables.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveTables2Local(posTables);
						break;

					case "PosConfig":
						var posConfigs = PosPublic.PosJsonPub.GetEntitiesFromJArray<belbebex.pos.model.cashierdb.table.PosConfig>(jArray);
						posConfigs.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						//称重数据不存到本地，不用考虑 boolean 情况
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleDataSync)
						{
							// When ScaleDataSync is on, rows whose packagename is "BarcodeConfig"
							// are removed before saving, so only the remaining configs reach local
							// storage.
							posConfigs.RemoveAll(x => x.packagename == "BarcodeConfig");
						}
						_posWebBc.SavePosConfig2Local(posConfigs);
						break;

					case "DietPromotion":
						var posPromotions = PosPublic.PosJsonPub.GetPromotionsFromJArray(jArray);
						posPromotions.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SavePromotion2Local(posPromotions);
						break;

					case "DietPromotionBuyGive":
						var posDietPromotionBuyGive = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosDietPromotionBuyGive>(jArray);
						posDietPromotionBuyGive.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SavePromotionBuyGive(posDietPromotionBuyGive);
						break;

					case "DietPromotionDiscount":
						var posDietPromotionDiscount = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosDietPromotionDiscount>(jArray);
						posDietPromotionDiscount.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SavePromotionDiscount2Local(posDietPromotionDiscount);
						break;

					case "DietPromotionSatisfyReduce":
						var posDietPromotionSatisfyReduce = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosDietPromotionSatisfyReduce>(jArray);
						posDietPromotionSatisfyReduce.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SavePromotionSatisfyReduce2Local(posDietPromotionSatisfyReduce);
						break;
					case "DietPromotionSpecial":
						var posDietPromotionSpecial = PosPublic.PosJsonPub.GetPromotionSpecialFromJArray(jArray);
						posDietPromotionSpecial.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SavePromotionSpecial2Local(posDietPromotionSpecial);
						break;

					case "DietPromotionTotalReduce":
						var posDietPromotionTotalReduce = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosDietPromotionTotalReduce>(jArray);
						posDietPromotionTotalReduce.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SavePromotionTotalReduce2Local(posDietPromotionTotalReduce);
						break;

					case "DietPromotionQuantity":
						var posDietPromotionQuantity = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosDietPromotionQuantity>(jArray);
						// Unlike most cases, this one assigns no localid before saving. The same
						// holds for TenantConfig, the V4 brand and promotion tables, and
						// QrFoodOrderSet.
						_posWebBc.SavePromotionQuantity2Local(posDietPromotionQuantity);
						break;
					case "DietPromotionGoodsR":
						var posDietPromotionGoodsr = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosDietPromotionGoodsr>(jArray);
						posDietPromotionGoodsr.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						// GUIDs are assigned to every row first, then rows with isdeleted true are
						// filtered out. Only non-deleted rows are saved.
						_posWebBc.SavePromotionGoodsR2Local(posDietPromotionGoodsr.FindAll(x => false == x.isdeleted));
						break;

					case "Menu3":
						// Menu3 and MenuGoods3 are parsed and saved while holding
						// ReadAllOpt._menuLock. Any other code that takes the same lock cannot run
						// between these steps.
						lock (ReadAllOpt._menuLock)
						{
							var menus = PosPublic.PosJsonPub.GetEntitiesFromJArray<PosMenu>(jArray);
							menus.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
							_posWebBc.SaveMenu2Local(menus);
						}
						break;

					case "MenuGoods3":
						lock (ReadAllOpt._menuLock)
						{
							var menuGoods = PosPublic.PosJsonPub.GetMenuGoods3FromJArray(jArray);
							menuGoods.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
							_posWebBc.SaveMenuGoods2Local(menuGoods);
						}
						break;

					case "BranchMenuR3":
						var posBranchMenus = PosPublic.PosJsonPub.GetEntitiesFromJArray<BranchMenuR3>(jArray, false);
						posBranchMenus.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveMenuBranch2Local(posBranchMenus);
						break;

					case "Branch":
						var posBranchs = PosPublic.PosJsonPub.GetBranchsFromJArray(jArray);
						posBranchs.ForEach(x => { x.localid = Guid.NewGuid().ToString(); });
						_posWebBc.SaveBranch2Local(posBranchs);
						break;

					case "TenantConfig":
						var tenantConfigs = PosPublic.PosJsonPub.GetEntitiesFromJArray<TenantConfig>(jArray);
						_posWebBc.SaveTenantConfig2Local(tenantConfigs);
						break;

					case "BrandV4":
						var brands = PosPublic.PosJsonPub.GetEntitiesFromJArray<BrandV4>(jArray);
						_posWebBc.SaveBrand2Local(brands);
						break;

					case "PromotionBrandV4":
						var srulebs = PosPublic.PosJsonPub.GetEntitiesFromJArray<PromotionBrandV4>(jArray);
						_posWebBc.SavePromotionBrand2Local(srulebs);
						break;
					case "PromotionCategoryV4":
						var srulecs = PosPublic.PosJsonPub.GetEntitiesFromJArray<PromotionCategoryV4>(jArray);
						_posWebBc.SavePromotionCategory2Local(srulecs);
						break;
					case "PromotionCustomerV4":
						var srulecustomers = PosPublic.PosJsonPub.GetEntitiesFromJArray<PromotionCustomerV4>(jArray);
						_posWebBc.SavePromotionCustomer2Local(srulecustomers);
						break;
					case "PromotionPlanV4":
						var sruleplans = PosPublic.PosJsonPub.GetEntitiesFromJArray<PromotionPlanV4>(jArray);
						_posWebBc.SavePromotionPlan2Local(sruleplans);
						break;
					case "PromotionSupplierV4":
						var supps = PosPublic.PosJsonPub.GetEntitiesFromJArray<PromotionSupplierV4>(jArray);
						_posWebBc.SavePromotionSupplier2Local(supps);
						break;
					case "QrFoodOrderSet":
						var posOpts = PosPublic.PosJsonPub.GetQrFoodOrderSetFromJArray(jArray);
						_posWebBc.SaveQrFoodOrderSet2Local(posOpts);
						break;

					case "ScaleInfo":
						//获取数据信息设置主键,由于没有编辑只有增删所以只需要新增主键
						var collScaleInfo = PosPublic.PosJsonPub.GetEntitiesFromJArray<ScaleInfo>(jArray);
						// These scale and self-weighing entities expose localId rather than
						// localid. Each still gets a fresh GUID per row.
						collScaleInfo.ForEach(x => { x.localId = Guid.NewGuid().ToString(); });
						_posWebBc.SaveScaleInfo2Local(collScaleInfo);
						break;
					case "ScaleRangeCategory":
                        //获取数据信息设置主键,由于没有编辑只有增删所以只需要新增主键
						var collScaleCategory = PosPublic.PosJsonPub.GetEntitiesFromJArray<ScaleRangeCategory>(jArray);
						collScaleCategory.ForEach(x => { x.localId = Guid.NewGuid().ToString(); });
						_posWebBc.SaveScaleRangeCategory2Local(collScaleCategory);
						break;
					case "ScaleRangeGoods":
                        //获取数据信息设置主键,由于没有编辑只有增删所以只需要新增主键
						var collScaleGoods = PosPublic.PosJsonPub.GetEntitiesFromJArray<ScaleRangeGoods>(jArray);
						collScaleGoods.ForEach(x => { x.localId = Guid.NewGuid().ToString(); });
						_posWebBc.SaveScaleRangeGoods2Local(collScaleGoods);
						break;
					case "ScaleRangeSupplier":
                        //获取数据信息设置主键,由于没有编辑只有增删所以只需要新增主键
						var collScaleSupplier = PosPublic.PosJsonPub.GetEntitiesFromJArray<ScaleRangeSupplier>(jArray);
						collScaleSupplier.ForEach(x => { x.localId = Guid.NewGuid().ToString(); });
						_posWebBc.SaveScaleRangeSupplier2Local(collScaleSupplier);
						break;
					case "ScaleHotkeys":
                        //获取数据信息设置主键,由于没有编辑只有增删所以只需要新增主键
						var collScaleHotKeys = PosPublic.PosJsonPub.GetEntitiesFromJArray<ScaleHotkeys>(jArray);
						collScaleHotKeys.ForEach(x => { x.localId = Guid.NewGuid().ToString(); });
						_posWebBc.SaveScaleHotKeys2Local(collScaleHotKeys);
						break;
					case "OrderingGoods":
						var posOrderingGoods = PosPublic.PosJsonPub.GetEntitiesFromJArray<OrderingGoods>(jArray);
						posOrderingGoods.ForEach(x => { x.localId = Guid.NewGuid().ToString(); });
						_posWebBc.SaveOrderingGoods2Local(posOrderingGoods);
						break;
					case "SelfWeighingGoods":
						var posSelfWeightGoods = PosPublic.PosJsonPub.GetEntitiesFromJArray<SelfWeighingGoods>(jArray);
						posSelfWeightGoods.ForEach(x => { x.localId = Guid.NewGuid().ToString(); });
						_posWebBc.SaveSelfWeighingGoods2Local(posSelfWeightGoods);
						break;
					case "SelfWeighingOption":
						var posSelfWeightOption = PosPublic.PosJsonPub.GetEntitiesFromJArray<SelfWeighingOption>(jArray);
						posSelfWeightOption.ForEach(x => { x.localId = Guid.NewGuid().ToString(); });
						_posWebBc.SaveSelfWeighingOption2Local(posSelfWeightOption);
						break;
					case "SelfWeighingRequire":
						var posSelfWeightRequire = PosPublic.PosJsonPub.GetEntitiesFromJArray<SelfWeighingRequire>(jArray);
						posSelfWeightRequire.ForEach(x => { x.localId = Guid.NewGuid().ToString(); });
						_posWebBc.SaveSelfWeighingRequire2Local(posSelfWeightRequire);
						break;

				}
				// The timestamp is stored only after the rows are saved. If parsing or saving
				// throws, the stored timestamp stays where it was.
				_posWebBc.SaveTableTimeStamp(tableName, endTimestamp);
				_log.Debug("autoUpdate: " + tableName + ", end " + endTimestamp);
			}
			catch (System.Exception e1)
			{
				_log.Error("Save2Local 异常", e1);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Brings the goods image cache in line with an auto-updated page. Cached entries for goods
		/// whose webimagename is now blank are removed by goods id. Goods with an address go to
		/// GetPhoto, which still applies its cache and existing-file skips. If id 5 has no address
		/// and id 7 has one, cache entries with Id 5 are dropped and 7 is passed on.
		/// </summary>
		private static void HandlePhotoAfterAutoUpdate(List<Item> imgList)
		{
			var photoList = imgList.FindAll(x => !string.IsNullOrWhiteSpace(x.webimagename));
			int[] noPhotoIds = imgList.Where(x => string.IsNullOrWhiteSpace(x.webimagename)).Select(x => x.id).ToArray();
			CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.RemoveAll(x => noPhotoIds.Contains(x.Id));
			if (photoList.Count > 0)
			{
				GetPhoto(photoList);
			}
		}

		/// <summary>
		/// Same steps for packages. Package ids are matched against the same GoodsImgs list that
		/// holds goods pictures.
		/// </summary>
		private static void HandlePhotoAfterAutoUpdate(List<Package> imgList)
		{
			var photoList = imgList.FindAll(x => !string.IsNullOrWhiteSpace(x.webimagename));
			int[] noPhotoIds = imgList.Where(x => string.IsNullOrWhiteSpace(x.webimagename)).Select(x => x.id).ToArray();
			CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.RemoveAll(x => noPhotoIds.Contains(x.Id));
			if (photoList.Count > 0)
			{
				GetPacPhoto(photoList);
			}
		}

		/// <summary>
		/// Builds a PosMember from one member JSON object. The id cast throws if "id" is missing or
		/// not numeric. Each numeric field below is read inside its own try/catch, so a missing or
		/// unconvertible value becomes 0 instead of failing the whole member.
		/// </summary>
		public static PosMember JsonToPosMember(JObject tmpObj)
		{
			var posMember = new PosMember()
			{
				id = (long)tmpObj["id"],
				vipcode = (string)tmpObj["vipCode"],
				vipname = (string)tmpObj["vipName"],//由数据库null []
				sex = PosConvert.GetValueByObj(tmpObj, "sex"),
				birthday = (string)tmpObj["birthday"],
				phone1 = (string)tmpObj["phone"],
				email = (string)tmpObj["email"],
				idcode = (string)tmpObj["vipCardCode"]
			};
			try
			{
				posMember.gradeid = (int)tmpObj["typeId"];
			}
			catch
			{
				posMember.gradeid = 0;
			}
			// A null regDate string converts to DateTime.MinValue. A non-empty string that is not
			// a valid date throws out of this method, as do the createAt and lastUpdateAt
			// conversions below.
			posMember.regDate = Convert.ToDateTime((string)tmpObj["regDate"]);
			try
			{
				posMember.buytimes = (int)tmpObj["buyTimes"];
			}
			catch
			{
				posMember.buytimes = 0;
			}
			try
			{
				posMember.sumconsume = (decimal)tmpObj["sumConsume"];
			}
			catch
			{
				posMember.sumconsume = 0;
			}
			try
			{
				posMember.sumscore = (decimal)tmpObj["sumScore"];
			}
			catch
			{
				posMember.sumscore = 0;
			}
			try
			{
				posMember.remainingscore = (decimal)tmpObj["remainingScore"];
			}
			catch
			{
				posMember.remainingscore = 0;
			}
			try
			{
				posMember.vipstore = (decimal)tmpObj["vipStore"];
			}
			catch
			{
				posMember.vipstore = 0;
			}
			try
			{
				posMember.vipstoretotal = (decimal)tmpObj["vipStoreTotal"];
			}
			catch
			{
				posMember.vipstoretotal = 0;
			}
			try
			{
				posMember.sumfeed = (decimal)tmpObj["sumFeed"];
			}
			catch
			{
				posMember.sumfeed = 0;
			}
			try
			{
				posMember.status = (int)tmpObj["status"];
			}
			catch
			{
				posMember.status = 0;
			}
			posMember.memo = (string)tmpObj["memo"];
			posMember.createby = (string)tmpObj["createBy"];
			posMember.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
			posMember.lastupdateby = (string)tmpObj["lastUpdateBy"];
			posMember.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
			try
			{
				posMember.isdeleted = (bool)tmpObj["isDeleted"];
			}
			catch
			{
				// A missing isDeleted ends up false here.
				posMember.isdeleted = (tmpObj["isDeleted"] != null && (bool)tmpObj["isDeleted"]);
			}
			// Overwrites the idcode taken from vipCardCode in the initializer with cardCode. A
			// cardCode whose text is empty gives "".
			posMember.idcode = ((tmpObj["cardCode"]).ToString() == "" ? "" : (string)tmpObj["cardCode"]);
			// cardFaceNum is assigned only when the field is present. Otherwise it keeps the value
			// PosMember starts with.
			if (tmpObj["cardFaceNum"] != null)
			{
				posMember.cardFaceNum = tmpObj["cardFaceNum"].ToString();
			}

			return posMember;
		}

		public static void CommitData(bool isFirstCommit = false)
		{
			// Writes the sync info gathered by SyncBaseDate through PosWebBC.Save2LocalDb. Call it
			// after the PagingDownloadTableData calls whose rows should be committed.
			_posWebBc.Save2LocalDb(isFirstCommit);
		}

		public static void ClearGoodsUnitList()
		{
			// Forwards to PosWebBC.ClearGoodsUnitList; no logic of its own.
			_posWebBc.ClearGoodsUnitList();
		}

		public static void UpdateGoodsUnitName(bool updateMemory = false)
		{
			// Forwards to PosWebBC.UpdateGoodsUnitName. updateMemory is passed through unchanged.
			_posWebBc.UpdateGoodsUnitName(updateMemory);
		}

		/// <summary>
		/// Builds a grade from JSON whose key is "id". Most numeric fields go through Obj2Int or
		/// Obj2Decimal with -999 as the argument. scorerate and pointsfactor are both read from
		/// "pointsFactor". The id, isOnlineDefault and isDeleted casts throw if those fields are
		/// missing, unlike JsonToMemberType, which falls back to false for the two flags.
		/// </summary>
		public static PosMemberGrade JsonToType(JObject tmpObj)
		{
			PosMemberGrade posMemberType = new PosMemberGrade()
			{
				id = (int)tmpObj["id"],
				gradecode = (string)tmpObj["typeCode"],
				gradename = (string)tmpObj["typeName"],
				preferentialpolicy = (int)tmpObj["preferentialPolicy"].Obj2Int(-999),
				scorerate = (decimal)tmpObj["pointsFactor"].Obj2Decimal(-999),
				usevipprice = tmpObj["memPriceUsed"].Obj2Int(-999),
				discountrate = (decimal)tmpObj["discountRate"].Obj2Decimal(-999),
				tosavepoints = tmpObj["toSavePoints"].Obj2Int(-999),
				ispackagedisc = tmpObj["isPackageDisc"].Obj2Int(-999),
				ispromotiondisc = tmpObj["isPromotionDisc"].Obj2Int(-999),
				pointsfactor = (decimal)tmpObj["pointsFactor"].Obj2Decimal(-999),
				scoreusage = tmpObj["scoreUsage"].Obj2Int(-999),
				isonlinedefault = (bool)tmpObj["isOnlineDefault"],
				createby = (string)tmpObj["createBy"],
				createat = Convert.ToDateTime((string)tmpObj["createAt"]),
				lastupdateby = (string)tmpObj["lastUpdateBy"],
				lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]),
				isdeleted = (bool)tmpObj["isDeleted"],

				scorePayState = tmpObj["scorePayState"].Obj2Int(-999),
				scorePayMax = (int)tmpObj["scorePayMax"].Obj2Int(-999),
				scorePayMin = (int)tmpObj["scorePayMin"].Obj2Int(-999),
				scorePayLimit = (int)tmpObj["scorePayLimit"].Obj2Int(-999)
			};

			return posMemberType;
		}

		/// <summary>
		/// Variant that reads the grade id from "typeId" and takes numeric fields through
		/// PosConvert helpers. isOnlineDefault and isDeleted are wrapped in try/catch and become
		/// false when missing or unconvertible.
		/// </summary>
		public static PosMemberGrade JsonToMemberType(JObject tmpObj)
		{
			PosMemberGrade posMemberType = new PosMemberGrade()
			{
				id = (int)tmpObj["typeId"],
				gradecode = (string)tmpObj["typeCode"],
				gradename = (string)tmpObj["typeName"],
				preferentialpolicy = PosConvert.GetValueByObj(tmpObj, "preferentialPolicy"),
				scorerate = (decimal)PosConvert.GetValueByObjDec(tmpObj, "pointsFactor"),
				usevipprice = PosConvert.GetValueByObj(tmpObj, "memPriceUsed"),
				discountrate = (decimal)PosConvert.GetValueByObjDec(tmpObj, "discountRate"),
				tosavepoints = PosConvert.GetValueByObj(tmpObj, "toSavePoints"),
				ispackagedisc = PosConvert.GetValueByObj(tmpObj, "isPackageDisc"),
				ispromotiondisc = PosConvert.GetValueByObj(tmpObj, "isPromotionDisc"),
				pointsfactor = (decimal)PosConvert.GetValueByObjDec(tmpObj, "pointsFactor"),
				scoreusage = PosConvert.GetValueByObj(tmpObj, "scoreUsage")
			};
			try
			{
				posMemberType.isonlinedefault = (bool)tmpObj["isOnlineDefault"];
			}
			catch
			{
				posMemberType.isonlinedefault = false;
			}
			posMemberType.createby = (string)tmpObj["createBy"];
			posMemberType.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
			posMemberType.lastupdateby = (string)tmpObj["lastUpdateBy"];
			posMemberType.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
			try
			{
				posMemberType.isdeleted = (bool)tmpObj["isDeleted"];
			}
			catch
			{
				posMemberType.isdeleted = false;
			}

			return posMemberType;
		}

		/// <summary>
		/// Returns true and stores timestamp as the new synctime for tableName only when timestamp
		/// is later than the stored value. An empty timestamp becomes the fixed early default,
		/// which rarely wins. A null stored synctime converts to DateTime.MinValue, so any
		/// timestamp counts as newer. GetLogo uses the empty table name as its key.
		/// </summary>
		private static bool GetPosDownLoad(string tableName = "", string timestamp = null)
		{
			bool isUpdate = false;
			if (string.IsNullOrEmpty(timestamp))
			{
				timestamp = "1900-01-01 00:00:00";
			}
			if (Convert.ToDateTime(timestamp) > Convert.ToDateTime(_posWebBc.GetPosDownload(tableName).synctime))
			{
				isUpdate = true;
				_posWebBc.SavePosDownLoad(tableName, timestamp);
			}
			return isUpdate;
		}

		/// <summary>
		/// checking logo file & url for downloading
		/// </summary>
		/// <param name="url">file path of logo</param>
		public static void GetLogo(string url)
		{
			// Agricultural tenants skip logo handling entirely. Otherwise the server is asked only
			// when IsYunConnect is set.
			if (CurrUserLogin.CommercialType == CommercialType.Agricultural)
			{
				return;
			}
			if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
			{
				// A PosTenantId of "-999" is replaced with temPosTenantId before the request.
				if (CurrUserLogin.PosTenantId == "-999" && !string.IsNullOrEmpty(CurrUserLogin.PosTenantId))
				{
					CurrUserLogin.PosTenantId = CurrUserLogin.temPosTenantId;
				}
				JObject jObject = JsonUtil.JsonToJObject(PosApi.GetLogo(CurrUserLogin.PosTenantId));
				if ((string)jObject["result"] == "SUCCESS")
				{
					// A missing "data" or "tenant" element makes tenant null, and nothing on disk
					// is changed.
					JObject tenant = (JObject)((JObject)jObject["data"])?["tenant"];
					if (tenant != null)
					{
						bool isUpdate = false;
						string imgUrl = (string)tenant["imgUrl"];
						string lastUpdateAt = (string)tenant["lastUpdateAt"];
						// The stored logo timestamp is checked, and updated when newer, only when
						// the file already exists. A first download through the missing-file
						// branch leaves the stored timestamp as it was.
						if (File.Exists(url) && !string.IsNullOrEmpty(imgUrl))
						{
							isUpdate = GetPosDownLoad("", lastUpdateAt);
						}
						// Downloads when the server has an address and either the local file is
						// missing or lastUpdateAt is newer. With the file present and no newer
						// timestamp, nothing happens.
						if ((!string.IsNullOrEmpty(imgUrl) && !File.Exists(url)) | isUpdate)
						{
							DownPic(imgUrl, SystemFilePath.DirData, "LOGO.jpg");
						}
						// When the server reports no address, an existing local logo is deleted.
						if (string.IsNullOrEmpty(imgUrl) && File.Exists(url))
						{
							File.Delete(url);
						}
					}
				}
			}
		}

		/// <summary>
		/// 下载图片
		/// </summary>
		/// <param name="picSourceUrl">远程图片地址</param>
		/// <param name="filePath">本地上传目录</param>
		/// <param name="fileName">本地文件名</param>
		/// <returns></returns>
		private static bool DownPic(string picSourceUrl, string filePath, string fileName)
		{
			// An empty address, folder or file name is logged and returns false before any network
			// call.
			if (string.IsNullOrEmpty(picSourceUrl) || string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(fileName))
			{
				_log.Error("参数 picSourceUrl 或 filePath 或 fileName 为空");
				return false;
			}
			string downloadUrl;
			// An address containing "http" is used as is. Anything else is appended to PosPicHome,
			// the same rule the picture downloads use.
			if (!string.IsNullOrEmpty(picSourceUrl) && picSourceUrl.Contains("http"))
			{
				downloadUrl = picSourceUrl;
			}
			else
			{
				downloadUrl = PosServiceConfig.PosPicHome + picSourceUrl;
			}
			string logoPath = Path.Combine(filePath, fileName);
			// Returns the result of PosService.DownloadFile with the shared 30000 timeout
			// argument. The file name comes from the caller, "LOGO.jpg" in GetLogo.
			return PosService.DownloadFile(downloadUrl, logoPath, 30000);
		}

		/// <summary>
		/// Returns true when the server answers SUCCESS with an appId that is neither empty nor
		/// "0"; for example, appId "0" gives false. When the answer is not SUCCESS, the local
		/// CanUseAliNFC setting decides instead.
		/// </summary>
		public static bool GetAliAccount()
		{
			bool isNull = false;
			JObject jObject = JsonUtil.JsonToJObject(PosApi.GetAliAccount());
			if ((string)jObject["result"] == "SUCCESS")
			{
				try
				{
					// If "data" is present but not an object, the cast throws. The catch then logs
					// the error and returns false.
					string appId = (string)((JObject)jObject["data"])?["appId"];
					isNull = !(string.IsNullOrEmpty(appId) || appId == "0");
					return isNull;
				}
				catch (System.Exception e1)
				{
					_log.Error("获取后台配置的支付宝account失败！", e1);
					return isNull;
				}
			}
			else
			{
				return CurrUserLogin.CurrReadAllOpt.PosOptPrm.CanUseAliNFC;
			}
		}
	}
}
