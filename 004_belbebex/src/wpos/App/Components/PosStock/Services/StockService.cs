/*
 * Gives the stock screens one IBaseService that hands each call to the service chosen for the bill
 * type at construction. Purchase and Purchase_Return both resolve to the one PurchaseService
 * instance, so state set through either one, such as BtnClickAction, is shared. An unlisted bill
 * type leaves the inner service null.
 */
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.wpos.App.Components.PosStock.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosStock.Services
{
	public class StockService : IBaseService
	{
		/// <summary>
		/// Set once in the constructor; every member below calls through it.
		/// </summary>
		private IBaseService _service;

		/// <summary>
		/// A separate BaseStockService instance, not connected to the service chosen in _service.
		/// </summary>
		public BaseStockService BaseStockService = new BaseStockService();

		/// <summary>
		/// Reads and writes the handler on the chosen service, so the handler is set on the shared
		/// PurchaseService for both purchase bill types.
		/// </summary>
		public Action<GoodsBtn> BtnClickAction
		{
			get
			{
				return _service.BtnClickAction;
			}
			set
			{
				_service.BtnClickAction = value;
			}
		}

		public StockService(StockBillType billType)
		{
			_service = InitServiceInstance(billType);
		}

		private IBaseService InitServiceInstance(StockBillType billType)
		{
			switch (billType)
			{
			case StockBillType.YH:
				return YHService.GetInstance();
			case StockBillType.Purchase:
				return PurchaseService.GetInstance();
			case StockBillType.Purchase_Return:
				return PurchaseService.GetInstance();
			case StockBillType.Deliver_In_Storage:
				return InStorageService.GetInstance();
			case StockBillType.Deliver_Ex_Warehouse:
				return ExWarehouseService.Instance;
			case StockBillType.Inventory:
				return InventoryService.GetInstance();
			case StockBillType.PAL:
				return SYService.GetInstance();
			// Unlisted types return null, so later calls on this wrapper reach a null service.
			default:
				return null;
			}
		}

		public List<Item> GetGoodsInRange(BillModel billModel)
		{
			return _service.GetGoodsInRange(billModel);
		}

		public List<BillModel> GetBills(RequestIndexModel requestModel)
		{
			return _service.GetBills(requestModel);
		}

		public List<PosStockBillDetail> GetBillDetails(RequestIndexModel requestModel, BillModel currBillModel = null)
		{
			return _service.GetBillDetails(requestModel, currBillModel);
		}

		public string SubmitBillInfo(BillModel submitModel, Form ownerForm)
		{
			return _service.SubmitBillInfo(submitModel, ownerForm);
		}

		public string ReviewBill(BillModel billModel)
		{
			return _service.ReviewBill(billModel);
		}

		public PosStockBill GetDefaultCreateBill(RespSelectModel billModel)
		{
			return _service.GetDefaultCreateBill(billModel);
		}

		public string DeleteBill(BillModel billModel)
		{
			return _service.DeleteBill(billModel);
		}

		public void PrintBill(BillModel billModel)
		{
			_service.PrintBill(billModel);
		}

		public string GetNextBillNumber(int billType)
		{
			return _service.GetNextBillNumber(billType);
		}

		/// <summary>
		/// Passes the delivering branch id through with the request, so results depend on how the
		/// chosen service handles that branch.
		/// </summary>
		public List<PosStockBill> GetBills(int deliveryBranchId, RequestIndexModel requestModel)
		{
			return _service.GetBills(deliveryBranchId, requestModel);
		}
	}
}
