using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.wpos.App.Components.PosStock.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosStock.Services
{
    /// <summary>
    /// 库存单据（采购、要货、损益、盘点、配送出入库）服务的共同接口，StockService 按单据类型转发到具体服务
    /// </summary>
    public interface IBaseService
    {
        /// <summary>
        /// 点击商品按钮时的处理
        /// </summary>
        Action<GoodsBtn> BtnClickAction { get; set; }

        /// <summary>
        /// 单据可选的商品范围
        /// </summary>
        List<Item> GetGoodsInRange(BillModel billModel);

        /// <summary>
        /// 单据列表
        /// </summary>
        List<BillModel> GetBills(RequestIndexModel requestModel);

        /// <summary>
        /// 按配送机构取单据（选单）
        /// </summary>
        List<PosStockBill> GetBills(int deliveryBranchId, RequestIndexModel requestModel);

        /// <summary>
        /// 单据明细
        /// </summary>
        List<PosStockBillDetail> GetBillDetails(RequestIndexModel requestModel, BillModel currBillModel = null);

        /// <summary>
        /// 提交单据，返回空串表示成功
        /// </summary>
        string SubmitBillInfo(BillModel submitModel, Form ownerForm);

        /// <summary>
        /// 审核单据，返回空串表示成功
        /// </summary>
        string ReviewBill(BillModel billModel);

        /// <summary>
        /// 新建单据的默认信息
        /// </summary>
        PosStockBill GetDefaultCreateBill(RespSelectModel billModel);

        /// <summary>
        /// 删除（作废）单据，返回空串表示成功
        /// </summary>
        string DeleteBill(BillModel billModel);

        /// <summary>
        /// 打印单据
        /// </summary>
        void PrintBill(BillModel billModel);

        /// <summary>
        /// 取下一个单据编号
        /// </summary>
        string GetNextBillNumber(int billType);
    }
}
