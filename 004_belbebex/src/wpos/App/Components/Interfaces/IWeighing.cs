using System;

namespace belbebex.wpos.App.Components.Interfaces
{
    /// <summary>
    /// 收银界面的称重区（底部称重栏、称重面板、生鲜称重栏）
    /// </summary>
    public interface IWeighing
    {
        /// <summary>
        /// 商品名称
        /// </summary>
        string GoodsName { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        string GoodsCode { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        string UnitPrice { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        string Weight { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        string TotalAmount { get; set; }

        /// <summary>
        /// 是否稳定
        /// </summary>
        bool StableChecked { get; set; }

        /// <summary>
        /// 是否连续取重
        /// </summary>
        bool EvenWeighingChecked { get; set; }

        /// <summary>
        /// 是否去皮
        /// </summary>
        bool PeelOffChecked { get; set; }

        /// <summary>
        /// 置零按钮是否可用
        /// </summary>
        bool ZeroEnabled { get; set; }

        /// <summary>
        /// 去皮按钮是否可用
        /// </summary>
        bool PeelOffEnabled { get; set; }

        /// <summary>
        /// 取重按钮是否可用
        /// </summary>
        bool GetWeightEnabled { get; set; }

        /// <summary>
        /// 清除AI识别商品按钮是否可用
        /// </summary>
        bool ClearAIGoodsEnabled { get; set; }

        /// <summary>
        /// 当前称重的商品（RetailProdInfo 等）
        /// </summary>
        object Tag { get; set; }

        /// <summary>
        /// 点击取重
        /// </summary>
        EventHandler GetWeightClickedEventHandler { get; set; }

        /// <summary>
        /// 点击置零
        /// </summary>
        EventHandler ZeroClickedEventHander { get; set; }

        /// <summary>
        /// 点击去皮
        /// </summary>
        EventHandler SkinWeightClickedEventHandler { get; set; }

        /// <summary>
        /// 点击清除AI识别商品
        /// </summary>
        EventHandler ClearAIGoodsEventHandler { get; set; }

        /// <summary>
        /// 刷新AI识别与称重的显示
        /// </summary>
        void FreshAIAndWeightRecognition();
    }
}
