/*
 * Runs purchase and purchase-return bills for the stock screens: it loads bill lines from the
 * server or local storage, submits new or edited bills, deletes bills by status and prints a bill
 * as a receipt. PurchaseService is one shared instance, so BtnClickAction and any other state on
 * it are seen by every caller that obtains it through GetInstance. Submitting builds plain detail
 * objects, then either edits the remote bill or creates it; after a create succeeds, the local
 * draft is deleted. Server replies are parsed as JSON, and an empty string returned from the
 * submit and delete paths means success.
 */
using Newtonsoft.Json.Linq;
using belbebex.pos.extension;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosStock.Services
{
	/// <summary>
	/// Combines the shared stock helpers from BaseStockService with the IBaseService contract that
	/// StockService forwards to.
	/// </summary>
	public class PurchaseService : BaseStockService, IBaseService
	{
		private static PurchaseService instance;

		/// <summary>
		/// Guards creation of the single instance so that two threads calling GetInstance at once
		/// get the same object.
		/// </summary>
		private static readonly object instanceLock = new object();

		public Action<GoodsBtn> BtnClickAction { get; set; }

		private PurchaseService()
		{
		}

		/// <summary>
		/// Double-checked locking: the first null test skips the lock once the instance exists, and
		/// the second test inside the lock stops a thread that waited on the lock from creating
		/// another instance.
		/// </summary>
		public static PurchaseService GetInstance()
		{
			if (instance == null)
			{
				lock (instanceLock)
				{
					if (instance == null)
					{
						instance = new PurchaseService();
					}
				}
			}
			return instance;
		}

		public string GetBillTypeName(StockBillType billType)
		{
			// Every type other than Purchase, not just Purchase_Return, gets the return-bill
			// title.
			if (billType != StockBillType.Purchase)
			{
				return "采购退货单";
			}
			return "采购进货单";
		}

		/// <summary>
		/// Fetches one bill's lines by branch and bill code, maps each JSON line to a detail row,
		/// and appends a totals row whenever at least one line was read; a missing or unparseable
		/// reply returns an empty list with no totals row.
		/// </summary>
		private List<PosStockBillDetail> DownloadPurchaseBillDetails(RequestIndexModel requestModel, BillModel billModel)
		{
			List<PosStockBillDetail> list = new List<PosStockBillDetail>();
			string requestData = PosApi.GetPurchaseBillDetails(JsonUtil.ObjectToJson(new
			{
				tenantId = CurrUserLogin.PosTenantId,
				branchId = requestModel.branchId,
				code = requestModel.currBillCode
			}, "yyyy-MM-dd HH:mm:ss"));
			if (!string.IsNullOrEmpty(requestData))
			{
				JObject jObject = JsonUtil.JsonToJObject(requestData);
				if (jObject != null)
				{
					JObject jObject2 = (JObject)jObject["data"];
					if (jObject2 != null)
					{
						JArray jArray = (JArray)jObject2["details"];
						if (jArray != null)
						{
							// Every row takes its bill id from the order id in the data object
							// rather than from the line itself.
							foreach (JObject item in jArray)
							{
								PosStockBillDetail posStockBillDetail = new PosStockBillDetail();
								posStockBillDetail.unitname = DataExtensions.Obj2String(item["unitName"]);
								posStockBillDetail.unitrelation = DataExtensions.Obj2Decimal(item["unitRelation"]);
								posStockBillDetail.goodsid = DataExtensions.Obj2Int(item["goodsId"]);
								posStockBillDetail.packingunitname = DataExtensions.Obj2String(item["packingUnitName"]);
								posStockBillDetail.price = DataExtensions.Obj2Decimal(item["purchaseAmount"]);
								posStockBillDetail.unittype = DataExtensions.Obj2Int(item["unitType"]);
								// Unit type 2 shows the packing unit name; any other unit type
								// shows the base unit name.
								posStockBillDetail.unitnamedisplay = ((posStockBillDetail.unittype == 2) ? posStockBillDetail.packingunitname : posStockBillDetail.unitname);
								posStockBillDetail.amount = DataExtensions.Obj2Decimal(item["totalAmount"]);
								posStockBillDetail.quantity = DataExtensions.Obj2Decimal(item["purchaseQuantity"]);
								posStockBillDetail.goodsname = DataExtensions.Obj2String(item["goodsName"]);
								posStockBillDetail.billid = DataExtensions.Obj2Int(jObject2["orderId"]);
								// Price and amount text come from the base GetShowValue, which is
								// given the amounts together with the Purchase bill type.
								posStockBillDetail.pricedisplay = GetShowValue(StockBillType.Purchase, posStockBillDetail.price);
								posStockBillDetail.amountdisplay = GetShowValue(StockBillType.Purchase, posStockBillDetail.amount);
								list.Add(posStockBillDetail);
							}
						}
						// This runs whenever the data object exists, even when the reply has no
						// details array, so the price-update flag is refreshed for bills that have
						// no lines.
						if (billModel != null)
						{
							billModel.Bill.isupdateprice = jObject2["isUpdatePrice"].Obj2Bool();
						}
					}
				}
			}
			// Totals row: for lines with quantities 3 and 2 and amounts 30 and 12, it carries
			// quantity 5 and amount 42. Its price text is blank, and it is a row in the returned
			// list, so code that walks the list sees it as one more line.
			if (list.Count > 0)
			{
				PosStockBillDetail posStockBillDetail2 = new PosStockBillDetail();
				posStockBillDetail2.goodsname = "合计：";
				posStockBillDetail2.quantity = list.Sum((PosStockBillDetail x) => x.quantity);
				posStockBillDetail2.amount = list.Sum((PosStockBillDetail x) => x.amount);
				posStockBillDetail2.pricedisplay = "";
				posStockBillDetail2.amountdisplay = GetShowValue(StockBillType.Purchase, posStockBillDetail2.amount);
				list.Add(posStockBillDetail2);
			}
			return list;
		}

		public void BtnGoods_Click(object btn, EventArgs e)
		{
			if (BtnClickAction != null)
			{
				BtnClickAction.Invoke(btn as GoodsBtn);
			}
		}

		/// <summary>
		/// Returns an empty string on success or a message text. A non-zero remote id sends the
		/// bill as an edit; otherwise it is created on the server.
		/// </summary>
		public string SubmitBillInfo(BillModel submitModel, Form ownerForm)
		{
			string text = string.Empty;
			List<object> list = new List<object>();
			// A missing model, detail list or bill header returns the "empty data" text before any
			// request is sent.
			if (submitModel == null || submitModel.GoodsDetails == null || submitModel.Bill == null)
			{
				return "空数据";
			}
			submitModel.GoodsDetails.ForEach(delegate(PosStockBillDetail row)
			{
				// Only these fields go to the server. Display text, names and the totals row's
				// blank price are not sent, but a totals row present in GoodsDetails would be sent
				// as a line.
				list.Add(new
				{
					goodsId = row.goodsid,
					quantity = row.quantity,
					price = row.price,
					unitType = row.unittype,
					unitRelation = row.unitrelation,
					memo = row.memo,
					totalAmount = row.amount
				});
			});
			if (submitModel.BillRemoteId != 0)
			{
				// Edits return at once and never touch the local draft.
				return EditBill2Server(submitModel, list, (int)submitModel.BillType);
			}
			text = CreateBill2Server(submitModel, list, (int)submitModel.BillType);
			// The local draft is removed only after the server confirms the create, and the
			// deletion's own result becomes the return value.
			if (text == "")
			{
				text = DeleteLocalBill(submitModel.Bill.localid);
			}
			return text;
		}

		/// <summary>
		/// Only a reply that reports success returns an empty string, which the caller treats as
		/// success; an empty or null reply returns a failure text, so the local draft is kept.
		/// </summary>
		private string CreateBill2Server(BillModel submitModel, List<object> detailList, int type = 1)
		{
			// The failure text stays unless a reply parses; a parsed reply first clears it, and
			// the check below sets it again if the reply reports failure.
			string result = "新增失败";
			string requestData = PosApi.SubmitPurchaseBill(JsonUtil.ObjectToJson(new
			{
				tenantId = CurrUserLogin.PosTenantId,
				branchId = submitModel.Bill.branchid,
				makeEmpId = submitModel.Bill.makeempid,
				code = submitModel.Bill.code,
				type = type,
				supplierId = submitModel.Bill.supplierid,
				supplierName = submitModel.Bill.suppliername,
				archiveHandlers = "",
				details = detailList,
				remark = 0
			}, "yyyy-MM-dd HH:mm:ss"));
			if (!string.IsNullOrEmpty(requestData))
			{
				JObject jObject = JsonUtil.JsonToJObject(requestData);
				if (jObject != null)
				{
					result = string.Empty;
				}
				if (jObject != null && !jObject["isSuccess"].Obj2Bool())
				{
					// Both spellings of the message key are concatenated, so whichever one the
					// reply uses is picked up; when both are empty, the error field is used.
					result = jObject["Message"].Obj2String() + jObject["message"].Obj2String();
					if (string.IsNullOrEmpty(result))
					{
						result = jObject["error"].Obj2String();
					}
					result = "新增失败:" + result;
				}
			}
			return result;
		}

		/// <summary>
		/// Starts from an empty string, so an empty or unparseable reply returns empty, which
		/// SubmitBillInfo passes back as success. Only a parsed reply with isSuccess false produces
		/// the edit-failure text.
		/// </summary>
		private string EditBill2Server(BillModel submitModel, List<object> detailList, int type = 1)
		{
			string result = string.Empty;
			string requestData = PosApi.EditPurchaseBill(JsonUtil.ObjectToJson(new
			{
				tenantId = CurrUserLogin.PosTenantId,
				branchId = submitModel.Bill.branchid,
				makeEmpId = submitModel.Bill.makeempid,
				code = submitModel.Bill.code,
				remark = "",
				type = type,
				details = detailList,
				supplierId = submitModel.Bill.supplierid,
				supplierName = submitModel.Bill.suppliername,
				version = submitModel.Version,
				isUpdatePrice = submitModel.Bill.isupdateprice
			}, "yyyy-MM-dd HH:mm:ss"));
			if (!string.IsNullOrEmpty(requestData))
			{
				JObject jObject = JsonUtil.JsonToJObject(requestData);
				if (jObject != null && !jObject["isSuccess"].Obj2Bool())
				{
					result = "编辑失败:" + jObject["Message"].Obj2String() + jObject["message"].Obj2String();
				}
			}
			return result;
		}

		/// <summary>
		/// Status 9 deletes the local draft by its local id, and status 0 deletes the server bill
		/// by code and version. Any other status returns a message that audited bills cannot be
		/// deleted.
		/// </summary>
		public string DeleteBill(BillModel billModel)
		{
			string result = string.Empty;
			if (billModel.Bill.status == 9)
			{
				result = DeleteLocalBill(billModel.BillLocalId);
			}
			else if (billModel.Bill.status == 0)
			{
				result = DeleteRemoteBill(billModel.BillCode, billModel.Version, 3);
			}
			else
			{
				result = "已审核单据不可以删除";
			}
			return result;
		}

		public void PrintBill(BillModel requireGoodsBillModel)
		{
			PosCustomPrintAPI posCustomPrintAPI = new PosCustomPrintAPI();
			// The print API is set to the stock-bill type before the templates are built and
			// printed.
			posCustomPrintAPI.BillType = belbebex.pos.constant.BillType.KuCunDanJu;
			PrintBillCustomize(requireGoodsBillModel, posCustomPrintAPI);
		}

		/// <summary>
		/// Builds the header lines (branch, bill title, code, supplier, status), a four-column
		/// goods table, and maker and audit lines, then loads the goods rows and prints. orderId
		/// sets the order of the sections in the printed layout.
		/// </summary>
		private void PrintBillCustomize(BillModel billModel, PosCustomPrintAPI _customizePrintApi)
		{
			List<CustomizeSettlementTemplate> printTemplates = new List<CustomizeSettlementTemplate>();
			CustomizeSettlementTemplate item = new CustomizeSettlementTemplate
			{
				text = CurrUserLogin.BranchName,
				attrs = new Attrs
				{
					align = "center",
					font = "WH"
				},
				orderId = 0
			};
			printTemplates.Add(item);
			CustomizeSettlementTemplate item2 = new CustomizeSettlementTemplate
			{
				text = GetBillTypeName(billModel.BillType),
				attrs = new Attrs
				{
					align = "center",
					lineBottom = true
				},
				value = "",
				orderId = 0
			};
			printTemplates.Add(item2);
			CustomizeSettlementTemplate item3 = new CustomizeSettlementTemplate
			{
				text = "单据号:",
				value = billModel.BillCode,
				orderId = 1,
				attrs = new Attrs()
			};
			printTemplates.Add(item3);
			CustomizeSettlementTemplate item4 = new CustomizeSettlementTemplate
			{
				text = "供应商:",
				value = billModel.Bill.suppliername,
				orderId = 2,
				attrs = new Attrs()
			};
			printTemplates.Add(item4);
			CustomizeSettlementTemplate item5 = new CustomizeSettlementTemplate
			{
				text = "状态:",
				value = GetBillStatusString(billModel.Bill.status),
				orderId = 4,
				attrs = new Attrs
				{
					lineBottom = true
				}
			};
			printTemplates.Add(item5);
			List<PrintGoodsInfo> goodsRows = new List<PrintGoodsInfo>();
			// The first goods row is a caption row, so the printed table starts with column titles
			// ahead of the bill lines.
			goodsRows.Add(new PrintGoodsInfo
			{
				GoodsName = "商品",
				GoodsPrice = "进价",
				Count = "数量",
				Subtotal = "金额"
			});
			goodsRows.AddRange(GetPrintGoodsDetails(billModel.GoodsDetails, billModel.BillType));
			List<CustomizeSettlementTemplate> goodsColumns = new List<CustomizeSettlementTemplate>();
			goodsColumns.Add(new CustomizeSettlementTemplate
			{
				name = "名称",
				id = "dish-name",
				attrs = new Attrs
				{
					lineBottom1 = true
				},
				show = true,
				proportion = 1,
				isOneLine = true
			});
			goodsColumns.Add(new CustomizeSettlementTemplate
			{
				name = "数量",
				id = "dish-count",
				attrs = new Attrs
				{
					align = "right"
				},
				show = true,
				proportion = 1
			});
			goodsColumns.Add(new CustomizeSettlementTemplate
			{
				name = "单价",
				id = "dish-univalent",
				attrs = new Attrs
				{
					align = "right"
				},
				show = true,
				proportion = 1
			});
			goodsColumns.Add(new CustomizeSettlementTemplate
			{
				name = "小计",
				id = "dish-actualPrice",
				attrs = new Attrs
				{
					align = "right"
				},
				show = true,
				proportion = 1
			});
			// The goods table is a template whose childs are the column definitions; the column
			// ids tie it to the fields of the goods rows.
			CustomizeSettlementTemplate item6 = new CustomizeSettlementTemplate
			{
				childs = goodsColumns,
				id = "dish-goods",
				orderId = 5,
				attrs = new Attrs
				{
					lineBottom = true,
					lineBottom1 = true
				}
			};
			printTemplates.Add(item6);
			CustomizeSettlementTemplate item7 = new CustomizeSettlementTemplate
			{
				text = "制单人:",
				value = billModel.Bill.makeempname,
				orderId = 6,
				attrs = new Attrs()
			};
			printTemplates.Add(item7);
			CustomizeSettlementTemplate item8 = new CustomizeSettlementTemplate
			{
				text = "制单时间:",
				value = billModel.Bill.createtime.ToString("yyyy-MM-dd HH:mm"),
				orderId = 7,
				attrs = new Attrs()
			};
			printTemplates.Add(item8);
			// Audit lines are printed only when an auditor id is set; an unaudited bill prints
			// without them.
			if (billModel.Bill.auditempid != 0)
			{
				CustomizeSettlementTemplate item9 = new CustomizeSettlementTemplate
				{
					text = "审核人:",
					value = billModel.Bill.auditempname,
					orderId = 8,
					attrs = new Attrs()
				};
				printTemplates.Add(item9);
				CustomizeSettlementTemplate item10 = new CustomizeSettlementTemplate
				{
					text = "审核时间:",
					value = billModel.Bill.audittime.ToString("yyyy-MM-dd HH:mm"),
					orderId = 9,
					attrs = new Attrs()
				};
				printTemplates.Add(item10);
			}
			// Rows are loaded into the print API before Print, because the goods table reads them
			// from there.
			_customizePrintApi.ReloadData(goodsRows);
			_customizePrintApi.IsFromAutoPrint = false;
			_customizePrintApi.Print(null, printTemplates, true, false);
		}

		/// <summary>
		/// Ignores the bill and returns every goods item in the store.
		/// </summary>
		public List<Item> GetGoodsInRange(BillModel billModel)
		{
			return GetGoodsInStore();
		}

		public List<BillModel> GetBills(RequestIndexModel requestModel)
		{
			return GetStockBills(requestModel);
		}

		public List<PosStockBillDetail> GetBillDetails(RequestIndexModel requestModel, BillModel currBillModel = null)
		{
			// A non-zero local id means a draft that has not been uploaded, so its lines come from
			// local storage; otherwise they are downloaded by bill code.
			if (requestModel.localId != 0)
			{
				return GetLocalBillDetails(requestModel.localId, StockBillType.Purchase, true);
			}
			return DownloadPurchaseBillDetails(requestModel, currBillModel);
		}

		/// <summary>
		/// Fills a new bill from the logged-in cashier and branch and from the chosen supplier and
		/// type. The code fields are set to empty strings rather than left null.
		/// </summary>
		public PosStockBill GetDefaultCreateBill(RespSelectModel billModel)
		{
			PosStockBill posStockBill = new PosStockBill();
			posStockBill.makeempid = CurrUserLogin.CurrentUserRight.CashierID;
			posStockBill.makeempname = CurrUserLogin.CurrentUserRight.CashierName;
			posStockBill.branchid = CurrUserLogin.BranchId;
			posStockBill.supplierid = billModel.SupplierId;
			posStockBill.suppliername = billModel.SupplierName;
			posStockBill.createtime = DateTime.Now;
			posStockBill.billtype = (int)billModel.BillType;
			posStockBill.deliverybranchname = "";
			posStockBill.auditempname = "";
			posStockBill.yhbillcode = "";
			posStockBill.exbillcode = "";
			posStockBill.inbillcode = "";
			return posStockBill;
		}
	}
}
